/*
 * Keeps an optional weak link to a native StructuralConnectionTypeInfoData object for proxies that
 * do not own it. The constructor starts the handle empty, and assign builds a fresh link after
 * freeing the old one. isValid and getValidPtr resolve the link, and disposal or finalization
 * deletes it and nulls the field.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
	internal class StructuralConnectionTypeInfoDataHandle : IDisposable
	{
		/// <summary>
		/// The handle's only state. It is null when empty and otherwise points to a link this
		/// handle owns.
		/// </summary>
		private unsafe StructuralConnectionTypeInfoDataWeakRef* m_weakPtr;

		internal unsafe StructuralConnectionTypeInfoDataHandle()
		{
			// Starts empty, so isValid and getValidPtr see a null link until assign runs.
			m_weakPtr = null;
		}

		private void DestroyInstance()
		{
			deleteWeakPointer();
		}

		private void FinalizeInstance()
		{
			deleteWeakPointer();
		}

		~StructuralConnectionTypeInfoDataHandle()
		{
			Dispose(false);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			bool valid = Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr) != null;
			GC.KeepAlive(this);
			return valid;
		}

		internal unsafe void assign(StructuralConnectionTypeInfoData* pObject)
		{
			// Freeing the old link first avoids leaking it, and leaves the field null while the
			// new link is built.
			deleteWeakPointer();
			StructuralConnectionTypeInfoDataWeakRef* weakRef = (StructuralConnectionTypeInfoDataWeakRef*)Module1.@new(8uL);
			bool constructed = false;
			// Holds what will be stored: the built link, or null if allocation returned null.
			StructuralConnectionTypeInfoDataWeakRef* result;
			try
			{
				if (weakRef != null)
				{
					ReferenceableClass* referenceable;
					if (pObject != null)
					{
						referenceable = Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject);
					}
					else
					{
						referenceable = null;
					}
					Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
					result = weakRef;
					constructed = true;
				}
				else
				{
					// When allocation returns null, nothing needs freeing, and the field stays
					// null after the assignment below.
					result = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete((void*)weakRef, 8uL);
				}
			}
			// Reached only on success; if construction throws, the field keeps the null set by
			// deleteWeakPointer.
			m_weakPtr = result;
		}

		internal unsafe StructuralConnectionTypeInfoData* getValidPtr()
		{
			Module1.validateManagedInstance((void*)m_weakPtr);
			// Called only after the link itself passes validation, and the resolved pointer is
			// validated in turn.
			StructuralConnectionTypeInfoData* ptr = (StructuralConnectionTypeInfoData*)Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr);
			Module1.validateNativeInstance((void*)ptr);
			GC.KeepAlive(this);
			return ptr;
		}

		private unsafe void deleteWeakPointer()
		{
			try
			{
				StructuralConnectionTypeInfoDataWeakRef* weakRef = m_weakPtr;
				if (weakRef != null)
				{
					// The finally nulls the field even if this delete throws, so the handle never
					// keeps a freed link.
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
			// Both paths do the same thing, because freeing the link is the handle's only cleanup.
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
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
