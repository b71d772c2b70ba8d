/*
 * Registers one bridge creator for IModifyConnectionRangesServerBase. create builds an instance
 * whose private constructor adds it to MapOfBridgeCreators under that interface type, and
 * s_bridgeCreator keeps a reference to it.
 */
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy;

//----------------------------------------------
namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class IModifyConnectionRangesServerBridgeCreator : InterfaceBridgeCreator
	{
		private static IModifyConnectionRangesServerBridgeCreator s_bridgeCreator;

		public static void create()
		{
			s_bridgeCreator = new IModifyConnectionRangesServerBridgeCreator();
		}

		private IModifyConnectionRangesServerBridgeCreator()
		{
			MapOfBridgeCreators.add(typeof(IModifyConnectionRangesServerBase), this);
		}
	}

}
