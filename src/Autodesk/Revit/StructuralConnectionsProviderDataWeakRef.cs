using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Weak pointer to a StructuralConnectionsProviderData that can be pointed at a new target
    /// through assign.
    /// </summary>
    internal unsafe class StructuralConnectionsProviderDataWeakRef : IDisposable
    {

		//-------------------------------------------------------------------------
		private unsafe StructuralConnectionsProviderDataNativeWeakPointer* m_weakPtr;

		//-------------------------------------------------------------------------
		internal unsafe StructuralConnectionsProviderDataWeakRef()
		{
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
			this.deleteWeakPointer();
			StructuralConnectionsProviderDataNativeWeakPointer* ptr1;
			ptr1 = ((StructuralConnectionsProviderDataNativeWeakPointer*)global::Module1.@new(8));
			System.Boolean flag0;
			flag0 = false;
			StructuralConnectionsProviderDataNativeWeakPointer* ptr2;
			try
			{
				if (ptr1 != null)
				{
					ReferenceableClass* ptr3;
					if (pObject != null)
					{
						// The weak link is built on the target's referenceable part.
						ptr3 = global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject);
					}
					else
					{
						ptr3 = ((ReferenceableClass*)0);
					}
					global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)ptr1, ptr3);
					ptr2 = ptr1;
				}
				else
				{
					ptr2 = ((StructuralConnectionsProviderDataNativeWeakPointer*)0);
				}
				flag0 = true;
			}
			finally
			{
				// If linking throws, flag0 stays false and the new block is freed, so a failed
				// assign leaks nothing and leaves m_weakPtr null.
				if (!flag0)
				{
					global::Module1.delete((void*)ptr1, 8);
				}
			}
			// Written only after linking succeeds, so the field never holds a half-built weak
			// pointer.
			this.m_weakPtr = ptr2;
		}

		//-------------------------------------------------------------------------
		internal unsafe StructuralConnectionsProviderData* getValidPtr()
		{
			global::Module1.validateManagedInstance((void*)this.m_weakPtr);
			StructuralConnectionsProviderData* ptr1;
			ptr1 = ((StructuralConnectionsProviderData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr));
			global::Module1.validateNativeInstance((void*)ptr1);
			GC.KeepAlive(this);
			return ptr1;
		}

		//-------------------------------------------------------------------------
		private unsafe void deleteWeakPointer()
		{
			try
			{
				StructuralConnectionsProviderDataNativeWeakPointer* ptr1 = this.m_weakPtr;
				if (ptr1 != null)
				{
					void* ptr2;
					ptr2 = global::Module1.NativeWeakPointer_delete(ptr1, 1);
				}
			}
			finally
			{
				// Reset in finally so a failed delete cannot leave a dangling pointer behind.
				this.m_weakPtr = ((StructuralConnectionsProviderDataNativeWeakPointer*)0);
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
