namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// An element id held by value: the proxy keeps its own copy of the native id.
	/// </summary>
	internal class ElementIdProxy
	{
		private readonly ElementId m_id;

		internal ElementIdProxy(ElementId id)
		{
			m_id = id;
		}

		//-------------------------------------------------------------------------
		internal ElementId getNativeObjectAsElementId()
		{
			return m_id;
		}
	}
}
