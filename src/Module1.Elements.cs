/*
 * Maps element-level proxies (beam systems, span symbols, connection handlers and their types,
 * approval types, settings, steel proxy elements, documents and connector managers) to and from
 * their native pointers. Each native-to-managed converter is one null test and one constructor
 * call, so each call makes a fresh proxy, and two calls on the same native pointer give two proxy
 * objects. The managed-to-native converters spell out the null rules inline, with the same outcome
 * as AcceptNull.
 */
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;

/// <summary>
/// Converters of element proxies. Native elements, documents and connector managers belong to the
/// host, so a proxy made from native code borrows its object (owned false), and a null native
/// pointer gives a null proxy. The managed-to-native converters hand back the object the proxy
/// was made over and follow the null rules of ManagedProxyToNativeParameter.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// A JoistSystem pointer becomes a BeamSystemProxy; false is the owned flag, as in the other
    /// element converters.
    /// </summary>
    internal static void APIBeamSystemProxyTypeConverter_NativeToManaged(JoistSystem* nativeObj, ref BeamSystemProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new BeamSystemProxy(nativeObj, false);
    }

    internal static void APISpanDirectionSymbolProxyTypeConverter_NativeToManaged(SpanDirectionSymbol* nativeObj, ref SpanDirectionSymbolProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new SpanDirectionSymbolProxy(nativeObj, false);
    }

    /// <summary>
    /// Handlers and handler types get separate proxy classes, each made over its own native type.
    /// </summary>
    internal static void APIStructuralConnectionHandlerProxyTypeConverter_NativeToManaged(StructuralConnectionHandler* nativeObj, ref StructuralConnectionHandlerProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new StructuralConnectionHandlerProxy(nativeObj, false);
    }

    internal static void APIStructuralConnectionHandlerTypeProxyTypeConverter_NativeToManaged(StructuralConnectionHandlerType* nativeObj, ref StructuralConnectionHandlerTypeProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new StructuralConnectionHandlerTypeProxy(nativeObj, false);
    }

    internal static void APIStructuralConnectionApprovalTypeProxyTypeConverter_NativeToManaged(StructuralConnectionApprovalType* nativeObj, ref StructuralConnectionApprovalTypeProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new StructuralConnectionApprovalTypeProxy(nativeObj, false);
    }

    internal static void APIStructuralConnectionSettingsProxyTypeConverter_NativeToManaged(StructuralConnectionSettings* nativeObj, ref StructuralConnectionSettingsProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new StructuralConnectionSettingsProxy(nativeObj, false);
    }

    internal static void APISteelProxyElementProxyTypeConverter_NativeToManaged(SteelProxyElement* nativeObj, ref SteelProxyElementProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new SteelProxyElementProxy(nativeObj, false);
    }

    /// <summary>
    /// DocumentProxy and ConnectorManagerProxy take only the pointer, with no owned flag passed
    /// here.
    /// </summary>
    internal static void APIDocumentProxyTypeConverter_NativeToManaged(ADocument* nativeObj, ref DocumentProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new DocumentProxy(nativeObj);
    }

    internal static void APIConnectorManagerProxyTypeConverter_NativeToManaged(ConnectorManager* nativeObj, ref ConnectorManagerProxy? managedObj)
    {
        managedObj = nativeObj == null ? null : new ConnectorManagerProxy(nativeObj);
    }

    /// <summary>
    /// A null proxy has three outcomes: no parameter leaves *nativeObj untouched, PassNull writes a
    /// null Element pointer, and any other option throws.
    /// </summary>
    internal static void APIElementProxyTypeConverter_ManagedToNative(ElementProxy? managedObj, Element** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNull)
                {
                    *nativeObj = (Element*)0;
                    return;
                }
                else
                {
                    // The exception names this converter and the argument, so a caller can tell
                    // which input was null.
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Module1.Elements.cs", 72, "APIElementProxyTypeConverter::ManagedToNative"), convParam.ArgName);
                }
            }
            return;
        }

        *nativeObj = managedObj.getNativeObjectAsElement();
    }

    internal static void APIDocumentProxyTypeConverter_ManagedToNative(DocumentProxy? managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNull)
                {
                    *nativeObj = (ADocument*)0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Module1.Elements.cs", 94, "APIDocumentProxyTypeConverter::ManagedToNative"), convParam.ArgName);
                }
            }
            // Without a parameter the null document is neither written nor rejected.
            return;
        }

        *nativeObj = managedObj.getNativeObjectAsDocument();
    }

    /// <summary>
    /// A DocumentProxy can also go out as a ControlledConstDocAccess. The native parameter type
    /// decides whether this converter or the ADocument one is used.
    /// </summary>
    internal static void APIControlledDocAccessProxyTypeConverter_ManagedToNative(DocumentProxy? managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null)
            {
                if (convParam.Option == ManagedProxyToNativeOption.PassNull)
                {
                    *nativeObj = (ControlledConstDocAccess*)0;
                    return;
                }
                else
                {
                    throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Module1.Elements.cs", 116, "APIControlledDocAccessProxyTypeConverter::ManagedToNative"), convParam.ArgName);
                }
            }
            // Returning here with no parameter keeps whatever pointer the caller had stored in
            // *nativeObj.
            return;
        }

        *nativeObj = managedObj.getNativeObjectAsControlledConstDocAccess();
    }
}
