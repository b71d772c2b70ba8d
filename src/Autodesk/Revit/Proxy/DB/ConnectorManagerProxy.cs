using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Keeps the native connector manager of an element until it is disposed; the element owns the
	/// manager, so it is never freed here.
	/// </summary>
	internal class ConnectorManagerProxy : APIObjectProxy
	{
		internal unsafe ConnectorManagerProxy(ConnectorManager* pConnectorManager)
			: base(pConnectorManager)
		{
		}

		//-------------------------------------------------------------------------
		internal unsafe ConnectorManager* getNativeObjectAsConnectorManager()
		{
			ConnectorManager* ret = (ConnectorManager*)m_pNativeObject;
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("ConnectorManagerProxy.cs", 22, "ConnectorManagerProxy::getNativeObjectAsConnectorManager"), "Cannot access disposed object of type ConnectorManager.");
			GC.KeepAlive(this);
			return ret;
		}
	}
}
