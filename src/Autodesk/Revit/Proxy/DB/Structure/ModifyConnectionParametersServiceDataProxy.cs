/*
 * Gives managed access to a native ModifyConnectionParametersServiceData that is either owned or
 * only borrowed. The constructor stores an owned pointer in m_pOwnedObject or links a borrowed one
 * through the weak handle, and getValidObject and IsValidObject check the owned pointer first and
 * the weak handle second. Explicit disposal destroys an owned object and then disposes the weak
 * handle. The finalizer path may hand the object to a thread hospice instead of destroying it.
 */
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal unsafe class ModifyConnectionParametersServiceDataProxy : IDisposable
    {
        /// <summary>
        /// Created for every proxy but linked only when the object is borrowed.
        /// </summary>
        protected readonly Autodesk.Revit.ModifyConnectionWeakHandle m_wpRefObject;

        protected unsafe ModifyConnectionParametersServiceData* m_pOwnedObject;

        //-------------------------------------------------------------------------
        internal unsafe ModifyConnectionParametersServiceDataProxy(ModifyConnectionParametersServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            // Built before the owned check, so Dispose can dispose the handle in both modes.
            this.m_wpRefObject = new Autodesk.Revit.ModifyConnectionWeakHandle();
            // With owned true this proxy destroys the object at release; with false it only
            // watches the object and never frees it.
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
        ~ModifyConnectionParametersServiceDataProxy()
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
            ModifyConnectionParametersServiceData* ptr;
            ptr = this.m_pOwnedObject;
            // Null for borrowed objects and after a release, so both cases make this a no-op.
            if (ptr != null)
            {
                // Explicit disposal destroys and frees right away; 64 is the size passed here and
                // in the later destroy path.
                if (disposing)
                {
                    global::Module1.DestructModifyConnectionParametersServiceData(ptr);
                    global::Module1.delete(ptr, 64);
                }
                else
                {
                    // From the finalizer, when the thread has a hospice, the object is handed to
                    // the hospice from its context rather than destroyed on this thread.
                    if (global::Module1.getThreadDiscardedObjectsHospice() != null)
                    {
                        global::DiscardedObjectsHospice* hospice;
                        hospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
                        global::Module1.DiscardedObjectsHospice_takeOwnership(hospice, this.m_pOwnedObject);
                    }
                    else
                    {
                        // With no hospice, destruction happens only if this check is true;
                        // otherwise the pointer is just dropped.
                        if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
                        {
                            ptr = this.m_pOwnedObject;
                            if (ptr != null)
                            {
                                global::Module1.DestructModifyConnectionParametersServiceData(ptr);
                                global::Module1.delete(ptr, 64);
                            }
                        }
                    }
                }
                // Reset on every branch, so later reads fall through to the weak handle.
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
                // An owned object counts as valid without any native call; a borrowed one is valid
                // while its weak link still resolves.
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
        protected unsafe ModifyConnectionParametersServiceData* getValidObject()
        {
            ModifyConnectionParametersServiceData* result;
            {
                ModifyConnectionParametersServiceData* ptr;
                ptr = this.m_pOwnedObject;
                // Owned pointer first, weak handle second; a borrowed object is resolved afresh on
                // each call rather than cached.
                if (ptr != null)
                    result = ptr;
                else
                    result = this.m_wpRefObject.getValidPtr();
            }

            // Null from either source turns into InvalidObjectExceptionProxy naming the type.
            if (result == null)
            {
                System.String s = "Cannot access disposed object of type ModifyConnectionParametersServiceData.";
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Structural\StructuralDBAPI\gensrc\APIModifyConnectionParametersServiceDataProxy.cpp", 150, "Autodesk::Revit::Proxy::DB::Structure::ModifyConnectionParametersServiceDataProxy::getValidObject"), s);
            }

            // Keeps the proxy reachable until the pointer is chosen, so its finalizer cannot
            // release the object midway.
            GC.KeepAlive(this);
            return result;
        }
        //-------------------------------------------------------------------------
        internal unsafe ModifyConnectionParametersServiceData* getNativeObjectAsModifyConnectionParametersServiceData()
        {
            return this.getValidObject();
        }

        //-------------------------------------------------------------------------
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
        {
            // Only the explicit path disposes the weak handle, in finally after release; the
            // finalizer path releases native resources alone.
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
