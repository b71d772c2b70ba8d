/*
 * Converts value-like data (element ids, link ids, GUID-based ids, strings, solids, references,
 * curves and their lists) between proxies and native storage. AcceptNull is the shared null gate
 * of the outgoing converters. Each outgoing list converter resizes the native container first and
 * then fills it through the matching single-item converter, so item nulls follow the same rules as
 * the list. The incoming list converters always build a new List and never return null.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy.Exceptions;

internal static unsafe partial class Module1
{
	// The id that native code reads as "no element".
	private const long InvalidElementIdValue = -1;

	/// <summary>
	/// The null rules of a managed-to-native conversion: true when the native null is to be
	/// written (PassNull), false when there is no parameter and the output stays as it was; any
	/// other option throws ArgumentNullExceptionProxy with the argument's name.
	/// </summary>
	private static bool AcceptNull(ManagedProxyToNativeParameter? convParam, string functionName)
	{
		if (convParam == null)
			return false;
		if (convParam.Option == ManagedProxyToNativeOption.PassNull)
			return true;
		// The exception carries the caller's function name, so the report points at the converter
		// and not at this helper.
		throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Module1.Values.cs", 23, functionName), convParam.ArgName);
	}

	//-------------------------------------------------------------------------
	internal static void APIElementIdProxyTypeConverter_ManagedToNative(ElementIdProxy? managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter? convParam)
	{
		if (managedObj == null)
		{
			// A null id under PassNull is written as value -1 rather than as a zero id.
			if (AcceptNull(convParam, "APIElementIdProxyTypeConverter::ManagedToNative"))
				nativeObj->value = InvalidElementIdValue;
			return;
		}
		*nativeObj = managedObj.getNativeObjectAsElementId();
	}

	internal static void APILinkElementIdProxyTypeConverter_ManagedToNative(LinkElementIdProxy? managedObj, HostOrLinkElementId* nativeObj, ManagedProxyToNativeParameter? convParam)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APILinkElementIdProxyTypeConverter::ManagedToNative"))
			{
				// Both halves are set to -1, so a null link id reads as no link instance and no
				// element.
				nativeObj->linkInstanceId.value = InvalidElementIdValue;
				nativeObj->elementId.value = InvalidElementIdValue;
			}
			return;
		}
		*nativeObj = managedObj.getNativeObjectAsHostOrLinkElementId();
	}

	internal static void APIFailureDefinitionIdProxyTypeConverter_ManagedToNative(FailureDefinitionIdProxy? managedObj, FailureDefinitionId* nativeObj, ManagedProxyToNativeParameter? convParam)
	{
		if (managedObj == null)
		{
			// The FailureDefinitionId storage is overwritten as a raw Guid, both here and for the
			// proxy's Guid below.
			if (AcceptNull(convParam, "APIFailureDefinitionIdProxyTypeConverter::ManagedToNative"))
				*(Guid*)nativeObj = Guid.Empty;
			return;
		}
		*(Guid*)nativeObj = managedObj.Guid;
	}

	internal static void APIExternalServiceIdProxyTypeConverter_ManagedToNative(ExternalServiceIdProxy? managedObj, ExternalServiceId* nativeObj, ManagedProxyToNativeParameter? convParam)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APIExternalServiceIdProxyTypeConverter::ManagedToNative"))
				*(Guid*)&nativeObj->guid = Guid.Empty;
			return;
		}
		// The Guid is copied to a local because ConvertGuidValueToNative takes it by ref; that
		// helper ignores convParam.
		Guid guid = managedObj.Guid;
		ConvertGuidValueToNative(ref guid, &nativeObj->guid, convParam);
	}

	/// <summary>
	/// The AString gets its own copy of the text; a null string (with PassNull) leaves it empty.
	/// </summary>
	internal static void APIStringUtilProxyTypeConverter_ManagedToNative(string? managedObj, AString* nativeObj, ManagedProxyToNativeParameter? convParam)
	{
		if (managedObj == null)
		{
			// DestructAString is what empties the native string; with no parameter the old text
			// stays.
			if (AcceptNull(convParam, "APIStringUtilProxyTypeConverter::ManagedToNative"))
				DestructAString(nativeObj);
			return;
		}
		// Pinning the string gives AssignAString a stable pointer. The length is passed
		// explicitly, so no terminating null is relied on.
		fixed (char* text = managedObj)
		{
			AssignAString(nativeObj, text, managedObj.Length);
		}
	}

	internal static void APIGeometryProxyTypeConverter_ManagedToSolid(SolidProxy? managedObj, Geometry** nativeObj, ManagedProxyToNativeParameter? convParam)
	{
		if (managedObj == null)
		{
			// A null solid under PassNull becomes a null Geometry pointer.
			if (AcceptNull(convParam, "APIGeometryProxyTypeConverter::ManagedToSolid"))
				*nativeObj = null;
			return;
		}
		*nativeObj = managedObj.getNativeObjectAsGeometry();
	}

	/// <summary>
	/// The proxy is made over the pick that the reference block holds; the block keeps it.
	/// </summary>
	internal static void APIReferenceProxyTypeConverter_NativeToManaged(NativeReferenceHandle* nativeObj, ref ReferenceProxy? managedObj)
	{
		// The handle is read as a Pick pointer stored in its first field, and the handle itself is
		// not checked for null.
		managedObj = new ReferenceProxy(*(Pick**)nativeObj);
	}

	internal static void ConvertGuidValueToNative(ref Guid managedObj, GUIDvalue* nativeObj, ManagedProxyToNativeParameter? convParam)
	{
		*(Guid*)nativeObj = managedObj;
	}

	internal static void ConvertGuidValueFromNative(GUIDvalue* nativeObj, ref Guid managedObj)
	{
		// Both Guid converters copy the 16 bytes unchanged, so the native GUIDvalue is read with
		// Guid's layout.
		managedObj = *(Guid*)nativeObj;
	}

	//-------------------------------------------------------------------------
	// Lists. A null list follows the null rules: PassNull empties the native container.

	internal static void ConvertElementIdFromNative(NativeElementIdArray* nativeObj, ref IList<ElementIdProxy?>? managedObj, _api_proxytype_tag_arr x)
	{
		// Each native ElementId becomes a new proxy, so items are never null even though the list
		// type allows it.
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<ElementIdProxy?>((int)count);
		for (long i = 0; i < count; i++)
			list.Add(new ElementIdProxy(nativeObj->items[i]));
		managedObj = list;
	}

	internal static void ConvertElementIdToNative(ref IList<ElementIdProxy?>? managedObj, NativeElementIdArray* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_arr x)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APIElementIdProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(ElementId));
			return;
		}
		// Slots are ElementId-sized values, not pointers, and each is filled by the single-id
		// converter. For example, ids [5, null] under PassNull give native values [5, -1], while
		// with no parameter the second slot is left as the resize left it.
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(ElementId));
		for (int i = 0; i < managedObj.Count; i++)
			APIElementIdProxyTypeConverter_ManagedToNative(managedObj[i], nativeObj->items + i, convParam);
	}

	internal static void ConvertIntToNative(ref IList<int>? managedObj, NativeIntArray* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_arr x)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APIIntProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(int));
			return;
		}
		// A null list under PassNull becomes an empty array; otherwise the array takes exactly
		// Count ints.
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(int));
		for (int i = 0; i < managedObj.Count; i++)
			nativeObj->items[i] = managedObj[i];
	}

	/// <summary>
	/// Each inner list becomes an inner native array; the old inner arrays are freed first.
	/// </summary>
	internal static void ConvertIntListToNative(ref IList<IList<int>?>? managedObj, NativeIntArrayArray* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_arr x)
	{
		if (managedObj == null && !AcceptNull(convParam, "APIIntProxyTypeConverter::ManagedToNative"))
			return;
		// For example, with 3 old inner arrays and a managed list of 2, all 3 are emptied, the
		// outer array is resized to 2 entries, and each entry is then filled from its managed
		// list.
		long oldCount = NativeArray_count(nativeObj->items, nativeObj->count);
		for (long i = 0; i < oldCount; i++)
			NativeArray_resize((void**)&nativeObj->items[i].items, &nativeObj->items[i].count, 0, sizeof(int));
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj == null ? 0 : managedObj.Count, sizeof(NativeIntArray));
		// The loop bound is the native count as the resize left it, not managedObj.Count.
		for (int i = 0; i < nativeObj->count; i++)
		{
			// A null inner list is passed on, so it meets the same null rules in
			// ConvertIntToNative.
			IList<int>? inner = managedObj![i];
			ConvertIntToNative(ref inner, nativeObj->items + i, convParam, x);
		}
	}

	internal static void ConvertIntListArrayFromNative(NativeIntArrayArray* nativeObj, ref IList<IList<int>?>? managedObj, _api_proxytype_tag_arr x)
	{
		// Inner arrays are values inside the outer array, so none is null, and each becomes a new
		// List of int.
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<IList<int>?>((int)count);
		for (long i = 0; i < count; i++)
		{
			NativeIntArray* inner = nativeObj->items + i;
			long innerCount = NativeArray_count(inner->items, inner->count);
			var values = new List<int>((int)innerCount);
			for (long j = 0; j < innerCount; j++)
				values.Add(inner->items[j]);
			list.Add(values);
		}
		managedObj = list;
	}

	internal static void ConvertGuidFromNative(NativeGuidArray* nativeObj, ref IList<Guid>? managedObj, _api_proxytype_tag_arr x)
	{
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<Guid>((int)count);
		for (long i = 0; i < count; i++)
		{
			Guid guid = Guid.Empty;
			// Each 16-byte entry is copied into a Guid through the single-value converter.
			ConvertGuidValueFromNative(nativeObj->items + i, ref guid);
			list.Add(guid);
		}
		managedObj = list;
	}

	internal static void ConvertElementIdSetFromNative(crs_impl.NativeElementIdSet* nativeObj, ref ICollection<ElementIdProxy?>? managedObj, _api_proxytype_tag_set x)
	{
		// The set comes back as a List, so its order is the native order.
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var ids = new List<ElementIdProxy?>((int)count);
		for (long i = 0; i < count; i++)
			ids.Add(new ElementIdProxy(nativeObj->items[i]));
		managedObj = ids;
	}

	internal static void ConvertGuidMapEntriesToNative(ref IDictionary<Guid, Guid>? managedObj, crs.NativeGuidMap* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_map x)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APIGuidMapProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(crs.NativeGuidMapEntry));
			return;
		}
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(crs.NativeGuidMapEntry));
		// entry walks the native array in step with the dictionary's enumeration, so the native
		// order is that enumeration order. The resize gives exactly one entry per pair.
		crs.NativeGuidMapEntry* entry = nativeObj->items;
		foreach (KeyValuePair<Guid, Guid> pair in managedObj)
		{
			Guid key = pair.Key;
			Guid value = pair.Value;
			ConvertGuidValueToNative(ref key, &entry->key, convParam);
			ConvertGuidValueToNative(ref value, &entry->value, convParam);
			entry++;
		}
	}

	internal static void ConvertTransformArrayFromNative(NativeTransformArray* nativeObj, ref IList<TransformProxy?>? managedObj, _api_proxytype_tag_arr x)
	{
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<TransformProxy?>((int)count);
		for (long i = 0; i < count; i++)
			list.Add(new TransformProxy(nativeObj->items[i]));
		managedObj = list;
	}

	internal static void ConvertFailureDefinitionIdArrayFromNative(NativeFailureDefinitionIdArray* nativeObj, ref IList<FailureDefinitionIdProxy?>? managedObj, _api_proxytype_tag_arr x)
	{
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<FailureDefinitionIdProxy?>((int)count);
		// Each item is reinterpreted as a Guid and wrapped in a new FailureDefinitionIdProxy.
		for (long i = 0; i < count; i++)
			list.Add(new FailureDefinitionIdProxy(*(Guid*)(nativeObj->items + i)));
		managedObj = list;
	}

	/// <summary>
	/// An empty reference block comes back as a null item.
	/// </summary>
	internal static void ConvertReferenceArrayFromNative(NativeReferenceArray* nativeObj, ref IList<ReferenceProxy?>? managedObj, _api_proxytype_tag_ownerarr x)
	{
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<ReferenceProxy?>((int)count);
		for (long i = 0; i < count; i++)
		{
			ReferenceProxy? reference = null;
			// Each reference slot is converted on its own, and the list keeps one entry per slot,
			// including null ones.
			ConvertReferenceFromNative(nativeObj->items + i, ref reference);
			list.Add(reference);
		}
		managedObj = list;
	}

	internal static void ConvertReferenceArrayToNative(ref IList<ReferenceProxy?>? managedObj, NativePickArray* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_ownerarrref x)
	{
		if (managedObj == null)
		{
			// Both reference list converters report a null list under the pick converter's name.
			if (AcceptNull(convParam, "APIPickProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(Pick*));
			return;
		}
		// Slots are Pick pointers filled by ConvertReferenceProxyToPick.
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(Pick*));
		for (int i = 0; i < managedObj.Count; i++)
			ConvertReferenceProxyToPick(managedObj[i], nativeObj->items + i, convParam);
	}

	internal static void ConvertReferenceCollectionArrayToNative(ref IList<ReferenceProxy?>? managedObj, NativeReferenceCollection* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_arr x)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APIPickProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(Pick*));
			return;
		}
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(Pick*));
		// The sizing is the same as for the pick array, but each reference goes out through the
		// const-pick converter.
		for (int i = 0; i < managedObj.Count; i++)
			ConvertReferenceProxyToConstPick(managedObj[i], nativeObj->items + i, convParam);
	}

	internal static void ConvertCurveArrayToNative(ref IList<CurveProxy?>? managedObj, NativeCurveArray* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_arr x)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APIGCurveProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(GCurve*));
			return;
		}
		// There is one GCurve pointer per curve proxy, each converted with the list's parameter.
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(GCurve*));
		for (int i = 0; i < managedObj.Count; i++)
			ConvertCurveProxyToGCurve(managedObj[i], nativeObj->items + i, convParam);
	}

	internal static void ConvertCurveLoopArrayToNative(ref IList<CurveLoopProxy?>? managedObj, NativeCurveLoopArray* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_ownerarrref x)
	{
		if (managedObj == null)
		{
			if (AcceptNull(convParam, "APICurveLoopProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(CurveLoop*));
			return;
		}
		// There is one CurveLoop pointer per loop, and a null list is reported under the
		// curve-loop converter's name.
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(CurveLoop*));
		for (int i = 0; i < managedObj.Count; i++)
			ConvertCurveLoopToNative(managedObj[i], nativeObj->items + i, convParam);
	}
}
