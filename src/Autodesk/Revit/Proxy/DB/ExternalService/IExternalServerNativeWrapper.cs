using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.ExternalService
{
	/// <summary>
	/// Base of the wrappers of natively implemented external servers: the derived wrapper releases
	/// what it holds, then hands disposal on to this base.
	/// </summary>
	internal abstract class IExternalServerNativeWrapper : IDisposable
	{
		private bool m_disposed;

		//-------------------------------------------------------------------------
		/// <summary>
		/// True once the wrapper was disposed; disposing again does nothing.
		/// </summary>
		internal bool IsDisposed
		{
			get { return m_disposed; }
		}

		//-------------------------------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			m_disposed = true;
		}

		//-------------------------------------------------------------------------
		public void Dispose()
		{
			if (!m_disposed)
			{
				Dispose(true);
			}
			GC.SuppressFinalize(this);
		}
	}
}
