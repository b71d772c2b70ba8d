namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A transform held by value: the proxy keeps its own copy of the native transform.
	/// </summary>
	internal class TransformProxy
	{
		private readonly Transform m_transform;

		internal TransformProxy(Transform transform)
		{
			m_transform = transform;
		}

		//-------------------------------------------------------------------------
		internal Transform getNativeObjectAsTransform()
		{
			return m_transform;
		}
	}
}
