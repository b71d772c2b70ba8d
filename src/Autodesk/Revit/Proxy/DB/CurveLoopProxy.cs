using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Keeps the native curve loop it was made over until it is disposed; the loop belongs to
	/// native code and is never freed here.
	/// </summary>
	internal class CurveLoopProxy : APIObjectProxy
	{
		internal unsafe CurveLoopProxy(CurveLoop* pCurveLoop)
			: base(pCurveLoop)
		{
		}

		//-------------------------------------------------------------------------
		internal unsafe CurveLoop* getNativeObjectAsCurveLoop()
		{
			CurveLoop* ret = (CurveLoop*)m_pNativeObject;
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("CurveLoopProxy.cs", 22, "CurveLoopProxy::getNativeObjectAsCurveLoop"), "Cannot access disposed object of type CurveLoop.");
			GC.KeepAlive(this);
			return ret;
		}
	}
}
