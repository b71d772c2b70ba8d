using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
	/// <summary>
	/// Weak link to a native registry; only the link is freed, never the registry itself.
	/// </summary>
	internal class ExtElemChangeBeamSectionRegistryHandle : IDisposable
	{
		private unsafe ExtElemChangeBeamSectionRegistryWeakRef* m_weakPtr;

		private void DestroyInstance()
		{
			deleteWeakPointer();
		}

		private void FinalizeInstance()
		{
			deleteWeakPointer();
		}

		/// <summary>
		/// The field is nulled in a finally block, so the link is never freed twice.
		/// </summary>
		private unsafe void deleteWeakPointer()
		{
			try
			{
				ExtElemChangeBeamSectionRegistryWeakRef* weakRef = m_weakPtr;
				if (weakRef != null)
				{
					void* ptr = Module1.NativeWeakPointer_delete(weakRef, 1u);
				}
			}
			finally
			{
				m_weakPtr = null;
			}
		}

		/// <summary>
		/// Both paths free the link, since the finalizer must reclaim it as well.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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
