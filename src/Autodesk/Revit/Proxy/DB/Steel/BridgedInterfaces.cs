namespace Autodesk.Revit.Proxy.DB.Steel
{
	// Interfaces that native code calls and that either side may implement (see
	// Structure/BridgedInterfaces.cs).

	internal interface IFITRunnerBase
	{
	}

	internal interface IFramingProfileServerBase
	{
	}
}
