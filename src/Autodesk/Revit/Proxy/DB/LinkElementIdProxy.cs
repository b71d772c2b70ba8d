namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// The id of an element of the host document or of a linked document, held by value.
	/// </summary>
	internal class LinkElementIdProxy
	{
		private readonly HostOrLinkElementId m_id;

		internal LinkElementIdProxy(HostOrLinkElementId id)
		{
			m_id = id;
		}

		//-------------------------------------------------------------------------
		internal HostOrLinkElementId getNativeObjectAsHostOrLinkElementId()
		{
			return m_id;
		}
	}
}
