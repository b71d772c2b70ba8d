/*
 * Exception types that the converters throw back to managed callers, each carrying the
 * FunctionIdProxy of the converter that raised it. ArgumentNullExceptionProxy adds the argument's
 * name through ArgumentExceptionProxy, and InvalidObjectExceptionProxy adds nothing beyond its
 * type.
 */
using System;

namespace Autodesk.Revit.Proxy.Exceptions
{
	/// <summary>
	/// Base of the exceptions that the proxy layer raises; each keeps the function that raised it.
	/// </summary>
	internal class ApplicationExceptionProxy : Exception
	{
		internal ApplicationExceptionProxy(FunctionIdProxy functionId, string message)
			: base(message)
		{
			FunctionId = functionId;
		}

		internal FunctionIdProxy FunctionId { get; }
	}

	internal class ArgumentExceptionProxy : ApplicationExceptionProxy
	{
		internal ArgumentExceptionProxy(FunctionIdProxy functionId, string message, string paramName)
			: base(functionId, message)
		{
			ParamName = paramName;
		}

		internal string ParamName { get; }
	}

	internal class ArgumentNullExceptionProxy : ArgumentExceptionProxy
	{
		internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName)
			: this(functionId, argName, null)
		{
		}

		/// <summary>
		/// A null message falls back to the standard text, so the two-argument form always gives
		/// "Value cannot be null." with argName as ParamName.
		/// </summary>
		internal ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message)
			: base(functionId, message ?? "Value cannot be null.", argName)
		{
		}
	}

	internal class InvalidObjectExceptionProxy : ApplicationExceptionProxy
	{
		internal InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message)
			: base(functionId, message)
		{
		}
	}
}
