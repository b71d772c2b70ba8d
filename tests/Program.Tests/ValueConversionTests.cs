/*
 * Round-trips managed values through the Module1 converters: scalars, GUIDs, enums, strings and
 * element ids, flat and nested lists, and native arrays, sets and maps that are read into managed
 * collections or filled from them. The shared Required parameter uses Default with the name "arg"
 * wherever null is not under test. The null tests drive eight converters through a name-keyed
 * table and check that ConvertUsingNullReference and PassNull write each type's own null form
 * while Default throws. Native blocks the tests allocate come from Module1.@new and go back
 * through operator_delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

namespace Program.Tests
{
	public unsafe class ValueConversionTests
	{
		static readonly ManagedProxyToNativeParameter Required = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "arg");

		/// <summary>
		/// Wraps an ElementId holding the given value in a proxy.
		/// </summary>
		static ElementIdProxy Id(long value) => new ElementIdProxy(new ElementId { value = value });

		static T* Items<T>(params T[] values) where T : unmanaged
		{
			// Allocates Length times sizeof(T) bytes, so three longs take 24, and copies the
			// values in; the caller frees the block with operator_delete.
			T* items = (T*)Module1.@new((ulong)(values.Length * sizeof(T)));
			for (int i = 0; i < values.Length; i++)
				items[i] = values[i];
			return items;
		}

		[Fact]
		public void Values_GoToNativeAndBackUnchanged()
		{
			int i = 42, ni, iBack = 0;
			bool b = true, nb, bBack = false;
			Guid g = Guid.NewGuid(), gBack = Guid.Empty;
			GUIDvalue ng;
			// Each value goes to native and straight back, and only equality with the starting
			// value is checked.
			Module1.ConvertIntToNative(ref i, &ni, Required);
			Module1.ConvertIntFromNative(&ni, ref iBack);
			Module1.ConvertBoolToNative(ref b, &nb, Required);
			Module1.ConvertBoolFromNative(&nb, ref bBack);
			Module1.ConvertGuidToNative(ref g, &ng, Required);
			Module1.ConvertGuidFromNative(&ng, ref gBack);
			Assert.Equal((42, true, g), (iBack, bBack, gBack));

			var order = ConnectedElementOrderProxy.SecondaryFirst;
			var type = GeomObjectTypeProxy.Edge;
			var status = StructuralConnectionCodeCheckingStatusProxy.Failed;
			var regen = SteelElementRegenChangeTypeProxy.Parameters;
			ConnectedElementOrder.Enum nOrder;
			GeomObjectType.Enum nType;
			StructuralConnectionCodeCheckingStatus.Enum nStatus;
			SteelElementRegenChangeType.Enum nRegen;
			Module1.ConvertConnectedElementOrderToNative(ref order, &nOrder, Required);
			Module1.ConvertGeomObjectTypeToNative(ref type, &nType, Required);
			Module1.ConvertStructuralConnectionCodeCheckingStatusToNative(ref status, &nStatus, Required);
			Module1.ConvertSteelElementRegenChangeTypeToNative(ref regen, &nRegen, Required);
			// The three proxies are reset so the from-native calls must restore them; the regen
			// value is checked in its native form because it is never converted back.
			order = default; type = default; status = default;
			Module1.ConvertConnectedElementOrderFromNative(&nOrder, ref order);
			Module1.ConvertGeomObjectTypeFromNative(&nType, ref type);
			Module1.ConvertStructuralConnectionCodeCheckingStatusFromNative(&nStatus, ref status);
			Assert.Equal((ConnectedElementOrderProxy.SecondaryFirst, GeomObjectTypeProxy.Edge, StructuralConnectionCodeCheckingStatusProxy.Failed, SteelElementRegenChangeType.Enum.Parameters), (order, type, status, nRegen));

			// A non-ASCII character checks that both directions keep characters such as ä intact.
			string s = "Träger 1", sBack = null, sBack2 = null;
			AString a = default;
			Module1.ConvertStringToNative(ref s, &a, Required);
			Module1.ConvertStringFromNative(&a, ref sBack);
			// Both readers of the native string must yield the original text.
			Module1.ConvertAStringToString(&a, ref sBack2);
			AString.ReleaseAString(&a);
			Assert.Equal((s, s), (sBack, sBack2));
			// Released content reads back as a null pointer.
			Assert.True(Module1.GetContentAsPointer(&a) == null);

			ElementIdProxy id = Id(77), idBack = null;
			ElementId nid;
			Module1.ConvertElementIdToNative(ref id, &nid, Required);
			Module1.ConvertElementIdFromNative(&nid, ref idBack);
			Assert.Equal(77, idBack.getNativeObjectAsElementId().value);
		}

		[Fact]
		public void NativeBoolByte_AnyNonZeroIsTrue()
		{
			byte two = 2, zero = 0;
			bool fromTwo = false, fromZero = true;
			// The native bool is read as a byte, where 2 counts as true and only 0 as false.
			Module1.ConvertBoolFromNative((bool*)&two, ref fromTwo);
			Module1.ConvertBoolFromNative((bool*)&zero, ref fromZero);
			Assert.Equal((true, false), (fromTwo, fromZero));
		}

		[Fact]
		public void Lists_GoToNativeAndBackInOrder()
		{
			// The ids are unsorted (3, 1, 2), so keeping their order is part of the check.
			IList<ElementIdProxy> ids = new List<ElementIdProxy> { Id(3), Id(1), Id(2) }, idsBack = null;
			// The empty inner list must come back empty and in place rather than be dropped.
			IList<IList<int>> nested = new List<IList<int>> { new List<int> { 1, 2 }, new List<int>(), new List<int> { 3 } }, nestedBack = null;
			IList<IList<int>> shorter = new List<IList<int>> { new List<int> { 9 } };
			NativeElementIdArray nIds = default;
			NativeIntArrayArray nNested = default;
			Module1.ConvertElementIdListToNative(ref ids, &nIds, Required);
			Module1.ConvertElementIdListFromNative(&nIds, ref idsBack);
			Module1.ConvertIntListListToNative(ref nested, &nNested, Required);
			Module1.ConvertIntListListFromNative(&nNested, ref nestedBack);
			Assert.Equal(new long[] { 3, 1, 2 }, idsBack.Select(x => x.getNativeObjectAsElementId().value));
			Assert.Equal(nested, nestedBack);
			// Converting again replaces the old contents.
			Module1.ConvertIntListListToNative(ref shorter, &nNested, Required);
			Module1.ConvertIntListListFromNative(&nNested, ref nestedBack);
			Assert.Equal(shorter, nestedBack);
			Module1.operator_delete(nIds.items);
			Module1.operator_delete(nNested.items[0].items);
			Module1.operator_delete(nNested.items);
		}

		[Fact]
		public void NativeContainers_AreReadAndFilled()
		{
			Guid g1 = Guid.NewGuid(), g2 = Guid.NewGuid();
			// The GUIDs are stored as g2 then g1, so the result must follow native order, not
			// creation order.
			NativeGuidArray guids = new NativeGuidArray { items = (GUIDvalue*)Items(g2, g1), count = 2 };
			crs_impl.NativeElementIdSet set = new crs_impl.NativeElementIdSet { items = Items(new ElementId { value = 7 }, new ElementId { value = 8 }), count = 2 };
			Transform t = default;
			// Only element 9 of the transform is set, so reading 5 back shows the values were
			// carried over.
			t.values[9] = 5;
			NativeTransformArray transforms = new NativeTransformArray { items = Items(t), count = 1 };
			NativeFailureDefinitionIdArray failures = new NativeFailureDefinitionIdArray { items = (FailureDefinitionId*)Items(g1), count = 1 };
			Pick* pick = (Pick*)Module1.@new(8);
			// The second entry is null and must come back as a null proxy rather than be skipped.
			NativeReferenceArray references = new NativeReferenceArray { items = (NativeReferenceHandle*)Items((nint)pick, 0), count = 2 };
			IList<Guid> guidsBack = null;
			ICollection<ElementIdProxy> setBack = null;
			IList<TransformProxy> transformsBack = null;
			IList<FailureDefinitionIdProxy> failuresBack = null;
			IList<ReferenceProxy> referencesBack = null;
			Module1.ConvertGuidListFromNative(&guids, ref guidsBack);
			Module1.ConvertElementIdCollectionFromNative(&set, ref setBack);
			Module1.ConvertTransformListFromNative(&transforms, ref transformsBack);
			Module1.ConvertFailureDefinitionIdListFromNative(&failures, ref failuresBack);
			Module1.ConvertReferenceListFromNative(&references, ref referencesBack);
			Assert.Equal(new[] { g2, g1 }, guidsBack);
			Assert.Equal(new long[] { 7, 8 }, setBack.Select(x => x.getNativeObjectAsElementId().value));
			Transform tBack = transformsBack.Single().getNativeObjectAsTransform();
			Assert.Equal(5, tBack.values[9]);
			Assert.Equal(g1, failuresBack.Single().Guid);
			Assert.True(referencesBack[0].getNativeObjectAsPick() == pick);
			Assert.Null(referencesBack[1]);

			// Each GUID maps to the other, so a mix-up of keys and values would show in the
			// comparison.
			IDictionary<Guid, Guid> map = new Dictionary<Guid, Guid> { [g1] = g2, [g2] = g1 };
			// The same reference appears twice, and both the list and the collection keep the
			// duplicate, giving a count of 2.
			IList<ReferenceProxy> refs = new List<ReferenceProxy> { referencesBack[0], referencesBack[0] };
			// The curve and loop proxies wrap the pick's address cast to their types, which makes
			// their native entries easy to recognise.
			IList<CurveProxy> curves = new List<CurveProxy> { new CurveProxy((GCurve*)pick) };
			IList<CurveLoopProxy> loops = new List<CurveLoopProxy> { new CurveLoopProxy((CurveLoop*)pick) };
			crs.NativeGuidMap nMap = default;
			NativePickArray nRefs = default;
			NativeReferenceCollection nCollection = default;
			NativeCurveArray nCurves = default;
			NativeCurveLoopArray nLoops = default;
			Module1.ConvertGuidMapToNative(ref map, &nMap, Required);
			Module1.ConvertReferenceListToNative(ref refs, &nRefs, Required);
			Module1.ConvertReferenceCollectionToNative(ref refs, &nCollection, Required);
			Module1.ConvertCurveListToNative(ref curves, &nCurves, Required);
			Module1.ConvertCurveLoopListToNative(ref loops, &nLoops, Required);
			var mapBack = new Dictionary<Guid, Guid>();
			// The native map entries are read into a dictionary, so the comparison does not depend
			// on entry order.
			for (int i = 0; i < nMap.count; i++)
				mapBack.Add(*(Guid*)&nMap.items[i].key, *(Guid*)&nMap.items[i].value);
			Assert.Equal(map, mapBack);
			Assert.True(nRefs.count == 2 && nRefs.items[1] == pick && nCollection.count == 2 && nCollection.items[0] == pick);
			Assert.True(nCurves.count == 1 && nCurves.items[0] == (GCurve*)pick && nLoops.count == 1 && nLoops.items[0] == (CurveLoop*)pick);
			// The pick and every native items block, including those filled by converters, are
			// freed with operator_delete.
			foreach (void* items in new void*[] { guids.items, set.items, transforms.items, failures.items, references.items, nMap.items, nRefs.items, nCollection.items, nCurves.items, nLoops.items, pick })
				Module1.operator_delete(items);
		}

		// Each case converts a null managed value with the parameter and says whether the native
		// null was written.
		static bool NullElementId(ManagedProxyToNativeParameter p) { ElementIdProxy m = null; ElementId n = new ElementId { value = 5 }; Module1.ConvertElementIdToNative(ref m, &n, p); return n.value == -1; }
		/// <summary>
		/// A link element id counts as null only when both its element id and its link instance id
		/// read -1.
		/// </summary>
		static bool NullLinkElementId(ManagedProxyToNativeParameter p) { LinkElementIdProxy m = null; HostOrLinkElementId n = default; Module1.ConvertLinkElementIdToNative(ref m, &n, p); return n.elementId.value == -1 && n.linkInstanceId.value == -1; }
		/// <summary>
		/// The output starts as a random GUID, so only an actual write of Guid.Empty passes.
		/// </summary>
		static bool NullFailureDefinitionId(ManagedProxyToNativeParameter p) { FailureDefinitionIdProxy m = null; Guid n = Guid.NewGuid(); Module1.ConvertFailureDefinitionIdToNative(ref m, (FailureDefinitionId*)&n, p); return n == Guid.Empty; }
		static bool NullExternalServiceId(ManagedProxyToNativeParameter p) { ExternalServiceIdProxy m = null; Guid n = Guid.NewGuid(); Module1.ConvertExternalServiceIdToNative(ref m, (ExternalServiceId*)&n, p); return n == Guid.Empty; }
		/// <summary>
		/// The output starts at address 8 and must be overwritten with null.
		/// </summary>
		static bool NullSolid(ManagedProxyToNativeParameter p) { SolidProxy m = null; Geometry* n = (Geometry*)8; Module1.ConvertSolidToNative(ref m, &n, p); return n == null; }
		/// <summary>
		/// The native string is first filled with "old", so a null conversion has to clear it;
		/// finally releases whatever it holds.
		/// </summary>
		static bool NullString(ManagedProxyToNativeParameter p) { string m = null; AString n = default; Module1.APIStringUtilProxyTypeConverter_ManagedToNative("old", &n, null); try { Module1.ConvertStringToNative(ref m, &n, p); return Module1.GetContentAsPointer(&n) == null; } finally { AString.ReleaseAString(&n); } }
		/// <summary>
		/// A one-item array must end with null items and a zero count; finally frees the items
		/// whichever way the conversion went.
		/// </summary>
		static bool NullIdList(ManagedProxyToNativeParameter p) { IList<ElementIdProxy> m = null; NativeElementIdArray n = new NativeElementIdArray { items = Items(new ElementId()), count = 1 }; try { Module1.ConvertElementIdListToNative(ref m, &n, p); return n.items == null && n.count == 0; } finally { Module1.operator_delete(n.items); } }
		/// <summary>
		/// Here the list exists but its one curve is null, which must become a null native entry
		/// under the two permissive options and throw under Default.
		/// </summary>
		static bool NullCurveItem(ManagedProxyToNativeParameter p) { IList<CurveProxy> m = new List<CurveProxy> { null }; NativeCurveArray n = default; try { Module1.ConvertCurveListToNative(ref m, &n, p); return n.count == 1 && n.items[0] == null; } finally { Module1.operator_delete(n.items); } }

		/// <summary>
		/// Keys are the method names, so each theory case shows which converter failed.
		/// </summary>
		static readonly Dictionary<string, Func<ManagedProxyToNativeParameter, bool>> NullConverters = new Dictionary<string, Func<ManagedProxyToNativeParameter, bool>>
		{
			[nameof(NullElementId)] = NullElementId, [nameof(NullLinkElementId)] = NullLinkElementId, [nameof(NullFailureDefinitionId)] = NullFailureDefinitionId,
			[nameof(NullExternalServiceId)] = NullExternalServiceId, [nameof(NullSolid)] = NullSolid, [nameof(NullString)] = NullString,
			[nameof(NullIdList)] = NullIdList, [nameof(NullCurveItem)] = NullCurveItem,
		};

		/// <summary>
		/// One theory row for each converter name.
		/// </summary>
		public static TheoryData<string> NullCases => new TheoryData<string>(NullConverters.Keys);

		[Theory]
		[MemberData(nameof(NullCases))]
		public void NullArguments_FollowTheParameterRules(string name)
		{
			Func<ManagedProxyToNativeParameter, bool> convert = NullConverters[name];
			Assert.True(convert(new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.ConvertUsingNullReference, "arg")));
			Assert.True(convert(new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.PassNull, "arg")));
			// Default must throw, naming "arg" with the plain message.
			var error = Assert.Throws<ArgumentNullExceptionProxy>(() => convert(Required));
			Assert.Equal("arg", error.ParamName);
			Assert.Equal("Value cannot be null.", error.Message);
		}

		[Fact]
		public void NullArgument_WithoutParameter_LeavesTheOutput()
		{
			// Without a parameter each converter returns without writing, so the starting values
			// remain and every check reads false.
			Assert.False(NullElementId(null) || NullString(null) || NullIdList(null));
		}
	}
}
