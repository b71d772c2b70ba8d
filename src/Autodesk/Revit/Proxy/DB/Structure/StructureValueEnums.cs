namespace Autodesk.Revit.Proxy.DB.Structure
{
	// Each enumeration keeps the numeric values of its native counterpart (X.Enum): the converters
	// cast between the two.

	internal enum ConnectedElementOrderProxy
	{
		MainFirst = 0,
		SecondaryFirst = 1
	}

	internal enum SteelElementRegenChangeTypeProxy
	{
		NoChange = 0,
		Geometry = 1,
		Parameters = 2
	}

	internal enum StructuralConnectionCodeCheckingStatusProxy
	{
		NotCalculated = 0,
		Passed = 1,
		Warning = 2,
		Failed = 3
	}
}
