/*
 * Connects managed proxy objects to native objects through unsafe pointers. The Convert methods
 * read the native pointer out of a proxy and write it into a caller-supplied slot. When the proxy
 * is null they write null or throw ArgumentNullExceptionProxy, depending on convParam. The Wrap
 * and Creator methods go the other way and build a proxy around a native pointer. The Release
 * methods that take flags always run a destructor and free the memory only when the flags ask for
 * it, while the Clear methods zero the first eight bytes of a handle.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;

internal static partial class Module1
{
    /// <summary>
    /// Gives native code the pointer behind a connection input point proxy by writing it through
    /// nativeObj, a slot the caller owns; convParam decides how a null proxy is treated.
    /// </summary>
    internal static unsafe void ConvertConnectionInputPointToNative(ConnectionInputPointProxy managedObj, ConnectionInputPoint** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            // A null proxy is accepted only when convParam exists and asks for
            // ConvertUsingNullReference, and then the slot receives null. If convParam is null, or
            // holds any other option, control falls through to the throw.
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIConnectionInputPointProxyTypeConverter::ManagedToNative";
            // The exception carries a FunctionIdProxy built from a path string, a number and this
            // converter's name, plus convParam's ArgName and ToString text. When convParam is
            // null, the null-conditional operators pass null for both of those arguments instead
            // of failing.
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIConnectionInputPointProxyTypeConverter.h", 82, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsConnectionInputPoint();
    }
    /// <summary>
    /// Destroys a native connection-type-changed data object in place, and frees it only if flags
    /// ask for that.
    /// </summary>
    internal static unsafe void* ReleaseConnectionTypeChangedServiceData(ConnectionTypeChangedServiceData* h, uint flags)
    {
        DestructConnectionTypeChangedServiceData(h);
        // Bit 1 of flags chooses whether to free. With flags 1 the method destructs and then calls
        // delete with the constant 40. With flags 0 it only destructs, and the memory stays with
        // whoever owns it. Other bits are not examined here.
        if ((flags & 1) != 0)
        {
            delete(h, 40UL);
        }
        // The same address comes back whether or not delete ran, so a non-null result does not
        // mean the object is still usable.
        return h;
    }
    /// <summary>
    /// Builds the managed view of a native pointer and stores it through the ref parameter.
    /// </summary>
    internal static unsafe void WrapConnectionTypeChangedServiceData(ConnectionTypeChangedServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.ConnectionTypeChangedServiceDataProxy managedObj)
    {

        // A null native pointer gives a null proxy, not a proxy wrapping null, so callers can test
        // the managed result directly.
        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        // The constructor receives false as its second argument, the position where the Creator
        // methods in this class forward their owned flag.
        managedObj = new ConnectionTypeChangedServiceDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Uses the same null policy as ConvertConnectionInputPointToNative. A non-null proxy supplies
    /// its pointer through getNativeObjectAsConnectionTypeChangedServiceData.
    /// </summary>
    internal static unsafe void ConvertConnectionTypeChangedServiceDataToNative(ConnectionTypeChangedServiceDataProxy managedObj, ConnectionTypeChangedServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIConnectionTypeChangedServiceDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIConnectionTypeChangedServiceDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsConnectionTypeChangedServiceData();
    }
    /// <summary>
    /// Follows the same flags rule: it always destructs and calls delete with the constant 32 only
    /// when bit 1 is set. h is returned in both cases.
    /// </summary>
    internal static unsafe void* ReleaseExtElemChangeBeamSectionRegistry(ExtElemChangeBeamSectionRegistry* h, uint flags)
    {
        DestructExtElemChangeBeamSectionRegistry(h);
        if ((flags & 1) != 0)
        {
            delete(h, 32UL);
        }
        return h;
    }
    /// <summary>
    /// Zeroes the first eight bytes at h with a single long store and returns h so the call can be
    /// chained. Nothing the handle referred to is destroyed or freed by this method.
    /// </summary>
    internal static unsafe NativeExtElemChangeBeamSectionOwner* ClearExtElemChangeBeamSectionOwner(NativeExtElemChangeBeamSectionOwner* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Wraps a native registry pointer in its proxy and forwards owned unchanged. The U1 marshaling
    /// means the flag crosses as a single byte.
    /// </summary>
    internal static unsafe object ExtElemChangeBeamSectionRegistryProxy_ExtElemChangeBeamSectionRegistry_Creator(ExtElemChangeBeamSectionRegistry* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {

        return new ExtElemChangeBeamSectionRegistryProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Disposal reuses the UnmanagedBoxBcs destroy routine by casting h. The cast changes no bytes,
    /// so h has to point at memory that routine can treat as an UnmanagedBoxBcs.
    /// </summary>
    internal static unsafe void DisposeUnmanagedBoxAtt(UnmanagedBoxAtt* h)
    {
        DestroyUnmanagedBoxBcs((UnmanagedBoxBcs*)h);
    }
    /// <summary>
    /// Assignment also reuses the UnmanagedBoxBcs routine, casting both pointers, and returns h,
    /// the target, for chaining.
    /// </summary>
    internal static unsafe UnmanagedBoxAtt* AssignUnmanagedBoxAtt(UnmanagedBoxAtt* h, UnmanagedBoxAtt* other)
    {
        AssignUnmanagedBoxBcs((UnmanagedBoxBcs*)h, (UnmanagedBoxBcs*)other);
        return h;
    }
    /// <summary>
    /// Builds a new managed string from the character pointer that GetContentAsPointer returns. The
    /// string constructor reads up to the terminating null character and stores its own copy, so
    /// later changes to the native AString do not appear in managedObj.
    /// </summary>
    internal static unsafe void ConvertAStringToString(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetContentAsPointer(nativeObj));
    }
    /// <summary>
    /// A null pointer gives a null proxy. Otherwise a Steel-namespace FITManagerProxy is created
    /// with false as its second argument.
    /// </summary>
    internal static unsafe void WrapFitManager(FITManager* nativeObj, ref Autodesk.Revit.Proxy.DB.Steel.FITManagerProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new Autodesk.Revit.Proxy.DB.Steel.FITManagerProxy(nativeObj, false);
    }
    /// <summary>
    /// Unlike the other flag-driven releases here, this one examines two bits.
    /// </summary>
    internal static unsafe void* ReleaseFitManager(FITManager* h, uint flags)
    {
        DestructFitManager(h);
        if ((flags & 1) != 0)
        {
            // Bit 4 picks the freeing routine, but only once bit 1 has asked for freeing. With
            // flags 1 it calls operator_delete(h), with flags 5 it calls delete with the constant
            // 24, and with flags 4 alone it only destructs because bit 1 is clear.
            if ((flags & 4) == 0)
            {
                operator_delete(h);
            }
            else
            {
                delete(h, 24UL);
            }
        }
        // h is returned on every path, including those that freed it.
        return h;
    }
    /// <summary>
    /// Applies the same eight-byte zeroing as ClearExtElemChangeBeamSectionOwner, here to a runner
    /// owner handle, and returns h.
    /// </summary>
    internal static unsafe NativeFITRunnerOwner* ClearFITRunnerOwner(NativeFITRunnerOwner* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Forwards disposal to the StdBoxBcq destroy routine through a pointer cast, in the same way
    /// as DisposeUnmanagedBoxAtt.
    /// </summary>
    internal static unsafe void DisposeStdBoxAtv(StdBoxAtv* h)
    {
        DestroyStdBoxBcq((StdBoxBcq*)h);
    }
    /// <summary>
    /// Runs only the ApplicationException destructor on h, through a cast. No memory is freed here,
    /// so the storage stays with its owner.
    /// </summary>
    internal static unsafe void ReleaseInvalidExternalObject(InvalidExternalObjectException* h)
    {
        DestructApplicationException((ApplicationException*)h);
    }
    /// <summary>
    /// Calls the static create() on the FIT runner bridge creator. Any result of create() is
    /// discarded.
    /// </summary>
    internal static void CreateFitRunnerBridge()
    {
        Autodesk.Revit.Proxy.DB.Steel.IFITRunnerBridgeCreator.create();
    }
    /// <summary>
    /// The handle form makes the same call. h is neither read nor changed; it is simply handed back
    /// after create() runs.
    /// </summary>
    internal static unsafe IFITRunnerBridgeCreatorConstructor* CreateFitRunnerBridgeWithHandle(IFITRunnerBridgeCreatorConstructor* h)
    {
        Autodesk.Revit.Proxy.DB.Steel.IFITRunnerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Returns h as it was. Nothing from other is read or copied into it.
    /// </summary>
    internal static unsafe CurveLoopOpenFlagSettingAccessor* AssignCurveLoopOpenFlagSetting(CurveLoopOpenFlagSettingAccessor* h, CurveLoopOpenFlagSettingAccessor* other)
    {
        return h;
    }
    /// <summary>
    /// Converts a curve loop proxy with the shared null policy. A live proxy supplies its pointer
    /// through getNativeObjectAsCurveLoop.
    /// </summary>
    internal static unsafe void ConvertCurveLoopToNative(CurveLoopProxy managedObj, CurveLoop** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APICurveLoopProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APICurveLoopProxyTypeConverter.h", 79, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsCurveLoop();
    }
    /// <summary>
    /// Uses the same flags rule as the other releases, passing delete the constant 56 when bit 1 is
    /// set.
    /// </summary>
    internal static unsafe void* ReleaseFramingProfileServiceData(FramingProfileServiceData* h, uint flags)
    {
        DestructFramingProfileServiceData(h);
        if ((flags & 1) != 0)
        {
            delete(h, 56UL);
        }
        return h;
    }
    /// <summary>
    /// Zeroes the leading long of a curve loop array handle and returns the handle.
    /// </summary>
    internal static unsafe NativeCurveLoopArray* ClearCurveLoopArray(NativeCurveLoopArray* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Applies the same eight-byte zeroing to an Aub handle.
    /// </summary>
    internal static unsafe NativeHandleAub* ClearAub(NativeHandleAub* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Applies the same eight-byte zeroing to an Aud handle.
    /// </summary>
    internal static unsafe NativeHandleAud* ClearAud(NativeHandleAud* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Wraps framing profile data: null maps to null, and any other pointer gets a Steel-namespace
    /// proxy built with false.
    /// </summary>
    internal static unsafe void WrapFramingProfileServiceData(FramingProfileServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Null with ConvertUsingNullReference writes null, and null with anything else throws. A live
    /// proxy supplies getNativeObjectAsFramingProfileServiceData.
    /// </summary>
    internal static unsafe void ConvertFramingProfileServiceDataToNative(Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy managedObj, FramingProfileServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIFramingProfileServiceDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIFramingProfileServiceDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsFramingProfileServiceData();
    }
    /// <summary>
    /// Destructs a hole definition data object. When bit 1 of flags is set it also calls delete
    /// with the constant 48, and it returns h in both cases.
    /// </summary>
    internal static unsafe void* ReleaseHoleDefinitionServiceData(HoleDefinitionServiceData* h, uint flags)
    {
        DestructHoleDefinitionServiceData(h);
        if ((flags & 1) != 0)
        {
            delete(h, 48UL);
        }
        return h;
    }
    /// <summary>
    /// Uses the same wrap pattern for hole definition data: a null input gives a null proxy.
    /// </summary>
    internal static unsafe void WrapHoleDefinitionServiceData(HoleDefinitionServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.HoleDefinitionServiceDataProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new HoleDefinitionServiceDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Applies the shared null policy. The functionName constant is what identifies this converter
    /// inside the thrown exception.
    /// </summary>
    internal static unsafe void ConvertHoleDefinitionServiceDataToNative(HoleDefinitionServiceDataProxy managedObj, HoleDefinitionServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIHoleDefinitionServiceDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIHoleDefinitionServiceDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsHoleDefinitionServiceData();
    }
    /// <summary>
    /// Zeroes the first eight bytes of a reference handle. Whatever it referred to is left
    /// untouched.
    /// </summary>
    internal static unsafe NativeReferenceHandle* ClearReferenceHandle(NativeReferenceHandle* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Wraps a native Hub pointer and passes owned straight to the HubProxy constructor.
    /// </summary>
    internal static unsafe object HubProxy_Hub_Creator(Hub* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {

        return new HubProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Calls the static create() of the code checking parameter server bridge creator.
    /// </summary>
    internal static void CreateCodeCheckingParameterServerBridge()
    {
        ICodeCheckingParameterServerBridgeCreator.create();
    }
    /// <summary>
    /// h passes through untouched; only the side effect of create() happens.
    /// </summary>
    internal static unsafe ICodeCheckingParameterServerBridgeCreatorConstructor* CreateCodeCheckingParameterServerBridgeWithHandle(ICodeCheckingParameterServerBridgeCreatorConstructor* h)
    {
        ICodeCheckingParameterServerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Calls create() on the connection-type-changed server bridge creator.
    /// </summary>
    internal static void CreateConnectionTypeChangedServerBridge()
    {
        IConnectionTypeChangedServerBridgeCreator.create();
    }
    /// <summary>
    /// Handle form of the same call. It returns h as received.
    /// </summary>
    internal static unsafe IConnectionTypeChangedServerBridgeCreatorConstructor* CreateConnectionTypeChangedServerBridgeWithHandle(IConnectionTypeChangedServerBridgeCreatorConstructor* h)
    {
        IConnectionTypeChangedServerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Calls create() on the beam section change bridge creator.
    /// </summary>
    internal static void CreateExtElemChangeBeamSectionBridge()
    {
        IExtElemChangeBeamSectionBridgeCreator.create();
    }
    /// <summary>
    /// Runs the same create() call, then returns h without reading it.
    /// </summary>
    internal static unsafe IExtElemChangeBeamSectionBridgeCreatorConstructor* CreateExtElemChangeBeamSectionBridgeWithHandle(IExtElemChangeBeamSectionBridgeCreatorConstructor* h)
    {
        IExtElemChangeBeamSectionBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Calls create() on the Steel-namespace framing profile server bridge creator.
    /// </summary>
    internal static void CreateFramingProfileServerBridge()
    {
        Autodesk.Revit.Proxy.DB.Steel.IFramingProfileServerBridgeCreator.create();
    }
    /// <summary>
    /// Handle form of the same call. It returns h unchanged.
    /// </summary>
    internal static unsafe IFramingProfileServerBridgeCreatorConstructor* CreateFramingProfileServerBridgeWithHandle(IFramingProfileServerBridgeCreatorConstructor* h)
    {
        Autodesk.Revit.Proxy.DB.Steel.IFramingProfileServerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Calls create() on the hole definition server bridge creator.
    /// </summary>
    internal static void CreateHoleDefinitionServerBridge()
    {
        IHoleDefinitionServerBridgeCreator.create();
    }
    /// <summary>
    /// Runs the same create() call and returns h as received.
    /// </summary>
    internal static unsafe IHoleDefinitionServerBridgeCreatorConstructor* CreateHoleDefinitionServerBridgeWithHandle(IHoleDefinitionServerBridgeCreatorConstructor* h)
    {
        IHoleDefinitionServerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Wraps connection-parameter modification data: null gives null, otherwise a proxy built with
    /// false.
    /// </summary>
    internal static unsafe void WrapModifyConnectionParametersServiceData(ModifyConnectionParametersServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new ModifyConnectionParametersServiceDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Applies the shared null policy. A live proxy supplies
    /// getNativeObjectAsModifyConnectionParametersServiceData.
    /// </summary>
    internal static unsafe void ConvertModifyConnectionParametersServiceDataToNative(ModifyConnectionParametersServiceDataProxy managedObj, ModifyConnectionParametersServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIModifyConnectionParametersServiceDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIModifyConnectionParametersServiceDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsModifyConnectionParametersServiceData();
    }
    /// <summary>
    /// Calls create() on the connection-parameters server bridge creator.
    /// </summary>
    internal static void CreateModifyConnectionParametersServerBridge()
    {
        IModifyConnectionParametersServerBridgeCreator.create();
    }
    /// <summary>
    /// Handle form of the same call. h is returned unchanged.
    /// </summary>
    internal static unsafe IModifyConnectionParametersServerBridgeCreatorConstructor* CreateModifyConnectionParametersServerBridgeWithHandle(IModifyConnectionParametersServerBridgeCreatorConstructor* h)
    {
        IModifyConnectionParametersServerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Wraps connection-range modification data: a null input gives a null managedObj.
    /// </summary>
    internal static unsafe void WrapModifyConnectionRangesServiceData(ModifyConnectionRangesServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionRangesServiceDataProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new ModifyConnectionRangesServiceDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Applies the shared null policy. A live proxy supplies
    /// getNativeObjectAsModifyConnectionRangesServiceData.
    /// </summary>
    internal static unsafe void ConvertModifyConnectionRangesServiceDataToNative(ModifyConnectionRangesServiceDataProxy managedObj, ModifyConnectionRangesServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIModifyConnectionRangesServiceDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIModifyConnectionRangesServiceDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsModifyConnectionRangesServiceData();
    }
    /// <summary>
    /// Calls create() on the connection-ranges server bridge creator.
    /// </summary>
    internal static void CreateModifyConnectionRangesServerBridge()
    {
        IModifyConnectionRangesServerBridgeCreator.create();
    }
    /// <summary>
    /// Runs the same create() call and returns h as received.
    /// </summary>
    internal static unsafe IModifyConnectionRangesServerBridgeCreatorConstructor* CreateModifyConnectionRangesServerBridgeWithHandle(IModifyConnectionRangesServerBridgeCreatorConstructor* h)
    {
        IModifyConnectionRangesServerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Wraps connections provider data. A null pointer gives null, not an empty proxy.
    /// </summary>
    internal static unsafe void WrapStructuralConnectionsProviderData(StructuralConnectionsProviderData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new StructuralConnectionsProviderDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Applies the shared null policy. A live proxy supplies
    /// getNativeObjectAsStructuralConnectionsProviderData.
    /// </summary>
    internal static unsafe void ConvertStructuralConnectionsProviderDataToNative(StructuralConnectionsProviderDataProxy managedObj, StructuralConnectionsProviderData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIStructuralConnectionsProviderDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralConnectionsProviderDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsStructuralConnectionsProviderData();
    }
    /// <summary>
    /// Wraps connection type info data, creating the proxy with false as its second argument.
    /// </summary>
    internal static unsafe void WrapStructuralConnectionTypeInfoData(StructuralConnectionTypeInfoData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new StructuralConnectionTypeInfoDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Applies the shared null policy. A live proxy supplies
    /// getNativeObjectAsStructuralConnectionTypeInfoData.
    /// </summary>
    internal static unsafe void ConvertStructuralConnectionTypeInfoDataToNative(StructuralConnectionTypeInfoDataProxy managedObj, StructuralConnectionTypeInfoData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIStructuralConnectionTypeInfoDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralConnectionTypeInfoDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsStructuralConnectionTypeInfoData();
    }
    /// <summary>
    /// Calls create() on the connections provider bridge creator.
    /// </summary>
    internal static void CreateStructuralConnectionsProviderBridge()
    {
        IStructuralConnectionsProviderBridgeCreator.create();
    }
    /// <summary>
    /// Handle form of the same call. It returns h unchanged.
    /// </summary>
    internal static unsafe IStructuralConnectionsProviderBridgeCreatorConstructor* CreateStructuralConnectionsProviderBridgeWithHandle(IStructuralConnectionsProviderBridgeCreatorConstructor* h)
    {
        IStructuralConnectionsProviderBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Wraps sections data: null in gives null out.
    /// </summary>
    internal static unsafe void WrapStructuralSectionsServiceData(StructuralSectionsServiceData* nativeObj, ref Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy managedObj)
    {

        if (nativeObj == null)
        {
            managedObj = null;
            return;
        }

        managedObj = new StructuralSectionsServiceDataProxy(nativeObj, false);
    }
    /// <summary>
    /// Applies the shared null policy. A live proxy supplies
    /// getNativeObjectAsStructuralSectionsServiceData.
    /// </summary>
    internal static unsafe void ConvertStructuralSectionsServiceDataToNative(StructuralSectionsServiceDataProxy managedObj, StructuralSectionsServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIStructuralSectionsServiceDataProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralSectionsServiceDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsStructuralSectionsServiceData();
    }
    /// <summary>
    /// Calls create() on the sections server bridge creator.
    /// </summary>
    internal static void CreateStructuralSectionsServerBridge()
    {
        IStructuralSectionsServerBridgeCreator.create();
    }
    /// <summary>
    /// Runs the same create() call and returns h as received.
    /// </summary>
    internal static unsafe IStructuralSectionsServerBridgeCreatorConstructor* CreateStructuralSectionsServerBridgeWithHandle(IStructuralSectionsServerBridgeCreatorConstructor* h)
    {
        IStructuralSectionsServerBridgeCreator.create();
        return h;
    }
    /// <summary>
    /// Wraps a JoistSystemAttr pointer in a BeamSystemTypeProxy, so the proxy's type name differs
    /// from the native one. owned is forwarded unchanged.
    /// </summary>
    internal static unsafe object BeamSystemTypeProxy_JoistSystemAttr_Creator(JoistSystemAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {

        return new BeamSystemTypeProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Converts a curve proxy to a GCurve pointer through the const accessor
    /// getNativeObjectAsConstGCurve, after applying the shared null policy.
    /// </summary>
    internal static unsafe void ConvertCurveProxyToGCurve(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIGCurveProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIGCurveProxyTypeConverter.h", 99, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsConstGCurve();
    }
    /// <summary>
    /// Has an empty body, so calling it changes nothing.
    /// </summary>
    internal static void DoNothing()
    {
    }
    /// <summary>
    /// Returns null for any obj, including a non-null one, without reading it.
    /// </summary>
    internal static unsafe sbyte* ReturnNullPointer(void* obj)
    {

        return null;
    }
    /// <summary>
    /// Forwards nSize to operator_new after a leading constant 1. An nSize of 0 is passed on
    /// unchanged.
    /// </summary>
    internal static unsafe void* AllocateMemory(ulong nSize)
    {

        return operator_new(1UL, nSize);
    }
    /// <summary>
    /// Releases p through operator_delete.
    /// </summary>
    internal static unsafe void FreeMemory(void* p)
    {

        operator_delete(p);
    }
    /// <summary>
    /// The debug form also forwards the file name and nLine to operator_new.
    /// </summary>
    internal static unsafe void* AllocateDebugMemory(ulong nSize, sbyte* lpszFileName, int nLine)
    {

        return operator_new(1UL, nSize, lpszFileName, nLine);
    }
    /// <summary>
    /// fileName and line are ignored, so freeing here works exactly like FreeMemory.
    /// </summary>
    internal static unsafe void FreeDebugMemory(void* p, sbyte* fileName, int line)
    {

        operator_delete(p);
    }
    /// <summary>
    /// Returns p unchanged and ignores size, so no memory is obtained here.
    /// </summary>
    internal static unsafe void* ReturnPlacementPointer(ulong size, void* p)
    {

        return p;
    }
    /// <summary>
    /// Has an empty body: neither p nor place is freed.
    /// </summary>
    internal static unsafe void ReleasePlacementNoOp(void* p, void* place)
    {
    }
    /// <summary>
    /// fill is ignored, and p is freed with operator_delete just as in FreeMemory.
    /// </summary>
    internal static unsafe void FreeWithFillMemory(void* p, WithFill* fill)
    {

        operator_delete(p);
    }
    /// <summary>
    /// Returns false for every input, including a null h, without reading h. The U1 marshaling
    /// sends the result as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsJoistSystemSupported(JoistSystemBase* h)
    {

        return false;
    }
    /// <summary>
    /// Copies exactly the leading four bytes of rhs into h as one int and returns h. Any bytes past
    /// those four are not touched.
    /// </summary>
    internal static unsafe ElementIterationOptions* AssignElementIterationOptions(ElementIterationOptions* h, ElementIterationOptions* rhs)
    {

        *(int*)h = *(int*)rhs;
        return h;
    }
    /// <summary>
    /// Casts the base pointer and runs the ProxyLink destructor. Nothing is freed.
    /// </summary>
    internal static unsafe void ReleaseProxyLink(ProxyLinkBase* h)
    {

        DestructProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// The derived release runs the same ProxyLink destructor through a cast.
    /// </summary>
    internal static unsafe void ReleaseProxyLinkDerived(ProxyLinkDerived* h)
    {

        DestructProxyLink((ProxyLink*)h);
    }
    /// <summary>
    /// Delegates to the base-class assign on both cast pointers, then returns h for chaining.
    /// </summary>
    internal static unsafe ProxyLinkDerived* AssignProxyLinkDerived(ProxyLinkDerived* h, ProxyLinkDerived* other)
    {

        AssignProxyLinkBase((ProxyLinkBase*)h, (ProxyLinkBase*)other);
        return h;
    }
    /// <summary>
    /// Converts a level proxy with the shared null policy. A live proxy supplies
    /// getNativeObjectAsLevel.
    /// </summary>
    internal static unsafe void ConvertLevelProxyToNative(LevelProxy managedObj, Level** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APILevelProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APILevelProxyTypeConverter.h", 79, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsLevel();
    }
    /// <summary>
    /// Converts a sketch plane proxy with the shared null policy. A live proxy supplies
    /// getNativeObjectAsSketchPlane.
    /// </summary>
    internal static unsafe void ConvertSketchPlaneProxyToNative(SketchPlaneProxy managedObj, SketchPlane** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APISketchPlaneProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Essentials\\EssentialsDBAPI\\inc\\APISketchPlaneProxyTypeConverter.h", 79, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsSketchPlane();
    }
    /// <summary>
    /// Zeroes the leading long of a curve array handle and returns it.
    /// </summary>
    internal static unsafe NativeCurveArray* ClearCurveArray(NativeCurveArray* h)
    {
        *(long*)h = 0;
        return h;
    }
    /// <summary>
    /// Wraps a JoistSystem pointer in a BeamSystemProxy and forwards owned unchanged.
    /// </summary>
    internal static unsafe object BeamSystemProxy_JoistSystem_Creator(JoistSystem* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {

        return new BeamSystemProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Always destructs, and calls delete with the constant 64 only when bit 1 of flags is set. h
    /// is returned either way.
    /// </summary>
    internal static unsafe void* ReleaseModifyConnectionParametersServiceData(ModifyConnectionParametersServiceData* h, uint flags)
    {
        DestructModifyConnectionParametersServiceData(h);
        if ((flags & 1) != 0)
        {
            delete(h, 64UL);
        }
        return h;
    }
    /// <summary>
    /// Follows the same pattern, passing delete the constant 56 when bit 1 of flags is set.
    /// </summary>
    internal static unsafe void* ReleaseModifyConnectionRangesServiceData(ModifyConnectionRangesServiceData* h, uint flags)
    {
        DestructModifyConnectionRangesServiceData(h);
        if ((flags & 1) != 0)
        {
            delete(h, 56UL);
        }
        return h;
    }
    /// <summary>
    /// Returns h without reading other, so no state moves between the two collections.
    /// </summary>
    internal static unsafe FriendOfDimInfoCollection* AssignFriendOfDimInfoCollection(FriendOfDimInfoCollection* h, FriendOfDimInfoCollection* other)
    {
        return h;
    }
    /// <summary>
    /// Wraps a native span direction symbol and forwards owned to the proxy constructor.
    /// </summary>
    internal static unsafe object SpanDirectionSymbolProxy_SpanDirectionSymbol_Creator(SpanDirectionSymbol* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {

        return new SpanDirectionSymbolProxy(pNativeObj, owned);
    }
    /// <summary>
    /// Const variant of the reference converter: a live proxy supplies getNativeObjectAsConstPick.
    /// </summary>
    internal static unsafe void ConvertReferenceProxyToConstPick(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIPickProxyTypeConverter::ManagedToNative";
            // This throw uses the same functionName as ConvertReferenceProxyToPick. The two differ
            // only in the integer passed to FunctionIdProxy.
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 75, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsConstPick();
    }
    /// <summary>
    /// Non-const variant of the reference converter. It shares the null policy and uses
    /// getNativeObjectAsPick.
    /// </summary>
    internal static unsafe void ConvertReferenceProxyToPick(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIPickProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Foundation\\GeomUtilAPI\\inc\\APIPickProxyTypeConverter.h", 96, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsPick();
    }
    /// <summary>
    /// Converts a connection handler proxy with the shared null policy. A live proxy supplies
    /// getNativeObjectAsStructuralConnectionHandler.
    /// </summary>
    internal static unsafe void ConvertStructuralConnectionHandlerProxyToNative(StructuralConnectionHandlerProxy managedObj, StructuralConnectionHandler** nativeObj, ManagedProxyToNativeParameter convParam)
    {

        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APIStructuralConnectionHandlerProxyTypeConverter::ManagedToNative";
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APIStructuralConnectionHandlerProxyTypeConverter.h", 79, functionName), convParam?.ArgName, convParam?.ToString());
        }

        *nativeObj = managedObj.getNativeObjectAsStructuralConnectionHandler();
    }
    /// <summary>
    /// Zeroes the first eight bytes of a pick array handle and returns it, leaving any array it
    /// referred to untouched.
    /// </summary>
    internal static unsafe NativePickArray* ClearPickArray(NativePickArray* h)
    {
        *(long*)h = 0;
        return h;
    }
}
