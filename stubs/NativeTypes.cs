// Stand-in for the native host: the opaque native C++ types that the proxy layer only points at.
// Each is a plain 8-byte block; the host's real layouts are not rebuilt. A type whose layout the
// stand-in needs stands in its own file.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ADocument { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bji { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bju { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CodeCheckingParameterServiceData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CodeCheckingParameterServiceDataWeakRef { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ConnectionTypeChangedServiceData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ConnectionTypeChangedServiceDataWeakRef { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ConnectorManager { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ControlledConstDocAccess { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CurveLoop { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CurveLoopOpenFlagSettingAccessor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DeletableNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Element { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ElementIterationOptions { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ErrorMessageHandle { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ExtElemChangeBeamSectionNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ExtElemChangeBeamSectionRegistry { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ExtElemChangeBeamSectionRegistryWeakRef { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ExternalApplicationException { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FamilyInstance { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FITManager { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FITManagerNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FITRunnerNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FramingProfileServiceData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FramingProfileServiceDataNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FriendOfDimInfoCollection { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GCurve { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Geometry { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HoleDefinitionServiceData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HoleDefinitionServiceDataNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Hub { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ICodeCheckingParameterServerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IConnectionTypeChangedServerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IExtElemChangeBeamSection { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IExtElemChangeBeamSectionBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IFITRunner { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IFITRunnerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IFramingProfileServerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IHoleDefinitionServerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IModifyConnectionParametersServerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IModifyConnectionRangesServerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct InvalidExternalObjectException { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IStructuralConnectionsProvider { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IStructuralConnectionsProviderBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IStructuralSectionsServerBridgeCreatorConstructor { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct JoistSystem { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct JoistSystemAttr { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct JoistSystemBase { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct la { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Level { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModifyConnectionParametersNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModifyConnectionParametersServiceData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModifyConnectionRangesNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ModifyConnectionRangesServiceData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDefinitionWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeDoubleParameterValueHandle { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeParameterValueHandle { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeReferenceHandle { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeSpecialParameterValueHandle { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Pick { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxyLinkBase { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxyLinkDerived { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SketchPlane { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SpanDirectionSymbol { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StdBoxAtv { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SteelElementCell { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SteelProxyElement { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionApprovalType { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionHandler { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionHandlerType { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionSettings { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionsProviderData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionsProviderDataNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionsProviderNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionsProviderRegistry { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionType { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionTypeInfoData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralConnectionTypeInfoDataWeakRef { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralElementDefinitionData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionAnalysisParams { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionColdFormed { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionGeneralC { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionGeneralCEx { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionGeneralI { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionGeneralLZ { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionGeneralU { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionHotRolled { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionsServiceData { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionsServiceDataNativeWeakPointer { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionStructuralTees { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionUserDefined { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionZProfile { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSectionZProfileWithLips { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StructuralSettings { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TrussElement { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UnmanagedBoxAtt { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct WithFill { private long data; }

namespace std
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ky { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct kz { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bix { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bjf { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bjg { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bkk { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bkv { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bkw { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct bho { private long data; }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct axl { private long data; }
	/// <summary>
	/// In the MSVC standard library _Exact_args_t is an empty tag type with no data, used only to
	/// pick a constructor overload; this stub gives it an 8-byte field instead.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Exact_args_t { private long data; }
	/// <summary>
	/// In the MSVC standard library _Iterator_base0 has no data members and does no iterator
	/// tracking; this stub gives it an 8-byte block.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base0 { private long data; }
	/// <summary>
	/// In the MSVC standard library _Zero_then_variadic_args_t is an empty tag type with no data,
	/// used to pick a constructor overload; this stub gives it 8 bytes.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Zero_then_variadic_args_t { private long data; }
}

namespace c
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct __clr_placement_new_t { private long data; }
}
