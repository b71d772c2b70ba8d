using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Root of the element proxies: keeps the native element it was made over until it is disposed.
	/// Elements belong to their document, so the proxy never frees one, whether owned or not.
	/// </summary>
	internal class ElementProxy : APIObjectProxy
	{
		internal unsafe ElementProxy(Element* pElement, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(pElement)
		{
		}

		//-------------------------------------------------------------------------
		protected unsafe Element* getValidObject()
		{
			Element* ret = (Element*)m_pNativeObject;
			// Dispose clears the pointer; callers never receive a null element.
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("ElementProxy.cs", 24, "ElementProxy::getValidObject"), "Cannot access disposed object of type Element.");
			GC.KeepAlive(this);
			return ret;
		}

		//-------------------------------------------------------------------------
		internal unsafe Element* getNativeObjectAsElement()
		{
			return getValidObject();
		}
	}

	/// <summary>
	/// An element that is the type of other elements.
	/// </summary>
	internal class ElementTypeProxy : ElementProxy
	{
		internal unsafe ElementTypeProxy(Element* pElementType, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(pElementType, owned)
		{
		}
	}

	/// <summary>
	/// A tag element placed in a view.
	/// </summary>
	internal class IndependentTagProxy : ElementProxy
	{
		internal unsafe IndependentTagProxy(Element* pTag, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base(pTag, owned)
		{
		}
	}

	internal class LevelProxy : ElementProxy
	{
		internal unsafe LevelProxy(Level* pLevel, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)pLevel, owned)
		{
		}

		internal unsafe Level* getNativeObjectAsLevel()
		{
			return (Level*)getValidObject();
		}
	}

	internal class SketchPlaneProxy : ElementProxy
	{
		internal unsafe SketchPlaneProxy(SketchPlane* pSketchPlane, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)pSketchPlane, owned)
		{
		}

		internal unsafe SketchPlane* getNativeObjectAsSketchPlane()
		{
			return (SketchPlane*)getValidObject();
		}
	}

	internal class FamilyInstanceProxy : ElementProxy
	{
		internal unsafe FamilyInstanceProxy(FamilyInstance* pFamilyInstance, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((Element*)pFamilyInstance, owned)
		{
		}

		internal unsafe FamilyInstance* getNativeObjectAsFamilyInstance()
		{
			return (FamilyInstance*)getValidObject();
		}
	}
}
