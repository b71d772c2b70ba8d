using System;

namespace Autodesk.Revit.Proxy.DB.ExternalService
{
	/// <summary>
	/// The id of an external service: a GUID held by value.
	/// </summary>
	internal class ExternalServiceIdProxy
	{
		internal ExternalServiceIdProxy(Guid guid)
		{
			Guid = guid;
		}

		internal Guid Guid { get; }
	}
}
