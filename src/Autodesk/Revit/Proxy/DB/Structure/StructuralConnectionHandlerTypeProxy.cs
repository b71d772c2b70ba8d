/*
 * Represents a native StructuralConnectionHandlerType through ElementTypeProxy, forwarding the
 * pointer and ownership flag. This class adds no state and has an empty release step, so disposal
 * work beyond that is left to the base.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class StructuralConnectionHandlerTypeProxy : ElementTypeProxy
	{
		internal unsafe StructuralConnectionHandlerTypeProxy(StructuralConnectionHandlerType* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)pNativeObj, owned)
		{
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// base.Dispose sits in a finally, so it runs whatever happens in this class's
				// release step.
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					FinalizeInstance();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
