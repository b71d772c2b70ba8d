namespace Autodesk.Revit.Proxy
{
	/// <summary>
	/// Makes the native bridge through which native code calls a managed implementation of the
	/// interface that the creator is registered for.
	/// </summary>
	internal abstract class InterfaceBridgeCreator
	{
		//-------------------------------------------------------------------------
		/// <summary>
		/// The bridge keeps the managed object alive until native code deletes the bridge.
		/// </summary>
		internal unsafe void* createBridge(object managedObject)
		{
			return global::Module1.InterfaceBridge_create(managedObject);
		}
	}
}
