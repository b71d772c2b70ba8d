// Stand-in for the native host: the native heap. Blocks come from NativeMemory, zeroed, and go
// back to it; a sized free ignores the size, as the host's allocator may.
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
	internal static void* @new(ulong size)
	{
		return NativeMemory.AllocZeroed((nuint)(size == 0 ? 1 : size));
	}

	internal static void* operator_new(ulong size)
	{
		return @new(size);
	}

	internal static void delete(void* p, ulong size)
	{
		operator_delete(p);
	}

	internal static void operator_delete(void* p)
	{
		NativeMemory.Free(p);
	}
}
