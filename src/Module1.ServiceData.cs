internal static unsafe partial class Module1
{
    /// <summary>
    /// A null proxy becomes a null native pointer only with PassNull; otherwise it is rejected.
    /// </summary>
    internal static void APICodeCheckingParameterServiceDataProxyTypeConverter_ManagedToNative(global::Autodesk.Revit.Proxy.DB.Structure.CodeCheckingParameterServiceDataProxy? managedObj, CodeCheckingParameterServiceData** nativeObj, ManagedProxyToNativeParameter? convParam)
    {
        if (managedObj == null)
        {
            if (convParam != null && convParam.Option == ManagedProxyToNativeOption.PassNull)
            {
                *nativeObj = null;
                return;
            }

            const string functionName = "APICodeCheckingParameterServiceDataProxyTypeConverter::ManagedToNative";
            throw new global::Autodesk.Revit.Proxy.Exceptions.ArgumentNullExceptionProxy(new global::Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\inc\\APICodeCheckingParameterServiceDataProxyTypeConverter.h", 75, functionName), convParam?.ArgName);
        }

        *nativeObj = managedObj.getNativeObjectAsCodeCheckingParameterServiceData();
    }

    /// <summary>
    /// A null native cell gives a null proxy; any other is borrowed, so native code keeps its
    /// lifetime.
    /// </summary>
    internal static void APISteelElementPropertiesProxyTypeConverter_NativeToManaged(SteelElementCell* nativeObj, ref global::Autodesk.Revit.Proxy.DB.Steel.SteelElementPropertiesProxy? managedObj)
    {
        if (nativeObj == null)
            managedObj = null;
        else
            managedObj = new global::Autodesk.Revit.Proxy.DB.Steel.SteelElementPropertiesProxy(nativeObj, false);
    }
}
