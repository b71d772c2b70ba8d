/*
 * Wraps native objects in disposable managed classes that either own a native pointer outright or
 * reach the object through an 8-byte native link block held by a weak handle class. Each proxy or
 * wrapper resolves its object through getValidObject, which prefers the owned pointer, falls back
 * to the handle's getValidPtr, and throws InvalidObjectExceptionProxy when neither yields an
 * object. Dispose releases the owned object and then, in a finally, the handle; the finalizer
 * releases only the owned object. In the three proxies with a release body, a finalized owned
 * object is handed to a thread hospice or destroyed only under one process condition. Bridge
 * creator classes register an instance in MapOfBridgeCreators, keyed by an interface base type,
 * when their static create is called, and the remaining wrappers add an empty release hook ahead
 * of their base class's Dispose.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
  /// <summary>
  /// Registers itself as the bridge creator for IExtElemChangeBeamSectionBase; the private
  /// constructor means the static create is the only way to make and register an instance.
  /// </summary>
  internal class IExtElemChangeBeamSectionBridgeCreator : InterfaceBridgeCreator
  {
    /// <summary>
    /// Keeps the instance made by create reachable after registration; a second create replaces
    /// this reference and registers another instance.
    /// </summary>
    private static IExtElemChangeBeamSectionBridgeCreator s_bridgeCreator = null;
    public static void create()
    {
      s_bridgeCreator = new Autodesk.Revit.Proxy.DB.Structure.IExtElemChangeBeamSectionBridgeCreator();
    }

    private IExtElemChangeBeamSectionBridgeCreator()
    {
      // Registration happens inside the constructor, so the map entry exists as soon as create
      // returns.
      MapOfBridgeCreators.add(typeof(IExtElemChangeBeamSectionBase), this);
    }
  }
}

namespace Autodesk.Revit
{
  /// <summary>
  /// Holds one native link block that refers to a native object without owning it; the block is
  /// released by Dispose or, if Dispose is never called, by the finalizer.
  /// </summary>
  internal class BeamSectionWeakHandle : IDisposable
  {
    /// <summary>
    /// Null before the first assign, after deleteWeakPointer, and after an assign whose link
    /// construction threw.
    /// </summary>
    private unsafe ExtElemChangeBeamSectionNativeWeakPointer* m_weakPtr;

    /// <summary>
    /// A handle dropped without Dispose still releases its link block through this path.
    /// </summary>
    ~BeamSectionWeakHandle()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      // Dispose(true) frees the block, SuppressFinalize stops the finalizer from running a second
      // release, and KeepAlive keeps the object from being collected before those calls finish.
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The only resource is the native block, so both paths do the same work and the flag is not
    /// read.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      deleteWeakPointer();
    }

    private unsafe void deleteWeakPointer()
    {
      try
      {
        // The field is copied and null-checked, so a handle with nothing linked, or one already
        // released, skips the native delete; this makes repeated Dispose calls harmless.
        ExtElemChangeBeamSectionNativeWeakPointer* weakRef = this.m_weakPtr;
        if (weakRef != null)
        {
          global::Module1.NativeWeakPointer_delete(weakRef, 1);
        }
      }
      finally
      {
        // Runs in a finally so the field is cleared even when the native delete throws, and the
        // handle never keeps a pointer already passed to the delete call.
        this.m_weakPtr = (ExtElemChangeBeamSectionNativeWeakPointer*)0L;
      }
    }

    /// <summary>
    /// Links the handle to the object (a null object gives a link to nothing), releasing any
    /// previous link first; a failed link frees its new 8-byte block.
    /// </summary>
    internal unsafe void assign(global::IExtElemChangeBeamSection* pObject)
    {
      // Releasing the current link first means reassigning a handle does not leave the old block
      // allocated.
      deleteWeakPointer();
      // The 8-byte block is built in place as a ProxyLink below; the failure path frees it with
      // the same size 8.
      ExtElemChangeBeamSectionNativeWeakPointer* weakRef = (ExtElemChangeBeamSectionNativeWeakPointer*)global::Module1.@new(8uL);
      // Set only after the link is built, so the finally can tell a failed construction from a
      // successful one.
      bool bLinked = false;
      try
      {
        // The link is built on the pointer returned by ReferenceableClass_getReferenceable, not on
        // the raw object pointer.
        ReferenceableClass* pReferenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
        global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, pReferenceable);
        bLinked = true;
      }
      finally
      {
        if (!bLinked)
        {
          // The exception keeps propagating after this; m_weakPtr stays null because
          // deleteWeakPointer cleared it and the store below is skipped.
          global::Module1.delete(weakRef, 8uL);
        }
      }

      this.m_weakPtr = weakRef;
    }

    /// <summary>
    /// The bool result is marshalled as a one-byte value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid()
    {
      // Reports only whether the link still resolves to a non-null object; unlike getValidPtr, it
      // makes no validation calls.
      bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
      // Keeps this handle alive until the native read of m_weakPtr completes, so the finalizer
      // cannot free the block mid-call.
      GC.KeepAlive(this);
      return valid;
    }

    internal unsafe global::IExtElemChangeBeamSection* getValidPtr()
    {
      // The link block is validated first, then resolved, and then the resolved object is
      // validated before it is returned as the interface pointer.
      global::Module1.validateManagedInstance((void*)this.m_weakPtr);
      global::IExtElemChangeBeamSection* pObj = (global::IExtElemChangeBeamSection*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr);
      global::Module1.validateNativeInstance((void*)pObj);
      GC.KeepAlive(this);
      return pObj;
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
  internal partial class IExtElemChangeBeamSectionNativeWrapper : Autodesk.Revit.Proxy.DB.Structure.IExtElemChangeBeamSectionBase, IDisposable
  {
    /// <summary>
    /// getValidObject consults this handle only when m_pOwnedObject is null; it is readonly, so the
    /// same handle is disposed at the end.
    /// </summary>
    private readonly Autodesk.Revit.BeamSectionWeakHandle m_wpRefObject;
    /// <summary>
    /// When non-null, the wrapper resolves directly to this pointer and bypasses the weak handle.
    /// </summary>
    private unsafe global::IExtElemChangeBeamSection* m_pOwnedObject;

    public void Dispose()
    {
      // Dispose(true) does the release, and SuppressFinalize prevents a second release from a
      // finalizer; KeepAlive holds the wrapper until both have run.
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Explicit disposal releases native resources through OnDestroy, then disposes the handle in a
    /// finally so its link block is freed even if the release throws. Finalization calls only
    /// ReleaseUnmanagedResources(false) and leaves the handle to its own finalizer, since another
    /// finalizable object must not be touched during finalization.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// Passes true so the release takes the explicit-disposal branch; suppressing finalization
    /// again here has no further effect after Dispose().
    /// </summary>
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Resolution order is the owned pointer, then the weak handle. For example, if the handle
    /// yields null, the call throws with the "Cannot access disposed object" message instead of
    /// returning null.
    /// </summary>
    protected unsafe global::IExtElemChangeBeamSection* getValidObject()
    {
      global::IExtElemChangeBeamSection* pObj;
      if (m_pOwnedObject != null)
      {
        pObj = m_pOwnedObject;
      }
      else
      {
        pObj = m_wpRefObject.getValidPtr();
      }

      if (pObj == null)
      {
        string sErrorMessage = "Cannot access disposed object of type IExtElemChangeBeamSection.";
        throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIIExtElemChangeBeamSectionProxy.cpp", 193, "Autodesk::Revit::Proxy::DB::Structure::IExtElemChangeBeamSectionNativeWrapper::getValidObject"), sErrorMessage);
      }

      // Keeps the wrapper alive until the pointer has been read from its fields.
      GC.KeepAlive(this);
      return pObj;
    }

    /// <summary>
    /// Typed alias for getValidObject, so callers get the same resolution order and exception.
    /// </summary>
    internal unsafe global::IExtElemChangeBeamSection* getNativeObjectAsIExtElemChangeBeamSection()
    {
      return getValidObject();
    }
  }
}

namespace Autodesk.Revit
{
  /// <summary>
  /// Same link-holding role as BeamSectionWeakHandle, for a FITManager object; the block is
  /// released by Dispose or the finalizer.
  /// </summary>
  internal class FitManagerWeakHandle : IDisposable
  {
    /// <summary>
    /// Null when nothing is linked or after the block has been released.
    /// </summary>
    private unsafe FITManagerNativeWeakPointer* m_weakPtr;

    ~FitManagerWeakHandle()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      deleteWeakPointer();
    }

    /// <summary>
    /// Null-checks a local copy so a double Dispose does not delete the block twice.
    /// </summary>
    private unsafe void deleteWeakPointer()
    {
      try
      {
        FITManagerNativeWeakPointer* weakRef = this.m_weakPtr;
        if (weakRef != null)
        {
          global::Module1.NativeWeakPointer_delete(weakRef, 1);
        }
      }
      finally
      {
        // Cleared in the finally even if the native delete throws.
        this.m_weakPtr = (FITManagerNativeWeakPointer*)0L;
      }
    }

    /// <summary>
    /// Validates the link block, resolves it, then validates the resolved object before returning
    /// it as a FITManager pointer.
    /// </summary>
    internal unsafe global::FITManager* getValidPtr()
    {
      global::Module1.validateManagedInstance((void*)this.m_weakPtr);
      global::FITManager* pObj = (global::FITManager*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr);
      global::Module1.validateNativeInstance((void*)pObj);
      GC.KeepAlive(this);
      return pObj;
    }

    internal unsafe void assign(global::FITManager* pObject)
    {
      // Drops any earlier link first so reassigning does not leave an old block behind.
      this.deleteWeakPointer();
      global::FITManagerNativeWeakPointer* weakRef = (global::FITManagerNativeWeakPointer*)global::Module1.@new(8uL);
      bool constructed = false;
      try
      {
        // If the allocation returns null, construction is skipped, constructed is still set, and
        // the handle ends up storing null, the same state as an empty handle.
        if (weakRef != null)
        {
          ReferenceableClass* referenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
          global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
        }
        // Reached only when construction did not throw; a throw leaves this false so the finally
        // frees the block.
        constructed = true;
      }
      finally
      {
        // A link that failed to build is freed, and the handle stays empty.
        if (!constructed)
        {
          global::Module1.delete((void*)weakRef, 8uL);
        }
      }
      // Stored only after a successful or skipped construction; a throw leaves the field null from
      // deleteWeakPointer.
      this.m_weakPtr = weakRef;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid()
    {
      // True only while the link resolves to a non-null object; KeepAlive below protects m_weakPtr
      // from the finalizer during the call.
      bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
      GC.KeepAlive(this);
      return valid;
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Steel
{
  /// <summary>
  /// Wraps a FITManager that it either owns and frees itself or only observes through a
  /// FitManagerWeakHandle; at most one of the two fields is used per instance.
  /// </summary>
  internal class FITManagerProxy : IDisposable
  {
    /// <summary>
    /// Protected so subclasses can reach the same state; readonly keeps one handle per proxy.
    /// </summary>
    protected readonly Autodesk.Revit.FitManagerWeakHandle m_wpRefObject;
    /// <summary>
    /// Non-null only in owned mode, and reset to null once released.
    /// </summary>
    protected unsafe global::FITManager* m_pOwnedObject;

    /// <summary>
    /// The handle is always created so Dispose can always dispose it. For example, owned=true
    /// stores pObject here and leaves the handle empty, while owned=false leaves m_pOwnedObject
    /// null and links the handle to pObject.
    /// </summary>
    internal unsafe FITManagerProxy(global::FITManager* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new Autodesk.Revit.FitManagerWeakHandle();
      if (owned)
      {
        m_pOwnedObject = pObject;
      }
      else
      {
        m_wpRefObject.assign(pObject);
      }
    }

    /// <summary>
    /// A proxy dropped without Dispose still runs the finalizer release branch below.
    /// </summary>
    ~FITManagerProxy()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The handle is disposed in a finally after the release so its block is freed even if
    /// releasing the owned object throws; the finalizer path leaves the handle to its own
    /// finalizer.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// Passes true so an owned FITManager is destroyed and freed at once.
    /// </summary>
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Does nothing unless this proxy owns an object, so a borrowed FITManager is never destroyed
    /// here.
    /// </summary>
    internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

      global::FITManager* pObj;

      if (m_pOwnedObject != null)
      {
        if (disposing)
        {
          pObj = m_pOwnedObject;
          // The destructor runs before the memory is freed; the reverse order would run it on
          // freed memory.
          global::Module1.DestructFitManager(pObj);
          global::Module1.operator_delete((void*)pObj);
        }
        else
        {
          // On the finalizer path, an available hospice takes ownership instead of the object
          // being destroyed here.
          if (global::Module1.getThreadDiscardedObjectsHospice() != null)
          {
            global::DiscardedObjectsHospice* pHospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
            global::Module1.DiscardedObjectsHospice_takeOwnership(pHospice, m_pOwnedObject);
          }
          else
          {
            // Without a hospice, the object is destroyed only while
            // isDuringONLsStaticDestructorInProcessCallLocked returns true; otherwise neither
            // branch touches it and the pointer is just cleared below.
            if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
            {
              pObj = m_pOwnedObject;
              if (pObj != null)
              {
                global::Module1.DestructFitManager(pObj);
                global::Module1.operator_delete((void*)pObj);
              }
            }
          }
        }

        // Cleared on every branch, so later calls find null and do nothing, and getValidObject
        // then falls back to the handle.
        m_pOwnedObject = (global::FITManager*)0L;
      }
    }
    /// <summary>
    /// An owning proxy reports true without examining the native object; a borrowing one asks its
    /// handle.
    /// </summary>
    public unsafe bool IsValidObject
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool bRetVal;
        if (m_pOwnedObject != null)
        {
          bRetVal = true;
        }
        else
        {
          bRetVal = m_wpRefObject.isValid();
        }

        // Keeps the proxy alive until its fields have been read.
        GC.KeepAlive(this);
        return bRetVal;
      }
    }

    /// <summary>
    /// Prefers the owned pointer, then the handle, and throws InvalidObjectExceptionProxy if the
    /// result is null.
    /// </summary>
    protected unsafe global::FITManager* getValidObject()
    {
      global::FITManager* pObj;
      if (m_pOwnedObject != null)
      {
        pObj = m_pOwnedObject;
      }
      else
      {
        pObj = m_wpRefObject.getValidPtr();
      }

      if (pObj == null)
      {
        string sErrorMessage = "Cannot access disposed object of type FITManager.";
        throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIFITManagerProxy.cpp", 160, "Autodesk::Revit::Proxy::DB::Steel::FITManagerProxy::getValidObject"), sErrorMessage);
      }

      GC.KeepAlive(this);
      return pObj;
    }

    /// <summary>
    /// Typed alias for getValidObject with the same checks.
    /// </summary>
    internal unsafe global::FITManager* getNativeObjectAsFITManager()
    {
      return getValidObject();
    }
  }

  /// <summary>
  /// Registers an instance under IFITRunnerBase when create is called; the constructor is private.
  /// </summary>
  internal class IFITRunnerBridgeCreator : InterfaceBridgeCreator
  {
    /// <summary>
    /// Keeps the latest registered instance reachable.
    /// </summary>
    private static IFITRunnerBridgeCreator s_bridgeCreator = null;
    public static void create()
    {
      s_bridgeCreator = new Autodesk.Revit.Proxy.DB.Steel.IFITRunnerBridgeCreator();
    }

    private IFITRunnerBridgeCreator()
    {
      // The map entry is added during construction.
      MapOfBridgeCreators.add(typeof(IFITRunnerBase), this);
    }
  }
}

namespace Autodesk.Revit
{
  /// <summary>
  /// Holds a non-owning native link to an IFITRunner object, released by Dispose or by the
  /// finalizer.
  /// </summary>
  internal class FitRunnerWeakHandle : IDisposable
  {
    /// <summary>
    /// Null when nothing is linked, after release, or after a failed assign.
    /// </summary>
    private unsafe FITRunnerNativeWeakPointer* m_weakPtr;

    ~FitRunnerWeakHandle()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      deleteWeakPointer();
    }

    /// <summary>
    /// A null field skips the native delete, so releasing twice is harmless.
    /// </summary>
    private unsafe void deleteWeakPointer()
    {
      try
      {
        FITRunnerNativeWeakPointer* weakRef = this.m_weakPtr;
        if (weakRef != null)
        {
          global::Module1.NativeWeakPointer_delete(weakRef, 1);
        }
      }
      finally
      {
        // Cleared in the finally even if the native delete throws.
        this.m_weakPtr = (FITRunnerNativeWeakPointer*)0L;
      }
    }

    /// <summary>
    /// Links the handle to the object (a null object gives a link to nothing), releasing any
    /// previous link first; a failed link frees its new 8-byte block.
    /// </summary>
    internal unsafe void assign(global::IFITRunner* pObject)
    {
      deleteWeakPointer();
      // The block is freed with the same size 8 if construction fails.
      FITRunnerNativeWeakPointer* weakRef = (FITRunnerNativeWeakPointer*)global::Module1.@new(8uL);
      bool bLinked = false;
      try
      {
        ReferenceableClass* pReferenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
        global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, pReferenceable);
        // Set only after the link exists, so the finally frees the block only on failure.
        bLinked = true;
      }
      finally
      {
        if (!bLinked)
        {
          global::Module1.delete(weakRef, 8uL);
        }
      }

      // Not reached when construction throws, so the handle stays null.
      this.m_weakPtr = weakRef;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid()
    {
      // True only while the link still resolves to a non-null object; no validation calls are made
      // here.
      bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
      GC.KeepAlive(this);
      return valid;
    }

    internal unsafe global::IFITRunner* getValidPtr()
    {
      // Validates the link block, resolves it, and validates the resolved object, in that order.
      global::Module1.validateManagedInstance((void*)this.m_weakPtr);
      global::IFITRunner* pObj = (global::IFITRunner*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr);
      global::Module1.validateNativeInstance((void*)pObj);
      GC.KeepAlive(this);
      return pObj;
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Steel
{
  internal partial class IFITRunnerNativeWrapper : Autodesk.Revit.Proxy.DB.Steel.IFITRunnerBase, IDisposable
  {
    /// <summary>
    /// Consulted by getValidObject only when no owned pointer is set.
    /// </summary>
    private readonly Autodesk.Revit.FitRunnerWeakHandle m_wpRefObject;
    /// <summary>
    /// When set, getValidObject returns it directly without using the handle.
    /// </summary>
    private unsafe global::IFITRunner* m_pOwnedObject;

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The handle is disposed in a finally after the release; the finalizer path releases only
    /// unmanaged resources.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    /// <summary>
    /// Passes true so the explicit-disposal release branch runs.
    /// </summary>
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Owned pointer first, then the handle; a null result throws with the IFITRunner message.
    /// </summary>
    protected unsafe global::IFITRunner* getValidObject()
    {
      global::IFITRunner* pObj;
      if (m_pOwnedObject != null)
      {
        pObj = m_pOwnedObject;
      }
      else
      {
        pObj = m_wpRefObject.getValidPtr();
      }

      if (pObj == null)
      {
        string sErrorMessage = "Cannot access disposed object of type IFITRunner.";
        throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIFITRunnerProxy.cpp", 189, "Autodesk::Revit::Proxy::DB::Steel::IFITRunnerNativeWrapper::getValidObject"), sErrorMessage);
      }

      GC.KeepAlive(this);
      return pObj;
    }

    /// <summary>
    /// Typed alias for getValidObject.
    /// </summary>
    internal unsafe global::IFITRunner* getNativeObjectAsIFITRunner()
    {
      return getValidObject();
    }
  }
}

namespace Autodesk.Revit
{
  /// <summary>
  /// Holds a non-owning native link to a FramingProfileServiceData object, released by Dispose or
  /// by the finalizer.
  /// </summary>
  internal class FramingProfileWeakHandle : IDisposable
  {
    /// <summary>
    /// Null when nothing is linked or after release.
    /// </summary>
    private unsafe FramingProfileServiceDataNativeWeakPointer* m_weakPtr;

    ~FramingProfileWeakHandle()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      deleteWeakPointer();
    }

    /// <summary>
    /// Skips the native delete when the field is already null, so repeated release is harmless.
    /// </summary>
    private unsafe void deleteWeakPointer()
    {
      try
      {
        FramingProfileServiceDataNativeWeakPointer* weakRef = this.m_weakPtr;
        if (weakRef != null)
        {
          global::Module1.NativeWeakPointer_delete(weakRef, 1);
        }
      }
      finally
      {
        // Cleared in the finally even if the delete throws.
        this.m_weakPtr = (FramingProfileServiceDataNativeWeakPointer*)0L;
      }
    }

    /// <summary>
    /// Validates the link, resolves it, and validates the result before returning it.
    /// </summary>
    internal unsafe global::FramingProfileServiceData* getValidPtr()
    {
      global::Module1.validateManagedInstance((void*)this.m_weakPtr);
      global::FramingProfileServiceData* pObj = (global::FramingProfileServiceData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr);
      global::Module1.validateNativeInstance((void*)pObj);
      GC.KeepAlive(this);
      return pObj;
    }

    internal unsafe void assign(global::FramingProfileServiceData* pObject)
    {
      // Releases any earlier link before a new block is allocated.
      this.deleteWeakPointer();
      global::FramingProfileServiceDataNativeWeakPointer* weakRef = (global::FramingProfileServiceDataNativeWeakPointer*)global::Module1.@new(8uL);
      bool constructed = false;
      try
      {
        // A null allocation skips construction and leaves the handle storing null.
        if (weakRef != null)
        {
          ReferenceableClass* referenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
          global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
        }
        constructed = true;
      }
      finally
      {
        // A link that failed to build is freed, and the handle stays empty.
        if (!constructed)
        {
          global::Module1.delete((void*)weakRef, 8uL);
        }
      }
      // Skipped when construction throws, so the field stays null from deleteWeakPointer.
      this.m_weakPtr = weakRef;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid()
    {
      // Reports whether the link still resolves; KeepAlive protects m_weakPtr from the finalizer
      // during the call.
      bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
      GC.KeepAlive(this);
      return valid;
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Steel
{
  /// <summary>
  /// Wraps a FramingProfileServiceData it either owns or observes through a
  /// FramingProfileWeakHandle, with the same lifetime rules as FITManagerProxy.
  /// </summary>
  internal class FramingProfileServiceDataProxy : IDisposable
  {
    protected readonly Autodesk.Revit.FramingProfileWeakHandle m_wpRefObject;
    protected unsafe global::FramingProfileServiceData* m_pOwnedObject;

    /// <summary>
    /// owned=true stores the pointer and leaves the handle empty; owned=false links the handle and
    /// leaves the owned field null.
    /// </summary>
    internal unsafe FramingProfileServiceDataProxy(global::FramingProfileServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new Autodesk.Revit.FramingProfileWeakHandle();
      if (owned)
      {
        m_pOwnedObject = pObject;
      }
      else
      {
        m_wpRefObject.assign(pObject);
      }
    }

    ~FramingProfileServiceDataProxy()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The handle is disposed in a finally so its block is freed even if the release throws.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Does nothing for a borrowed object; only an owned one is destroyed, handed to a hospice or
    /// dropped.
    /// </summary>
    internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

      global::FramingProfileServiceData* pObj;

      if (m_pOwnedObject != null)
      {
        if (disposing)
        {
          pObj = m_pOwnedObject;
          // The destructor runs before the free; both destroy branches pass the same size 56 to
          // delete, so keep them in step.
          global::Module1.DestructFramingProfileServiceData(pObj);
          global::Module1.delete((void*)pObj, 56L);
        }
        else
        {
          // On the finalizer path, ownership goes to the hospice when one is available.
          if (global::Module1.getThreadDiscardedObjectsHospice() != null)
          {
            global::DiscardedObjectsHospice* pHospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
            global::Module1.DiscardedObjectsHospice_takeOwnership(pHospice, m_pOwnedObject);
          }
          else
          {
            // Without a hospice, the object is destroyed only while this check returns true;
            // otherwise the pointer is just cleared.
            if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
            {
              pObj = m_pOwnedObject;
              if (pObj != null)
              {
                global::Module1.DestructFramingProfileServiceData(pObj);
                global::Module1.delete((void*)pObj, 56L);
              }
            }
          }
        }

        // Cleared on every branch so a second release does nothing.
        m_pOwnedObject = (global::FramingProfileServiceData*)0L;
      }
    }
    /// <summary>
    /// True for any owning proxy; a borrowing proxy defers to its handle.
    /// </summary>
    public unsafe bool IsValidObject
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool bRetVal;
        if (m_pOwnedObject != null)
        {
          bRetVal = true;
        }
        else
        {
          bRetVal = m_wpRefObject.isValid();
        }

        GC.KeepAlive(this);
        return bRetVal;
      }
    }

    /// <summary>
    /// Owned pointer first, then the handle; a null result throws with the
    /// FramingProfileServiceData message.
    /// </summary>
    protected unsafe global::FramingProfileServiceData* getValidObject()
    {
      global::FramingProfileServiceData* pObj;
      if (m_pOwnedObject != null)
      {
        pObj = m_pOwnedObject;
      }
      else
      {
        pObj = m_wpRefObject.getValidPtr();
      }

      if (pObj == null)
      {
        string sErrorMessage = "Cannot access disposed object of type FramingProfileServiceData.";
        throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIFramingProfileServiceDataProxy.cpp", 165, "Autodesk::Revit::Proxy::DB::Steel::FramingProfileServiceDataProxy::getValidObject"), sErrorMessage);
      }

      GC.KeepAlive(this);
      return pObj;
    }

    /// <summary>
    /// Typed alias for getValidObject.
    /// </summary>
    internal unsafe global::FramingProfileServiceData* getNativeObjectAsFramingProfileServiceData()
    {
      return getValidObject();
    }
  }
}

namespace Autodesk.Revit
{
  /// <summary>
  /// Holds a non-owning native link to a HoleDefinitionServiceData object, released by Dispose or
  /// by the finalizer.
  /// </summary>
  internal class HoleDefinitionWeakHandle : IDisposable
  {
    private unsafe HoleDefinitionServiceDataNativeWeakPointer* m_weakPtr;

    ~HoleDefinitionWeakHandle()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      deleteWeakPointer();
    }

    /// <summary>
    /// Null-checks before deleting and clears the field in the finally, so double release is
    /// harmless.
    /// </summary>
    private unsafe void deleteWeakPointer()
    {
      try
      {
        HoleDefinitionServiceDataNativeWeakPointer* weakRef = this.m_weakPtr;
        if (weakRef != null)
        {
          global::Module1.NativeWeakPointer_delete(weakRef, 1);
        }
      }
      finally
      {
        this.m_weakPtr = (HoleDefinitionServiceDataNativeWeakPointer*)0L;
      }
    }

    /// <summary>
    /// Validates the link, resolves it, and validates the resolved object, in that order.
    /// </summary>
    internal unsafe global::HoleDefinitionServiceData* getValidPtr()
    {
      global::Module1.validateManagedInstance((void*)this.m_weakPtr);
      global::HoleDefinitionServiceData* pObj = (global::HoleDefinitionServiceData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr);
      global::Module1.validateNativeInstance((void*)pObj);
      GC.KeepAlive(this);
      return pObj;
    }

    internal unsafe void assign(global::HoleDefinitionServiceData* pObject)
    {
      // Drops the old link first so reassigning does not leave its block allocated.
      this.deleteWeakPointer();
      global::HoleDefinitionServiceDataNativeWeakPointer* weakRef = (global::HoleDefinitionServiceDataNativeWeakPointer*)global::Module1.@new(8uL);
      bool constructed = false;
      try
      {
        // A null allocation skips construction and leaves the handle storing null.
        if (weakRef != null)
        {
          ReferenceableClass* referenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
          global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
        }
        constructed = true;
      }
      finally
      {
        // A link that failed to build is freed, and the handle stays empty.
        if (!constructed)
        {
          global::Module1.delete((void*)weakRef, 8uL);
        }
      }
      this.m_weakPtr = weakRef;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid()
    {
      // True only while the link resolves to a non-null object.
      bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
      GC.KeepAlive(this);
      return valid;
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
  /// <summary>
  /// Wraps a HoleDefinitionServiceData it either owns or observes through a
  /// HoleDefinitionWeakHandle, with the same lifetime rules as the other two proxies.
  /// </summary>
  internal class HoleDefinitionServiceDataProxy : IDisposable
  {
    protected readonly Autodesk.Revit.HoleDefinitionWeakHandle m_wpRefObject;
    protected unsafe global::HoleDefinitionServiceData* m_pOwnedObject;

    /// <summary>
    /// The handle is always created, but assign runs only for a borrowed object.
    /// </summary>
    internal unsafe HoleDefinitionServiceDataProxy(global::HoleDefinitionServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new Autodesk.Revit.HoleDefinitionWeakHandle();
      if (owned)
      {
        m_pOwnedObject = pObject;
      }
      else
      {
        m_wpRefObject.assign(pObject);
      }
    }

    ~HoleDefinitionServiceDataProxy()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The handle is disposed in a finally after the release; finalization releases only the owned
    /// object.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          ((IDisposable)m_wpRefObject).Dispose();
        }
      }
      else
      {
        ReleaseUnmanagedResources(false);
      }
    }

    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Skipped entirely when nothing is owned, so a borrowed object is never destroyed.
    /// </summary>
    internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

      global::HoleDefinitionServiceData* pObj;

      if (m_pOwnedObject != null)
      {
        if (disposing)
        {
          pObj = m_pOwnedObject;
          // The destructor runs before the free; both destroy branches pass the same size 48 to
          // delete.
          global::Module1.DestructHoleDefinitionServiceData(pObj);
          global::Module1.delete((void*)pObj, 48L);
        }
        else
        {
          // On the finalizer path, an available hospice takes ownership instead of destruction
          // here.
          if (global::Module1.getThreadDiscardedObjectsHospice() != null)
          {
            global::DiscardedObjectsHospice* pHospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
            global::Module1.DiscardedObjectsHospice_takeOwnership(pHospice, m_pOwnedObject);
          }
          else
          {
            // Without a hospice, destruction happens only while this check returns true; otherwise
            // only the pointer is cleared.
            if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
            {
              pObj = m_pOwnedObject;
              if (pObj != null)
              {
                global::Module1.DestructHoleDefinitionServiceData(pObj);
                global::Module1.delete((void*)pObj, 48L);
              }
            }
          }
        }

        // Cleared on every branch, making later release calls no-ops.
        m_pOwnedObject = (global::HoleDefinitionServiceData*)0L;
      }
    }
    /// <summary>
    /// An owning proxy reports true without a native check; a borrowing one asks its handle.
    /// </summary>
    public unsafe bool IsValidObject
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        bool bRetVal;
        if (m_pOwnedObject != null)
        {
          bRetVal = true;
        }
        else
        {
          bRetVal = m_wpRefObject.isValid();
        }

        GC.KeepAlive(this);
        return bRetVal;
      }
    }

    /// <summary>
    /// Owned pointer first, then the handle; a null result throws with the
    /// HoleDefinitionServiceData message.
    /// </summary>
    protected unsafe global::HoleDefinitionServiceData* getValidObject()
    {
      global::HoleDefinitionServiceData* pObj;
      if (m_pOwnedObject != null)
      {
        pObj = m_pOwnedObject;
      }
      else
      {
        pObj = m_wpRefObject.getValidPtr();
      }

      if (pObj == null)
      {
        string sErrorMessage = "Cannot access disposed object of type HoleDefinitionServiceData.";
        throw new Autodesk.Revit.Proxy.Exceptions.InvalidObjectExceptionProxy(new Autodesk.Revit.Proxy.Exceptions.FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIHoleDefinitionServiceDataProxy.cpp", 112, "Autodesk::Revit::Proxy::DB::Structure::HoleDefinitionServiceDataProxy::getValidObject"), sErrorMessage);
      }

      GC.KeepAlive(this);
      return pObj;
    }

    /// <summary>
    /// Typed alias for getValidObject.
    /// </summary>
    internal unsafe global::HoleDefinitionServiceData* getNativeObjectAsHoleDefinitionServiceData()
    {
      return getValidObject();
    }
  }

  /// <summary>
  /// Passes its pointer to ElementProxy as an Element pointer along with the ownership flag, so the
  /// base class holds and releases it.
  /// </summary>
  internal class HubProxy : Autodesk.Revit.Proxy.DB.ElementProxy
  {
    internal unsafe HubProxy(Hub* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
      : base((Element*)pNativeObj, owned)
    {
    }

    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    private void OnFinalize()
    {
      ReleaseUnmanagedResources(false);
    }

    /// <summary>
    /// Empty, so all of HubProxy's native cleanup happens in ElementProxy.Dispose.
    /// </summary>
    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

    }

    /// <summary>
    /// Each branch runs the local release step first and then base.Dispose with the same flag in a
    /// finally, so base cleanup runs even if the local step throws.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          OnFinalize();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  /// <summary>
  /// Registers an instance under ICodeCheckingParameterServerBase when create is called; the
  /// constructor is private.
  /// </summary>
  internal class ICodeCheckingParameterServerBridgeCreator : InterfaceBridgeCreator
  {
    private static ICodeCheckingParameterServerBridgeCreator s_bridgeCreator = null;
    public static void create()
    {
      s_bridgeCreator = new Autodesk.Revit.Proxy.DB.Structure.ICodeCheckingParameterServerBridgeCreator();
    }

    private ICodeCheckingParameterServerBridgeCreator()
    {
      MapOfBridgeCreators.add(typeof(ICodeCheckingParameterServerBase), this);
    }
  }

  /// <summary>
  /// Adds only an empty release hook; disposal itself is done by IExternalServerNativeWrapper.
  /// </summary>
  internal class ICodeCheckingParameterServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, ICodeCheckingParameterServerBase
  {
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    private void OnFinalize()
    {
      ReleaseUnmanagedResources(false);
    }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

    }

    /// <summary>
    /// The local release runs before base.Dispose, which sits in a finally so it always runs with
    /// the same flag.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          OnFinalize();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  /// <summary>
  /// Registers an instance under IConnectionTypeChangedServerBase when create is called.
  /// </summary>
  internal class IConnectionTypeChangedServerBridgeCreator : InterfaceBridgeCreator
  {
    private static IConnectionTypeChangedServerBridgeCreator s_bridgeCreator = null;
    public static void create()
    {
      s_bridgeCreator = new Autodesk.Revit.Proxy.DB.Structure.IConnectionTypeChangedServerBridgeCreator();
    }

    private IConnectionTypeChangedServerBridgeCreator()
    {
      MapOfBridgeCreators.add(typeof(IConnectionTypeChangedServerBase), this);
    }
  }

  /// <summary>
  /// Adds only an empty release hook in front of IExternalServerNativeWrapper's disposal.
  /// </summary>
  internal class IConnectionTypeChangedServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IConnectionTypeChangedServerBase
  {
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    private void OnFinalize()
    {
      ReleaseUnmanagedResources(false);
    }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

    }

    /// <summary>
    /// The base Dispose runs in a finally after the local release, on both the explicit and
    /// finalizer paths.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          OnFinalize();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Steel
{
  /// <summary>
  /// Registers an instance under IFramingProfileServerBase when create is called.
  /// </summary>
  internal class IFramingProfileServerBridgeCreator : InterfaceBridgeCreator
  {
    private static IFramingProfileServerBridgeCreator s_bridgeCreator = null;
    public static void create()
    {
      s_bridgeCreator = new Autodesk.Revit.Proxy.DB.Steel.IFramingProfileServerBridgeCreator();
    }

    private IFramingProfileServerBridgeCreator()
    {
      MapOfBridgeCreators.add(typeof(IFramingProfileServerBase), this);
    }
  }

  /// <summary>
  /// Adds only an empty release hook in front of the base wrapper's disposal.
  /// </summary>
  internal class IFramingProfileServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IFramingProfileServerBase
  {
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    private void OnFinalize()
    {
      ReleaseUnmanagedResources(false);
    }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

    }

    /// <summary>
    /// The base Dispose runs in a finally with the same flag, even if the local release throws.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          OnFinalize();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}

namespace Autodesk.Revit.Proxy.DB.Structure
{
  /// <summary>
  /// Registers an instance under IHoleDefinitionServerBase when create is called.
  /// </summary>
  internal class IHoleDefinitionServerBridgeCreator : InterfaceBridgeCreator
  {
    private static IHoleDefinitionServerBridgeCreator s_bridgeCreator = null;
    public static void create()
    {
      s_bridgeCreator = new Autodesk.Revit.Proxy.DB.Structure.IHoleDefinitionServerBridgeCreator();
    }

    private IHoleDefinitionServerBridgeCreator()
    {
      MapOfBridgeCreators.add(typeof(IHoleDefinitionServerBase), this);
    }
  }

  /// <summary>
  /// Adds only an empty release hook in front of the base wrapper's disposal.
  /// </summary>
  internal class IHoleDefinitionServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IHoleDefinitionServerBase
  {
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    private void OnFinalize()
    {
      ReleaseUnmanagedResources(false);
    }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

    }

    /// <summary>
    /// The local release runs first, then base.Dispose in a finally with the same flag.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          OnFinalize();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }

  /// <summary>
  /// Registers an instance under IModifyConnectionParametersServerBase when create is called.
  /// </summary>
  internal class IModifyConnectionParametersServerBridgeCreator : InterfaceBridgeCreator
  {
    private static IModifyConnectionParametersServerBridgeCreator s_bridgeCreator = null;
    public static void create()
    {
      s_bridgeCreator = new Autodesk.Revit.Proxy.DB.Structure.IModifyConnectionParametersServerBridgeCreator();
    }

    private IModifyConnectionParametersServerBridgeCreator()
    {
      MapOfBridgeCreators.add(typeof(IModifyConnectionParametersServerBase), this);
    }
  }

  /// <summary>
  /// Adds only an empty release hook in front of the base wrapper's disposal.
  /// </summary>
  internal class IModifyConnectionParametersServerNativeWrapper : Autodesk.Revit.Proxy.DB.ExternalService.IExternalServerNativeWrapper, IModifyConnectionParametersServerBase
  {
    private void OnDestroy()
    {
      ReleaseUnmanagedResources(true);
      GC.SuppressFinalize(this);
    }

    private void OnFinalize()
    {
      ReleaseUnmanagedResources(false);
    }

    protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

    }

    /// <summary>
    /// The base Dispose runs in a finally after the local release on both paths.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          OnDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          OnFinalize();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}

namespace Autodesk.Revit
{
  /// <summary>
  /// Holds a non-owning native link to a ModifyConnectionParametersServiceData object, released by
  /// Dispose or by the finalizer.
  /// </summary>
  internal class ModifyConnectionWeakHandle : IDisposable
  {
    private unsafe ModifyConnectionParametersNativeWeakPointer* m_weakPtr;

    ~ModifyConnectionWeakHandle()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      deleteWeakPointer();
    }

    /// <summary>
    /// Null-checks before deleting and clears the field in the finally, so releasing twice is
    /// harmless.
    /// </summary>
    private unsafe void deleteWeakPointer()
    {
      try
      {
        ModifyConnectionParametersNativeWeakPointer* weakRef = this.m_weakPtr;
        if (weakRef != null)
        {
          global::Module1.NativeWeakPointer_delete(weakRef, 1);
        }
      }
      finally
      {
        this.m_weakPtr = (ModifyConnectionParametersNativeWeakPointer*)0L;
      }
    }

    /// <summary>
    /// Validates the link, resolves it, and validates the resolved object before returning it.
    /// </summary>
    internal unsafe global::ModifyConnectionParametersServiceData* getValidPtr()
    {
      global::Module1.validateManagedInstance((void*)this.m_weakPtr);
      global::ModifyConnectionParametersServiceData* pObj = (global::ModifyConnectionParametersServiceData*)global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr);
      global::Module1.validateNativeInstance((void*)pObj);
      GC.KeepAlive(this);
      return pObj;
    }

    internal unsafe void assign(global::ModifyConnectionParametersServiceData* pObject)
    {
      // Releases any previous link so reassigning does not leave an old block allocated.
      this.deleteWeakPointer();
      global::ModifyConnectionParametersNativeWeakPointer* weakRef = (global::ModifyConnectionParametersNativeWeakPointer*)global::Module1.@new(8uL);
      bool constructed = false;
      try
      {
        // A null allocation skips construction and the handle ends up storing null.
        if (weakRef != null)
        {
          ReferenceableClass* referenceable = pObject != null ? global::Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject) : null;
          global::Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
        }
        constructed = true;
      }
      finally
      {
        // A link that failed to build is freed, and the handle stays empty.
        if (!constructed)
        {
          global::Module1.delete((void*)weakRef, 8uL);
        }
      }
      this.m_weakPtr = weakRef;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe bool isValid()
    {
      // True only while the link still resolves to a non-null object; KeepAlive keeps the block
      // from being freed mid-call.
      bool valid = global::Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)this.m_weakPtr) != null;
      GC.KeepAlive(this);
      return valid;
    }
  }
}
