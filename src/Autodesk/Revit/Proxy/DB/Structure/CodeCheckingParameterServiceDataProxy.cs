/*
 * Wraps a native CodeCheckingParameterServiceData pointer in one of two modes chosen at
 * construction. In owned mode the proxy frees the object itself. In borrowed mode only a weak
 * handle is kept, and the object can disappear independently. IsValidObject and getValidObject
 * look at the owned pointer first and fall back to the handle. Dispose releases the owned object
 * through DestroyInstance and then disposes the handle, while the finalizer releases only the
 * owned object.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure
{
	internal class CodeCheckingParameterServiceDataProxy : IDisposable
	{
		/// <summary>
		/// Created in both modes, so Dispose can dispose it without checking. It stays empty in
		/// owned mode.
		/// </summary>
		protected readonly CodeCheckingParameterServiceDataHandle m_wpRefObject;

		/// <summary>
		/// Non-null only in owned mode, and only until ReleaseUnmanagedResources clears it.
		/// </summary>
		protected unsafe CodeCheckingParameterServiceData* m_pOwnedObject;

		internal unsafe CodeCheckingParameterServiceDataProxy(CodeCheckingParameterServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
		{
			m_wpRefObject = new CodeCheckingParameterServiceDataHandle();
			// For example, owned true stores the pointer here and leaves the handle empty, while
			// owned false links the handle and leaves this field null.
			if (owned)
			{
				m_pOwnedObject = pObject;
			}
			else
			{
				m_wpRefObject.assign(pObject);
			}
		}

		~CodeCheckingParameterServiceDataProxy()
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
		/// When disposing, the object is destroyed and its 40 bytes freed at once. On the finalizer
		/// thread it is handed to the hospice for deferred release when one exists. Otherwise it is
		/// freed inline only if isDuringONLsStaticDestructorInProcessCallLocked() allows it, and in every other case it is left in place.
		/// </summary>
		internal unsafe virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			CodeCheckingParameterServiceData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestructCodeCheckingParameterServiceData(ptr);
					Module1.delete(ptr, 40uL);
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
							Module1.DestructCodeCheckingParameterServiceData(ptr);
							Module1.delete(ptr, 40uL);
						}
					}
				}
				// Cleared whenever a pointer was present, even when it was handed to the hospice
				// or left in place, so a second release call does nothing.
				m_pOwnedObject = null;
			}
		}

		public unsafe bool IsValidObject
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				// An owned pointer counts as valid until it is released. A borrowed one counts as
				// valid only while the weak link still resolves.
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

		protected unsafe CodeCheckingParameterServiceData* getValidObject()
		{
			CodeCheckingParameterServiceData* result;
			CodeCheckingParameterServiceData* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				result = ptr;
			}
			else
			{
				result = m_wpRefObject.getValidPtr();
			}
			// A null here means the owned pointer is already released and the handle does not
			// resolve, as after Dispose or once the native object is gone.
			if (result == null)
			{
				string text = "Cannot access disposed object of type CodeCheckingParameterServiceData.";
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APICodeCheckingParameterServiceDataProxy.cpp", 111, "Autodesk::Revit::Proxy::DB::Structure::CodeCheckingParameterServiceDataProxy::getValidObject"), text);
			}
			GC.KeepAlive(this);
			return result;
		}

		internal unsafe CodeCheckingParameterServiceData* getNativeObjectAsCodeCheckingParameterServiceData()
		{
			return getValidObject();
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The handle is disposed in the finally, so its link is freed even if releasing
				// the owned object throws.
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
				// The finalizer path leaves the handle alone, because the handle has its own
				// finalizer.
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
