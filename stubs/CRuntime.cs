// Stand-in for the native host: the C runtime's side of the module start and exit - the startup
// state, pointer encoding and the exit callbacks that run the at-exit lists.
using System;
using System.Runtime.InteropServices;
using CrtImplementationDetails;

internal static unsafe partial class Module1
{
	/// <summary>
	/// Why the native entry point is being called; the "no reason" value: no attach or detach is
	/// in progress.
	/// </summary>
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	// The process's secret for pointer encoding.
	private static readonly nuint s_pointerCookie = (nuint)Random.Shared.NextInt64();

	internal static void* EncodePointer(void* ptr)
	{
		return (void*)((nuint)ptr ^ s_pointerCookie);
	}

	internal static void* DecodePointer(void* ptr)
	{
		return (void*)((nuint)ptr ^ s_pointerCookie);
	}

	/// <summary>
	/// The process's exit: runs the process-wide at-exit list.
	/// </summary>
	internal static void _exit_callback()
	{
		RunAtExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size_m);
	}

	/// <summary>
	/// The domain's exit: runs the per-domain at-exit list.
	/// </summary>
	internal static void _app_exit_callback()
	{
		RunAtExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	/// <summary>
	/// Runs the entries newest first (each is taken off before it runs, so one registered meanwhile
	/// runs too), frees the list and lets go of its hold on the lock. A list never set up, or
	/// already run, is left alone.
	/// </summary>
	private static void RunAtExitList(ref delegate*<void>* begin, ref delegate*<void>* end, ref ulong size)
	{
		if (begin == null)
		{
			return;
		}
		while (end != begin)
		{
			delegate*<void>* last = (delegate*<void>*)DecodePointer(end) - 1;
			end = (delegate*<void>*)EncodePointer(last);
			delegate*<void> func = (delegate*<void>)DecodePointer(*last);
			if (func != null)
			{
				func();
			}
		}
		Marshal.FreeHGlobal((nint)DecodePointer(begin));
		begin = null;
		end = null;
		size = 0;
		ReleaseStoredLockDepth();
	}
}
