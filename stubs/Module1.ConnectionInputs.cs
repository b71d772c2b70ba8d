// Stand-in for the native host: connection input points, input-point infos and match types, the XYZ
// value, and their containers.
// Each object keeps the values it was built from, so a caller's input can be read back.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;

namespace XYZUtils
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential)]
	internal struct XYZ
	{
		internal double x;
		internal double y;
		internal double z;
	}
}

[NativeCppClass, StructLayout(LayoutKind.Sequential)]
internal unsafe struct ConnectionInputPoint
{
	internal ReferenceControlBlock* block;
	internal XYZUtils.XYZ point;
	internal Guid id;
}

/// <summary>
/// The strings are NUL-terminated UTF-16 copies that the info owns (null for a null string).
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential)]
internal unsafe struct ConnectionInputPointInfo
{
	internal ReferenceControlBlock* block;
	internal char* ptSelectionText;
	internal int inputMemberIndex;
	internal char* restrictionType;
}

/// <summary>
/// 24 bytes, the size its proxy frees it with: past the control block there is room for two
/// pointers only, so the GUID and the sort orders are owned blocks of their own.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential)]
internal unsafe struct StructuralConnectionMatchType
{
	internal ReferenceControlBlock* block;
	internal GUIDvalue* guid;
	internal NativeIntArrayArray* sortOrders;
}

/// <summary>
/// One input point passed by handle; a zero handle stands for no point.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential)]
internal unsafe struct NativeConnectionInputPointHandle
{
	internal ConnectionInputPoint* pointer;
}

// The containers have the layout of NativeContainers.cs; each item is a pointer to an object that
// the container does not own.
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeConnectionInputPointArray { internal ConnectionInputPoint** items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeConnectionInputPointInfoArray { internal ConnectionInputPointInfo** items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeConnectionMatchTypeArray { internal StructuralConnectionMatchType** items; internal long count; }

internal static unsafe partial class Module1
{
	//-------------------------------------------------------------------------
	// ConnectionInputPoint

	internal static ConnectionInputPoint* createConnectionInputPoint()
	{
		return (ConnectionInputPoint*)@new((ulong)sizeof(ConnectionInputPoint));
	}

	internal static ConnectionInputPoint* createConnectionInputPoint(XYZProxy pt)
	{
		return createConnectionInputPoint(pt, Guid.Empty);
	}

	/// <summary>
	/// The point goes through its converter as argument "pt", so a null point throws.
	/// </summary>
	internal static ConnectionInputPoint* createConnectionInputPoint(XYZProxy pt, Guid uid)
	{
		XYZUtils.XYZ point;
		APIXYZProxyTypeConverter_ManagedToNative(pt, &point, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "pt"));
		ConnectionInputPoint* obj = createConnectionInputPoint();
		obj->point = point;
		obj->id = uid;
		return obj;
	}

	/// <summary>
	/// Destroys the point and frees it.
	/// </summary>
	internal static void ConnectionInputPoint_delete(void* obj)
	{
		DestroyReferenceable(obj);
		operator_delete(obj);
	}

	//-------------------------------------------------------------------------
	// ConnectionInputPointInfo

	internal static ConnectionInputPointInfo* createConnectionInputPointInfo()
	{
		return (ConnectionInputPointInfo*)@new((ulong)sizeof(ConnectionInputPointInfo));
	}

	internal static ConnectionInputPointInfo* createConnectionInputPointInfo(string ptSelectionText, int inputMemberIndex, string restrictionType)
	{
		ConnectionInputPointInfo* obj = createConnectionInputPointInfo();
		obj->ptSelectionText = CopyConnectionString(ptSelectionText);
		obj->inputMemberIndex = inputMemberIndex;
		obj->restrictionType = CopyConnectionString(restrictionType);
		return obj;
	}

	/// <summary>
	/// Destroys the info and frees its strings; the caller frees the info itself.
	/// </summary>
	internal static void DestructConnectionInputPointInfo(ConnectionInputPointInfo* obj)
	{
		DestroyReferenceable(obj);
		operator_delete(obj->ptSelectionText);
		operator_delete(obj->restrictionType);
		obj->ptSelectionText = null;
		obj->restrictionType = null;
	}

	private static char* CopyConnectionString(string text)
	{
		if (text == null)
		{
			return null;
		}
		char* copy = (char*)@new((ulong)(text.Length + 1) * sizeof(char));
		text.AsSpan().CopyTo(new Span<char>(copy, text.Length));
		return copy;
	}

	//-------------------------------------------------------------------------
	// StructuralConnectionMatchType

	internal static StructuralConnectionMatchType* createStructuralConnectionMatchType(Guid guid)
	{
		return createStructuralConnectionMatchType(guid, new List<IList<int>>());
	}

	/// <summary>
	/// Keeps the GUID and the sort orders, in order; they go through their converters as
	/// argument "sortOrders", so a null list throws.
	/// </summary>
	internal static StructuralConnectionMatchType* createStructuralConnectionMatchType(Guid guid, IList<IList<int>> sortOrders)
	{
		NativeIntArrayArray orders = default;
		try
		{
			ConvertIntListListToNative(ref sortOrders, &orders, new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.Default, "sortOrders"));
		}
		catch
		{
			// A null inner list throws once the lists before it are made; converting no lists frees them.
			IList<IList<int>> none = new List<IList<int>>();
			ConvertIntListListToNative(ref none, &orders, null);
			throw;
		}
		StructuralConnectionMatchType* obj = (StructuralConnectionMatchType*)@new(24uL);
		obj->guid = (GUIDvalue*)@new((ulong)sizeof(GUIDvalue));
		ConvertGuidValueToNative(ref guid, obj->guid, null);
		obj->sortOrders = (NativeIntArrayArray*)@new((ulong)sizeof(NativeIntArrayArray));
		*obj->sortOrders = orders;
		return obj;
	}

	/// <summary>
	/// Destroys the match type and frees its GUID and sort orders; the caller frees the match type.
	/// </summary>
	internal static void DestructStructuralConnectionMatchType(StructuralConnectionMatchType* obj)
	{
		DestroyReferenceable(obj);
		NativeIntArrayArray* orders = obj->sortOrders;
		for (long i = 0; i < NativeArray_count(orders->items, orders->count); i++)
		{
			NativeArray_resize((void**)&orders->items[i].items, &orders->items[i].count, 0, sizeof(int));
		}
		NativeArray_resize((void**)&orders->items, &orders->count, 0, sizeof(NativeIntArray));
		operator_delete(orders);
		operator_delete(obj->guid);
		obj->sortOrders = null;
		obj->guid = null;
	}
}
