using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.DB.Structure.StructuralSections;
using Autodesk.Revit.Proxy.Exceptions;

// Plays the calling assembly: uses the proxy layer as it would, and prints what came back.
internal static unsafe class Example
{
	private static void Main()
	{
		// A fixed-distance layout rule whose spacing is changed, then a spacing it refuses.
		using (var rule = new LayoutRuleFixedDistanceProxy(2.5, BeamSystemJustifyTypeProxy.Center))
		{
			rule.Spacing = 4.0;
			Console.WriteLine($"layout rule: spacing {rule.Spacing}, justify {rule.JustifyType}");
			try
			{
				rule.Spacing = 40000.0;
			}
			catch (ArgumentExceptionProxy e)
			{
				Console.WriteLine($"layout rule: spacing 40000 refused by {e.FunctionId.Function}; spacing stays {rule.Spacing}");
			}
		}

		// A GeneralI section made from its dimensions; the native section holds them.
		using (var section = new StructuralSectionGeneralIProxy(0.3, 0.6, 0.02, 0.01, 0.015, 0.005, 0.0, 0.012, 0.01, 0.004, 0.15, 0.3, null))
		{
			StructuralSection* native = section.getNativeObjectAsStructuralSection();
			var dimensions = new List<double>();
			for (int i = 0; i < native->dimensionCount; i++)
			{
				dimensions.Add(native->dimensions[i]);
			}
			Console.WriteLine($"GeneralI section: {dimensions.Count} dimensions [{string.Join(", ", dimensions)}]");
		}

		// A connection input point made from a point and a GUID.
		Guid pointId = new Guid("6f0b2c1e-3d4a-4e5f-8a9b-0c1d2e3f4a5b");
		using (var point = new ConnectionInputPointProxy(new XYZProxy(1.0, 2.0, 3.0), pointId))
		{
			ConnectionInputPoint* native = point.getNativeObjectAsConnectionInputPoint();
			Console.WriteLine($"input point: ({native->point.x}, {native->point.y}, {native->point.z}) id {native->id}");
		}

		// A borrowed service-data proxy: valid while the host's object lives, invalid once the host
		// destroys it.
		var data = (ConnectionTypeChangedServiceData*)Module1.@new(40);
		ConnectionTypeChangedServiceDataProxy borrowed = null;
		Module1.WrapConnectionTypeChangedServiceData(data, ref borrowed);
		Console.WriteLine($"borrowed service data: valid {borrowed.IsValidObject}");
		Module1.ReleaseConnectionTypeChangedServiceData(data, 1);
		Console.WriteLine($"borrowed service data after the host destroyed it: valid {borrowed.IsValidObject}");
		try
		{
			borrowed.getNativeObjectAsConnectionTypeChangedServiceData();
		}
		catch (InvalidObjectExceptionProxy e)
		{
			Console.WriteLine($"borrowed service data: {e.Message}");
		}
		borrowed.Dispose();

		// A list of GUIDs converted to native and back.
		var guids = new List<Guid> { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
		NativeGuidArray nativeGuids = default;
		Module1.NativeArray_resize((void**)&nativeGuids.items, &nativeGuids.count, guids.Count, sizeof(GUIDvalue));
		for (int i = 0; i < guids.Count; i++)
		{
			Guid guid = guids[i];
			Module1.ConvertGuidToNative(ref guid, nativeGuids.items + i, null);
		}
		IList<Guid> back = null;
		Module1.ConvertGuidListFromNative(&nativeGuids, ref back);
		Module1.NativeArray_resize((void**)&nativeGuids.items, &nativeGuids.count, 0, sizeof(GUIDvalue));
		Console.WriteLine($"GUIDs to native and back: {back.Count} of {guids.Count}, same order {string.Join(",", back) == string.Join(",", guids)}");
	}
}
