using System;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// The id of a failure definition: a GUID held by value.
	/// </summary>
	internal class FailureDefinitionIdProxy
	{
		internal FailureDefinitionIdProxy(Guid guid)
		{
			Guid = guid;
		}

		internal Guid Guid { get; }
	}
}
