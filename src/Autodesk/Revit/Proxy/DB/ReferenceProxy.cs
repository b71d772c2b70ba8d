using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A reference to geometry: keeps the native pick it was made over until it is disposed; the
	/// pick belongs to native code and is never freed here.
	/// </summary>
	internal class ReferenceProxy : APIObjectProxy
	{
		internal unsafe ReferenceProxy(Pick* pPick)
			: base(pPick)
		{
		}

		//-------------------------------------------------------------------------
		protected unsafe Pick* getValidObject()
		{
			Pick* ret = (Pick*)m_pNativeObject;
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("ReferenceProxy.cs", 22, "ReferenceProxy::getValidObject"), "Cannot access disposed object of type Pick.");
			GC.KeepAlive(this);
			return ret;
		}

		//-------------------------------------------------------------------------
		internal unsafe Pick* getNativeObjectAsPick()
		{
			return getValidObject();
		}

		//-------------------------------------------------------------------------
		internal unsafe Pick* getNativeObjectAsConstPick()
		{
			return getValidObject();
		}
	}
}
