/*
 * Registers one bridge creator for IStructuralSectionsServerBase. create makes an instance whose
 * private constructor adds it to MapOfBridgeCreators under that type, and s_bridgeCreator holds
 * the reference.
 */
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB.ExternalService;
using Autodesk.Revit.Proxy;

//----------------------------------------------
namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class IStructuralSectionsServerBridgeCreator : InterfaceBridgeCreator
	{
		private static IStructuralSectionsServerBridgeCreator s_bridgeCreator;

		public static void create()
		{
			s_bridgeCreator = new IStructuralSectionsServerBridgeCreator();
		}

		private IStructuralSectionsServerBridgeCreator()
		{
			MapOfBridgeCreators.add(typeof(IStructuralSectionsServerBase), this);
		}
	}
}
