/*
 * Registers one bridge creator for IStructuralConnectionsProviderBase. create builds an instance
 * whose private constructor adds it to MapOfBridgeCreators keyed by that interface type, and
 * s_bridgeCreator keeps it referenced.
 */
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;

//----------------------------------------------
namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class IStructuralConnectionsProviderBridgeCreator : InterfaceBridgeCreator
	{
		private static IStructuralConnectionsProviderBridgeCreator s_bridgeCreator;

		public static void create()
		{
			s_bridgeCreator = new IStructuralConnectionsProviderBridgeCreator();
		}

		private IStructuralConnectionsProviderBridgeCreator()
		{
			MapOfBridgeCreators.add(typeof(IStructuralConnectionsProviderBase), this);
		}
	}

}
