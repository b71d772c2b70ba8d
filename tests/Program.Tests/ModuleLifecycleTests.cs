/*
 * Tests the module's load, unload and lock state, all of it kept in static fields. Each test that
 * changes that state runs inside StartedModuleScope, which records the fields when it is made and
 * restores them on Dispose. Tests can then load again, fail a load or run the exit path without
 * disturbing one another. Load runs a full native module load between acquiring and releasing
 * language support and returns any exception instead of throwing it.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB.Steel;
using CrtImplementationDetails;
using Xunit;

namespace Program.Tests
{
	public unsafe class ModuleLifecycleTests
	{
		/// <summary>
		/// Counts calls to the exit entry, so the unload test can tell how often it ran.
		/// </summary>
		static int s_exitCalls;
		static void CountExit() => s_exitCalls++;
		static void FailExit() => throw new TimeoutException("exit entry failed");

		/// <summary>
		/// The same static method the start registered, so Assert.Contains finds it in the
		/// uninitializer stack through delegate equality.
		/// </summary>
		static readonly EventHandler Unloading = new EventHandler(Module1.OnProcessUnloading);

		// Puts the module back as its start left it: the flags and counters as they were, the
		// at-exit lists new and empty over a new lock, no extra unload handler.
		sealed class StartedModuleScope : IDisposable
		{
			readonly int uninitialized = Module1.Uninitialized, loadCount = Module1.LoadCount, initialized = Module1.Initialized;
			readonly bool enteredDefaultDomain = Module1.EnteredDefaultDomain, defaultDomainInitializedNative = Module1.DefaultDomainInitializedNative, defaultDomainInitializedPerProcess = Module1.DefaultDomainInitializedPerProcess, shuttingDown = Module1.s_processShuttingDown;
			readonly __scrt_native_startup_state state = Module1.__scrt_current_native_startup_state;
			readonly int handlers = ModuleUninitializer._ModuleUninitializer.Count;

			public void Dispose()
			{
				// The list pointers are stored encoded and are decoded before freeing. The lock is
				// then dropped and new empty lists are made, so a test that ran the exit, which
				// leaves the lists null, still hands a usable module to the next test.
				if (Module1.__onexitbegin_m != null)
					Marshal.FreeHGlobal((nint)Module1.DecodePointer(Module1.__onexitbegin_m));
				if (Module1.__onexitbegin_app_domain != null)
					Marshal.FreeHGlobal((nint)Module1.DecodePointer(Module1.__onexitbegin_app_domain));
				Module1.FreeLockHandle();
				Module1.LockDepth = 0;
				Module1._initatexit_m();
				Module1._initatexit_app_domain();
				(Module1.Uninitialized, Module1.LoadCount, Module1.Initialized) = (uninitialized, loadCount, initialized);
				(Module1.EnteredDefaultDomain, Module1.DefaultDomainInitializedNative, Module1.DefaultDomainInitializedPerProcess, Module1.s_processShuttingDown) = (enteredDefaultDomain, defaultDomainInitializedNative, defaultDomainInitializedPerProcess, shuttingDown);
				Module1.__scrt_current_native_startup_state = state;
				// Pops only the handlers pushed since the scope began and keeps the one registered
				// at start.
				while (ModuleUninitializer._ModuleUninitializer.Count > handlers)
					ModuleUninitializer._ModuleUninitializer.Pop();
			}
		}

		// Puts an entry at the end of the per-domain at-exit list, as the runtime registers one.
		static void RegisterExit(delegate*<void> func)
		{
			// Writes the encoded entry at the decoded end, then stores the advanced end, encoded
			// again.
			var last = (delegate*<void>*)Module1.DecodePointer(Module1.__onexitend_app_domain);
			*last = (delegate*<void>)Module1.EncodePointer(func);
			Module1.__onexitend_app_domain = (delegate*<void>*)Module1.EncodePointer(last + 1);
		}

		static Exception Load()
		{
			// Support is acquired before the load and released and freed in finally, whether or
			// not the load threw.
			LanguageSupport* support = (LanguageSupport*)Module1.@new(8);
			Module1.AcquireLanguageSupport(support);
			try
			{
				Module1.LoadNativeModule(support);
				return null;
			}
			catch (Exception e)
			{
				return e;
			}
			finally
			{
				Module1.ReleaseLanguageSupport(support);
				Module1.operator_delete(support);
			}
		}

		[Fact]
		public void LibraryLoad_RanTheStartOnce()
		{
			Assert.NotNull(MapOfBridgeCreators.get(typeof(IFITRunnerBase)));
			Assert.Contains(Unloading, ModuleUninitializer._ModuleUninitializer);
			Assert.Equal(1, Module1.LoadCount);
			Assert.Equal(__scrt_native_startup_state.initialized, Module1.__scrt_current_native_startup_state);
			// Both at-exit lists are empty with room for 32 entries.
			Assert.True(Module1.__onexitbegin_m == Module1.__onexitend_m && Module1.__exit_list_size_m == 32);
			Assert.True(Module1.__onexitbegin_app_domain == Module1.__onexitend_app_domain && Module1.__exit_list_size_app_domain == 32);
		}

		[Fact]
		public void SecondLoad_KeepsTheRegisteredCreators()
		{
			InterfaceBridgeCreator creator = MapOfBridgeCreators.get(typeof(IFITRunnerBase));
			using (new StartedModuleScope())
			{
				// A second load succeeds, raises the count to 2 and keeps the same creator object.
				Assert.Null(Load());
				Assert.Same(creator, MapOfBridgeCreators.get(typeof(IFITRunnerBase)));
				Assert.Equal(2, Module1.LoadCount);
			}
		}

		[Fact]
		public void FailingLoad_ReportsTheFailingStep()
		{
			using (new StartedModuleScope())
			{
				// With the state set to initializing, the load fails with
				// InvalidOperationException; the failing exit entry then throws TimeoutException
				// while the load is undone, and both are reported together.
				Module1.__scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
				// A failure while undoing the load is reported along with the load's failure.
				RegisterExit(&FailExit);
				var nested = Assert.IsType<ModuleLoadExceptionHandlerException>(Load());
				Assert.IsType<InvalidOperationException>(nested.InnerException);
				Assert.IsType<TimeoutException>(nested.NestedException);

				// The second attempt reports only the load failure, and neither attempt raised the
				// load count.
				var failure = Assert.IsType<ModuleLoadException>(Load());
				Assert.Equal("The C++ module failed to load during native initialization.\n", failure.Message);
				Assert.IsType<InvalidOperationException>(failure.InnerException);
				Assert.Equal(1, Module1.LoadCount);
			}
		}

		[Fact]
		public void Unloading_RunsTheExitCallbacksOnceAfterTheStart()
		{
			using (new StartedModuleScope())
			{
				s_exitCalls = 0;
				RegisterExit(&CountExit);
				// With Initialized at 0 the unload runs no exit entry; at 1 it runs them, and a
				// second call does not run them again, so the count ends at 1.
				Module1.Initialized = 0;
				Module1.OnProcessUnloading(null, EventArgs.Empty);
				Assert.Equal(0, s_exitCalls);

				Module1.Initialized = 1;
				Module1.OnProcessUnloading(null, EventArgs.Empty);
				Module1.OnProcessUnloading(null, EventArgs.Empty);
				Assert.Equal(1, s_exitCalls);
				// The C runtime exit ran: start state reset, lists and lock gone.
				Assert.True(Module1.s_processShuttingDown);
				Assert.Equal(__scrt_native_startup_state.uninitialized, Module1.__scrt_current_native_startup_state);
				Assert.False(Module1.DefaultDomainInitializedNative || Module1.EnteredDefaultDomain || Module1.DefaultDomainInitializedPerProcess);
				Assert.True(Module1.__onexitbegin_m == null && Module1.__onexitbegin_app_domain == null);
				Assert.False(Module1.HasStoredValue());
			}
		}

		[Fact]
		public void ExitCleanup_RunsTheRuntimeExitOnlyWhenTheNativeSideStarted()
		{
			using (new StartedModuleScope())
			{
				// With the native side not started, RunExitCleanup leaves the shutdown flag and
				// the start state as they were.
				Module1.DefaultDomainInitializedNative = false;
				Module1.RunExitCleanup(null);
				Assert.False(Module1.s_processShuttingDown);
				Assert.Equal(__scrt_native_startup_state.initialized, Module1.__scrt_current_native_startup_state);
			}
		}

		[Fact]
		public void Lock_FollowsItsDepth()
		{
			using (new StartedModuleScope())
			{
				// The test expects each GetLockObject and EnsureStoredValue call to raise
				// LockDepth by one, giving 3. Two decrements keep the value; the third, reaching
				// 0, clears it, and both try-lock calls then fail. A new EnsureStoredValue starts
				// again at depth 1.
				object lockObject = Module1.GetLockObject();
				Module1.EnsureStoredValue();
				Assert.Same(lockObject, Module1.GetLockObject());
				Assert.Equal(3, Module1.LockDepth);
				Module1.DecrementLockDepth();
				Module1.DecrementLockDepth();
				Assert.True(Module1.HasStoredValue());
				Module1.DecrementLockDepth();
				Assert.Null(Module1.GetStoredValue());
				Assert.False(Module1.TryEnterStoredLock());
				Assert.False(Module1.TryExitStoredLock());

				Module1.EnsureStoredValue();
				Assert.Equal(1, Module1.LockDepth);
				Assert.True(Module1.TryEnterStoredLock());
				Assert.True(Module1.TryExitStoredLock());
			}
		}
	}
}
