/*
 * Wraps a native structural connections provider registry and several connection element types in
 * managed proxies. The registry proxy either owns its native object or follows it through a
 * NativeWeakHandle. Dispose, the finalizer and getValidObject all choose between the two the same
 * way, preferring the owned pointer. The connection type and settings proxies add no fields of
 * their own and only chain their disposal to the element proxies they derive from.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using IntPtr = System.IntPtr;

using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class StructuralConnectionsProviderRegistryProxy : IDisposable
	{
		protected readonly NativeWeakHandle m_wpRefObject;
		/// <summary>
		/// Owned native registry, or null when the proxy only refers to it or has released it.
		/// </summary>
		unsafe protected StructuralConnectionsProviderRegistry* m_pOwnedObject;
		internal unsafe StructuralConnectionsProviderRegistryProxy(StructuralConnectionsProviderRegistry* pObject, bool owned)
		{
			m_wpRefObject = new NativeWeakHandle();
			if (owned)
			{
				m_pOwnedObject = pObject;
			}
			else
			{
				m_wpRefObject.assign(pObject);
			}
		}
		/// <summary>
		/// Finalizer path: only native memory is handled, and the weak handle is left to its own
		/// finalizer.
		/// </summary>
		~StructuralConnectionsProviderRegistryProxy()
		{
			Dispose(false);
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The weak handle is disposed in finally so it is freed even if releasing the registry
		/// throws.
		/// </summary>
		protected virtual void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					((IDisposable)m_wpRefObject).Dispose();
				}
			}
			else
				ReleaseUnmanagedResources(false);
		}
		/// <summary>
		/// On explicit disposal the registry is destroyed and deleted on this thread. From a
		/// finalizer, a thread hospice takes ownership when one exists; otherwise the object is
		/// destroyed here only while the static-destructor check holds. The field is nulled
		/// afterwards, so later calls do nothing.
		/// </summary>
		internal virtual unsafe void ReleaseUnmanagedResources(bool disposing)
		{
			StructuralConnectionsProviderRegistry* ptr;
			ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.StructuralConnectionsProviderRegistry_destroy(ptr);
					Module1.delete(ptr, 32);
				}
				else
				{
					if (Module1.getThreadDiscardedObjectsHospice() != null)
					{
						DiscardedObjectsHospice* hospice;
						hospice = Module1.getOwnHospiceFromContext(Module1.getThreadDiscardedObjectsHospice());
						Module1.DiscardedObjectsHospice_takeOwnership(hospice, m_pOwnedObject);
					}
					else if (Module1.isDuringONLsStaticDestructorInProcessCallLocked())
					{
						ptr = m_pOwnedObject;
						if (ptr != null)
						{
							Module1.StructuralConnectionsProviderRegistry_destroy(ptr);
							Module1.delete(ptr, 32);
						}
					}
				}
				m_pOwnedObject = null;
			}
		}
		public unsafe bool IsValidObject
		{
			get
			{
				bool ret;
				// An owned object counts as valid without asking the native side.
				if (m_pOwnedObject != null)
				{
					ret = true;
				}
				else
				{
					ret = m_wpRefObject.isValid();
				}
				GC.KeepAlive(this);
				return ret;
			}
		}
		unsafe protected StructuralConnectionsProviderRegistry* getValidObject()
		{
			StructuralConnectionsProviderRegistry* ret;
			if (m_pOwnedObject != null)
			{
				ret = m_pOwnedObject;
			}
			else
			{
				ret = m_wpRefObject.getValidPtr();
			}
			// Throws instead of returning null, so
			// getNativeObjectAsStructuralConnectionsProviderRegistry never hands out a null
			// pointer.
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIStructConnectionsProviderRegistryProxy.cpp", 95, "Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionsProviderRegistryProxy::getValidObject"), "Cannot access disposed object of type StructuralConnectionsProviderRegistry.");
			GC.KeepAlive(this);
			return ret;
		}

		internal unsafe StructuralConnectionsProviderRegistry* getNativeObjectAsStructuralConnectionsProviderRegistry()
		{
			return getValidObject();
		}

	}

	internal class StructuralConnectionApprovalTypeProxy : ElementTypeProxy
	{
		internal unsafe StructuralConnectionApprovalTypeProxy(StructuralConnectionApprovalType* pNativeObj, bool owned)
			: base((Element*)pNativeObj, owned)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		/// <summary>
		/// Empty; Dispose runs it and then the base Dispose with the same flag, in finally so the
		/// base still runs if this throws.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralConnectionSettingsProxy : ElementProxy
	{
		internal unsafe StructuralConnectionSettingsProxy(StructuralConnectionSettings* pNativeObj, bool owned)
			: base((Element*)pNativeObj, owned)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		/// <summary>
		/// Same empty release step as the other connection proxies.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralConnectionTypeProxy : ElementTypeProxy
	{
		internal unsafe StructuralConnectionTypeProxy(StructuralConnectionType* pNativeObj, bool owned)
			: base((Element*)pNativeObj, owned)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		/// <summary>
		/// Same empty release step as the other connection proxies.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}
}
