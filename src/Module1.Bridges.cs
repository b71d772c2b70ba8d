/*
 * Passes interface objects between managed and native code. A managed object going out is
 * unwrapped when it already wraps a native object; otherwise it gets a bridge from the creator
 * that MapOfBridgeCreators holds for its base interface. A native object coming back is either the
 * managed object behind a bridge or a new borrowing wrapper. IsPassedAsNull gates each outgoing
 * conversion before either path runs.
 */
using System;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB.Steel;
using Autodesk.Revit.Proxy.DB.Structure;
using Autodesk.Revit.Proxy.Exceptions;

internal static unsafe partial class Module1
{
	//-------------------------------------------------------------------------
	// Owner converters: native code receives the native object of a NativeWrapper, or else a
	// bridge that the interface's registered creator makes for the managed implementation.

	internal static void ConvertOwnedBeamSectionBaseToNative(ref IExtElemChangeBeamSectionBase? managedObj, NativeExtElemChangeBeamSectionOwner* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_owner x)
	{
		// Unlike AcceptNull, a missing conversion parameter does not let a null through. Only
		// ConvertUsingNullReference writes the null; anything else throws.
		if (IsPassedAsNull(managedObj, convParam, "APIIExtElemChangeBeamSectionProxyTypeConverter::ManagedToNative"))
		{
			nativeObj->pObject = null;
			return;
		}

		// Unwrapping a wrapper hands native code its own object back instead of a bridge around a
		// wrapper of it.
		IExtElemChangeBeamSectionNativeWrapper wrapper = managedObj as IExtElemChangeBeamSectionNativeWrapper;
		if (wrapper != null)
		{
			nativeObj->pObject = wrapper.getNativeObjectAsIExtElemChangeBeamSection();
		}
		else
		{
			// The lookup key is the Base interface type, so it must be the same Type the creator
			// was added under.
			nativeObj->pObject = (IExtElemChangeBeamSection*)CreateInterfaceBridge(typeof(IExtElemChangeBeamSectionBase), managedObj);
		}
	}

	internal static void ConvertOwnedFITRunnerToNative(ref IFITRunnerBase? managedObj, NativeFITRunnerOwner* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_owner x)
	{
		if (IsPassedAsNull(managedObj, convParam, "APIFITRunnerProxyTypeConverter::ManagedToNative"))
		{
			nativeObj->pObject = null;
			return;
		}

		IFITRunnerNativeWrapper wrapper = managedObj as IFITRunnerNativeWrapper;
		if (wrapper != null)
		{
			nativeObj->pObject = wrapper.getNativeObjectAsIFITRunner();
		}
		else
		{
			nativeObj->pObject = (IFITRunner*)CreateInterfaceBridge(typeof(IFITRunnerBase), managedObj);
		}
	}

	internal static void ConvertOwnedStructuralConnectionsProviderToNative(ref IStructuralConnectionsProviderBase? managedObj, NativeStructuralConnectionsProviderOwner* nativeObj, ManagedProxyToNativeParameter? convParam, _api_proxytype_tag_owner x)
	{
		if (IsPassedAsNull(managedObj, convParam, "APIIStructConnectionsProviderProxyTypeConverter::ManagedToNative"))
		{
			nativeObj->pObject = null;
			return;
		}

		IStructuralConnectionsProviderNativeWrapper wrapper = managedObj as IStructuralConnectionsProviderNativeWrapper;
		if (wrapper != null)
		{
			nativeObj->pObject = wrapper.getNativeObjectAsIStructuralConnectionsProvider();
		}
		else
		{
			nativeObj->pObject = (IStructuralConnectionsProvider*)CreateInterfaceBridge(typeof(IStructuralConnectionsProviderBase), managedObj);
		}
	}

	/// <summary>
	/// A bridge gives back the managed implementation it stands for; any other native runner is
	/// wrapped, borrowed, in an IFITRunnerNativeWrapper.
	/// </summary>
	internal static void APIFITRunnerProxyTypeConverter_NativeToManaged(IFITRunner* nativeObj, ref IFITRunnerBase? managedObj)
	{
		if (nativeObj == null)
		{
			managedObj = null;
			return;
		}

		// A non-null result means this pointer is a bridge, so a managed runner that went out
		// comes back as the same object.
		object bridged = InterfaceBridge_getManagedObject(nativeObj);
		if (bridged != null)
		{
			managedObj = (IFITRunnerBase)bridged;
		}
		else
		{
			// false is the owned flag, so the wrapper borrows the native runner.
			managedObj = new IFITRunnerNativeWrapper(nativeObj, false);
		}
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// A null managed object goes to native code as null only under ConvertUsingNullReference
	/// (PassNull); under any other option it is rejected with the parameter's name.
	/// </summary>
	private static bool IsPassedAsNull(object managedObj, ManagedProxyToNativeParameter? convParam, string functionName)
	{
		if (managedObj != null)
		{
			return false;
		}

		if (convParam != null && convParam.Option == ManagedProxyToNativeOption.ConvertUsingNullReference)
		{
			return true;
		}

		// With no parameter the reported argument name is null.
		throw new ArgumentNullExceptionProxy(new FunctionIdProxy("Module1.Bridges.cs", 110, functionName), convParam?.ArgName);
	}

	private static void* CreateInterfaceBridge(Type interfaceType, object managedObj)
	{
		InterfaceBridgeCreator creator = MapOfBridgeCreators.get(interfaceType);
		if (creator == null)
		{
			// An interface with no registered creator cannot be sent to native code; it fails here
			// instead of giving a null pointer.
			throw new InvalidOperationException("No bridge creator is registered for " + interfaceType.Name + ".");
		}

		return creator.createBridge(managedObj);
	}
}
