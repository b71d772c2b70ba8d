/*
 * Keeps a weak native link to a StructuralConnectionsProviderData, owning only the link. The
 * constructor starts with no link; assign releases any old link and builds a new one, isValid asks
 * whether it resolves, and getValidPtr returns the target after checking the link and the target.
 * Dispose, the finalizer and assign all free the link through deleteWeakPointer, which always
 * leaves m_weakPtr null.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    internal unsafe class StructuralConnectionsProviderDataWeakRef : IDisposable
    {

		//-------------------------------------------------------------------------
		private unsafe StructuralConnectionsProviderDataNativeWeakPointer* m_weakPtr;

		//-------------------------------------------------------------------------
		internal unsafe StructuralConnectionsProviderDataWeakRef()
		{
			// No link exists until the first assign.
			this.m_weakPtr = ((StructuralConnectionsProviderDataNativeWeakPointer*)0);
		}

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
		~StructuralConnectionsProviderDataWeakRef()
		{
			this.Dispose(false);
		}

		//-------------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
			GC.KeepAlive(this);
			return valid;
		}

		//-------------------------------------------------------------------------
		internal unsafe void assign(StructuralConnectionsProviderData* pObject)
		{
			// Freeing the previous link first keeps at most one link per handle, even when assign
			// is called repeatedly.
			this.deleteWeakPointer();
			StructuralConnectionsProviderDataNativeWeakPointer* weakRef;
			weakRef = ((StructuralConnectionsProviderDataNativeWeakPointer*)global::Module1.@new(8));
			System.Boolean constructed;
			constructed = false;
			StructuralConnectionsProviderDataNativeWeakPointer* result;
			try
			{
				// If the allocation returns null, nothing is linked and result stays null, so the
				// handle ends up with no link.
				if (weakRef != null)
				{
					ReferenceableClass* referenceable;
					if (pObject != null)
					{
						// The weak link is built on the target's referenceable part.
						referenceable = global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject);
					}
					else
					{
						referenceable = ((ReferenceableClass*)0);
					}
					global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
					result = weakRef;
				}
				else
				{
					result = ((StructuralConnectionsProviderDataNativeWeakPointer*)0);
				}
				constructed = true;
			}
			finally
			{
				// If linking throws, constructed stays false and the new block is freed, so a
				// failed assign leaks nothing and leaves m_weakPtr null.
				if (!constructed)
				{
					global::Module1.delete(weakRef, 8);
				}
			}
			// Reached only when building succeeded; result is the linked block, or null when
			// allocation gave nothing.
			this.m_weakPtr = result;
		}

		//-------------------------------------------------------------------------
		internal unsafe StructuralConnectionsProviderData* getValidPtr()
		{
			// The link is validated before use and the resolved target after, so neither a
			// released handle nor a gone target is returned unchecked.
			global::Module1.validateManagedInstance((void*)this.m_weakPtr);
			StructuralConnectionsProviderData* ptr;
			ptr = ((StructuralConnectionsProviderData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr));
			global::Module1.validateNativeInstance(ptr);
			// KeepAlive keeps the finalizer from freeing the link while the lookup above runs.
			GC.KeepAlive(this);
			return ptr;
		}

		//-------------------------------------------------------------------------
		private unsafe void deleteWeakPointer()
		{
			try
			{
				StructuralConnectionsProviderDataNativeWeakPointer* weakRef = this.m_weakPtr;
				if (weakRef != null)
				{
					global::Module1.NativeWeakPointer_delete(weakRef, 1);
				}
			}
			finally
			{
				// Reset in finally, so even if the native delete throws, the handle no longer
				// points at the freed link.
				this.m_weakPtr = ((StructuralConnectionsProviderDataNativeWeakPointer*)0);
			}
		}

		//-------------------------------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
		{
			// Both branches run the same release, so explicit disposal and finalization free the
			// link identically.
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
