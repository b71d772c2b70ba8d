/*
 * Checks the bridges that carry interface objects between managed code and native pointers. The
 * tests read the creators registered at module start, send a managed runner to native and back,
 * and check that a native object wrapped on the way in comes back as the same pointer, while a
 * managed object is reached through a new bridge. Null runners follow the parameter option. A
 * native wrapper destroys its object on Dispose only when it was built as owner, which weak links
 * reveal by turning null.
 */
using System;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace Program.Tests
{
	public unsafe class BridgeTests
	{
		class ManagedRunner : IFITRunnerBase { }
		class ManagedBeamSection : IExtElemChangeBeamSectionBase { }
		class ManagedProvider : IStructuralConnectionsProviderBase { }

		/// <summary>
		/// Default makes a null runner throw and PassNull writes a null pointer; both name
		/// "runner", which the null test reads back from the exception.
		/// </summary>
		static readonly ManagedProxyToNativeParameter Required = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "runner");
		static readonly ManagedProxyToNativeParameter PassNull = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNull, "runner");

		/// <summary>
		/// Builds a weak link to a native object: it gives the object until the object's destructor
		/// runs and null afterwards, and the caller must destruct it when done.
		/// </summary>
		static ProxyLink Watch(void* obj)
		{
			ProxyLink link;
			Module1.ProxyLink__ctor__ReferenceableClassPtr(&link, (ReferenceableClass*)obj);
			return link;
		}

		/// <summary>
		/// Each listed interface must resolve to a creator of exactly that class, since
		/// Assert.IsType rejects subclasses too.
		/// </summary>
		[Fact]
		public void ModuleStart_RegisteredOneCreatorPerInterface()
		{
			(Type, Type)[] expected =
			{
				(typeof(IFITRunnerBase), typeof(IFITRunnerBridgeCreator)),
				(typeof(IFramingProfileServerBase), typeof(IFramingProfileServerBridgeCreator)),
				(typeof(IExtElemChangeBeamSectionBase), typeof(IExtElemChangeBeamSectionBridgeCreator)),
				(typeof(IStructuralConnectionsProviderBase), typeof(IStructuralConnectionsProviderBridgeCreator)),
				(typeof(ICodeCheckingParameterServerBase), typeof(ICodeCheckingParameterServerBridgeCreator)),
				(typeof(IConnectionTypeChangedServerBase), typeof(IConnectionTypeChangedServerBridgeCreator)),
				(typeof(IHoleDefinitionServerBase), typeof(IHoleDefinitionServerBridgeCreator)),
				(typeof(IModifyConnectionParametersServerBase), typeof(IModifyConnectionParametersServerBridgeCreator)),
				(typeof(IModifyConnectionRangesServerBase), typeof(IModifyConnectionRangesServerBridgeCreator)),
				(typeof(IStructuralSectionsServerBase), typeof(IStructuralSectionsServerBridgeCreator)),
			};
			foreach ((Type iface, Type creator) in expected)
				Assert.IsType(creator, MapOfBridgeCreators.get(iface));
		}

		[Fact]
		public void ManagedRunner_ToNativeAndBack_IsSameObject()
		{
			IFITRunnerBase runner = new ManagedRunner();
			NativeFITRunnerOwner slot = default;
			// The slot receives a new native bridge that the test owns, so the finally block
			// deletes it even when the assertion fails.
			Module1.ConvertFITRunnerToNative(ref runner, &slot, Required);
			try
			{
				IFITRunnerBase back = null;
				// Unwrapping the bridge must give the very same managed instance, not a new
				// wrapper.
				Module1.ConvertFITRunnerFromNative(slot.pObject, ref back);
				Assert.Same(runner, back);
			}
			finally
			{
				Module1.NativeInterface_delete(slot.pObject);
			}
		}

		[Fact]
		public void OwnerConverters_GiveWrappersTheirObject_AndBridgeManagedOnes()
		{
			// Raw native objects that are no bridges, so the from-native converter has to wrap
			// them.
			IFITRunner* nativeRunner = (IFITRunner*)Module1.@new(8);
			IExtElemChangeBeamSection* nativeSection = (IExtElemChangeBeamSection*)Module1.@new(8);
			NativeFITRunnerOwner runnerSlot = default;
			NativeExtElemChangeBeamSectionOwner sectionSlot = default;
			NativeStructuralConnectionsProviderOwner providerSlot = default;
			IFITRunnerBase wrapped = null;
			IExtElemChangeBeamSectionBase sectionWrapper = new IExtElemChangeBeamSectionNativeWrapper(nativeSection, false);
			IExtElemChangeBeamSectionBase managedSection = new ManagedBeamSection();
			IStructuralConnectionsProviderBase managedProvider = new ManagedProvider();
			try
			{
				// A native runner that is no bridge comes back wrapped; the wrapper hands it back.
				Module1.ConvertFITRunnerFromNative(nativeRunner, ref wrapped);
				Assert.IsType<IFITRunnerNativeWrapper>(wrapped);
				Module1.ConvertFITRunnerToNative(ref wrapped, &runnerSlot, Required);
				Assert.True(runnerSlot.pObject == nativeRunner);

				Module1.ConvertBeamSectionBaseToNative(ref sectionWrapper, &sectionSlot, Required);
				Assert.True(sectionSlot.pObject == nativeSection);

				// Managed objects get new bridges, and asking each bridge for its managed object
				// must give back the original instance. sectionSlot is reused, so its earlier
				// pointer, which sectionWrapper holds, is simply overwritten.
				Module1.ConvertBeamSectionBaseToNative(ref managedSection, &sectionSlot, Required);
				Module1.ConvertStructuralConnectionsProviderToNative(ref managedProvider, &providerSlot, Required);
				Assert.Same(managedSection, Module1.InterfaceBridge_getManagedObject(sectionSlot.pObject));
				Assert.Same(managedProvider, Module1.InterfaceBridge_getManagedObject(providerSlot.pObject));
			}
			finally
			{
				((IDisposable)wrapped)?.Dispose();
				((IDisposable)sectionWrapper).Dispose();
				Module1.NativeInterface_delete(sectionSlot.pObject);
				Module1.NativeInterface_delete(providerSlot.pObject);
				Module1.NativeInterface_delete(nativeRunner);
				Module1.NativeInterface_delete(nativeSection);
			}
		}

		[Fact]
		public void NullRunner_FollowsTheParameterOption()
		{
			IFITRunnerBase runner = null;
			// Allocated and then filled with 1, so the PassNull call visibly overwrites the slot
			// with null.
			NativeFITRunnerOwner* slot = (NativeFITRunnerOwner*)Module1.@new(8);
			try
			{
				*(long*)slot = 1;
				Module1.ConvertFITRunnerToNative(ref runner, slot, PassNull);
				Assert.True(slot->pObject == null);

				// The default option throws and names the parameter from the descriptor, and a
				// null descriptor throws too rather than acting as PassNull.
				var ex = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertFITRunnerToNative(ref runner, slot, Required));
				Assert.Equal("runner", ex.ParamName);
				Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertFITRunnerToNative(ref runner, slot, null));
			}
			finally
			{
				Module1.operator_delete(slot);
			}

			IFITRunnerBase back = new ManagedRunner();
			Module1.ConvertFITRunnerFromNative(null, ref back);
			Assert.Null(back);
		}

		[Fact]
		public void DisposingWrappers_FreesOnlyOwnedObjects()
		{
			IStructuralConnectionsProvider* owned = (IStructuralConnectionsProvider*)Module1.@new(8);
			IStructuralConnectionsProvider* borrowed = (IStructuralConnectionsProvider*)Module1.@new(8);
			ProxyLink ownedLink = Watch(owned), borrowedLink = Watch(borrowed);
			try
			{
				new IStructuralConnectionsProviderNativeWrapper(owned, true).Dispose();
				new IStructuralConnectionsProviderNativeWrapper(borrowed, false).Dispose();
				// Only the owning wrapper destroyed its object, so only that link has turned null.
				Assert.True(Module1.ProxyLink_getReferencedSharedPtr(&ownedLink) == null);
				Assert.True(Module1.ProxyLink_getReferencedSharedPtr(&borrowedLink) == borrowed);

				IExternalServerNativeWrapper server = new IStructuralSectionsServerNativeWrapper();
				server.Dispose();
				Assert.True(server.IsDisposed);
			}
			finally
			{
				// Both links release their control blocks; borrowed is still alive and is deleted
				// last, while owned was already freed by its wrapper.
				Module1.DestructProxyLink(&ownedLink);
				Module1.DestructProxyLink(&borrowedLink);
				Module1.NativeInterface_delete(borrowed);
			}
		}
	}
}
