/*
 * Keeps a native IStructuralConnectionsProvider either as an owned pointer or in a weak reference,
 * according to the owned flag. ReleaseUnmanagedResources frees only the owned one. When disposing,
 * it deletes the object right away. Otherwise it hands the object to the current thread's
 * discarded-objects hospice, or deletes it when isDuringONLsStaticDestructorInProcessCallLocked
 * reports true.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	/// <summary>
	/// Wraps a native IStructuralConnectionsProvider: an owned one is deleted on release, a
	/// borrowed one is reached through the weak reference.
	/// </summary>
	internal unsafe partial class IStructuralConnectionsProviderNativeWrapper
	{
		//-------------------------------------------------------------------------
		internal unsafe IStructuralConnectionsProviderNativeWrapper(global::IStructuralConnectionsProvider* pObject, [MarshalAs(UnmanagedType.U1)] System.Boolean owned)
		{
			this.m_wpRefObject = new Autodesk.Revit.StructuralConnectionsProviderWeakRef();
			if (owned)
			{
				this.m_pOwnedObject = pObject;
			}
			else
			{
				// Borrowed: only the weak reference points at it, and release leaves it alone.
				this.m_wpRefObject.assign(pObject);
			}
		}

		//-------------------------------------------------------------------------
		~IStructuralConnectionsProviderNativeWrapper()
		{
			this.Dispose(false);
		}

		//-------------------------------------------------------------------------
		internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
		{
			// Read into a local once; every branch below acts on this copy.
			global::IStructuralConnectionsProvider* ptr = this.m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					global::Module1.NativeInterface_delete(ptr);
				}
				else
				{
					// With no hospice and no shutdown state, the finalizer path deletes nothing.
					if (global::Module1.getThreadDiscardedObjectsHospice() != null)
					{
						global::DiscardedObjectsHospice* hospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
						global::Module1.DiscardedObjectsHospice_takeOwnership(hospice, ptr);
					}
					else if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
					{
						global::Module1.NativeInterface_delete(ptr);
					}
				}
				// Cleared on every path through the branch, so a repeated call does nothing.
				this.m_pOwnedObject = null;
			}
		}
	}
}
