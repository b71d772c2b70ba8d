/*
 * Checks the structural section proxies: constructors that build a native section from dimensions
 * and optional analysis params, converters from a proxy to a native pointer, creators that wrap an
 * existing section as owned or borrowed, and disposers for definition and service data.
 * Destruction is observed through ProxyLink witnesses. Dimensions are read back from the native
 * section's dimension array.
 */
using System;
using System.Linq;
using Autodesk.Revit.Proxy.DB.Structure.StructuralSections;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace Program.Tests
{
	public unsafe class StructuralSectionTests
	{
		// ---- structural section shapes ----

		// A link to the native object tells whether its destructor ran; the caller destructs it.
		private static ProxyLink Watch(void* native)
		{
			ProxyLink link;
			Module1.ProxyLink__ctor__ReferenceableClassPtr(&link, (ReferenceableClass*)native);
			return link;
		}

		/// <summary>
		/// True while the link still resolves to the object, meaning its destructor has not run.
		/// </summary>
		private static bool Alive(ProxyLink link) => Module1.ProxyLink_getReferencedSharedPtr(&link) != null;

		private static double[] Dimensions(StructuralSectionProxy section)
		{
			StructuralSection* native = section.getNativeObjectAsStructuralSection();
			// Copies dimensionCount doubles out of the native array, so the result survives a
			// later Dispose.
			return new ReadOnlySpan<double>(native->dimensions, native->dimensionCount).ToArray();
		}

		[Fact]
		public void GeneralISectionHoldsItsDimensionsUntilDisposed()
		{
			// Twelve dimensions and null params: the native section receives all twelve in order
			// and no params pointer.
			var section = new StructuralSectionGeneralIProxy(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, null);
			Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, Dimensions(section));
			Assert.True(section.getNativeObjectAsStructuralSection()->analysisParams == null);
			// The link is taken before Dispose so destruction can be checked without touching the
			// freed section.
			ProxyLink link = Watch(section.getNativeObjectAsStructuralSection());

			section.Dispose();

			Assert.False(Alive(link));
			Assert.Throws<InvalidObjectExceptionProxy>(() => section.getNativeObjectAsStructuralSection());
			Module1.DestructProxyLink(&link);
		}

		// Each constructor hands its own arguments and the params to the host in its own order; a
		// disposed params proxy is rejected.
		[Fact]
		public void EveryShapeHandsOverItsDimensionsInOrderAndTheParams()
		{
			// One owning params proxy is shared by all four sections and disposed only after them.
			var analysisParams = new StructuralSectionAnalysisParamsProxy((StructuralSectionAnalysisParams*)Module1.@new(8), true);
			StructuralSectionProxy[] sections =
			{
				new StructuralSectionGeneralUProxy(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, analysisParams),
				new StructuralSectionGeneralCProxy(1, 2, 3, 4, 5, 6, 7, 8, analysisParams),
				new StructuralSectionGeneralCExProxy(1, 2, 3, 4, 5, 6, 7, 8, 9, analysisParams),
				new StructuralSectionGeneralLZProxy(1, 2, 3, 4, 5, 6, 7, 8, 9, analysisParams),
			};
			// Expected dimension counts by index: U takes 12, C 8, CEx 9 and LZ 9, each filled
			// with 1 through n.
			int[] counts = { 12, 8, 9, 9 };
			for (int i = 0; i < sections.Length; i++)
			{
				Assert.Equal(Enumerable.Range(1, counts[i]).Select(d => (double)d), Dimensions(sections[i]));
				Assert.True(sections[i].getNativeObjectAsStructuralSection()->analysisParams != null);
				sections[i].Dispose();
			}

			// Once the params proxy is disposed, the constructor throws rather than passing a dead
			// pointer to the host.
			analysisParams.Dispose();
			Assert.Throws<InvalidObjectExceptionProxy>(() => new StructuralSectionGeneralCProxy(1, 2, 3, 4, 5, 6, 7, 8, analysisParams));
		}

		[Fact]
		public void ConvertersFollowTheNullRules()
		{
			var passNull = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNull, "section");
			var reject = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "section");
			// Both outputs start at 1, so the test can see whether a converter wrote them.
			StructuralSection* section = (StructuralSection*)1;
			StructuralSectionAnalysisParams* analysisParams = (StructuralSectionAnalysisParams*)1;

			// With no parameter at all, a null proxy leaves both outputs untouched.
			Module1.ConvertStructuralSectionToNative(null, &section, null);
			Module1.ConvertStructuralSectionAnalysisParamsToNative(null, &analysisParams, null);
			Assert.True(section == (StructuralSection*)1 && analysisParams == (StructuralSectionAnalysisParams*)1);

			// PassNull writes null into both outputs.
			Module1.ConvertStructuralSectionToNative(null, &section, passNull);
			Module1.ConvertStructuralSectionAnalysisParamsToNative(null, &analysisParams, passNull);
			Assert.True(section == null && analysisParams == null);

			// Default throws, and the exception names the parameter "section".
			Assert.Equal("section", Assert.Throws<ArgumentNullExceptionProxy>(() => { StructuralSection* s; Module1.ConvertStructuralSectionToNative(null, &s, reject); }).ParamName);
			Assert.Equal("section", Assert.Throws<ArgumentNullExceptionProxy>(() => { StructuralSectionAnalysisParams* p; Module1.ConvertStructuralSectionAnalysisParamsToNative(null, &p, reject); }).ParamName);

			using var proxy = new StructuralSectionGeneralCProxy(1, 2, 3, 4, 5, 6, 7, 8, null);
			// A live proxy converts under Default to its own native section.
			Module1.ConvertStructuralSectionToNative(proxy, &section, reject);
			Assert.True(section == proxy.getNativeObjectAsStructuralSection());
		}

		// An owned section is destroyed on dispose; a borrowed one stays with the host.
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void CreatorsWrapSectionsOwnedOrBorrowed(bool owned)
		{
			void* tees = Module1.@new(120), user = Module1.@new(120), z = Module1.@new(120), zLips = Module1.@new(120);
			var proxies = new (object, Type, IntPtr)[]
			{
				(Module1.StructuralSectionStructuralTeesProxy_StructuralSectionStructuralTees_Creator((StructuralSectionStructuralTees*)tees, owned), typeof(StructuralSectionStructuralTeesProxy), (IntPtr)tees),
				(Module1.StructuralSectionUserDefinedProxy_StructuralSectionUserDefined_Creator((StructuralSectionUserDefined*)user, owned), typeof(StructuralSectionUserDefinedProxy), (IntPtr)user),
				(Module1.StructuralSectionZProfileProxy_StructuralSectionZProfile_Creator((StructuralSectionZProfile*)z, owned), typeof(StructuralSectionZProfileProxy), (IntPtr)z),
				(Module1.StructuralSectionZProfileWithLipsProxy_StructuralSectionZProfileWithLips_Creator((StructuralSectionZProfileWithLips*)zLips, owned), typeof(StructuralSectionZProfileWithLipsProxy), (IntPtr)zLips),
			};
			// Each creator must return the matching proxy type pointing at the native object it
			// was given.
			foreach (var (proxy, type, handle) in proxies)
			{
				Assert.IsType(type, proxy);
				var section = (StructuralSectionProxy)proxy;
				void* native = (void*)handle;
				Assert.True(section.getNativeObjectAsStructuralSection() == native);
				ProxyLink link = Watch(native);
				section.Dispose();
				// Dispose destroys the section only when the proxy owns it; a borrowed section
				// stays alive and is cleaned up below.
				Assert.Equal(!owned, Alive(link));
				Module1.DestructProxyLink(&link);
				if (!owned)
				{
					// A borrowed section still belongs to the test, which destroys it and frees it
					// with the same 120-byte size it was allocated with.
					Module1.StructuralSection_destroy((StructuralSection*)native);
					Module1.delete(native, 120);
				}
			}
		}

		// The two disposers always destroy and free only with bit 0; a borrowed definition proxy
		// follows the host's object.
		[Fact]
		public void DisposersAndBorrowedDefinitionFollowTheHost()
		{
			var definition = (StructuralElementDefinitionData*)Module1.@new(112);
			var serviceData = (StructuralSectionsServiceData*)Module1.@new(40);
			ProxyLink definitionLink = Watch(definition), serviceDataLink = Watch(serviceData);
			// A borrowing proxy that follows the definition's lifetime.
			var proxy = new StructuralElementDefinitionDataProxy(definition, false);
			Assert.True(proxy.IsValidObject && proxy.getNativeObjectAsStructuralElementDefinitionData() == definition);

			// Flags 0 and 2 both leave bit 0 clear, so each disposer destroys its object and
			// returns it without freeing it.
			Assert.True(Module1.DisposeStructuralElementDefinitionData(definition, 0) == definition);
			Assert.True(Module1.DisposeStructuralSectionsServiceData(serviceData, 2) == serviceData);

			Assert.False(Alive(definitionLink) || Alive(serviceDataLink));
			// The borrowed proxy becomes invalid because the host destroyed the definition.
			Assert.False(proxy.IsValidObject);
			Assert.Throws<InvalidObjectExceptionProxy>(() => proxy.getNativeObjectAsStructuralElementDefinitionData());
			proxy.Dispose();
			Module1.DestructProxyLink(&definitionLink);
			Module1.DestructProxyLink(&serviceDataLink);
			// Not freed by the disposers above (bit 0 clear): the memory is still the caller's.
			Module1.DisposeStructuralElementDefinitionData(definition, 1);
			Module1.DisposeStructuralSectionsServiceData(serviceData, 1);
		}
	}
}
