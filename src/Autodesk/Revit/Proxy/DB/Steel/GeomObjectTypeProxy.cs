namespace Autodesk.Revit.Proxy.DB.Steel
{
	/// <summary>
	/// Keeps the numeric values of the native GeomObjectType.Enum: the converters cast between the
	/// two.
	/// </summary>
	internal enum GeomObjectTypeProxy
	{
		Unknown = 0,
		Solid = 1,
		Face = 2,
		Edge = 3,
		Curve = 4,
		Point = 5
	}
}
