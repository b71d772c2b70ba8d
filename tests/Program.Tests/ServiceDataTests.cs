/*
 * Checks how managed proxies wrap native service data, registries and managers, and how each
 * object's lifetime follows either the proxy or the host. Borrowing proxies become invalid once
 * the host releases the object, while owning proxies destroy it on Dispose or, after garbage
 * collection, hand it to the hospice or destroy it during shutdown. Destruction is observed
 * through ProxyLink witnesses, whose referenced pointer reads null once the destructor has run,
 * and through the user count in each object's reference block. The hospice test sets process-wide
 * fields on Module1 and resets them in a finally block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace Program.Tests
{
	// Service data, registries and managers handed to the caller to own or to borrow.
	public unsafe class ServiceDataTests
	{
		/// <summary>
		/// A live object with no wrapper reads 1 here, and each proxy or handle that holds it adds
		/// one.
		/// </summary>
		private static long Users(void* obj) => ((ReferenceableClass*)obj)->block->users;

		// A host-side link that tells whether the object still lives.
		private static ProxyLink* Link(void* obj) => Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)Module1.@new(8), (ReferenceableClass*)obj);

		[Fact]
		public void BorrowedProxyTurnsInvalidOnceTheHostDestroysTheObject()
		{
			var p = (ConnectionTypeChangedServiceData*)Module1.@new(40);
			ConnectionTypeChangedServiceDataProxy proxy = null;
			Module1.WrapConnectionTypeChangedServiceData(p, ref proxy);
			Assert.True(proxy.IsValidObject);
			Assert.True(proxy.getNativeObjectAsConnectionTypeChangedServiceData() == p);

			// Flag 1 destroys p and frees its memory, so the proxy has to learn of the dead object
			// from its link rather than by reading p.
			Module1.ReleaseConnectionTypeChangedServiceData(p, 1);

			Assert.False(proxy.IsValidObject);
			// Asking an invalid proxy for its native pointer throws instead of returning the
			// dangling address.
			Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsConnectionTypeChangedServiceData());
			proxy.Dispose();

			ConnectionTypeChangedServiceDataProxy none = proxy;
			// A null native pointer clears the ref argument even when it already holds a proxy.
			Module1.WrapConnectionTypeChangedServiceData(null, ref none);
			Assert.Null(none);
		}

		[Fact]
		public void OwnedProxyDestroysAndFreesTheObjectOnDisposeOnce()
		{
			var p = (ExtElemChangeBeamSectionRegistry*)Module1.@new(32);
			// Two proxies share one registry: owner, created with true, destroys it, and witness,
			// created with false, only observes it.
			var owner = (ExtElemChangeBeamSectionRegistryProxy)Module1.ExtElemChangeBeamSectionRegistryProxy_ExtElemChangeBeamSectionRegistry_Creator(p, true);
			var witness = (ExtElemChangeBeamSectionRegistryProxy)Module1.ExtElemChangeBeamSectionRegistryProxy_ExtElemChangeBeamSectionRegistry_Creator(p, false);
			Assert.True(owner.getNativeObjectAsExtElemChangeBeamSectionRegistry() == p);

			owner.Dispose();
			// The second Dispose runs after the registry is already destroyed and must do nothing.
			owner.Dispose();

			// The witness sees a destruction caused through another proxy, so validity follows the
			// native object, not the proxy.
			Assert.False(witness.IsValidObject);
			Assert.False(owner.IsValidObject);
			Assert.Throws<InvalidObjectExceptionProxy>(() => owner.getNativeObjectAsExtElemChangeBeamSectionRegistry());
			witness.Dispose();
		}

		/// <summary>
		/// NoInlining keeps the new proxy inside this frame, so no live local in the caller keeps
		/// it reachable when Collect runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Abandon(void* p, bool steel)
		{
			if (steel)
				new SteelElementPropertiesProxy((SteelElementCell*)p, true);
			else
				Module1.ExtElemChangeBeamSectionRegistryProxy_ExtElemChangeBeamSectionRegistry_Creator((ExtElemChangeBeamSectionRegistry*)p, true);
		}

		private static void Collect()
		{
			// Collecting, waiting for finalizers and collecting again lets finalizers run and then
			// reclaims what they let go.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}

		// A collected owner goes to the hospice when there is one, is destroyed while the process
		// shuts down, and is otherwise left alone.
		[Theory]
		[InlineData(false, "hospice")]
		[InlineData(false, "shutdown")]
		[InlineData(false, "none")]
		[InlineData(true, "hospice")]
		[InlineData(true, "shutdown")]
		[InlineData(true, "none")]
		public void CollectedOwnedProxyFollowsTheHospiceRules(bool steel, string mode)
		{
			void* p = Module1.@new(32);
			ProxyLink* witness = Link(p);
			var hospice = (DiscardedObjectsHospice*)Module1.@new((ulong)sizeof(DiscardedObjectsHospice));
			var context = (DiscardedObjectsContext*)Module1.@new((ulong)sizeof(DiscardedObjectsContext));
			context->hospice = hospice;
			// This first collection finishes finalizers left over from earlier tests, so only the
			// abandoned proxy can affect the hospice and the witness.
			Collect();
			try
			{
				// Both fields stay set through the collection below, because the proxy's finalizer
				// reads them when it runs.
				Module1.s_discardedObjectsContext = mode == "hospice" ? context : null;
				Module1.s_processShuttingDown = mode == "shutdown";
				Abandon(p, steel);
				Collect();
			}
			finally
			{
				// Resetting in finally keeps a failed assertion from carrying hospice or shutdown
				// mode into later tests, which share these fields.
				Module1.s_discardedObjectsContext = null;
				Module1.s_processShuttingDown = false;
			}

			bool inHospice = false;
			// Scans the hospice's items up to count to see whether p was handed over.
			for (long i = 0; i < hospice->count; i++)
				inHospice |= hospice->items[i] == p;
			Assert.Equal(mode == "hospice", inHospice);
			// Only shutdown mode destroys the object; in the other two modes the witness still
			// resolves to p.
			Assert.Equal(mode != "shutdown", Module1.ProxyLink_getReferencedSharedPtr(witness) == p);

			if (mode != "shutdown")
			{
				// In hospice and none modes the object is still alive, so the test destroys and
				// frees it itself.
				Module1.DestroyReferenceable(p);
				Module1.operator_delete(p);
			}
			Module1.NativeWeakPointer_delete(witness, 1);
			NativeMemory.Free(hospice->items);
			Module1.operator_delete(hospice);
			Module1.operator_delete(context);
		}

		// Release destroys the object always and frees it only with bit 0; the manager frees
		// through the sized path when bit 4 is set as well.
		[Theory]
		[InlineData(false, 0u)]
		[InlineData(false, 1u)]
		[InlineData(true, 1u)]
		[InlineData(true, 5u)]
		public void ReleaseDestroysAndFreesOnlyWithBitZero(bool manager, uint flags)
		{
			void* p = Module1.@new(manager ? 24uL : 40uL);
			ProxyLink* witness = Link(p);

			void* back = manager
				? Module1.ReleaseFitManager((FITManager*)p, flags)
				: Module1.ReleaseConnectionTypeChangedServiceData((ConnectionTypeChangedServiceData*)p, flags);

			// Release returns the pointer it was given, whatever the flags.
			Assert.True(back == p);
			Assert.True(Module1.ProxyLink_getReferencedSharedPtr(witness) == null);
			// With bit 0 clear the object is destroyed but its memory stays with the caller, so
			// the test frees it here.
			if ((flags & 1) == 0)
				Module1.operator_delete(p);
			Module1.NativeWeakPointer_delete(witness, 1);
		}

		[Fact]
		public void ConvertersFollowTheNullRules()
		{
			var p = (CodeCheckingParameterServiceData*)Module1.@new(40);
			var native = (CodeCheckingParameterServiceData**)Module1.@new(8);
			var byDefault = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "data");
			CodeCheckingParameterServiceDataProxy proxy = null;
			Module1.ConvertCodeCheckingParameterServiceDataFromNative(p, ref proxy);
			// A proxy made from a native pointer converts back to that same pointer.
			Module1.ConvertCodeCheckingParameterServiceDataToNative(ref proxy, native, byDefault);
			Assert.True(*native == p);

			CodeCheckingParameterServiceDataProxy none = proxy;
			Module1.ConvertCodeCheckingParameterServiceDataFromNative(null, ref none);
			Assert.Null(none);
			// PassNull turns a null proxy into a null native pointer instead of throwing.
			Module1.ConvertCodeCheckingParameterServiceDataToNative(ref none, native, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNull, "data"));
			Assert.True(*native == null);
			// Default throws and names the parameter; a null parameter throws as well, and with no
			// parameter name the message is just "Value cannot be null.".
			var e = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertCodeCheckingParameterServiceDataToNative(ref none, native, byDefault));
			Assert.Equal("data", e.ParamName);
			Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertCodeCheckingParameterServiceDataToNative(ref none, native, null));
			var noParam = Assert.Throws<ArgumentNullExceptionProxy>(() => Module1.ConvertConnectionTypeChangedServiceDataToNative(null, (ConnectionTypeChangedServiceData**)native, null));
			Assert.Equal("Value cannot be null.", noParam.Message);

			var cell = (SteelElementCell*)Module1.@new(8);
			SteelElementPropertiesProxy steel = null;
			// The steel converter behaves the same way: the proxy returns the given cell, and a
			// null cell yields a null proxy.
			Module1.ConvertSteelElementPropertiesFromNative(cell, ref steel);
			Assert.True(steel.getNativeObjectAsSteelElementCell() == cell);
			steel.Dispose();
			Module1.ConvertSteelElementPropertiesFromNative(null, ref steel);
			Assert.Null(steel);

			proxy.Dispose();
			// The proxies only borrowed these objects, so the test destructs and frees them
			// itself.
			Module1.DestructCodeCheckingParameterServiceData(p);
			Module1.SteelElementCell_destroy(cell);
			Module1.operator_delete(p);
			Module1.operator_delete(cell);
			Module1.operator_delete(native);
		}

		[Fact]
		public void HandlesLetGoOfTheirLinks()
		{
			var a = (CodeCheckingParameterServiceData*)Module1.@new(40);
			var b = (CodeCheckingParameterServiceData*)Module1.@new(40);
			// A borrowing proxy adds one user to a, and Dispose removes it.
			var proxy = new CodeCheckingParameterServiceDataProxy(a, false);
			Assert.Equal(2, Users(a));
			proxy.Dispose();
			Assert.Equal(1, Users(a));

			var handle = new CodeCheckingParameterServiceDataHandle();
			handle.assign(a);
			// Reassigning the handle drops its user on a before taking one on b, so a goes back to
			// 1 and b rises to 2.
			handle.assign(b);
			Assert.Equal(1, Users(a));
			Assert.Equal(2, Users(b));
			Assert.True(handle.getValidPtr() == b);
			handle.Dispose();
			Assert.Equal(1, Users(b));

			Module1.DestructCodeCheckingParameterServiceData(a);
			Module1.DestructCodeCheckingParameterServiceData(b);
			Module1.operator_delete(a);
			Module1.operator_delete(b);
		}
	}
}
