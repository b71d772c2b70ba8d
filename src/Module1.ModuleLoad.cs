/*
 * Holds the load and unload sequence for the C++ module, plus small pointer helpers.
 * LoadNativeModule increments LoadCount, stores an error text in a slot backed by a GCHandle, and
 * runs RunLoadSteps. On failure it undoes the count through HandleRegistrationFailure and throws
 * ModuleLoadException with the last stored text. OnProcessUnloading, registered by
 * RegisterUnloadEvents, runs the exit callbacks once and leaves the default domain when LoadCount
 * reaches zero. A lock object held through LockHandle, with a nesting depth, is created on demand
 * by the two atexit setup methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Diagnostics;

using CrtImplementationDetails;

internal partial class Module1
{
    /// <summary>
    /// Pass-through helpers like this one return their argument unchanged, so a caller can forward
    /// or retype a pointer at no cost.
    /// </summary>
    internal static unsafe std._Zero_then_variadic_args_t* PassThroughVariadicTag(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe bju* CastToBju(std.bkv* h)
    {
        return (bju*)h;
    }

    /// <summary>
    /// Overwrites the first eight bytes at h with kht's result, computed from the same address read
    /// as bju*.
    /// </summary>
    internal static unsafe void StoreBjuResult(std.bho* h)
    {
        *(long*)h = kht((bju*)h);
    }

    internal static unsafe std.axl* CastToAxl(std.bkk* h)
    {
        return (std.axl*)h;
    }

    internal static unsafe ElementId* PassThroughElementId(ElementId* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one eight-byte pointer from *h into *_Obj without clearing the source, so both slots
    /// hold the same pointer afterwards.
    /// </summary>
    internal static unsafe void CopyLdPointer(std.ld** _Obj, std.ld** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe std.bjg* PassThroughBjg(std.bjg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the first eight bytes at h as a number, then passes kic both the address, typed as
    /// la*, and that number.
    /// </summary>
    internal static unsafe std.ld* ResolveLdFromKy(std.ky* h, ElementId* n)
    {
        long num = *(long*)h;
        return kic((la*)h, num, n);
    }

    /// <summary>
    /// Empty, so releasing an element through this path does nothing.
    /// </summary>
    internal static unsafe void ReleaseLaElement(la* _Al, ElementId* _Ptr)
    {
    }

    internal static unsafe std.ld** PassThroughLdSlot(std.ld** _Val)
    {
        return _Val;
    }

    internal static unsafe std.ld** PassThroughLdSlotArg(std.ld** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The same eight-byte copy as CopyLdPointer, but it returns the destination so calls can be
    /// chained.
    /// </summary>
    internal static unsafe std.ld** AssignLdSlot(std.ld** _Location, std.ld** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    /// <summary>
    /// Exchange: *_Val takes the new pointer and the old one is returned. With old A and new B,
    /// *_Val ends as B and A comes back.
    /// </summary>
    internal static unsafe std.bjf* ExchangeBjfSlot(std.bjf** _Val, std.bjf** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.bjf*)num;
    }

    internal static unsafe void CopyBjfSlot(std.bjf** _Obj, std.bjf** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe std.bkw* PassThroughBkw(std.bkw* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The same exchange, but the new value comes in untyped and the old pointer comes back typed
    /// as std.ld*.
    /// </summary>
    internal static unsafe std.ld* ExchangeLdWithPointer(std.ld** _Val, void** _New_val)
    {
        long num = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.ld*)num;
    }

    internal static unsafe bji* PassThroughBji(bji* h)
    {
        return h;
    }

    internal static unsafe std.ld** PassThroughLdArg(std.ld** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ld** AssignLdLocation(std.ld** _Location, std.ld** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    internal static unsafe ElementId* PassThroughElementIdArg(ElementId* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseLaPointer(la* h, ElementId* p)
    {
    }

    internal static unsafe std.bjf** AssignBjfLocation(std.bjf** _Location, std.bjf** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    internal static unsafe void CopyBixSlot(std.bix** _Obj, std.bix** h)
    {
        *(long*)_Obj = *(long*)h;
    }

    internal static unsafe bju* PassThroughBju(bju* h)
    {
        return h;
    }

    internal static unsafe void ReleaseKzElement(std.kz* h, std.ld* _Ptr)
    {
    }

    internal static unsafe std.bix** PassThroughBixSlot(std.bix** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bix** AssignBixLocation(std.bix** _Location, std.bix** h)
    {
        *(long*)_Location = *(long*)h;
        return _Location;
    }

    /// <summary>
    /// uint.MaxValue, which is 4294967295.
    /// </summary>
    internal static uint MaxUnsignedValue()
    {
        return uint.MaxValue;
    }

    /// <summary>
    /// Returns the pointer to the larger value, or the left pointer when the values are equal. For
    /// 3 and 7 it returns the pointer to 7.
    /// </summary>
    internal static unsafe uint* LargerUnsignedPointer(uint* _Left, uint* _Right)
    {
        uint* result;
        if (*_Left >= *_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }

        return result;
    }

    internal static unsafe void ReleaseIteratorBase(std._Iterator_base0* h, void* A_0)
    {
    }

    internal static unsafe bool* PassThroughBoolPointer(bool* _Arg)
    {
        return _Arg;
    }

    internal unsafe static bool* PassThroughBoolPointerArg(bool* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.TrivialMoveHolder* PassThroughTrivialMoveHolder(std.TrivialMoveHolder* h, std._Exact_args_t A_0)
    {
        return h;
    }

    /// <summary>
    /// The byte count is count * 8, used as both the destination size and the copy length, so
    /// memcpy_s sees matching sizes. For example, 3 elements copy 24 bytes.
    /// </summary>
    internal unsafe static void CopyEightByteElements(void* toObj, void* fromObj, ulong count)
    {
        ulong num = count * 8;
        memcpy_s(toObj, num, fromObj, num);
    }

    /// <summary>
    /// Empty release stub paired with the eight-byte copy; it frees nothing.
    /// </summary>
    internal static unsafe void ReleaseEightByteBlock(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// Four-byte variant: 5 elements copy 20 bytes.
    /// </summary>
    internal unsafe static void CopyFourByteElements(void* toObj, void* fromObj, ulong count)
    {
        ulong num = count * 4;
        memcpy_s(toObj, num, fromObj, num);
    }

    internal static unsafe void ReleaseFourByteBlock(ulong A_0, void* A_1)
    {
    }

    /// <summary>
    /// Same computation as CopyEightByteElements.
    /// </summary>
    internal unsafe static void CopyEightByteElementsAlt(void* toObj, void* fromObj, ulong count)
    {
        ulong num = count * 8;
        memcpy_s(toObj, num, fromObj, num);
    }

    internal static unsafe void ReleaseEightByteBlockAlt(ulong A_0, void* A_1)
    {
    }

    internal static unsafe ARuntimeClass* GetBaseClass(ARuntimeClass* pClass)
    {
        return ARuntimeClass_getBaseClass(pClass);
    }

    /// <summary>
    /// The exception object is destroyed through its ApplicationException base.
    /// </summary>
    internal static unsafe void DisposeInvalidOperation(InvalidOperationException* h)
    {
        DestructApplicationException((ApplicationException*)h);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInvalidOperationHandled(InvalidOperationException* h)
    {
        // Reports not handled for every argument.
        return false;
    }

    internal static unsafe void DisposeExternalApplication(ExternalApplicationException* h)
    {
        DestructApplicationException((ApplicationException*)h);
    }

    /// <summary>
    /// Placement delete is empty because placement new allocates nothing.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, c.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Placement new returns the given address and ignores the size.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong __unnamed000, void* _Where, c.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Used when cleanup after a failed load itself throws. The first failure and the cleanup
    /// failure travel together in one exception.
    /// </summary>
    internal static void ThrowNestedLoadFailure(global::System.Exception innerException, global::System.Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n"
            , innerException, nestedException);
    }

    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadErrorWithInner(string errorMessage, global::System.Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializeHandler(global::System.EventHandler handler)
    {
        global::CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        // A reason value of 0 or 1 returns false; every other value returns true.
        uint reason = __scrt_native_dllmain_reason;
        if (reason == 0 || reason == 1)
        {
            return false;
        }

        return true;
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepManagedAliveExit(void* cookie)
    {
        // Calls GC.KeepAlive and returns 0; the cookie argument is not read.
        global::System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    [SecuritySafeCritical]
    internal static bool ShouldRunNativeStartup()
    {
        int result;
        // Native startup runs when HasPerProcessInitializers holds and
        // DefaultDomainInitializedPerProcess is clear, or when HasNativeInitializers holds,
        // EnteredDefaultDomain is clear and the startup state is still uninitialized.
        if ((HasPerProcessInitializers() && !DefaultDomainInitializedPerProcess) || (HasNativeInitializers() && !EnteredDefaultDomain && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeInitialized()
    {
        return NativeInitializersRan;
    }

    internal static void ResetInitialized()
    {
        // This and the reset helpers below each put one state field back to zero, false or
        // _NotStarted.
        Initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }

    internal static void ClearIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }

    internal static void ResetInitializedVtables()
    {
        InitializedVtables = Progress._NotStarted;
    }

    internal static void ResetInitializedNative()
    {
        InitializedNative = Progress._NotStarted;
    }

    internal static void ResetInitializedPerAppDomain()
    {
        InitializedPerAppDomain = Progress._NotStarted;
    }

    internal static void ResetInitializedPerProcess()
    {
        InitializedPerProcess = Progress._NotStarted;
    }

    [SecuritySafeCritical]
    internal unsafe static void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* h)
    {
        // The text is stored before the step runs. If a later step throws, the catch in
        // LoadNativeModule reads the last stored text, which names the step that failed.
        StoreErrorMessage((ErrorMessageHandle*)h, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        EnterDefaultDomain();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* h)
    {
        // Same pattern: the text names this step in case registering the handler throws.
        StoreErrorMessage((ErrorMessageHandle*)h, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializeHandler(OnProcessUnloading);
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    [SecurityCritical]
    internal unsafe static int RunExitCleanup(void* cookie)
    {
        // The exit callback runs first; the C runtime teardown and the state reset follow only
        // when DefaultDomainInitializedNative is set, so they happen at most once per set.
        _exit_callback();
        // Cleared every time, unlike the native-startup fields inside the if.
        DefaultDomainInitializedPerProcess = false;
        if (DefaultDomainInitializedNative)
        {
            // _cexit runs C runtime termination cleanup without ending the process.
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            DefaultDomainInitializedNative = false;
        }

        EnteredDefaultDomain = false;
        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal unsafe static void OnProcessUnloading(object source, global::System.EventArgs arguments)
    {
        // Initialized must be nonzero, and the exchange on Uninitialized lets only the first
        // caller through, so repeated unload events run the exit callbacks once.
        if (Initialized != 0 && Interlocked.Exchange(ref Uninitialized, 1) == 0)
        {
            // Only the caller that takes LoadCount to zero goes on to ExitDefaultDomain after the
            // app exit callback.
            bool lastLoad = Interlocked.Decrement(ref LoadCount) == 0;
            RunAppExitCallback();
            if (lastLoad)
            {
                ExitDefaultDomain();
            }
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void HandleRegistrationFailure(CrtImplementationDetails.LanguageSupport* h, global::System.Exception innerException)
    {
        try
        {
            // Mirrors OnProcessUnloading: decrement, then the app exit callback, then the
            // default-domain exit if this was the last load.
            bool lastLoad = Interlocked.Decrement(ref LoadCount) == 0;
            RunAppExitCallback();
            if (lastLoad)
            {
                ExitDefaultDomain();
            }
        }
        catch (global::System.Exception ex)
        {
            // Any failure during this cleanup becomes a ModuleLoadExceptionHandlerException that
            // carries both the original load failure and this one.
            ThrowNestedLoadFailure(innerException, ex);
        }
        catch
        {
            // Exceptions that do not derive from System.Exception arrive with no object, so null
            // is passed as the nested exception.
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    [SecurityCritical]
    internal unsafe static CrtImplementationDetails.LanguageSupport* AcquireLanguageSupport(CrtImplementationDetails.LanguageSupport* h)
    {
        // Allocates the GCHandle that StoreErrorMessage and GetStoredErrorMessage share;
        // ReleaseLanguageSupport frees it.
        AllocateErrorHandle((ErrorMessageHandle*)h);
        return h;
    }

    [SecurityCritical]
    internal unsafe static void ReleaseLanguageSupport(CrtImplementationDetails.LanguageSupport* h)
    {
        FreeErrorHandle((ErrorMessageHandle*)h);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void LoadNativeModule(CrtImplementationDetails.LanguageSupport* h)
    {
        bool counted = false;
        // Prepares the constrained region so the finally below can run under the reliability
        // contract.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            StoreErrorMessage((ErrorMessageHandle*)h, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in a finally so it cannot be cut off by an asynchronous abort;
            // counted records that it happened.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref LoadCount);
                counted = true;
            }

            // Any throw from the load steps is caught below, after the count is already recorded.
            RunLoadSteps(h);
        }
        catch (global::System.Exception ex)
        {
            // The decrement and cleanup run only if the increment ran, keeping LoadCount balanced.
            if (counted)
            {
                // HandleRegistrationFailure may throw its own nested-failure exception, in which
                // case the ModuleLoadException below is never reached.
                HandleRegistrationFailure(h, ex);
            }

            // Throws ModuleLoadException with the text from the last completed StoreErrorMessage,
            // with the failure as the inner exception.
            ThrowModuleLoadErrorWithInner(GetStoredErrorMessage((ErrorMessageHandle*)h), ex);
        }
        catch
        {
            if (counted)
            {
                HandleRegistrationFailure(h, null);
            }

            ThrowModuleLoadErrorWithInner(GetStoredErrorMessage((ErrorMessageHandle*)h), null);
        }
    }

    [SecuritySafeCritical]
    internal unsafe static string GetStoredErrorMessage(ErrorMessageHandle* h)
    {
        // The first eight bytes at h hold a GCHandle as an integer, and its Target is read back as
        // the message string.
        nint num = (nint)(*(long*)h);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)num;
        return (string)gCHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ErrorMessageHandle* StoreErrorMessage(ErrorMessageHandle* h, string message)
    {
        nint num = (nint)(*(long*)h);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)num;
        gCHandle.Target = message;
        return h;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeErrorHandle(ErrorMessageHandle* h)
    {
        nint num = (nint)(*(long*)h);
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)num;
        // Frees the handle and then zeroes the slot, so later reads see zero instead of the freed
        // value.
        gCHandle.Free();
        *(long*)h = 0L;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static ErrorMessageHandle* AllocateErrorHandle(ErrorMessageHandle* h)
    {
        // Allocates a normal handle with a null target; StoreErrorMessage fills in the message
        // later.
        nint num = (nint)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)h = num;
        return h;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static System.ValueType GetStoredValue()
    {
        // A zero LockHandle means no handle is stored, so null is returned. Otherwise the GCHandle
        // is rebuilt from the integer and returned boxed.
        if (LockHandle != 0L)
        {
            nint intPtr = new System.IntPtr(LockHandle);
            return System.Runtime.InteropServices.GCHandle.FromIntPtr(intPtr);
        }

        return null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void SetStoredValue(object value)
    {
        // LockHandle is cleared before StoreLockObject stores the new value.
        LockHandle = 0L;
        StoreLockObject(value);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredValue()
    {
        int result;
        // Only whether GetLockObject returns null decides the result.
        if (GetLockObject() == null)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result != 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnsureStoredValue()
    {
        // The first entry creates a fresh lock object and resets the depth. Each call then raises
        // the depth by one, so two calls give depth 2, and DecrementLockDepth must be called as
        // many times.
        if (!HasStoredValue())
        {
            SetStoredValue(new object());
            LockDepth = 0;
        }

        LockDepth = LockDepth + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementLockDepth()
    {
        // The stored object is released through FreeLockHandle only when the depth drops back to
        // zero.
        LockDepth = LockDepth - 1;
        if (LockDepth == 0)
        {
            FreeLockHandle();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterStoredLock()
    {
        global::System.Threading.Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitStoredLock()
    {
        global::System.Threading.Monitor.Exit(GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterStoredLock()
    {
        bool result = false;
        // Enters the monitor only when a lock object exists; otherwise it returns false without
        // locking.
        if (HasStoredValue())
        {
            EnterStoredLock();
            result = true;
        }

        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitStoredLock()
    {
        bool result = false;
        // Exits the monitor only when a lock object exists, which mirrors TryEnterStoredLock.
        if (HasStoredValue())
        {
            ExitStoredLock();
            result = true;
        }

        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeStoredValue()
    {
        // Raises the lock depth and reports whether a lock object is now present.
        EnsureStoredValue();
        return HasStoredValue();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseStoredLockDepth()
    {
        DecrementLockDepth();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        // Stays 0 when no lock object could be set up, and the exit list is then left untouched.
        int result = 0;
        if (InitializeStoredValue())
        {
            // 256 bytes of unmanaged memory hold 32 eight-byte entries, matching
            // __exit_list_size_m. The begin pointer is stored encoded, and end starts equal to
            // begin, which means the list is empty.
            __onexitbegin_m = (delegate*<void>*)EncodePointer(global::System.Runtime.InteropServices.Marshal.AllocHGlobal(256).ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32uL;
            result = 1;
        }

        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        // Same setup as _initatexit_m for the app-domain list.
        if (InitializeStoredValue())
        {
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(global::System.Runtime.InteropServices.Marshal.AllocHGlobal(256).ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        // Returns 1 even when no lock object is present, unlike _initatexit_m.
        return 1;
    }

    [DebuggerStepThrough]
    internal static global::System.ModuleHandle GetThisModuleHandle()
    {
        // ThisModule's type fixes which module's metadata tokens are resolved.
        return typeof(ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The incoming pointer value is treated as a method metadata token. It is resolved in this
        // module to a method handle and then to a callable function pointer.
        nint functionPointer = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
