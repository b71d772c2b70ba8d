/*
 * Wraps a native external server that also acts as IStructuralSectionsServerBase, adding only
 * disposal to IExternalServerNativeWrapper. Each disposal path runs the empty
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
	internal unsafe class IStructuralSectionsServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IStructuralSectionsServerBase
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
					// Base disposal sits in finally, so it runs even when the hook throws.
					base.Dispose(false);
				}
			}
		}
	}

}
