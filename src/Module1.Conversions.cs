internal unsafe partial class Module1 {
    internal static object? StructuralSectionStructuralTeesProxy_StructuralSectionStructuralTees_Creator(StructuralSectionStructuralTees* pNativeObj, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionStructuralTeesProxy(pNativeObj, owned);
    }

    internal static object? StructuralSectionUserDefinedProxy_StructuralSectionUserDefined_Creator(StructuralSectionUserDefined* pNativeObj, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionUserDefinedProxy(pNativeObj, owned);
    }

    internal static object? StructuralSectionZProfileProxy_StructuralSectionZProfile_Creator(StructuralSectionZProfile* pNativeObj, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionZProfileProxy(pNativeObj, owned);
    }

    internal static object? StructuralSectionZProfileWithLipsProxy_StructuralSectionZProfileWithLips_Creator(StructuralSectionZProfileWithLips* pNativeObj, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionZProfileWithLipsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Converts a section proxy to the native pointer that it wraps and writes that pointer into
    /// the caller's slot. A non-null proxy always yields its own native pointer. For a null proxy,
    /// convParam decides whether to write null, throw, or leave the slot unchanged.
    /// </summary>
    internal static void ConvertStructuralSectionToNative(global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionProxy? managedObj, StructuralSection** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // A null proxy has three possible outcomes, depending on whether convParam exists and
        // which Option it carries. The branches below are checked in that order.
        if (managedObj == null)
        {
            // When there is no conversion parameter, the method returns without writing anything.
            // *nativeObj keeps whatever value the caller stored in it before the call.
            if (convParam != null)
            {
                // PassNull makes a null proxy become a null native pointer. Every other option
                // treats null as an invalid argument and throws.
                if (convParam.Option == ManagedProxyToNativeOption.PassNull)
                {
                    *nativeObj = (StructuralSection*)0;
                    return;
                }
                else
                {
                    const string funcDesc = "APIStructuralSectionProxyTypeConverter::ManagedToNative";
                    // The exception carries convParam.ArgName and convParam.ToString(), so the
                    // failure names the argument that was null. funcDesc and the header path
                    // identify which converter rejected it.
                    throw new global::Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new global::Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Family\\FamilyDBAPI\\inc\\APIStructuralSectionProxyTypeConverter.h", 79, funcDesc), convParam.ArgName, convParam.ToString());
                }
            }
            // This return is reached only when both managedObj and convParam are null. Only a
            // non-null proxy gets past the if block to the assignment that hands over its native
            // pointer.
            return;
        }

        *nativeObj = managedObj.getNativeObjectAsStructuralSection();
    }

    /// <summary>
    /// Runs the native destructor on h and then frees its storage only when the caller asks for it.
    /// This allows one entry point to serve both an in-place destroy and a destroy followed by a
    /// free.
    /// </summary>
    internal static void* DisposeStructuralElementDefinitionData(StructuralElementDefinitionData* h, uint A_0)
    {
        DestructorHelper(h);
        // Bit 0 of A_0 selects whether to free. With A_0 = 1 the object is destroyed and its block
        // is deleted with size 112. With A_0 = 0 it is only destroyed and the memory stays with
        // its allocator. Other bits are not examined.
        if ((A_0 & 1) != 0)
            delete(h, 112ul);
        // h is returned even after delete has run. A caller that set bit 0 may use the result only
        // as an address and must never read through it.
        return h;
    }

    /// <summary>
    /// Has the same destroy-then-optionally-free shape as DisposeStructuralElementDefinitionData,
    /// with the size passed to delete being 40 instead of 112.
    /// </summary>
    internal static void* DisposeStructuralSectionsServiceData(StructuralSectionsServiceData* h, uint A_0)
    {
        DestructorHelper(h);
        // Only bit 0 matters. For example, A_0 = 3 still frees because 3 & 1 is 1, and A_0 = 2
        // only destroys.
        if ((A_0 & 1) != 0)
            delete(h, 40ul);
        return h;
    }

    /// <summary>
    /// Applies the same null rules as ConvertStructuralSectionToNative to analysis parameters. Null
    /// with no convParam leaves the slot untouched, null with PassNull writes a null pointer, any
    /// other option throws, and a non-null proxy writes its native pointer.
    /// </summary>
    internal static void ConvertStructuralSectionAnalysisParamsToNative(global::Autodesk.Revit.Proxy.DB.Structure.StructuralSections.StructuralSectionAnalysisParamsProxy? managedObj, StructuralSectionAnalysisParams** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                // Only PassNull allows a null proxy through as a null pointer. Any other option
                // value lands in the throwing branch.
                if (convParam.Option == ManagedProxyToNativeOption.PassNull)
                {
                    *nativeObj = (StructuralSectionAnalysisParams*)0;
                    return;
                }
                else
                {
                    const string funcDesc = "APIStructuralSectionAnalysisParamsProxyTypeConverter::ManagedToNative";
                    // The argument name and the parameter's text are taken from convParam, so the
                    // exception reports which argument was null.
                    throw new global::Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new global::Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Family\\FamilyDBAPI\\inc\\APIStructuralSectionAnalysisParamsProxyTypeConverter.h", 79, funcDesc), convParam.ArgName, convParam.ToString());
                }
            }
            // The method returns here without assigning *nativeObj, which matches the structural
            // section converter.
            return;
        }

        *nativeObj = managedObj.getNativeObjectAsStructuralSectionAnalysisParams();
    }

    /// <summary>
    /// Wraps a native settings pointer in a new proxy and passes the owned flag through unchanged.
    /// The result is typed object?, so callers cast it back to the proxy type.
    /// </summary>
    internal static object? StructuralSettingsProxy_StructuralSettings_Creator(StructuralSettings* pNativeObj, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new global::Autodesk.Revit.Proxy.DB.Structure.StructuralSettingsProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Runs the Plane destructor on the wrapper's storage by treating the wrapper's address as a
    /// Plane. It does not free the memory, so whoever allocated the wrapper still owns the block.
    /// </summary>
    internal static void ReleasePlaneWrapper(HandlePositions.PlaneWrapper* h)
    {
        destructor((global::Plane*) h);
    }

    /// <summary>
    /// Uses the same three-way null handling as the other ToNative converters in this class: no
    /// convParam leaves the slot alone, PassNull writes null, and anything else throws. A live
    /// proxy yields its FamilyInstance pointer.
    /// </summary>
    internal static void ConvertFamilyInstanceToNative(global::Autodesk.Revit.Proxy.DB.FamilyInstanceProxy? managedObj, FamilyInstance** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                // With PassNull, a missing instance is written as a null FamilyInstance pointer,
                // so native code receives an explicit null.
                if (convParam.Option == ManagedProxyToNativeOption.PassNull)
                {
                    *nativeObj = (FamilyInstance*)0;
                    return;
                }
                else
                {
                    const string funcDesc = "APIFamilyInstanceProxyTypeConverter::ManagedToNative";
                    // The thrown exception identifies the family instance converter together with
                    // convParam's ArgName and its ToString() text.
                    throw new global::Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new global::Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Family\\FamilyDBAPI\\inc\\APIFamilyInstanceProxyTypeConverter.h", 79, funcDesc), convParam.ArgName, convParam.ToString());
                }
            }
            // If convParam is null, a null proxy leaves *nativeObj exactly as the caller left it.
            return;
        }

        *nativeObj = managedObj.getNativeObjectAsFamilyInstance();
    }

    /// <summary>
    /// Creates a truss proxy around the native element, forwarding the owned flag as given. A null
    /// pointer is not filtered out here.
    /// </summary>
    internal static object? TrussProxy_TrussElement_Creator(TrussElement* pNativeObj, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool owned)
    {
        return new global::Autodesk.Revit.Proxy.DB.Structure.TrussProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Forwards to the document converter, which fills managedObj through the ref parameter.
    /// </summary>
    internal static void ConvertDocumentFromNative(ADocument* nativeObj, ref global::Autodesk.Revit.Proxy.DB.DocumentProxy? managedObj)
    {
        APIDocumentProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertElementIdListFromNative(NativeElementIdArray* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.ElementIdProxy?>? managedObj)
    {
        // The tag's type picks the array overload of ConvertElementIdFromNative instead of the
        // single-id version defined below with two parameters.
        _api_proxytype_tag_arr x;
        ConvertElementIdFromNative(nativeObj, ref managedObj, x);
    }

    /// <summary>
    /// Treats the handle as null when its first eight bytes are zero, so a handle's null state is
    /// read as one 64-bit word. The second parameter is ignored.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNativeHandleNull(NativeConnectionInputPointHandle* x, void* _)
    {
        return *(long*) x == 0;
    }

    /// <summary>
    /// Copies the native id by value into a new proxy. There is no null test, so nativeObj must
    /// point to a valid ElementId.
    /// </summary>
    internal static void ConvertElementIdFromNative(ElementId* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ElementIdProxy? managedObj)
    {
        managedObj = new global::Autodesk.Revit.Proxy.DB.ElementIdProxy(*nativeObj);
    }

    internal static void ConvertBeamSectionBaseToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.IExtElemChangeBeamSectionBase? managedObj, NativeExtElemChangeBeamSectionOwner* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The _api_proxytype_tag_owner argument directs the call to the owned-object overload that
        // writes into the native owner slot.
        _api_proxytype_tag_owner x;
        ConvertOwnedBeamSectionBaseToNative(ref managedObj, nativeObj, convParam, x);
    }

    /// <summary>
    /// Maps a null native manager to a null proxy. Otherwise it builds a proxy with owned set to
    /// false, unlike the Creator methods, which forward the owned flag they are given.
    /// </summary>
    internal static void ConvertFITManagerFromNative(FITManager* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Steel.FITManagerProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Steel.FITManagerProxy(nativeObj, false);
    }

    /// <summary>
    /// Forwards to the FIT runner converter, which fills managedObj through the ref parameter.
    /// </summary>
    internal static void ConvertFITRunnerFromNative(IFITRunner* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Steel.IFITRunnerBase? managedObj)
    {
        APIFITRunnerProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertFITRunnerToNative(ref global::Autodesk.Revit.Proxy.DB.Steel.IFITRunnerBase? managedObj, NativeFITRunnerOwner* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The owner tag sends the runner to the owned overload, which places it in the native
        // owner slot.
        _api_proxytype_tag_owner x;
        ConvertOwnedFITRunnerToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertStringToNative(ref string? managedObj, AString* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to the string converter, which applies convParam to decide how a null string
        // is handled.
        APIStringUtilProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertStringFromNative(AString* nativeObj, ref string? managedObj)
    {
        // new string copies the characters that GetContentAsPointer points to, so the managed
        // result stays unaffected by later changes to or frees of the native string.
        managedObj = new string(GetContentAsPointer(nativeObj));
    }

    internal static void ConvertDocumentToNative(ref global::Autodesk.Revit.Proxy.DB.DocumentProxy? managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Passes the document proxy to the shared document converter together with convParam for
        // its null handling.
        APIDocumentProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertIntFromNative(int* nativeObj, ref int managedObj)
    {
        // Copies the int directly. Reading through nativeObj requires that it point to valid
        // memory.
        managedObj = *nativeObj;
    }

    /// <summary>
    /// convParam is not consulted because an int has no null case to decide.
    /// </summary>
    internal static void ConvertIntToNative(ref int managedObj, int* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *nativeObj = managedObj;
    }

    internal static void ConvertCurveLoopListToNative(ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.CurveLoopProxy?>? managedObj, NativeCurveLoopArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The _api_proxytype_tag_ownerarrref tag selects the curve loop array overload that takes
        // this tag.
        _api_proxytype_tag_ownerarrref x;
        ConvertCurveLoopArrayToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertGuidFromNative(GUIDvalue* nativeObj, ref global::System.Guid managedObj)
    {
        // Forwards to ConvertGuidValueFromNative, which fills the Guid passed by ref.
        ConvertGuidValueFromNative(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Moves the double value pointer out of o into h and leaves o holding zero, so only one handle
    /// refers to the value afterwards. The method returns h so the call can be chained.
    /// </summary>
    internal static NativeParameterValueHandle* MoveDoubleParameterValue(NativeParameterValueHandle* h, NativeDoubleParameterValueHandle* o, void* _)
    {
        // The value is read into v before o is cleared. If h and o refer to the same slot, the
        // trace is v = P, then the slot becomes 0, then the slot becomes P again, so the value
        // survives. Reading after the clear would lose it.
        var v = *(DoubleParameterValue**) o;
        *(long*) o = 0;
        *(long*) h = (long) v;
        return h;
    }

    /// <summary>
    /// Same move as above for a SpecialParameterValue held in a NativeSpecialParameterValueHandle.
    /// The source is left null, and h must not already own a value, because the old one is
    /// overwritten.
    /// </summary>
    internal static NativeParameterValueHandle* MoveSpecialParameterValue(NativeParameterValueHandle* h, NativeSpecialParameterValueHandle* o, void* _)
    {
        // Uses the same ordering as the double move. Capturing v before zeroing o keeps the value
        // when h and o alias, and both handles are written as 64-bit words.
        var v = *(SpecialParameterValue**) o;
        *(long*) o = 0;
        *(long*) h = (long) v;
        return h;
    }

    internal static void ConvertBoolFromNative(bool* nativeObj, ref bool managedObj)
    {
        // Reads the native bool as a raw byte and treats any nonzero byte as true. A native byte
        // of 2 therefore still converts to true.
        managedObj = *(byte*) nativeObj != 0;
    }

    internal static void ConvertConnectorManagerFromNative(ConnectorManager* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ConnectorManagerProxy? managedObj)
    {
        // Forwards to the connector manager converter, which fills managedObj through the ref
        // parameter.
        APIConnectorManagerProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Maps null to null and wraps any other pointer in a proxy with owned set to false.
    /// </summary>
    internal static void ConvertCodeCheckingParameterServiceDataFromNative(CodeCheckingParameterServiceData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.CodeCheckingParameterServiceDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.CodeCheckingParameterServiceDataProxy(nativeObj, false);
    }

    /// <summary>
    /// convParam is ignored because a bool is written straight into the native slot.
    /// </summary>
    internal static void ConvertBoolToNative(ref bool managedObj, bool* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *nativeObj = managedObj;
    }

    internal static void ConvertGuidToNative(ref global::System.Guid managedObj, GUIDvalue* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to ConvertGuidValueToNative, passing convParam along.
        ConvertGuidValueToNative(ref managedObj, nativeObj, convParam);
    }

    internal static void ConvertExternalServiceIdToNative(ref global::Autodesk.Revit.Proxy.DB.ExternalService.ExternalServiceIdProxy? managedObj, ExternalServiceId* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Hands the service id proxy and convParam to the shared external service id converter.
        APIExternalServiceIdProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertCodeCheckingParameterServiceDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.CodeCheckingParameterServiceDataProxy? managedObj, CodeCheckingParameterServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to the code-checking service data converter, including convParam.
        APICodeCheckingParameterServiceDataProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Maps a null native pointer to a null proxy. Otherwise it wraps the pointer with owned set to
    /// false.
    /// </summary>
    internal static void ConvertConnectionTypeChangedServiceDataFromNative(ConnectionTypeChangedServiceData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.ConnectionTypeChangedServiceDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.ConnectionTypeChangedServiceDataProxy(nativeObj, false);
    }

    internal static void ConvertConnectionTypeChangedServiceDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.ConnectionTypeChangedServiceDataProxy? managedObj, ConnectionTypeChangedServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // managedObj is passed without ref, so by C# overload rules this binds to a different
        // overload that takes the proxy by value, not to this method. Removing that overload would
        // make the call fail to compile.
        ConvertConnectionTypeChangedServiceDataToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertElementIdToNative(ref global::Autodesk.Revit.Proxy.DB.ElementIdProxy? managedObj, ElementId* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Hands the id proxy to the shared element id converter. That converter writes into the
        // ElementId that nativeObj points to, not into a pointer slot.
        APIElementIdProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Null gives null; any other pointer gets a proxy with owned set to false.
    /// </summary>
    internal static void ConvertFramingProfileServiceDataFromNative(FramingProfileServiceData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy(nativeObj, false);
    }

    internal static void ConvertFramingProfileServiceDataToNative(ref global::Autodesk.Revit.Proxy.DB.Steel.FramingProfileServiceDataProxy? managedObj, FramingProfileServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Because the argument has no ref, the call binds to the by-value overload of this name
        // instead of calling itself.
        ConvertFramingProfileServiceDataToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Null gives null; any other pointer becomes a proxy with owned set to false.
    /// </summary>
    internal static void ConvertHoleDefinitionServiceDataFromNative(HoleDefinitionServiceData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.HoleDefinitionServiceDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.HoleDefinitionServiceDataProxy(nativeObj, false);
    }

    internal static void ConvertHoleDefinitionServiceDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.HoleDefinitionServiceDataProxy? managedObj, HoleDefinitionServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Calling without ref picks the overload that takes the proxy by value, so this is not a
        // recursive call.
        ConvertHoleDefinitionServiceDataToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// A null native pointer converts to null; any other pointer is wrapped with owned set to
    /// false.
    /// </summary>
    internal static void ConvertModifyConnectionParametersServiceDataFromNative(ModifyConnectionParametersServiceData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy(nativeObj, false);
    }

    internal static void ConvertModifyConnectionParametersServiceDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionParametersServiceDataProxy? managedObj, ModifyConnectionParametersServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The argument without ref binds to the by-value overload of the same name.
        ConvertModifyConnectionParametersServiceDataToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Null gives null; any other pointer gets a proxy with owned set to false.
    /// </summary>
    internal static void ConvertModifyConnectionRangesServiceDataFromNative(ModifyConnectionRangesServiceData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionRangesServiceDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionRangesServiceDataProxy(nativeObj, false);
    }

    internal static void ConvertModifyConnectionRangesServiceDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.ModifyConnectionRangesServiceDataProxy? managedObj, ModifyConnectionRangesServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The argument without ref selects the by-value overload, not this method.
        ConvertModifyConnectionRangesServiceDataToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// A null pointer converts to null; otherwise the pointer is wrapped with owned set to false.
    /// </summary>
    internal static void ConvertStructuralConnectionsProviderDataFromNative(StructuralConnectionsProviderData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy(nativeObj, false);
    }

    /// <summary>
    /// Follows the same null-to-null rule, wrapping the pointer with owned set to false.
    /// </summary>
    internal static void ConvertStructuralConnectionTypeInfoDataFromNative(StructuralConnectionTypeInfoData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy(nativeObj, false);
    }

    internal static void ConvertStructuralConnectionsProviderDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionsProviderDataProxy? managedObj, StructuralConnectionsProviderData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Passing managedObj without ref resolves to the by-value overload of this name.
        ConvertStructuralConnectionsProviderDataToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertStructuralConnectionTypeInfoDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionTypeInfoDataProxy? managedObj, StructuralConnectionTypeInfoData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Passing managedObj without ref resolves to the by-value overload, not to this method.
        ConvertStructuralConnectionTypeInfoDataToNative(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Null gives null; any other pointer gets a proxy with owned set to false.
    /// </summary>
    internal static void ConvertStructuralSectionsServiceDataFromNative(StructuralSectionsServiceData* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy(nativeObj, false);
    }

    internal static void ConvertStructuralSectionsServiceDataToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralSectionsServiceDataProxy? managedObj, StructuralSectionsServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Passing managedObj without ref binds to the by-value overload of this name.
        ConvertStructuralSectionsServiceDataToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertCurveListToNative(ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.CurveProxy?>? managedObj, NativeCurveArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The _api_proxytype_tag_arr tag selects the curve array overload.
        _api_proxytype_tag_arr x;
        ConvertCurveArrayToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertSketchPlaneToNative(ref global::Autodesk.Revit.Proxy.DB.SketchPlaneProxy? managedObj, SketchPlane** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to the sketch plane converter, which writes into the pointer slot.
        ConvertSketchPlaneProxyToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertJoistSystemFromNative(JoistSystem* nativeObj, ref global::Autodesk.Revit.Proxy.DB.BeamSystemProxy? managedObj)
    {
        // The native joist system is converted into a BeamSystemProxy by the beam system
        // converter.
        APIBeamSystemProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertXYZToNative(ref global::Autodesk.Revit.Proxy.DB.XYZProxy? managedObj, global::XYZUtils.XYZ* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to the XYZ converter, which writes into the XYZ value at nativeObj.
        APIXYZProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertLevelToNative(ref global::Autodesk.Revit.Proxy.DB.LevelProxy? managedObj, Level** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to ConvertLevelProxyToNative, passing convParam along.
        ConvertLevelProxyToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertPointerToIntPtr(void* nativeObj, ref nint managedObj)
    {
        // Wraps the address without dereferencing it, so a null pointer becomes IntPtr.Zero and no
        // memory is read.
        var v = new global::System.IntPtr(nativeObj);
        managedObj = v;
    }

    internal static void ConvertLinkElementIdToNative(ref global::Autodesk.Revit.Proxy.DB.LinkElementIdProxy? managedObj, HostOrLinkElementId* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Hands the link element id proxy to its converter. That converter writes into a
        // HostOrLinkElementId value.
        APILinkElementIdProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertSpanDirectionSymbolFromNative(SpanDirectionSymbol* nativeObj, ref global::Autodesk.Revit.Proxy.DB.SpanDirectionSymbolProxy? managedObj)
    {
        // Forwards to the span direction symbol converter.
        APISpanDirectionSymbolProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Has the same test as IsNativeHandleNull: the reference handle is null when its first eight
    /// bytes are zero. The second parameter is ignored.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNativeReferenceNull(NativeReferenceHandle* x, void* _)
    {
        return *(long*) x == 0;
    }

    internal static void ConvertStructuralConnectionHandlerToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerProxy? managedObj, StructuralConnectionHandler** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to ConvertStructuralConnectionHandlerProxyToNative, passing convParam along.
        ConvertStructuralConnectionHandlerProxyToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertReferenceListFromNative(NativeReferenceArray* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.ReferenceProxy?>? managedObj)
    {
        // The _api_proxytype_tag_ownerarr tag selects the reference array overload.
        _api_proxytype_tag_ownerarr x;
        ConvertReferenceArrayFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertReferenceListToNative(ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.ReferenceProxy?>? managedObj, NativePickArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        _api_proxytype_tag_ownerarrref x;
        // The managed reference list is written into a NativePickArray, using the overload that
        // the ownerarrref tag selects.
        ConvertReferenceArrayToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertConnectionInputPointListToNative(ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.Structure.ConnectionInputPointProxy?>? managedObj, NativeConnectionInputPointArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The arr tag picks the connection input point array overload.
        _api_proxytype_tag_arr x;
        ConvertConnectionInputPointArrayToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertStructuralConnectionHandlerFromNative(StructuralConnectionHandler* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerProxy? managedObj)
    {
        // Forwards to the connection handler converter, which fills managedObj through the ref
        // parameter.
        APIStructuralConnectionHandlerProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertElementToNative(ref global::Autodesk.Revit.Proxy.DB.ElementProxy? managedObj, Element** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to the element converter, passing convParam along.
        APIElementProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertSteelElementPropertiesFromNative(SteelElementCell* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Steel.SteelElementPropertiesProxy? managedObj)
    {
        // Converts from a SteelElementCell pointer into a SteelElementPropertiesProxy.
        APISteelElementPropertiesProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertPickToNative(ref global::Autodesk.Revit.Proxy.DB.ReferenceProxy? managedObj, Pick** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // A reference proxy is turned into a const Pick pointer here rather than into a reference
        // handle.
        ConvertReferenceProxyToConstPick(managedObj, nativeObj, convParam);
    }

    /// <summary>
    /// Checks the handle's first eight bytes for zero before converting. A null handle therefore
    /// gives a null proxy, and the converter is called only for a live handle.
    /// </summary>
    internal static void ConvertReferenceFromNative(NativeReferenceHandle* nativeObj, ref global::Autodesk.Revit.Proxy.DB.ReferenceProxy? managedObj)
    {
        if (*(long*) nativeObj == 0)
            managedObj = null;
        else
            APIReferenceProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertElementIdListToNative(ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.ElementIdProxy?>? managedObj, NativeElementIdArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        _api_proxytype_tag_arr x;
        // The four-argument call with the arr tag binds to an overload that handles the whole
        // list, not to the single-id converter with three arguments.
        ConvertElementIdToNative(ref managedObj, nativeObj, convParam, x);
    }

    /// <summary>
    /// Writes the enum as a four-byte int, so the native enum slot is assumed to be int-sized.
    /// Values are copied without checking whether they are defined.
    /// </summary>
    internal static void ConvertSteelElementRegenChangeTypeToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.SteelElementRegenChangeTypeProxy managedObj, SteelElementRegenChangeType.Enum* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *(int*) nativeObj = (int) managedObj;
    }

    internal static void ConvertGuidMapToNative(ref global::System.Collections.Generic.IDictionary<global::System.Guid, global::System.Guid>? managedObj, crs.NativeGuidMap* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The _api_proxytype_tag_map tag selects the overload that copies the dictionary entries
        // into the native map.
        _api_proxytype_tag_map x;
        ConvertGuidMapEntriesToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertSolidToNative(ref global::Autodesk.Revit.Proxy.DB.SolidProxy? managedObj, Geometry** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The solid proxy is written into a Geometry pointer slot by the solid-specific converter.
        APIGeometryProxyTypeConverter_ManagedToSolid(managedObj, nativeObj, convParam);
    }

    internal static void ConvertTransformListFromNative(NativeTransformArray* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.TransformProxy?>? managedObj)
    {
        _api_proxytype_tag_arr x;
        // The arr tag chooses the transform array overload.
        ConvertTransformArrayFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertGuidListFromNative(NativeGuidArray* nativeObj, ref global::System.Collections.Generic.IList<global::System.Guid>? managedObj)
    {
        _api_proxytype_tag_arr x;
        // The call with the tag resolves to the array overload, not to the single-Guid converter
        // with two parameters.
        ConvertGuidFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertFailureDefinitionIdToNative(ref global::Autodesk.Revit.Proxy.DB.FailureDefinitionIdProxy? managedObj, FailureDefinitionId* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to the failure definition id converter, passing convParam along.
        APIFailureDefinitionIdProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertFailureDefinitionIdListFromNative(NativeFailureDefinitionIdArray* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.FailureDefinitionIdProxy?>? managedObj)
    {
        _api_proxytype_tag_arr x;
        // The arr tag selects the failure definition id array overload.
        ConvertFailureDefinitionIdArrayFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertElementIdCollectionFromNative(crs_impl.NativeElementIdSet* nativeObj, ref global::System.Collections.Generic.ICollection<global::Autodesk.Revit.Proxy.DB.ElementIdProxy?>? managedObj)
    {
        _api_proxytype_tag_set x;
        // The _api_proxytype_tag_set tag chooses the set overload, which produces an ICollection
        // instead of an IList.
        ConvertElementIdSetFromNative(nativeObj, ref managedObj, x);
    }

    /// <summary>
    /// Copies the double directly into the native slot; convParam is not used.
    /// </summary>
    internal static void ConvertDoubleToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *nativeObj = managedObj;
    }

    internal static void ConvertDoubleFromNative(double* nativeObj, ref double managedObj)
    {
        // Copies the double directly out of the native slot.
        managedObj = *nativeObj;
    }

    internal static void ConvertGeomObjectTypeFromNative(GeomObjectType.Enum* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy managedObj)
    {
        // Casts the numeric value directly. A native value outside the proxy enum's defined
        // members still converts, because C# enums accept undefined values.
        managedObj = (global::Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy) (*nativeObj);
    }

    /// <summary>
    /// Casts back to the native enum without any range check.
    /// </summary>
    internal static void ConvertGeomObjectTypeToNative(ref global::Autodesk.Revit.Proxy.DB.Steel.GeomObjectTypeProxy managedObj, GeomObjectType.Enum* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *nativeObj = (GeomObjectType.Enum) managedObj;
    }

    internal static void ConvertSteelProxyElementFromNative(SteelProxyElement* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Steel.SteelProxyElementProxy? managedObj)
    {
        // Forwards to the steel proxy element converter.
        APISteelProxyElementProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertConnectedElementOrderFromNative(ConnectedElementOrder.Enum* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.ConnectedElementOrderProxy managedObj)
    {
        // Casts the native value directly, so undefined values pass through unchanged.
        managedObj = (global::Autodesk.Revit.Proxy.DB.Structure.ConnectedElementOrderProxy) (*nativeObj);
    }

    /// <summary>
    /// Casts the managed enum straight to the native enum type.
    /// </summary>
    internal static void ConvertConnectedElementOrderToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.ConnectedElementOrderProxy managedObj, ConnectedElementOrder.Enum* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *nativeObj = (ConnectedElementOrder.Enum) managedObj;
    }

    internal static void ConvertConnectionInputPointInfoListFromNative(NativeConnectionInputPointInfoArray* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.Structure.ConnectionInputPointInfoProxy?>? managedObj)
    {
        _api_proxytype_tag_arr x;
        // The arr tag selects the connection input point info array overload.
        ConvertConnectionInputPointInfoArrayFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertConnectionInputPointInfoListToNative(ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.Structure.ConnectionInputPointInfoProxy?>? managedObj, NativeConnectionInputPointInfoArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        _api_proxytype_tag_arr x;
        // Uses the array overload with the same arr tag in the managed-to-native direction.
        ConvertConnectionInputPointInfoArrayToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertIntListListToNative(ref global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<int>?>? managedObj, NativeIntArrayArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        _api_proxytype_tag_arr x;
        // This call has four arguments including the tag, so it binds to a list-of-lists overload
        // rather than to ConvertIntListToNative below, which takes three.
        ConvertIntListToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertIntListToNative(ref global::System.Collections.Generic.IList<int>? managedObj, NativeIntArray* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        _api_proxytype_tag_arr x;
        // The four-argument call with the tag resolves to an array overload instead of the
        // three-argument single-int ConvertIntToNative.
        ConvertIntToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertIntListListFromNative(NativeIntArrayArray* nativeObj, ref global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<int>?>? managedObj)
    {
        _api_proxytype_tag_arr x;
        // The arr tag selects the overload that builds a managed list of int lists.
        ConvertIntListArrayFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertConnectionMatchTypeListFromNative(NativeConnectionMatchTypeArray* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy?>? managedObj)
    {
        _api_proxytype_tag_arr x;
        // The arr tag picks the match type array overload.
        ConvertConnectionMatchTypeArrayFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertStructuralConnectionMatchTypeToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionMatchTypeProxy? managedObj, StructuralConnectionMatchType** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // Delegates to the match type converter, which writes into a pointer slot.
        APIStructuralConnectionMatchTypeProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertStructuralConnectionsProviderToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.IStructuralConnectionsProviderBase? managedObj, NativeStructuralConnectionsProviderOwner* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        _api_proxytype_tag_owner x;
        // The owner tag routes the provider to the overload that stores it in the native owner.
        ConvertOwnedStructuralConnectionsProviderToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertStructuralConnectionApprovalTypeFromNative(StructuralConnectionApprovalType* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionApprovalTypeProxy? managedObj)
    {
        // Forwards to the approval type converter.
        APIStructuralConnectionApprovalTypeProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertControlledDocAccessToNative(ref global::Autodesk.Revit.Proxy.DB.DocumentProxy? managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        // The document proxy is converted into a ControlledConstDocAccess pointer by its own
        // converter, not by the plain document converter.
        APIControlledDocAccessProxyTypeConverter_ManagedToNative(managedObj, nativeObj, convParam);
    }

    internal static void ConvertStructuralConnectionCodeCheckingStatusFromNative(StructuralConnectionCodeCheckingStatus.Enum* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionCodeCheckingStatusProxy managedObj)
    {
        // Casts the native value directly to the proxy enum.
        managedObj = (global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionCodeCheckingStatusProxy) (*nativeObj);
    }

    /// <summary>
    /// Casts the managed enum value directly to the native enum.
    /// </summary>
    internal static void ConvertStructuralConnectionCodeCheckingStatusToNative(ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionCodeCheckingStatusProxy managedObj, StructuralConnectionCodeCheckingStatus.Enum* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *nativeObj = (StructuralConnectionCodeCheckingStatus.Enum) managedObj;
    }

    internal static void ConvertReferenceCollectionToNative(ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.ReferenceProxy?>? managedObj, NativeReferenceCollection* nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        _api_proxytype_tag_arr x;
        // The list is written into a NativeReferenceCollection through the overload that the arr
        // tag selects.
        ConvertReferenceCollectionArrayToNative(ref managedObj, nativeObj, convParam, x);
    }

    internal static void ConvertConnectionInputPointListFromNative(NativeConnectionInputPointArray* nativeObj, ref global::System.Collections.Generic.IList<global::Autodesk.Revit.Proxy.DB.Structure.ConnectionInputPointProxy?>? managedObj)
    {
        _api_proxytype_tag_arr x;
        // The arr tag selects the connection input point array overload.
        ConvertConnectionInputPointArrayFromNative(nativeObj, ref managedObj, x);
    }

    internal static void ConvertConnectionInputPointFromNative(NativeConnectionInputPointHandle* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.ConnectionInputPointProxy? managedObj)
    {
        // A handle whose first eight bytes are zero becomes null without calling the converter.
        // Only a nonzero handle reaches APIConnectionInputPointProxyTypeConverter_NativeToManaged.
        if (*(long*) nativeObj == 0)
            managedObj = null;
        else
            APIConnectionInputPointProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    internal static void ConvertStructuralConnectionHandlerTypeFromNative(StructuralConnectionHandlerType* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionHandlerTypeProxy managedObj)
    {
        // The managed target is a non-nullable proxy value, so the converter always assigns
        // something through the ref parameter.
        APIStructuralConnectionHandlerTypeProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }

    /// <summary>
    /// Writes the raw address into the native slot. IntPtr.Zero becomes a null pointer, and
    /// convParam is ignored.
    /// </summary>
    internal static void ConvertIntPtrToNative(ref nint managedObj, void** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        *nativeObj = (void*) managedObj;
    }

    internal static void ConvertStructuralConnectionSettingsFromNative(StructuralConnectionSettings* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Structure.StructuralConnectionSettingsProxy? managedObj)
    {
        // Forwards to the connection settings converter, which fills managedObj through the ref
        // parameter.
        APIStructuralConnectionSettingsProxyTypeConverter_NativeToManaged(nativeObj, ref managedObj);
    }
}
