/*
 * Wraps native steel element cells and steel proxy elements in disposable managed proxies, and
 * provides a weak handle to a native connections provider registry. A cell proxy either owns its
 * native pointer or holds only a weak link that reports whether the native object still lives. An
 * owned pointer is freed on dispose or handed off during finalization. Callers reach the native
 * object through getValidObject, which throws once neither path yields a pointer. NativeWeakHandle
 * builds, checks and deletes one such link.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;
using IntPtr = System.IntPtr;

using Autodesk.Revit.Proxy.DB;
namespace Autodesk.Revit.Proxy.DB.Steel
{
	internal class SteelElementPropertiesProxy : APIObjectProxy
	{
		/// <summary>
		/// Weak link used only when the proxy does not own the object; for an owned object it is
		/// created but never assigned.
		/// </summary>
		protected readonly DeletableWeakPointerHolder m_wpRefObject;
		/// <summary>
		/// Native object this proxy must free; null for a non-owning proxy and after release.
		/// </summary>
		unsafe protected SteelElementCell* m_pOwnedObject;
		internal unsafe SteelElementPropertiesProxy(SteelElementCell* pObject, bool owned)
			: base()
		{
			m_wpRefObject = new DeletableWeakPointerHolder();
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
		/// Explicit disposal releases the native object, then the base, then the weak holder, and
		/// the nested finally blocks make each later step run even if an earlier one throws. The
		/// finalizer path leaves the managed holder alone.
		/// </summary>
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
					try
					{
						base.Dispose(true);
					}
					finally
					{
						((IDisposable)m_wpRefObject).Dispose();
					}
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
		/// Frees an owned object at most once, because the field is nulled at the end and a second
		/// call finds null. On explicit disposal it is destroyed and deleted here. From a finalizer
		/// it goes to the thread's hospice if one exists, or is destroyed directly when the
		/// static-destructor check holds.
		/// </summary>
		internal virtual unsafe void ReleaseUnmanagedResources(bool disposing)
		{
			SteelElementCell* ptr;
			ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.SteelElementCell_destroy(ptr);
					Module1.operator_delete(ptr);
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
							Module1.SteelElementCell_destroy(ptr);
							Module1.operator_delete(ptr);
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
				if (m_pOwnedObject != null)
				{
					ret = true;
				}
				else
				{
					ret = m_wpRefObject.isValid();
				}
				// Keeps the proxy reachable until the check ends, so its finalizer cannot release
				// the native object mid-call.
				GC.KeepAlive(this);
				return ret;
			}
		}
		unsafe protected SteelElementCell* getValidObject()
		{
			SteelElementCell* ret;
			if (m_pOwnedObject != null)
			{
				ret = m_pOwnedObject;
			}
			else
			{
				ret = m_wpRefObject.getValidPtr();
			}
			// Null means neither the owned field nor the weak link produced a pointer.
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APISteelElementCellProxy.cpp", 715, "Autodesk::Revit::Proxy::DB::Steel::SteelElementPropertiesProxy::getValidObject"), "Cannot access disposed object of type SteelElementCell.");
			GC.KeepAlive(this);
			return ret;
		}

		internal unsafe SteelElementCell* getNativeObjectAsSteelElementCell()
		{
			return getValidObject();
		}

	}

	internal class SteelProxyElementProxy : ElementProxy
	{
		internal unsafe SteelProxyElementProxy(SteelProxyElement* pNativeObj, bool owned)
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
		/// Empty; Dispose still calls it before passing the same flag to the base Dispose.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}
}
namespace Autodesk.Revit
{
	internal class NativeWeakHandle : IDisposable
	{
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		 unsafe NativeWeakPointer* m_weakPtr;
		~NativeWeakHandle()
		{
			deleteWeakPointer();
		}
		
		/// <summary>
		/// Both branches delete the link, so disposal and finalization leave the handle in the same
		/// state.
		/// </summary>
		protected virtual void Dispose(bool A_0)
		{
			if (A_0)
			{
				deleteWeakPointer();
			}
			else
			{
				deleteWeakPointer();
			}
		}

		internal unsafe void assign(StructuralConnectionsProviderRegistry* pObject)
		{
			// Drops any previous link first, so reassigning does not keep the old one alive.
			deleteWeakPointer();
			NativeWeakPointer* weakRef = (NativeWeakPointer*)Module1.@new(8uL);
			bool constructed = false;
			try
			{
				if (weakRef != null)
				{
					ReferenceableClass* referenceable = pObject != null ? Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
					Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
				}
				constructed = true;
			}
			finally
			{
				// A link that failed to build is freed, and the handle stays empty.
				if (!constructed)
				{
					Module1.delete((void*)weakRef, 8uL);
				}
			}
			m_weakPtr = weakRef;
		}

		internal unsafe StructuralConnectionsProviderRegistry* getValidPtr()
		{
			Module1.validateManagedInstance((void*)m_weakPtr);
			StructuralConnectionsProviderRegistry* ptr = (StructuralConnectionsProviderRegistry*)Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr);
			Module1.validateNativeInstance((void*)ptr);
			GC.KeepAlive(this);
			return ptr;
		}

		internal unsafe bool isValid()
		{
			bool valid = Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr) != null;
			GC.KeepAlive(this);
			return valid;
		}

		unsafe private void deleteWeakPointer()
		{
			try
			{
				{
					NativeWeakPointer* weakRef;
					weakRef = m_weakPtr;
					if (weakRef != null)
						Module1.NativeWeakPointer_delete(weakRef, 1u);
				}
			}
			finally
			{
				// Cleared in finally so the field never keeps a deleted link, even when the delete
				// throws; repeat calls then do nothing.
				m_weakPtr = null;
			}
		}
	}
}
