/*
 * Wraps a native StructuralConnectionTypeInfoData pointer, owned or borrowed according to the
 * constructor flag, and borrowed objects are reached through a weak handle. Access and validity
 * checks try the owned pointer, then the handle. Dispose frees the owned object and then the
 * handle, while the finalizer releases only the owned object.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class StructuralConnectionTypeInfoDataProxy : IDisposable
	{
		/// <summary>
		/// Constructed in both modes so Dispose can always dispose it. It is linked only in
		/// borrowed mode.
		/// </summary>
		protected readonly StructuralConnectionTypeInfoDataHandle m_wpRefObject;

		/// <summary>
		/// Non-null only while an owned object is held.
		/// </summary>
		protected unsafe StructuralConnectionTypeInfoData* m_pOwnedObject;

		internal unsafe StructuralConnectionTypeInfoDataProxy(StructuralConnectionTypeInfoData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			m_wpRefObject = new StructuralConnectionTypeInfoDataHandle();
			// Owned true stores the pointer here with an empty handle, and owned false links the
			// handle and leaves this field null.
			if (owned)
			{
				m_pOwnedObject = pObject;
			}
			else
			{
				m_wpRefObject.assign(pObject);
			}
		}

		~StructuralConnectionTypeInfoDataProxy()
		{
			Dispose(false);
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(false);
		}

		/// <summary>
		/// On dispose, the object is destroyed and its 104 bytes freed immediately. From the
		/// finalizer it is queued in the hospice when one exists. Otherwise it is freed inline only
		/// when isDuringONLsStaticDestructorInProcessCallLocked() allows it, and else left unfreed.
		/// </summary>
		internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			StructuralConnectionTypeInfoData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestructStructuralConnectionTypeInfoData(ptr);
					Module1.delete(ptr, 104uL);
				}
				else
				{
					if (Module1.getThreadDiscardedObjectsHospice() != null)
					{
						DiscardedObjectsHospice* hospice = Module1.getOwnHospiceFromContext(Module1.getThreadDiscardedObjectsHospice());
						Module1.DiscardedObjectsHospice_takeOwnership(hospice, m_pOwnedObject);
					}
					else if (Module1.isDuringONLsStaticDestructorInProcessCallLocked())
					{
						ptr = m_pOwnedObject;
						if (ptr != null)
						{
							Module1.DestructStructuralConnectionTypeInfoData(ptr);
							Module1.delete(ptr, 104uL);
						}
					}
				}
				// Nulled on every path that found a pointer, so a second call releases nothing and
				// getValidObject then relies on the handle.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				// Owned objects are valid until released. Borrowed ones are valid while the weak
				// link resolves.
				if (m_pOwnedObject != null)
				{
					result = true;
				}
				else
				{
					result = m_wpRefObject.isValid();
				}
				GC.KeepAlive(this);
				return result;
			}
		}

		protected unsafe StructuralConnectionTypeInfoData* getValidObject()
		{
			StructuralConnectionTypeInfoData* result;
			StructuralConnectionTypeInfoData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				result = ptr;
			}
			else
			{
				result = m_wpRefObject.getValidPtr();
			}
			// Both sources are empty: the owned object was released, or the borrowed one no longer
			// resolves.
			if (result == null)
			{
				string text = "Cannot access disposed object of type StructuralConnectionTypeInfoData.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIStructConnectionTypeInfoDataProxy.cpp", 435, "Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionTypeInfoDataProxy::getValidObject"), text);
			}
			GC.KeepAlive(this);
			return result;
		}

		internal unsafe StructuralConnectionTypeInfoData* getNativeObjectAsStructuralConnectionTypeInfoData()
		{
			return getValidObject();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The handle is disposed in the finally so its link is freed even if the owned
				// release throws.
				try
				{
					DestroyInstance();
				}
				finally
				{
					((IDisposable)m_wpRefObject).Dispose();
				}
			}
			else
			{
				// The handle has its own finalizer, so only the owned object is released here.
				ReleaseUnmanagedResources(false);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
