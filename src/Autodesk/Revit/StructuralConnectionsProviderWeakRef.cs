/*
 * Holds a weak native link to an IStructuralConnectionsProvider, the handle
 * IStructuralConnectionsProviderNativeWrapper falls back on when it owns no provider. assign,
 * isValid and getValidPtr build, test and resolve the link. deleteWeakPointer frees the link for
 * Dispose, the finalizer and the next assign, leaving m_weakPtr null each time.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    internal unsafe class StructuralConnectionsProviderWeakRef : IDisposable
    {

		//-------------------------------------------------------------------------
		private unsafe StructuralConnectionsProviderNativeWeakPointer* m_weakPtr;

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
		~StructuralConnectionsProviderWeakRef()
		{
			this.Dispose(false);
		}

		//-------------------------------------------------------------------------
		/// <summary>
		/// Links the handle to the provider (a null provider gives a link to nothing), releasing
		/// any previous link first; a failed link frees its new 8-byte block.
		/// </summary>
		internal unsafe void assign(IStructuralConnectionsProvider* pObject)
		{
			this.deleteWeakPointer();
			StructuralConnectionsProviderNativeWeakPointer* weakRef = (StructuralConnectionsProviderNativeWeakPointer*)global::Module1.@new(8);
			System.Boolean constructed = false;
			try
			{
				// The provider pointer is cast to ReferenceableClass to find the part the link is
				// built on.
				ReferenceableClass* referenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
				global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					global::Module1.delete(weakRef, 8);
				}
			}
			// Stored only after the link is built; a throw leaves m_weakPtr null from the earlier
			// release.
			this.m_weakPtr = weakRef;
		}

		//-------------------------------------------------------------------------
		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool isValid()
		{
			// Reports only whether the link resolves to a non-null target; no validation runs.
			bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
			GC.KeepAlive(this);
			return valid;
		}

		//-------------------------------------------------------------------------
		internal unsafe IStructuralConnectionsProvider* getValidPtr()
		{
			// Both the link and the resolved provider are validated before the pointer is handed
			// back.
			global::Module1.validateManagedInstance((void*)this.m_weakPtr);
			IStructuralConnectionsProvider* ptr;
			ptr = ((IStructuralConnectionsProvider*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr));
			global::Module1.validateNativeInstance(ptr);
			// Prevents finalization from freeing the link until the native lookup is done.
			GC.KeepAlive(this);
			return ptr;
		}

		//-------------------------------------------------------------------------
		private unsafe void deleteWeakPointer()
		{
			try
			{
				StructuralConnectionsProviderNativeWeakPointer* weakRef = this.m_weakPtr;
				if (weakRef != null)
				{
					global::Module1.NativeWeakPointer_delete(weakRef, 1);
				}
			}
			finally
			{
				// Cleared in finally, so a throwing delete still leaves no dangling link.
				this.m_weakPtr = ((StructuralConnectionsProviderNativeWeakPointer*)0);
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
			// With the link already freed, finalization is no longer needed.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);

		}

	}

}
