namespace Autodesk.Revit.Proxy.DB.Structure
{
	// Interfaces that native code calls and that either side may implement: a managed
	// implementation reaches native code through the bridge that the interface's registered
	// creator makes, a native one comes back wrapped in the interface's NativeWrapper.

	internal interface IExtElemChangeBeamSectionBase
	{
	}

	internal interface IStructuralConnectionsProviderBase
	{
	}

	internal interface ICodeCheckingParameterServerBase
	{
	}

	internal interface IConnectionTypeChangedServerBase
	{
	}

	internal interface IHoleDefinitionServerBase
	{
	}

	internal interface IModifyConnectionParametersServerBase
	{
	}

	internal interface IModifyConnectionRangesServerBase
	{
	}

	internal interface IStructuralSectionsServerBase
	{
	}
}
