namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// A point or vector by value: the three coordinates that native code receives as an XYZ.
	/// </summary>
	internal class XYZProxy
	{
		internal XYZProxy(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		internal double X { get; }

		internal double Y { get; }

		internal double Z { get; }
	}
}
