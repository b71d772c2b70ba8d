/*
 * Tracks a ModifyConnectionRangesServiceData weakly through a native link that this object owns.
 * assign swaps in a new link built on the data's referenceable part, isValid reports whether the
 * link resolves to a non-null target, and getValidPtr returns that target after checking both link
 * and target. The link is released by deleteWeakPointer from Dispose, from the finalizer or from
 * the next assign, and m_weakPtr is null whenever no link exists.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    internal unsafe class ModifyConnectionRangesWeakRef : IDisposable
    {

		//-------------------------------------------------------------------------
		private unsafe ModifyConnectionRangesNativeWeakPointer* m_weakPtr;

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
		~ModifyConnectionRangesWeakRef()
		{
			this.Dispose(false);
		}

		//-------------------------------------------------------------------------
		internal unsafe void assign(global::ModifyConnectionRangesServiceData* pObject)
		{
			// Releasing first means an assign replaces the link rather than adding a second one.
			this.deleteWeakPointer();
			global::ModifyConnectionRangesNativeWeakPointer* weakRef = (global::ModifyConnectionRangesNativeWeakPointer*)global::Module1.@new(8uL);
			bool constructed = false;
			try
			{
				if (weakRef != null)
				{
					// When pObject is null the link is still built, on a null referenceable.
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
			// Reached only after a successful build; on a throw, the earlier release has already
			// left m_weakPtr null.
			this.m_weakPtr = weakRef;
		}

		//-------------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			// Only asks whether the link resolves; unlike getValidPtr it runs no validation on the
			// link or the target.
			bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
			GC.KeepAlive(this);
			return valid;
		}

		//-------------------------------------------------------------------------
		internal unsafe ModifyConnectionRangesServiceData* getValidPtr()
		{
			global::Module1.validateManagedInstance((void*)this.m_weakPtr);
			ModifyConnectionRangesServiceData* ptr;
			ptr = ((ModifyConnectionRangesServiceData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr));
			global::Module1.validateNativeInstance(ptr);
			// KeepAlive stops the finalizer from freeing the link before the lookup above has
			// finished.
			GC.KeepAlive(this);
			return ptr;
		}

		//-------------------------------------------------------------------------
		private unsafe void deleteWeakPointer()
		{
			try
			{
				ModifyConnectionRangesNativeWeakPointer* weakRef = this.m_weakPtr;
				if (weakRef != null)
				{
					global::Module1.NativeWeakPointer_delete(weakRef, 1);
				}
			}
			finally
			{
				// Cleared in finally, so even a throwing native delete leaves no dangling link for
				// later calls.
				this.m_weakPtr = ((ModifyConnectionRangesNativeWeakPointer*)0);
			}
		}

		//-------------------------------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
		{
			// Both branches take the same single step, so disposal and finalization free the link
			// identically.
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
