/*
 * Wraps a native external server that also serves as IModifyConnectionRangesServerBase, adding
 * only disposal on top of IExternalServerNativeWrapper. Both disposal paths call the empty
 * ReleaseUnmanagedResources hook and then the base Dispose with the same flag; the explicit path
 * also suppresses finalization.
 */
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy;
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB.ExternalService;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal unsafe class IModifyConnectionRangesServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IModifyConnectionRangesServerBase
	{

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
		protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
		}

		//-------------------------------------------------------------------------
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
		{
			if (A_0)
			{
				try
				{
					this.releaseOnDispose();
				}
				finally
				{
					// From finally, so the base is disposed even if the hook throws.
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
