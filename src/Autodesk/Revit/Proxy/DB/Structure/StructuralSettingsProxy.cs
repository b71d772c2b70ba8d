/*
 * Represents native StructuralSettings through ElementProxy, with no added state and an empty
 * release step. Disposal and finalization both run that step and then defer to the base.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class StructuralSettingsProxy : ElementProxy
	{
		internal unsafe StructuralSettingsProxy(StructuralSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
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
				// The finally guarantees the base disposal runs even if the release step throws.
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
