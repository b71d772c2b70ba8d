/*
 * Wraps a native ConnectionTypeChangedServiceData pointer, either owning it or borrowing it
 * through a weak handle according to the constructor flag. Validity and access check the owned
 * pointer first, then the handle. Dispose frees the owned object through DestroyInstance and then
 * disposes the handle, while the finalizer only releases the owned object.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class ConnectionTypeChangedServiceDataProxy : IDisposable
	{
		/// <summary>
		/// Always constructed, though it is linked only in borrowed mode. Dispose relies on it
		/// being non-null.
		/// </summary>
		protected readonly ConnectionTypeChangedServiceDataHandle m_wpRefObject;

		/// <summary>
		/// Set only when owned is true, and nulled once released.
		/// </summary>
		protected unsafe ConnectionTypeChangedServiceData* m_pOwnedObject;

		internal unsafe ConnectionTypeChangedServiceDataProxy(ConnectionTypeChangedServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			m_wpRefObject = new ConnectionTypeChangedServiceDataHandle();
			// With owned true the handle stays unlinked. With owned false this field stays null
			// and the handle tracks the object instead.
			if (owned)
			{
				m_pOwnedObject = pObject;
			}
			else
			{
				m_wpRefObject.assign(pObject);
			}
		}

		~ConnectionTypeChangedServiceDataProxy()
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
		/// On dispose, the object is destroyed and its 40 bytes freed. From the finalizer it is
		/// deferred to the hospice when present. Otherwise it is freed inline only when isDuringONLsStaticDestructorInProcessCallLocked()
		/// allows it, and else left unfreed.
		/// </summary>
		internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ConnectionTypeChangedServiceData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestructConnectionTypeChangedServiceData(ptr);
					Module1.delete(ptr, 40uL);
				}
				else
				{
					if (Module1.getThreadDiscardedObjectsHospice() != null)
					{
						DiscardedObjectsHospice* hospice = Module1.getOwnHospiceFromContext(Module1.getThreadDiscardedObjectsHospice());
						Module1.DiscardedObjectsHospice_takeOwnership(hospice, m_pOwnedObject);
					}
					else if (Module1.isDuringONLsStaticDestructorInProcessCallLocked())
					{
						ptr = m_pOwnedObject;
						if (ptr != null)
						{
							Module1.DestructConnectionTypeChangedServiceData(ptr);
							Module1.delete(ptr, 40uL);
						}
					}
				}
				// Nulled on every path with a pointer, including the hospice hand-off and the path
				// that leaves the object in place, so a second release does nothing.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				// An owned object is valid until it is released. Otherwise validity depends on
				// whether the weak link still resolves.
				if (m_pOwnedObject != null)
				{
					result = true;
				}
				else
				{
					result = m_wpRefObject.isValid();
				}
				GC.KeepAlive(this);
				return result;
			}
		}

		protected unsafe ConnectionTypeChangedServiceData* getValidObject()
		{
			ConnectionTypeChangedServiceData* result;
			ConnectionTypeChangedServiceData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				result = ptr;
			}
			else
			{
				result = m_wpRefObject.getValidPtr();
			}
			// Reached when the owned pointer has been released and the handle cannot resolve, for
			// example after Dispose.
			if (result == null)
			{
				string text = "Cannot access disposed object of type ConnectionTypeChangedServiceData.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIConnectionTypeChangedServiceDataProxy.cpp", 111, "Autodesk::Revit::Proxy::DB::Structure::ConnectionTypeChangedServiceDataProxy::getValidObject"), text);
			}
			GC.KeepAlive(this);
			return result;
		}

		internal unsafe ConnectionTypeChangedServiceData* getNativeObjectAsConnectionTypeChangedServiceData()
		{
			return getValidObject();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The finally disposes the handle even if the owned release throws, so the weak
				// link is never left behind.
				try
				{
					DestroyInstance();
				}
				finally
				{
					((IDisposable)m_wpRefObject).Dispose();
				}
			}
			else
			{
				// The handle is not touched here, because its own finalizer releases the link.
				ReleaseUnmanagedResources(false);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
