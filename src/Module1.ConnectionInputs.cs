/*
 * Converts structural connection inputs (points, point infos and match types) between proxies and
 * native structures. Outgoing lists are resized to the managed count and filled slot by slot, with
 * null lists and point-info items checked through AcceptNull. Incoming lists are rebuilt as new
 * managed List objects whose proxies hold copies of the native values.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;

internal static unsafe partial class Module1
{
	/// <summary>
	/// Copies the coordinates; under PassNull a null point is written as the origin.
	/// </summary>
	internal static void APIXYZProxyTypeConverter_ManagedToNative(XYZProxy managedObj, XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			// With no parameter AcceptNull returns false, and the native point keeps its earlier
			// coordinates.
			if (AcceptNull(convParam, "APIXYZProxyTypeConverter::ManagedToNative"))
				*nativeObj = default;
			return;
		}
		nativeObj->x = managedObj.X;
		nativeObj->y = managedObj.Y;
		nativeObj->z = managedObj.Z;
	}

	/// <summary>
	/// The proxy always owns its object, so it gets a copy of the point that the handle shows.
	/// </summary>
	internal static void APIConnectionInputPointProxyTypeConverter_NativeToManaged(NativeConnectionInputPointHandle* nativeObj, ref ConnectionInputPointProxy managedObj)
	{
		// The handle's pointer is read without a null check, so the handle must point at a point.
		ConnectionInputPoint* point = nativeObj->pointer;
		// A native point at (1, 2, 3) becomes a new XYZProxy(1, 2, 3) holding its own doubles;
		// later changes to the native point do not reach it.
		managedObj = new ConnectionInputPointProxy(new XYZProxy(point->point.x, point->point.y, point->point.z), point->id);
	}

	//-------------------------------------------------------------------------
	// Lists. The native array borrows each proxy's native object; a null list or item follows the
	// null rules. Read back, each item is a copy that its new proxy owns; a null item stays null.

	internal static void ConvertConnectionInputPointArrayToNative(ref IList<ConnectionInputPointProxy> managedObj, NativeConnectionInputPointArray* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr x)
	{
		if (managedObj == null)
		{
			// Under PassNull a null list empties the native array to zero slots.
			if (AcceptNull(convParam, "APIConnectionInputPointProxyTypeConverter::ManagedToNative"))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(void*));
			return;
		}
		// There is one pointer-sized slot per managed item, and each item goes through the
		// single-point converter with the same parameter.
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(void*));
		for (int i = 0; i < managedObj.Count; i++)
			ConvertConnectionInputPointToNative(managedObj[i], nativeObj->items + i, convParam);
	}

	internal static void ConvertConnectionInputPointArrayFromNative(NativeConnectionInputPointArray* nativeObj, ref IList<ConnectionInputPointProxy> managedObj, _api_proxytype_tag_arr x)
	{
		// NativeArray_count reads the number of items from the array's pointer and count fields.
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<ConnectionInputPointProxy>((int)count);
		for (long i = 0; i < count; i++)
		{
			ConnectionInputPointProxy item = null;
			// Each slot is handed to the single-point converter as a handle. item starts null, and
			// whatever the converter leaves in it is added.
			ConvertConnectionInputPointFromNative((NativeConnectionInputPointHandle*)(nativeObj->items + i), ref item);
			list.Add(item);
		}
		managedObj = list;
	}

	internal static void ConvertConnectionInputPointInfoArrayToNative(ref IList<ConnectionInputPointInfoProxy> managedObj, NativeConnectionInputPointInfoArray* nativeObj, ManagedProxyToNativeParameter convParam, _api_proxytype_tag_arr x)
	{
		const string functionName = "APIConnectionInputPointInfoProxyTypeConverter::ManagedToNative";
		if (managedObj == null)
		{
			if (AcceptNull(convParam, functionName))
				NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, 0, sizeof(void*));
			return;
		}
		NativeArray_resize((void**)&nativeObj->items, &nativeObj->count, managedObj.Count, sizeof(void*));
		for (int i = 0; i < managedObj.Count; i++)
		{
			ConnectionInputPointInfoProxy item = managedObj[i];
			// A non-null info lends its native object to the slot. A null one is only checked:
			// AcceptNull throws unless the option is PassNull or there is no parameter, and the
			// loop writes nothing into that slot.
			if (item != null)
				nativeObj->items[i] = item.getNativeObjectAsConnectionInputPointInfo();
			else
				AcceptNull(convParam, functionName);
		}
	}

	internal static void ConvertConnectionInputPointInfoArrayFromNative(NativeConnectionInputPointInfoArray* nativeObj, ref IList<ConnectionInputPointInfoProxy> managedObj, _api_proxytype_tag_arr x)
	{
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<ConnectionInputPointInfoProxy>((int)count);
		for (long i = 0; i < count; i++)
		{
			ConnectionInputPointInfo* info = nativeObj->items[i];
			// Both strings are copied, and a null native string stays null. For example,
			// inputMemberIndex 2 with restriction text "Beam" gives a proxy holding 2 and a new
			// "Beam" string.
			list.Add(info == null ? null : new ConnectionInputPointInfoProxy(ReadConnectionString(info->ptSelectionText), info->inputMemberIndex, ReadConnectionString(info->restrictionType)));
		}
		managedObj = list;
	}

	//-------------------------------------------------------------------------
	internal static void APIStructuralConnectionMatchTypeProxyTypeConverter_ManagedToNative(StructuralConnectionMatchTypeProxy managedObj, StructuralConnectionMatchType** nativeObj, ManagedProxyToNativeParameter convParam)
	{
		if (managedObj == null)
		{
			// A null match type goes out as a null pointer only under PassNull.
			if (AcceptNull(convParam, "APIStructuralConnectionMatchTypeProxyTypeConverter::ManagedToNative"))
				*nativeObj = null;
			return;
		}
		*nativeObj = managedObj.getNativeObjectAsStructuralConnectionMatchType();
	}

	/// <summary>
	/// Each proxy is a new match type with the native one's GUID and sort orders.
	/// </summary>
	internal static void ConvertConnectionMatchTypeArrayFromNative(NativeConnectionMatchTypeArray* nativeObj, ref IList<StructuralConnectionMatchTypeProxy> managedObj, _api_proxytype_tag_arr x)
	{
		long count = NativeArray_count(nativeObj->items, nativeObj->count);
		var list = new List<StructuralConnectionMatchTypeProxy>((int)count);
		for (long i = 0; i < count; i++)
		{
			StructuralConnectionMatchType* matchType = nativeObj->items[i];
			// A null native entry keeps its place as a null, so the managed indexes match the
			// native array.
			if (matchType == null)
			{
				list.Add(null);
				continue;
			}
			Guid guid = Guid.Empty;
			// The GUID is copied by value, and the sort orders are converted into a fresh list
			// before the proxy is built.
			ConvertGuidValueFromNative(matchType->guid, ref guid);
			IList<IList<int>> sortOrders = null;
			ConvertIntListListFromNative(matchType->sortOrders, ref sortOrders);
			list.Add(new StructuralConnectionMatchTypeProxy(guid, sortOrders));
		}
		managedObj = list;
	}

	private static string ReadConnectionString(char* text)
	{
		// new string(char*) reads up to the first null character.
		return text == null ? null : new string(text);
	}
}
