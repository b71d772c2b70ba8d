/*
 * Keeps an optional weak link to a native ExtElemChangeBeamSectionRegistry object for proxies that
 * do not own it. assign swaps in a fresh link, getValidPtr and isValid resolve it, and every
 * release path deletes the link and nulls the field so later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
	internal class ExtElemChangeBeamSectionRegistryHandle : IDisposable
	{
		/// <summary>
		/// Null before the first assign and after each release. The handle owns the link it points
		/// to.
		/// </summary>
		private unsafe ExtElemChangeBeamSectionRegistryWeakRef* m_weakPtr;

		private void DestroyInstance()
		{
			deleteWeakPointer();
		}

		private void FinalizeInstance()
		{
			deleteWeakPointer();
		}

		~ExtElemChangeBeamSectionRegistryHandle()
		{
			Dispose(false);
		}

		internal unsafe void assign(ExtElemChangeBeamSectionRegistry* pObject)
		{
			// The previous link is dropped first, so reassigning does not leak it, and the field
			// is null while the new link is constructed.
			deleteWeakPointer();
			// Allocates 8 bytes and constructs a ProxyLink in them. A null registry pointer yields
			// a link built on a null referenceable.
			ExtElemChangeBeamSectionRegistryWeakRef* weakRef = (ExtElemChangeBeamSectionRegistryWeakRef*)Module1.@new(8uL);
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

		internal unsafe ExtElemChangeBeamSectionRegistry* getValidPtr()
		{
			// Validates the link, resolves it, and validates the resolved registry pointer before
			// returning it.
			Module1.validateManagedInstance((void*)m_weakPtr);
			ExtElemChangeBeamSectionRegistry* ptr = (ExtElemChangeBeamSectionRegistry*)Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr);
			Module1.validateNativeInstance((void*)ptr);
			GC.KeepAlive(this);
			return ptr;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			// Tests only whether the link still resolves, without the validation calls used by
			// getValidPtr.
			bool valid = Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr) != null;
			// The handle is kept reachable until the native call completes, so its finalizer
			// cannot delete the link meanwhile.
			GC.KeepAlive(this);
			return valid;
		}

		private unsafe void deleteWeakPointer()
		{
			try
			{
				ExtElemChangeBeamSectionRegistryWeakRef* weakRef = m_weakPtr;
				if (weakRef != null)
				{
					// Because the finally nulls the field even when this throws, a second release
					// finds nothing to delete.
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
			// Either path only frees the link, since nothing managed is held.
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
			// The finalizer is skipped because the link is already gone.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
