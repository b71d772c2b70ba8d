using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Root of the geometry proxies: keeps the native geometry it was made over until it is
	/// disposed; the geometry belongs to native code and is never freed here.
	/// </summary>
	internal abstract class GeometryObjectProxy : APIObjectProxy
	{
		protected unsafe GeometryObjectProxy(Geometry* pGeometry)
			: base(pGeometry)
		{
		}

		//-------------------------------------------------------------------------
		protected unsafe Geometry* getValidObject()
		{
			Geometry* ret = (Geometry*)m_pNativeObject;
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("GeometryObjectProxy.cs", 22, "GeometryObjectProxy::getValidObject"), "Cannot access disposed object of type Geometry.");
			GC.KeepAlive(this);
			return ret;
		}

		//-------------------------------------------------------------------------
		internal unsafe Geometry* getNativeObjectAsGeometry()
		{
			return getValidObject();
		}
	}

	internal class CurveProxy : GeometryObjectProxy
	{
		internal unsafe CurveProxy(GCurve* pCurve)
			: base((Geometry*)pCurve)
		{
		}

		//-------------------------------------------------------------------------
		internal unsafe GCurve* getNativeObjectAsConstGCurve()
		{
			return (GCurve*)getValidObject();
		}
	}

	internal class SolidProxy : GeometryObjectProxy
	{
		internal unsafe SolidProxy(Geometry* pSolid)
			: base(pSolid)
		{
		}
	}
}
