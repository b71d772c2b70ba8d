/*
 * Wraps a native ModifyConnectionRangesServiceData that this proxy either owns or merely borrows.
 * An owned pointer is kept in m_pOwnedObject and destroyed at release; a borrowed one is linked
 * through a ModifyConnectionRangesWeakRef and never freed here. Lookups try the owned pointer
 * first and the weak link second. The explicit Dispose releases the owned object before disposing
 * the weak link, while finalization releases the owned object only.
 */
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal unsafe class ModifyConnectionRangesServiceDataProxy : IDisposable
    {
        /// <summary>
        /// For owned objects this is never assigned, so its link stays null; it is still disposed
        /// in the explicit path.
        /// </summary>
        protected readonly Autodesk.Revit.ModifyConnectionRangesWeakRef m_wpRefObject;

        protected unsafe ModifyConnectionRangesServiceData* m_pOwnedObject;

        //-------------------------------------------------------------------------
        internal unsafe ModifyConnectionRangesServiceDataProxy(ModifyConnectionRangesServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            // Created in both modes, so explicit disposal always has a handle to dispose.
            this.m_wpRefObject = new Autodesk.Revit.ModifyConnectionRangesWeakRef();
            // With owned false the proxy only holds a weak link and leaves the object's lifetime
            // to whoever owns it.
            if (owned)
            {
                this.m_pOwnedObject = pObject;
            }
            else
            {
                this.m_wpRefObject.assign(pObject);
            }
        }

        //-------------------------------------------------------------------------
        ~ModifyConnectionRangesServiceDataProxy()
        {
            this.Dispose(false);
        }

        //-------------------------------------------------------------------------
        private void releaseOnDispose()
        {
            this.ReleaseUnmanagedResources(true);
            GC.SuppressFinalize(this);
        }

        //-------------------------------------------------------------------------
        private void releaseOnFinalize()
        {
            this.ReleaseUnmanagedResources(false);
        }

        //-------------------------------------------------------------------------
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] System.Boolean disposing)
        {
            ModifyConnectionRangesServiceData* ptr;
            ptr = this.m_pOwnedObject;
            // Nothing to do for borrowed objects or for a second release.
            if (ptr != null)
            {
                // Explicit disposal destroys and frees immediately, with 56 as the size in both
                // destroy paths.
                if (disposing)
                {
                    global::Module1.DestructModifyConnectionRangesServiceData(ptr);
                    global::Module1.delete(ptr, 56);
                }
                else
                {
                    // On the finalizer thread, if a hospice exists for the thread, the object is
                    // given to the hospice from that context instead of being destroyed here.
                    if (global::Module1.getThreadDiscardedObjectsHospice() != null)
                    {
                        global::DiscardedObjectsHospice* hospice;
                        hospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
                        global::Module1.DiscardedObjectsHospice_takeOwnership(hospice, this.m_pOwnedObject);
                    }
                    else
                    {
                        // Without a hospice, destruction happens only when this check returns
                        // true; otherwise the object is left and only the field is cleared.
                        if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
                        {
                            ptr = this.m_pOwnedObject;
                            if (ptr != null)
                            {
                                global::Module1.DestructModifyConnectionRangesServiceData(ptr);
                                global::Module1.delete(ptr, 56);
                            }
                        }
                    }
                }
                // Cleared after every branch, so later reads fall through to the weak link.
                this.m_pOwnedObject = null;
            }
        }

        //-------------------------------------------------------------------------
        public unsafe System.Boolean IsValidObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                System.Boolean result;
                // Owned means valid with no native call; borrowed means valid while the weak link
                // still resolves.
                if (this.m_pOwnedObject != null)
                {
                    result = true;
                }
                else
                {
                    result = this.m_wpRefObject.isValid();
                }


                GC.KeepAlive(this);
                return result;
            }
        }
        //-------------------------------------------------------------------------
        protected unsafe ModifyConnectionRangesServiceData* getValidObject()
        {
            ModifyConnectionRangesServiceData* result;
            {
                ModifyConnectionRangesServiceData* ptr;
                ptr = this.m_pOwnedObject;
                // Resolved on every call rather than cached, so a borrowed target is looked up
                // afresh each time.
                if (ptr != null)
                    result = ptr;
                else
                    result = this.m_wpRefObject.getValidPtr();
            }

            // Null from either path is reported as InvalidObjectExceptionProxy naming this type.
            if (result == null)
            {
                System.String s = "Cannot access disposed object of type ModifyConnectionRangesServiceData.";
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Structural\StructuralDBAPI\gensrc\APIModifyConnectionRangesServiceDataProxy.cpp", 130, "Autodesk::Revit::Proxy::DB::Structure::ModifyConnectionRangesServiceDataProxy::getValidObject"), s);
            }

            // Keeps the proxy reachable until here, so its finalizer cannot release the object
            // while it is being chosen.
            GC.KeepAlive(this);
            return result;
        }
        //-------------------------------------------------------------------------
        internal unsafe ModifyConnectionRangesServiceData* getNativeObjectAsModifyConnectionRangesServiceData()
        {
            return this.getValidObject();
        }

        //-------------------------------------------------------------------------
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
        {
            // The weak link is disposed in finally after release, and only on explicit disposal.
            if (A_0)
            {
                try
                {
                    this.releaseOnDispose();
                }
                finally
                {
                    ((IDisposable)this.m_wpRefObject).Dispose();
                }
            }
            else
            {
                this.ReleaseUnmanagedResources(false);
            }
        }

        //-------------------------------------------------------------------------
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);

        }

	}
}
