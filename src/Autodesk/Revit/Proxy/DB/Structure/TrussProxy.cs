using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	/// <summary>
	/// Holds no native object of its own; teardown gives subclasses a hook before the base element
	/// proxy releases its state.
	/// </summary>
	internal class TrussProxy : ElementProxy
	{
		internal unsafe TrussProxy(TrussElement* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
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
