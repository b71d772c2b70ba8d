/*
 * Keeps one static stack of shutdown handlers and runs them when the process exits. Enumerating a
 * Stack visits the last pushed handler first, so handlers run in reverse order of registration.
 */
using System;
using System.Collections.Generic;

namespace CrtImplementationDetails
{
	/// <summary>
	/// The handlers that must run when the process unloads the module, newest first.
	/// </summary>
	internal sealed class ModuleUninitializer : Stack<EventHandler>
	{
		private static readonly object s_lock = new object();

		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.ProcessExit += new EventHandler(SingletonDomainUnload);
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (s_lock)
			{
				Push(handler);
			}
		}

		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			lock (s_lock)
			{
				foreach (EventHandler handler in this)
				{
					// A handler that throws ends the loop, so the older handlers do not run.
					handler(source, arguments);
				}
			}
		}
	}
}
