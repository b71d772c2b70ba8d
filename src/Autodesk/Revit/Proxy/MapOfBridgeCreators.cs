using System;
using System.Collections.Generic;

namespace Autodesk.Revit.Proxy
{
	/// <summary>
	/// The bridge creator of each interface that native code may receive a managed implementation of.
	/// </summary>
	internal static class MapOfBridgeCreators
	{
		private static readonly Dictionary<Type, InterfaceBridgeCreator> s_creators = new Dictionary<Type, InterfaceBridgeCreator>();

		//-------------------------------------------------------------------------
		/// <summary>
		/// A later registration for the same interface replaces the earlier one.
		/// </summary>
		internal static void add(Type interfaceType, InterfaceBridgeCreator creator)
		{
			lock (s_creators)
			{
				s_creators[interfaceType] = creator;
			}
		}

		//-------------------------------------------------------------------------
		internal static InterfaceBridgeCreator get(Type interfaceType)
		{
			lock (s_creators)
			{
				InterfaceBridgeCreator creator;
				s_creators.TryGetValue(interfaceType, out creator);
				return creator;
			}
		}
	}
}
