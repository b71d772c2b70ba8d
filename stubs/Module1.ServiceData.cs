// Stand-in for the native host: the destructors of the service data, registries and managers.
// In the stand-in these objects own no further memory, so destroying one marks it dead: links to
// it then give null. The caller frees the object's own block.
internal static unsafe partial class Module1
{
	internal static void DestructCodeCheckingParameterServiceData(CodeCheckingParameterServiceData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructConnectionTypeChangedServiceData(ConnectionTypeChangedServiceData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructExtElemChangeBeamSectionRegistry(ExtElemChangeBeamSectionRegistry* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructStructuralConnectionTypeInfoData(StructuralConnectionTypeInfoData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructFitManager(FITManager* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructFramingProfileServiceData(FramingProfileServiceData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructHoleDefinitionServiceData(HoleDefinitionServiceData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructModifyConnectionParametersServiceData(ModifyConnectionParametersServiceData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructModifyConnectionRangesServiceData(ModifyConnectionRangesServiceData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void DestructStructuralConnectionsProviderData(StructuralConnectionsProviderData* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void SteelElementCell_destroy(SteelElementCell* obj)
	{
		DestroyReferenceable(obj);
	}

	internal static void StructuralConnectionsProviderRegistry_destroy(StructuralConnectionsProviderRegistry* obj)
	{
		DestroyReferenceable(obj);
	}
}
