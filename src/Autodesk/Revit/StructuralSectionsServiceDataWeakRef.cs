using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Weak pointer to a StructuralSectionsServiceData; releasing it does not free the target.
    /// </summary>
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
		internal unsafe StructuralSectionsServiceData* getValidPtr()
		{
			// Validates the weak pointer and the locked target before handing it out.
			global::Module1.validateManagedInstance((void*)this.m_weakPtr);
			StructuralSectionsServiceData* ptr1;
			ptr1 = ((StructuralSectionsServiceData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr));
			global::Module1.validateNativeInstance((void*)ptr1);
			GC.KeepAlive(this);
			return ptr1;
		}

		//-------------------------------------------------------------------------
		private unsafe void deleteWeakPointer()
		{
			try
			{
				StructuralSectionsServiceDataNativeWeakPointer* ptr1 = this.m_weakPtr;
				if (ptr1 != null)
				{
					void* ptr2;
					ptr2 = global::Module1.NativeWeakPointer_delete(ptr1, 1);
				}
			}
			finally
			{
				// Reset in finally so deleting twice is a no-op.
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
