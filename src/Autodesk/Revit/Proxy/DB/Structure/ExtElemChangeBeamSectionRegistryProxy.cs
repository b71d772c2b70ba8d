/*
 * Wraps a native ExtElemChangeBeamSectionRegistry pointer, owned when the constructor flag is true
 * and otherwise reached through a weak handle. IsValidObject and getValidObject prefer the owned
 * pointer and fall back to the handle. Dispose releases the owned registry and then the handle,
 * while the finalizer releases only the owned registry.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class ExtElemChangeBeamSectionRegistryProxy : IDisposable
	{
		/// <summary>
		/// Exists in both modes so disposal never has to check for null. It holds a link only in
		/// borrowed mode.
		/// </summary>
		protected readonly ExtElemChangeBeamSectionRegistryHandle m_wpRefObject;

		/// <summary>
		/// Holds the registry only when owned, and only until release clears it.
		/// </summary>
		protected unsafe ExtElemChangeBeamSectionRegistry* m_pOwnedObject;

		internal unsafe ExtElemChangeBeamSectionRegistryProxy(ExtElemChangeBeamSectionRegistry* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			m_wpRefObject = new ExtElemChangeBeamSectionRegistryHandle();
			// For example, owned true stores the registry pointer here, and owned false leaves
			// this field null and links the handle.
			if (owned)
			{
				m_pOwnedObject = pObject;
			}
			else
			{
				m_wpRefObject.assign(pObject);
			}
		}

		~ExtElemChangeBeamSectionRegistryProxy()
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
		/// On dispose, the registry is destroyed and its 32 bytes freed. From the finalizer it is
		/// deferred to the hospice when present. Otherwise it is freed inline only when isDuringONLsStaticDestructorInProcessCallLocked()
		/// allows it, and else left unfreed.
		/// </summary>
		internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			ExtElemChangeBeamSectionRegistry* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestructExtElemChangeBeamSectionRegistry(ptr);
					Module1.delete(ptr, 32uL);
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
							Module1.DestructExtElemChangeBeamSectionRegistry(ptr);
							Module1.delete(ptr, 32uL);
						}
					}
				}
				// Cleared whenever a pointer was present, even if the registry was deferred or
				// left in place, so repeated release calls do nothing.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				// Owned means valid until release. Borrowed means valid while the weak link
				// resolves.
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

		protected unsafe ExtElemChangeBeamSectionRegistry* getValidObject()
		{
			ExtElemChangeBeamSectionRegistry* result;
			ExtElemChangeBeamSectionRegistry* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				result = ptr;
			}
			else
			{
				result = m_wpRefObject.getValidPtr();
			}
			// Null means neither source yields a registry: the owned pointer is released and the
			// handle no longer resolves.
			if (result == null)
			{
				string text = "Cannot access disposed object of type ExtElemChangeBeamSectionRegistry.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIExtElemChangeBeamSectionRegistryProxy.cpp", 95, "Autodesk::Revit::Proxy::DB::Structure::ExtElemChangeBeamSectionRegistryProxy::getValidObject"), text);
			}
			GC.KeepAlive(this);
			return result;
		}

		internal unsafe ExtElemChangeBeamSectionRegistry* getNativeObjectAsExtElemChangeBeamSectionRegistry()
		{
			return getValidObject();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Disposing the handle in the finally frees its link even when releasing the
				// registry throws.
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
				// Only the owned registry is handled here. The handle's own finalizer frees its
				// link.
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
