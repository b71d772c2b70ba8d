namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Where the layout lines of a beam system start: at the beginning, the center or the end of
	/// the system, or on its direction line.
	/// </summary>
	internal enum BeamSystemJustifyTypeProxy
	{
		Beginning = 0,
		Center = 1,
		End = 2,
		DirectionLine = 3
	}
}
