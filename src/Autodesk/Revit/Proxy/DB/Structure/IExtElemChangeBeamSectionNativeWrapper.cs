/*
 * Wraps a native IExtElemChangeBeamSection that is either owned or borrowed; the constructor's
 * flag decides which field keeps it. Release acts only on the owned pointer. On disposal it
 * deletes the object. From the finalizer it gives the object to the thread's hospice or, when
 * isDuringONLsStaticDestructorInProcessCallLocked reports true, deletes it.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
  /// <summary>
  /// Wraps a native IExtElemChangeBeamSection: an owned one is deleted on release, a borrowed one
  /// is reached through the weak handle.
  /// </summary>
  internal partial class IExtElemChangeBeamSectionNativeWrapper
  {
    internal unsafe IExtElemChangeBeamSectionNativeWrapper(global::IExtElemChangeBeamSection* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_wpRefObject = new Autodesk.Revit.BeamSectionWeakHandle();
      if (owned)
      {
        m_pOwnedObject = pObject;
      }
      else
      {
        // A borrowed object goes only into the weak handle, so release never deletes it.
        m_wpRefObject.assign(pObject);
      }
    }

    ~IExtElemChangeBeamSectionNativeWrapper()
    {
      Dispose(false);
    }

    internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (m_pOwnedObject != null)
      {
        if (disposing)
        {
          global::Module1.NativeInterface_delete(m_pOwnedObject);
        }
        else
        {
          // If neither a hospice nor that state applies, the finalizer leaves the object
          // undeleted.
          if (global::Module1.getThreadDiscardedObjectsHospice() != null)
          {
            global::DiscardedObjectsHospice* pHospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
            global::Module1.DiscardedObjectsHospice_takeOwnership(pHospice, m_pOwnedObject);
          }
          else if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
          {
            global::Module1.NativeInterface_delete(m_pOwnedObject);
          }
        }

        // Nulled even when nothing was deleted, so later calls skip the whole branch.
        m_pOwnedObject = (global::IExtElemChangeBeamSection*)0L;
      }
    }
  }
}
