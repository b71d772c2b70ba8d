/*
 * Holds two native-object wrappers for structural connections.
 * IStructuralConnectionsProviderNativeWrapper resolves its target from an owned pointer first and
 * a weak handle second, throws InvalidObjectExceptionProxy when neither gives an object, and on
 * explicit disposal releases native resources before disposing the weak handle.
 * StructuralConnectionMatchTypeProxy creates and owns its native match type from a guid, with or
 * without sort orders. On release it destroys that object, hands it to a thread hospice, or drops
 * the pointer, depending on how release is reached.
 */
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal unsafe partial class IStructuralConnectionsProviderNativeWrapper : IStructuralConnectionsProviderBase, IDisposable
	{
		/// <summary>
		/// Consulted only while m_pOwnedObject is null, and disposed during explicit disposal.
		/// </summary>
		private readonly Autodesk.Revit.StructuralConnectionsProviderWeakRef m_wpRefObject;

		/// <summary>
		/// When non-null, getValidObject returns this pointer in preference to the weak handle.
		/// </summary>
		private unsafe global::IStructuralConnectionsProvider* m_pOwnedObject;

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
		protected unsafe global::IStructuralConnectionsProvider* getValidObject()
		{
			global::IStructuralConnectionsProvider* result;
			{
				global::IStructuralConnectionsProvider* ptr;
				ptr = this.m_pOwnedObject;
				if (ptr != null)
					result = ptr;
				else
					result = this.m_wpRefObject.getValidPtr();
			}

			// Null from either source becomes an InvalidObjectExceptionProxy naming the type, so
			// callers never receive a null native pointer.
			if (result == null)
			{
				System.String s = "Cannot access disposed object of type IStructuralConnectionsProvider.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Structural\StructuralDBAPI\gensrc\APIIStructConnectionsProviderProxy.cpp", 383, "Autodesk::Revit::Proxy::DB::Structure::IStructuralConnectionsProviderNativeWrapper::getValidObject"), s);
			}

			// Keeps the wrapper alive until the pointer is chosen, so finalization cannot release
			// it midway.
			GC.KeepAlive(this);
			return result;
		}
		//-------------------------------------------------------------------------
		internal unsafe global::IStructuralConnectionsProvider* getNativeObjectAsIStructuralConnectionsProvider()
		{
			return this.getValidObject();
		}

		//-------------------------------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
		{
			// Explicit disposal releases native resources and then, in finally, disposes the weak
			// handle even if release throws. The finalizer path only calls
			// ReleaseUnmanagedResources(false) and leaves the weak handle to its own finalizer.
			if (A_0)
			{
				try
				{
					this.releaseOnDispose();
				}
				finally
				{
					((IDisposable)this.m_wpRefObject).Dispose();
				}
			}
			else
			{
				this.ReleaseUnmanagedResources(false);
			}
		}

		//-------------------------------------------------------------------------
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);

		}

	}

	/// <summary>
	/// Owns its native match type outright, with no weak fallback, so once it is released every
	/// access throws.
	/// </summary>
	internal unsafe class StructuralConnectionMatchTypeProxy : IDisposable
    {

		//-------------------------------------------------------------------------
		protected unsafe global::StructuralConnectionMatchType* m_pOwnedObject;

		//-------------------------------------------------------------------------
		internal unsafe StructuralConnectionMatchTypeProxy(System.Guid guid, System.Collections.Generic.IList<System.Collections.Generic.IList<System.Int32>> sortOrders)
		{
			// Each constructor creates the native object, so m_pOwnedObject is null only after
			// release.
			this.m_pOwnedObject = global::Module1.createStructuralConnectionMatchType(guid, sortOrders);
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------
		internal unsafe StructuralConnectionMatchTypeProxy(System.Guid guid)
		{
			this.m_pOwnedObject = global::Module1.createStructuralConnectionMatchType(guid);
			GC.KeepAlive(this);
		}

		//-------------------------------------------------------------------------
		~StructuralConnectionMatchTypeProxy()
		{
			this.Dispose(false);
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
		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
			global::StructuralConnectionMatchType* ptr;
			ptr = this.m_pOwnedObject;
			if (ptr != null)
			{
				// Explicit disposal destroys and frees the object on the calling thread; the same
				// size, 24, is used in the other destroy path.
				if (disposing)
				{
					global::Module1.DestructStructuralConnectionMatchType(ptr);
					global::Module1.delete(ptr, 24);
				}
				else
				{
					// From the finalizer, a thread that has a hospice hands the object to the
					// hospice taken from that context instead of destroying it here.
					if (global::Module1.getThreadDiscardedObjectsHospice() != null)
					{
						global::DiscardedObjectsHospice* hospice;
						hospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
						global::Module1.DiscardedObjectsHospice_takeOwnership(hospice, this.m_pOwnedObject);
					}
					else
					{
						// Without a hospice, the object is destroyed only when this check returns
						// true; otherwise it is left as is and only the field is cleared below.
						if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
						{
							ptr = this.m_pOwnedObject;
							if (ptr != null)
							{
								global::Module1.DestructStructuralConnectionMatchType(ptr);
								global::Module1.delete(ptr, 24);
							}
						}
					}
				}
				// Cleared on every branch, so a second release does nothing and getValidObject
				// throws from then on.
				this.m_pOwnedObject = null;
			}
		}

		//-------------------------------------------------------------------------
		protected unsafe global::StructuralConnectionMatchType* getValidObject()
		{
			global::StructuralConnectionMatchType* result;
			{
				result = this.m_pOwnedObject;
			}

			if (result == null)
			{
				System.String s = "Cannot access disposed object of type StructuralConnectionMatchType.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Structural\StructuralDBAPI\gensrc\APIStructConnectionsProviderDataProxy.cpp", 180, "Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionMatchTypeProxy::getValidObject"), s);
			}

			return result;
		}
		//-------------------------------------------------------------------------
		internal unsafe global::StructuralConnectionMatchType* getNativeObjectAsStructuralConnectionMatchType()
		{
			return this.getValidObject();
		}

		//-------------------------------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
		{
			// Both branches release through ReleaseUnmanagedResources; only the explicit one also
			// suppresses finalization.
			if (A_0)
			{
				this.ReleaseUnmanagedResources(true);
				GC.SuppressFinalize(this);
			}
			else
			{
				this.ReleaseUnmanagedResources(false);
			}
		}

		//-------------------------------------------------------------------------
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);

		}

    }

}
