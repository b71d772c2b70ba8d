// Stand-in for the native host: the discarded-objects hospice that takes owned native objects
// whose proxies were collected, and the process's shutting-down state.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct DiscardedObjectsHospice
{
	internal void** items;
	internal long count;
	internal long capacity;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential)]
internal unsafe struct DiscardedObjectsContext
{
	internal DiscardedObjectsHospice* hospice;
}

internal static unsafe partial class Module1
{
	/// <summary>
	/// The thread's discarded-objects context: null until the host (or a test) installs one.
	/// </summary>
	internal static DiscardedObjectsContext* s_discardedObjectsContext;

	/// <summary>
	/// Set once the C runtime exit has run: from then on the process counts as shutting down.
	/// </summary>
	internal static bool s_processShuttingDown;

	internal static DiscardedObjectsContext* getThreadDiscardedObjectsHospice()
	{
		return s_discardedObjectsContext;
	}

	internal static DiscardedObjectsHospice* getOwnHospiceFromContext(DiscardedObjectsContext* context)
	{
		return context->hospice;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool isDuringONLsStaticDestructorInProcessCallLocked()
	{
		return s_processShuttingDown;
	}

	/// <summary>
	/// Records the object in the hospice, which now owns it.
	/// </summary>
	internal static void DiscardedObjectsHospice_takeOwnership<T>(DiscardedObjectsHospice* hospice, T* obj) where T : unmanaged
	{
		if (hospice->count == hospice->capacity)
		{
			hospice->capacity = hospice->capacity == 0 ? 8 : hospice->capacity * 2;
			hospice->items = (void**)NativeMemory.Realloc(hospice->items, (nuint)(hospice->capacity * sizeof(void*)));
		}
		hospice->items[hospice->count++] = obj;
	}

	/// <summary>
	/// The C runtime's exit: after it the process is shutting down.
	/// </summary>
	internal static void _cexit()
	{
		s_processShuttingDown = true;
	}
}
