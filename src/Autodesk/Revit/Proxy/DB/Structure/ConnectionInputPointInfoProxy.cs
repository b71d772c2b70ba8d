/*
 * Owns a native ConnectionInputPointInfo object for the proxy's whole life, with no weak-reference
 * mode. The object is either adopted from a pointer that must not be null, or created natively
 * from selection text, a member index and a restriction type, or with no arguments. getValidObject
 * returns the pointer until ReleaseUnmanagedResources nulls it, and throws after that. Dispose
 * frees the object immediately, while the finalizer defers or skips freeing according to the
 * hospice rules.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class ConnectionInputPointInfoProxy : IDisposable
	{
		/// <summary>
		/// The only state of the proxy. It is non-null from construction until release.
		/// </summary>
		protected unsafe ConnectionInputPointInfo* m_pOwnedObject;

		internal unsafe ConnectionInputPointInfoProxy(ConnectionInputPointInfo* @object)
		{
			// The pointer is stored before the null check. If the check throws, the field is null
			// and the finalizer's release finds nothing to free.
			m_pOwnedObject = @object;
			if (@object == null)
			{
				string text = "object";
				throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIStructuralConnectionHandlerTypeProxy.cpp", 34, "Autodesk::Revit::Proxy::DB::Structure::ConnectionInputPointInfoProxy::ConnectionInputPointInfoProxy"), text);
			}
		}

		internal unsafe ConnectionInputPointInfoProxy(string ptSelectionText, int inputMemberIndex, string restrictionType)
		{
			// The text, index and restriction type go to the native factory unchanged; no argument
			// checks are made here.
			m_pOwnedObject = Module1.createConnectionInputPointInfo(ptSelectionText, inputMemberIndex, restrictionType);
			GC.KeepAlive(this);
		}

		internal unsafe ConnectionInputPointInfoProxy()
		{
			// The parameterless overload asks the native factory for an object built from its own
			// defaults.
			m_pOwnedObject = Module1.createConnectionInputPointInfo();
			GC.KeepAlive(this);
		}

		~ConnectionInputPointInfoProxy()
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
		/// The object is released through operator_delete rather than a sized delete. The finalizer path defers
		/// to the hospice, or frees inline only when isDuringONLsStaticDestructorInProcessCallLocked() allows it, and otherwise leaves the
		/// object in place.
		/// </summary>
		internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ConnectionInputPointInfo* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestructConnectionInputPointInfo(ptr);
					// Frees through operator_delete with no size argument, unlike the sized delete
					// used by the service-data proxies.
					Module1.operator_delete(ptr);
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
							Module1.DestructConnectionInputPointInfo(ptr);
							Module1.operator_delete(ptr);
						}
					}
				}
				// Cleared whether the object was freed, handed over or left in place, so repeated
				// release calls are harmless.
				m_pOwnedObject = null;
			}
		}

		protected unsafe ConnectionInputPointInfo* getValidObject()
		{
			ConnectionInputPointInfo* ptr = m_pOwnedObject;
			// There is no weak-handle fallback here, so a null field can only mean the object has
			// already been released.
			if (ptr == null)
			{
				string text = "Cannot access disposed object of type ConnectionInputPointInfo.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIStructuralConnectionHandlerTypeProxy.cpp", 217, "Autodesk::Revit::Proxy::DB::Structure::ConnectionInputPointInfoProxy::getValidObject"), text);
			}
			return ptr;
		}

		internal unsafe ConnectionInputPointInfo* getNativeObjectAsConnectionInputPointInfo()
		{
			return getValidObject();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Performs the same two steps as DestroyInstance directly. There is no handle to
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
