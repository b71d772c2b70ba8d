/*
 * Keeps an optional weak link to a native CodeCheckingParameterServiceData object. A proxy that
 * does not own the object uses it to check whether the object still exists and to reach it. assign
 * replaces any current link with a newly built one, and isValid and getValidPtr resolve the link.
 * Every disposal path frees the link and nulls the field.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
	internal class CodeCheckingParameterServiceDataHandle : IDisposable
	{
		/// <summary>
		/// Null until assign stores a link, and null again after deleteWeakPointer. The link it
		/// points to is owned by this handle and freed only through deleteWeakPointer.
		/// </summary>
		private unsafe CodeCheckingParameterServiceDataWeakRef* m_weakPtr;

		private void DestroyInstance()
		{
			deleteWeakPointer();
		}

		private void FinalizeInstance()
		{
			deleteWeakPointer();
		}

		~CodeCheckingParameterServiceDataHandle()
		{
			Dispose(false);
		}

		internal unsafe void assign(CodeCheckingParameterServiceData* pObject)
		{
			// The old link is freed first, so a second assign never leaks the first link, and the
			// field stays null while the new link is built.
			deleteWeakPointer();
			// Eight bytes are allocated and then constructed in place as a ProxyLink. A null
			// pObject still gets a link, built on a null referenceable.
			CodeCheckingParameterServiceDataWeakRef* weakRef = (CodeCheckingParameterServiceDataWeakRef*)Module1.@new(8uL);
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

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			// This only asks whether the link still resolves to a native object; unlike
			// getValidPtr it runs no validation calls.
			bool valid = Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr) != null;
			// Keeps this handle reachable until the native call returns, so its finalizer cannot
			// free the link while the link is being read.
			GC.KeepAlive(this);
			return valid;
		}

		internal unsafe CodeCheckingParameterServiceData* getValidPtr()
		{
			// The link, and then the object it resolves to, each pass through a validation call
			// before the pointer is returned.
			Module1.validateManagedInstance((void*)m_weakPtr);
			CodeCheckingParameterServiceData* ptr = (CodeCheckingParameterServiceData*)Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr);
			Module1.validateNativeInstance((void*)ptr);
			GC.KeepAlive(this);
			return ptr;
		}

		private unsafe void deleteWeakPointer()
		{
			try
			{
				CodeCheckingParameterServiceDataWeakRef* weakRef = m_weakPtr;
				if (weakRef != null)
				{
					// The finally clears the field even if the native delete throws, so a later
					// call sees null and deletes nothing.
					Module1.NativeWeakPointer_delete(weakRef, 1u);
				}
			}
			finally
			{
				m_weakPtr = null;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches free only the link, because the handle holds no managed resources that
			// need separate disposal.
			if (disposing)
			{
				deleteWeakPointer();
				return;
			}
			deleteWeakPointer();
		}

		public void Dispose()
		{
			Dispose(true);
			// The link is already freed at this point, so skipping the finalizer avoids a second,
			// empty release.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
