/*
 * Wraps a native SpanDirectionSymbol as a tag proxy, passing it to IndependentTagProxy as an
 * Element along with the owned flag. Disposal calls this class's empty ReleaseUnmanagedResources
 * hook first and then the base Dispose with the same flag.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB
{
	internal class SpanDirectionSymbolProxy : IndependentTagProxy
	{
		//-------------------------------------------------------------------------
		internal unsafe SpanDirectionSymbolProxy(SpanDirectionSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)pNativeObj, owned)
		{
		}

		//-------------------------------------------------------------------------
		private void releaseOnDispose()
		{
			this.ReleaseUnmanagedResources(true);
			GC.SuppressFinalize(this);
		}

		//-------------------------------------------------------------------------
		private void releaseOnFinalize()
		{
			this.ReleaseUnmanagedResources(false);
		}

		//-------------------------------------------------------------------------
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
		}

		//-------------------------------------------------------------------------
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
		{
			// Explicit disposal also suppresses finalization inside releaseOnDispose; the
			// finalizer path skips that step.
			if (A_0)
			{
				try
				{
					this.releaseOnDispose();
				}
				finally
				{
					// The base runs from finally, so a throwing hook cannot stop base cleanup.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.releaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
