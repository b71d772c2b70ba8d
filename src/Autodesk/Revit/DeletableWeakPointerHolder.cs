/*
 * Keeps a native weak link to a SteelElementCell without owning the cell. assign builds the link
 * on the cell's referenceable part, isValid and getValidPtr resolve the target through it, and
 * deleteWeakPointer frees the link. Dispose, the finalizer and a fresh assign all end in
 * deleteWeakPointer. m_weakPtr starts null by field default and is reset to null after every
 * release, so releasing twice does nothing more.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    internal unsafe class DeletableWeakPointerHolder : IDisposable
    {

		//-------------------------------------------------------------------------
		private unsafe DeletableNativeWeakPointer* m_weakPtr;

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
		~DeletableWeakPointerHolder()
		{
			this.Dispose(false);
		}

		//-------------------------------------------------------------------------
		internal unsafe void assign(global::SteelElementCell* pObject)
		{
			// The old link is dropped first, so a reassigned holder keeps exactly one link.
			this.deleteWeakPointer();
			// The size 8 passed to new here is the same size passed to delete if building the link
			// fails.
			global::DeletableNativeWeakPointer* weakRef = (global::DeletableNativeWeakPointer*)global::Module1.@new(8uL);
			bool constructed = false;
			try
			{
				if (weakRef != null)
				{
					// A null cell still gets a link, built on a null referenceable instead of
					// none.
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
			this.m_weakPtr = weakRef;
		}

		//-------------------------------------------------------------------------
		internal unsafe global::SteelElementCell* getValidPtr()
		{
			// The link is checked before it is dereferenced and the resolved cell after, so both a
			// released holder and a vanished cell go through a check before the pointer is
			// returned.
			global::Module1.validateManagedInstance((void*)this.m_weakPtr);
			global::SteelElementCell* ptr = (global::SteelElementCell*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr);
			global::Module1.validateNativeInstance((void*)ptr);
			// Keeps this holder reachable until here, so its finalizer cannot delete m_weakPtr
			// while the native calls above still read it.
			GC.KeepAlive(this);
			return ptr;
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
		private unsafe void deleteWeakPointer()
		{
			try
			{
				DeletableNativeWeakPointer* weakRef = this.m_weakPtr;
				if (weakRef != null)
				{
					global::Module1.NativeWeakPointer_delete(weakRef, 1);
				}
			}
			finally
			{
				// Resetting in finally leaves m_weakPtr null even if the native delete throws, so
				// no later call reaches the freed link.
				this.m_weakPtr = ((DeletableNativeWeakPointer*)0);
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
