// Stand-in for the native host: the native containers that the converters fill and read.
//
// One plain layout for every container (arrays, handles, the GUID map, the element id set):
//     [StructLayout(LayoutKind.Sequential)] internal unsafe struct X { internal T* items; internal long count; }
// items is one block of count elements from the native heap (Module1.@new), or null when the
// container is empty; a reader takes a null items as empty whatever count says. The elements are
// values for value containers (ElementId, int, GUIDvalue, ...) and pointers for object containers
// (Pick*, GCurve*, ...); the container owns only the block, not the objects its pointers name.
// NativeArray_resize gives a container a new zeroed block of count elements (freeing the old one);
// NativeArray_resize(..., 0, ...) empties it.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeElementIdArray { internal ElementId* items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeIntArray { internal int* items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeIntArrayArray { internal NativeIntArray* items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeGuidArray { internal GUIDvalue* items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeTransformArray { internal Transform* items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeFailureDefinitionIdArray { internal FailureDefinitionId* items; internal long count; }
// Each element is a reference block (NativeReferenceHandle): an owned Pick pointer, zero for none.
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeReferenceArray { internal NativeReferenceHandle* items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeReferenceCollection { internal Pick** items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeHandleAub { internal void** items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeCurveLoopArray { internal CurveLoop** items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeHandleAud { internal void** items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeCurveArray { internal GCurve** items; internal long count; }
[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativePickArray { internal Pick** items; internal long count; }

namespace crs
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct NativeGuidMapEntry
	{
		internal global::GUIDvalue key;
		internal global::GUIDvalue value;
	}

	[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeGuidMap { internal NativeGuidMapEntry* items; internal long count; }
}

namespace crs_impl
{
	[StructLayout(LayoutKind.Sequential)] internal unsafe struct NativeElementIdSet { internal global::ElementId* items; internal long count; }
}

internal static unsafe partial class Module1
{
	/// <summary>
	/// Frees the container's block and gives it a new zeroed one of count elements of width bytes
	/// (none for a count of zero).
	/// </summary>
	internal static void NativeArray_resize(void** items, long* count, long newCount, int width)
	{
		if (*items != null)
		{
			operator_delete(*items);
		}
		*items = newCount == 0 ? null : @new((ulong)(newCount * width));
		*count = newCount;
	}

	/// <summary>
	/// The number of elements a reader may take: zero when there is no block.
	/// </summary>
	internal static long NativeArray_count(void* items, long count)
	{
		return items == null ? 0 : count;
	}
}
