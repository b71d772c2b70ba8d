/*
 * Keeps an optional weak link to a native ConnectionTypeChangedServiceData object, so a non-owning
 * proxy can test and fetch it. assign rebuilds the link for a new target, isValid and getValidPtr
 * resolve it, and disposal or finalization deletes it and resets the field to null.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
	internal class ConnectionTypeChangedServiceDataHandle : IDisposable
	{
		/// <summary>
		/// The only state of the handle. It is null before assign and after any release, and the
		/// link it points to is freed by deleteWeakPointer alone.
		/// </summary>
		private unsafe ConnectionTypeChangedServiceDataWeakRef* m_weakPtr;

		private void DestroyInstance()
		{
			deleteWeakPointer();
		}

		private void FinalizeInstance()
		{
			deleteWeakPointer();
		}

		~ConnectionTypeChangedServiceDataHandle()
		{
			Dispose(false);
		}

		internal unsafe void assign(ConnectionTypeChangedServiceData* pObject)
		{
			// Releasing the previous link before allocating keeps repeated assign calls from
			// leaking, and leaves the field null during construction.
			deleteWeakPointer();
			// The 8-byte block becomes a ProxyLink in place. Passing a null object still builds a
			// link, pointing at a null referenceable.
			ConnectionTypeChangedServiceDataWeakRef* weakRef = (ConnectionTypeChangedServiceDataWeakRef*)Module1.@new(8uL);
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
			// A plain existence test on the linked object, with none of the validation calls that
			// getValidPtr makes.
			bool valid = Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr) != null;
			// Holds the handle alive past the native call so finalization cannot delete the link
			// mid-read.
			GC.KeepAlive(this);
			return valid;
		}

		internal unsafe ConnectionTypeChangedServiceData* getValidPtr()
		{
			// Both the link and the resolved object are validated before the pointer reaches the
			// caller.
			Module1.validateManagedInstance((void*)m_weakPtr);
			ConnectionTypeChangedServiceData* ptr = (ConnectionTypeChangedServiceData*)Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr);
			Module1.validateNativeInstance((void*)ptr);
			GC.KeepAlive(this);
			return ptr;
		}

		private unsafe void deleteWeakPointer()
		{
			try
			{
				ConnectionTypeChangedServiceDataWeakRef* weakRef = m_weakPtr;
				if (weakRef != null)
				{
					// The field is nulled in the finally whether or not this delete throws, which
					// makes repeated calls harmless.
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
			// Disposal and finalization do the same work here: freeing the link is all there is to
			// release.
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
			// After the link is freed the finalizer would have nothing left to do, so it is
			// suppressed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
