using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Keeps the native document it was made over until it is disposed; the document belongs to
	/// the host and is never freed here.
	/// </summary>
	internal class DocumentProxy : APIObjectProxy
	{
		internal unsafe DocumentProxy(ADocument* pDocument)
			: base(pDocument)
		{
		}

		//-------------------------------------------------------------------------
		protected unsafe ADocument* getValidObject()
		{
			ADocument* ret = (ADocument*)m_pNativeObject;
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("DocumentProxy.cs", 22, "DocumentProxy::getValidObject"), "Cannot access disposed object of type ADocument.");
			GC.KeepAlive(this);
			return ret;
		}

		//-------------------------------------------------------------------------
		internal unsafe ADocument* getNativeObjectAsDocument()
		{
			return getValidObject();
		}

		//-------------------------------------------------------------------------
		/// <summary>
		/// The native document is its own controlled access: native code reads it through that
		/// view of the same object.
		/// </summary>
		internal unsafe ControlledConstDocAccess* getNativeObjectAsControlledConstDocAccess()
		{
			return (ControlledConstDocAccess*)getValidObject();
		}
	}
}
