/*
 * Represents a native StructuralConnectionHandler through ElementProxy, passing the pointer and
 * ownership flag to the base and adding no state. Its own release step is empty, and Dispose
 * always chains to the base disposal afterwards.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class StructuralConnectionHandlerProxy : ElementProxy
	{
		internal unsafe StructuralConnectionHandlerProxy(StructuralConnectionHandler* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)pNativeObj, owned)
		{
		}

		internal unsafe StructuralConnectionHandler* getNativeObjectAsStructuralConnectionHandler()
		{
			// The constructor stored this pointer as an Element, so the base's validated Element
			// pointer is cast back to this type.
			return (StructuralConnectionHandler*)getValidObject();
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
				// The finally makes base.Dispose run even if this class's step throws, on both the
				// disposing and finalizer paths.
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
