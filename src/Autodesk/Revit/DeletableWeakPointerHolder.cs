using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
    /// <summary>
    /// Owns a native deletable weak pointer and frees only that pointer, never its target.
    /// </summary>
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
		private unsafe void deleteWeakPointer()
		{
			try
			{
				// A null pointer is skipped, so repeated disposal is harmless.
				DeletableNativeWeakPointer* ptr1 = this.m_weakPtr;
				if (ptr1 != null)
				{
					void* ptr2;
					ptr2 = global::Module1.NativeWeakPointer_delete(ptr1, 1);
				}
			}
			finally
			{
				// Cleared in finally so a throwing delete cannot leave a pointer to be deleted
				// again.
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
