/*
 * Links weakly to a StructuralSectionsServiceData while owning only the native link block. assign
 * replaces any link with one built on the data's referenceable part, isValid tests whether it
 * resolves, and getValidPtr returns the checked target. The link is freed through
 * deleteWeakPointer by Dispose, by the finalizer or by the next assign. m_weakPtr is null whenever
 * no link is held, including before the first assign.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    internal unsafe class StructuralSectionsServiceDataWeakRef : IDisposable
    {

		//-------------------------------------------------------------------------
		private unsafe StructuralSectionsServiceDataNativeWeakPointer* m_weakPtr;

		//-------------------------------------------------------------------------
		private void deleteOnDispose()
		{
			this.deleteWeakPointer();
		}

		//-------------------------------------------------------------------------
		private void deleteOnFinalize()
		{
			this.deleteWeakPointer();
		}

		//-------------------------------------------------------------------------
		~StructuralSectionsServiceDataWeakRef()
		{
			this.Dispose(false);
		}

		//-------------------------------------------------------------------------
		internal unsafe void assign(global::StructuralSectionsServiceData* pObject)
		{
			// An old link is freed before the new one is made, so a handle never holds two.
			this.deleteWeakPointer();
			// The size 8 passed to new is the same size handed back to delete if linking fails.
			global::StructuralSectionsServiceDataNativeWeakPointer* weakRef = (global::StructuralSectionsServiceDataNativeWeakPointer*)global::Module1.@new(8uL);
			bool constructed = false;
			try
			{
				if (weakRef != null)
				{
					// A null target still yields a link, built on a null referenceable.
					ReferenceableClass* referenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
					global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
				}
				constructed = true;
			}
			finally
			{
				// A link that failed to build is freed, and the handle stays empty.
				if (!constructed)
				{
					global::Module1.delete((void*)weakRef, 8uL);
				}
			}
			// Skipped when linking throws, leaving m_weakPtr null from the release above.
			this.m_weakPtr = weakRef;
		}

		//-------------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			// Tests only for a non-null target; unlike getValidPtr it validates nothing.
			bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
			GC.KeepAlive(this);
			return valid;
		}

		//-------------------------------------------------------------------------
		internal unsafe StructuralSectionsServiceData* getValidPtr()
		{
			// The link is validated before the lookup and the result after it.
			global::Module1.validateManagedInstance((void*)this.m_weakPtr);
			StructuralSectionsServiceData* ptr;
			ptr = ((StructuralSectionsServiceData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr));
			global::Module1.validateNativeInstance(ptr);
			// Keeps the finalizer from freeing the link before the lookup completes.
			GC.KeepAlive(this);
			return ptr;
		}

		//-------------------------------------------------------------------------
		private unsafe void deleteWeakPointer()
		{
			try
			{
				StructuralSectionsServiceDataNativeWeakPointer* weakRef = this.m_weakPtr;
				if (weakRef != null)
				{
					global::Module1.NativeWeakPointer_delete(weakRef, 1);
				}
			}
			finally
			{
				// Reset in finally, so a throwing delete still leaves no pointer to the freed
				// link.
				this.m_weakPtr = ((StructuralSectionsServiceDataNativeWeakPointer*)0);
			}
		}

		//-------------------------------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
		{
			if (A_0)
			{
				this.deleteWeakPointer();
			}
			else
			{
				this.deleteWeakPointer();
			}
		}

		//-------------------------------------------------------------------------
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);

		}
    }

}
