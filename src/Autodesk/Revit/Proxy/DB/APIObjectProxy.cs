using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Root of the proxies over native API objects: keeps the native pointer it was given until it
	/// is disposed or finalized.
	/// </summary>
	internal abstract class APIObjectProxy : IDisposable
	{
		protected unsafe void* m_pNativeObject;

		protected APIObjectProxy()
		{
		}

		protected unsafe APIObjectProxy(void* pNativeObject)
		{
			m_pNativeObject = pNativeObject;
		}

		~APIObjectProxy()
		{
			Dispose(false);
		}

		protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			m_pNativeObject = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
