using System;

namespace CrtImplementationDetails
{
	/// <summary>
	/// A step of the module load failed; the message is the one that step stored.
	/// </summary>
	internal class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message)
			: base(message)
		{
		}

		internal ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Undoing a failed module load failed as well: InnerException is the load's failure,
	/// NestedException the one raised while undoing it.
	/// </summary>
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		internal Exception NestedException { get; }
	}
}
