// Stand-in for the native host: the native objects behind the bridged interfaces - the bridges
// that stand for a managed implementation, their deletion, and the owner slots that carry such an
// object into native code.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A native implementation of an interface that forwards to a managed one; like every native
/// interface object it is referenceable (its first 8 bytes belong to the weak-link model).
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential)]
internal unsafe struct InterfaceBridge
{
	internal ReferenceControlBlock* block;
	internal nint managedObject;
}

/// <summary>Owner slot of an IExtElemChangeBeamSection.</summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct NativeExtElemChangeBeamSectionOwner
{
	internal IExtElemChangeBeamSection* pObject;
}

/// <summary>Owner slot of an IFITRunner.</summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct NativeFITRunnerOwner
{
	internal IFITRunner* pObject;
}

/// <summary>Owner slot of an IStructuralConnectionsProvider.</summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct NativeStructuralConnectionsProviderOwner
{
	internal IStructuralConnectionsProvider* pObject;
}

internal static unsafe partial class Module1
{
	// The bridges alive now: what the host's type information tells apart from other objects.
	private static readonly HashSet<nint> s_liveBridges = new HashSet<nint>();

	/// <summary>
	/// Makes a bridge that holds the managed implementation through a GC handle of its own.
	/// </summary>
	internal static void* InterfaceBridge_create(object managedObject)
	{
		InterfaceBridge* bridge = (InterfaceBridge*)@new((ulong)sizeof(InterfaceBridge));
		bridge->managedObject = GCHandle.ToIntPtr(GCHandle.Alloc(managedObject));
		lock (s_liveBridges)
		{
			s_liveBridges.Add((nint)bridge);
		}
		return bridge;
	}

	/// <summary>
	/// The managed implementation behind a bridge, or null when the object is not a bridge.
	/// </summary>
	internal static object InterfaceBridge_getManagedObject(void* nativeObject)
	{
		lock (s_liveBridges)
		{
			if (!s_liveBridges.Contains((nint)nativeObject))
			{
				return null;
			}
		}
		return GCHandle.FromIntPtr(((InterfaceBridge*)nativeObject)->managedObject).Target;
	}

	/// <summary>
	/// The virtual deleting destructor of a native interface object: a bridge lets go of its
	/// managed implementation, then the object is marked dead and freed.
	/// </summary>
	internal static void NativeInterface_delete<T>(T* nativeObject) where T : unmanaged
	{
		bool isBridge;
		lock (s_liveBridges)
		{
			isBridge = s_liveBridges.Remove((nint)nativeObject);
		}
		if (isBridge)
		{
			GCHandle.FromIntPtr(((InterfaceBridge*)nativeObject)->managedObject).Free();
		}
		DestroyReferenceable(nativeObject);
		operator_delete(nativeObject);
	}
}
