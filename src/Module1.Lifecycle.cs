using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CrtImplementationDetails;

internal static unsafe partial class Module1
{
	//-------------------------------------------------------------------------
	// The module's start-up state.

	internal static int Initialized;                          // the load finished: the unload handler may run the exit callbacks
	internal static int Uninitialized;                        // the unload has run (set once)
	internal static int LoadCount;                            // loads that are not yet unloaded
	internal static bool IsDefaultDomain;                     // loaded into the default application domain
	internal static bool EnteredDefaultDomain;                // the default domain was entered for the native start
	internal static bool DefaultDomainInitializedPerProcess;  // the per-process initializers ran for the default domain
	internal static bool DefaultDomainInitializedNative;      // the native side was started for the default domain
	internal static bool NativeInitializersRan;               // this load ran the native static initializers
	internal static Progress InitializedVtables;              // method table fix-ups
	internal static Progress InitializedNative;               // native initialization
	internal static Progress InitializedPerProcess;           // per-process initialization
	internal static Progress InitializedPerAppDomain;         // per-domain initialization

	// The process-wide at-exit list (encoded begin and end pointers, room in entries) and the
	// per-domain one.
	internal static delegate*<void>* __onexitbegin_m;
	internal static delegate*<void>* __onexitend_m;
	internal static ulong __exit_list_size_m;
	internal static delegate*<void>* __onexitbegin_app_domain;
	internal static delegate*<void>* __onexitend_app_domain;
	internal static ulong __exit_list_size_app_domain;

	// The lock of the at-exit lists: the GC handle of its object, and how many users hold it.
	internal static long LockHandle;
	internal static int LockDepth;

	// The static initializers of the module: native ones (the interface bridge creators), then
	// the managed ones run once per process and once per domain.
	private static readonly delegate*<void>[] s_nativeInitializers =
	{
		&CreateFitRunnerBridge,
		&CreateCodeCheckingParameterServerBridge,
		&CreateConnectionTypeChangedServerBridge,
		&CreateExtElemChangeBeamSectionBridge,
		&CreateFramingProfileServerBridge,
		&CreateHoleDefinitionServerBridge,
		&CreateModifyConnectionParametersServerBridge,
		&CreateModifyConnectionRangesServerBridge,
		&CreateStructuralConnectionsProviderBridge,
		&CreateStructuralSectionsServerBridge,
	};
	private static readonly delegate*<int>[] s_perProcessInitializers = { &_initatexit_m };
	private static readonly delegate*<int>[] s_perDomainInitializers = { &_initatexit_app_domain };

	//-------------------------------------------------------------------------
	/// <summary>
	/// Loading the library runs the module load.
	/// </summary>
	[ModuleInitializer]
	internal static void InitializeModule()
	{
		LanguageSupport languageSupport;
		AcquireLanguageSupport(&languageSupport);
		try
		{
			LoadNativeModule(&languageSupport);
		}
		finally
		{
			ReleaseLanguageSupport(&languageSupport);
		}
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// The steps of the module load; each stores the message that reports its failure first.
	/// </summary>
	internal static void RunLoadSteps(LanguageSupport* h)
	{
		IsDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		InitializeDefaultAppDomain(h);

		StoreErrorMessage((ErrorMessageHandle*)h, "The C++ module failed to load during native initialization.\n");
		InitializedNative = Progress._Started;
		if (!__scrt_is_safe_for_managed_code())
		{
			throw new InvalidOperationException("Managed code cannot run while the native module is being attached or detached.");
		}
		if (__scrt_current_native_startup_state == __scrt_native_startup_state.initializing)
		{
			throw new InvalidOperationException("The native static initializers of the module are already running.");
		}
		if (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			__scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
			foreach (delegate*<void> initializer in s_nativeInitializers)
			{
				initializer();
			}
			__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
			NativeInitializersRan = true;
			DefaultDomainInitializedNative = IsDefaultDomain;
		}
		InitializedNative = Progress._Finished;

		StoreErrorMessage((ErrorMessageHandle*)h, "The C++ module failed to load during process initialization.\n");
		InitializedPerProcess = Progress._Started;
		foreach (delegate*<int> initializer in s_perProcessInitializers)
		{
			initializer();
		}
		DefaultDomainInitializedPerProcess = IsDefaultDomain;
		InitializedPerProcess = Progress._Finished;

		StoreErrorMessage((ErrorMessageHandle*)h, "The C++ module failed to load during appdomain initialization.\n");
		InitializedPerAppDomain = Progress._Started;
		foreach (delegate*<int> initializer in s_perDomainInitializers)
		{
			initializer();
		}
		InitializedPerAppDomain = Progress._Finished;

		Initialized = 1;
		RegisterUnloadEvents(h);
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// The default domain needs its start when it has initializers that have not run yet; the
	/// start marks it entered.
	/// </summary>
	internal static void EnterDefaultDomain()
	{
		if (ShouldRunNativeStartup())
		{
			EnteredDefaultDomain = true;
		}
	}

	/// <summary>
	/// The last unload of an entered default domain runs the C runtime's clean-up.
	/// </summary>
	internal static void ExitDefaultDomain()
	{
		if (EnteredDefaultDomain)
		{
			RunExitCleanup(null);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPerProcessInitializers()
	{
		return s_perProcessInitializers.Length != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasNativeInitializers()
	{
		return s_nativeInitializers.Length != 0;
	}

	//-------------------------------------------------------------------------
	// The lock object, kept through the GC handle in LockHandle.

	internal static void StoreLockObject(object value)
	{
		object handle = GetStoredValue();
		if (handle == null)
		{
			LockHandle = (long)GCHandle.ToIntPtr(GCHandle.Alloc(value));
		}
		else
		{
			GCHandle stored = (GCHandle)handle;
			stored.Target = value;
		}
	}

	internal static object GetLockObject()
	{
		object handle = GetStoredValue();
		return handle == null ? null : ((GCHandle)handle).Target;
	}

	internal static void FreeLockHandle()
	{
		object handle = GetStoredValue();
		if (handle != null)
		{
			((GCHandle)handle).Free();
			LockHandle = 0L;
		}
	}
}
