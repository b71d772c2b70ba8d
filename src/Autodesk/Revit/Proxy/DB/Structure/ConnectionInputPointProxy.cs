/*
 * Owns a native ConnectionInputPoint. It is adopted from a non-null pointer, or created natively
 * from an XYZProxy point, from a point and a Guid, or from no arguments. With no weak-reference
 * mode, the stored pointer alone decides validity: getValidObject returns it until release nulls
 * it, and throws after that. Dispose frees the object at once, and the finalizer either hands it
 * to the current thread's hospice or frees it only when
 * isDuringONLsStaticDestructorInProcessCallLocked() allows.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class ConnectionInputPointProxy : IDisposable
	{
		/// <summary>
		/// Non-null from construction until the first release.
		/// </summary>
		protected unsafe ConnectionInputPoint* m_pOwnedObject;

		internal unsafe ConnectionInputPointProxy(ConnectionInputPoint* @object)
		{
			// Assigned before the null test. A throw therefore leaves the field null, and the
			// finalizer releases nothing.
			m_pOwnedObject = @object;
			if (@object == null)
			{
				string text = "object";
				throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIStructuralConnectionHandlerProxy.cpp", 37, "Autodesk::Revit::Proxy::DB::Structure::ConnectionInputPointProxy::ConnectionInputPointProxy"), text);
			}
		}

		internal unsafe ConnectionInputPointProxy(XYZProxy pt)
		{
			// The point goes straight to the native factory, and KeepAlive holds this proxy until
			// the call returns.
			m_pOwnedObject = Module1.createConnectionInputPoint(pt);
			GC.KeepAlive(this);
		}

		internal unsafe ConnectionInputPointProxy(XYZProxy pt, Guid uid)
		{
			// Same as the point-only overload, with the Guid also passed through unchanged.
			m_pOwnedObject = Module1.createConnectionInputPoint(pt, uid);
			GC.KeepAlive(this);
		}

		internal unsafe ConnectionInputPointProxy()
		{
			m_pOwnedObject = Module1.createConnectionInputPoint();
			GC.KeepAlive(this);
		}

		~ConnectionInputPointProxy()
		{
			Dispose(false);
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

		/// <summary>
		/// The object is freed through ConnectionInputPoint_delete in a single call. The finalizer
		/// path uses the hospice when present, or frees inline only when isDuringONLsStaticDestructorInProcessCallLocked() allows it, and otherwise leaves the object
		/// unfreed.
		/// </summary>
		internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ConnectionInputPoint* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					// One native call both destructs and frees the object, so no allocation size
					// is given here.
					Module1.ConnectionInputPoint_delete((void*)ptr);
				}
				else
				{
					if (Module1.getThreadDiscardedObjectsHospice() != null)
					{
						Module1.DiscardedObjectsHospice_takeOwnership(Module1.getOwnHospiceFromContext(Module1.getThreadDiscardedObjectsHospice()), m_pOwnedObject);
					}
					else if (Module1.isDuringONLsStaticDestructorInProcessCallLocked())
					{
						Module1.ConnectionInputPoint_delete((void*)m_pOwnedObject);
					}
				}
				// Cleared on every path that saw a pointer, so a later release or getValidObject
				// call treats the proxy as disposed.
				m_pOwnedObject = null;
			}
		}

		protected unsafe ConnectionInputPoint* getValidObject()
		{
			// A null field means Dispose or the finalizer has already run, and there is nothing to
			// fall back on.
			ConnectionInputPoint* ptr = m_pOwnedObject;
			if (ptr == null)
			{
				string text = "Cannot access disposed object of type ConnectionInputPoint.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIStructuralConnectionHandlerProxy.cpp", 202, "Autodesk::Revit::Proxy::DB::Structure::ConnectionInputPointProxy::getValidObject"), text);
			}
			return ptr;
		}

		internal unsafe ConnectionInputPoint* getNativeObjectAsConnectionInputPoint()
		{
			return getValidObject();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Releases directly instead of going through DestroyInstance. No handle exists to
				// dispose afterwards.
				ReleaseUnmanagedResources(true);
				GC.SuppressFinalize(this);
				return;
			}
			ReleaseUnmanagedResources(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
