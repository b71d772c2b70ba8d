/*
 * Gives managed code a native StructuralConnectionsProviderData, either owned by the proxy or
 * borrowed from elsewhere. Owned objects live in m_pOwnedObject and are destroyed or handed off at
 * release; borrowed ones are reached through a StructuralConnectionsProviderDataWeakRef and never
 * freed here. getValidObject and IsValidObject look at the owned pointer before the weak link.
 * Explicit disposal releases first and disposes the weak link second.
 */
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal unsafe class StructuralConnectionsProviderDataProxy : IDisposable
    {
        /// <summary>
        /// Its constructor starts it with no link, and it is linked only for borrowed objects.
        /// </summary>
        protected readonly Autodesk.Revit.StructuralConnectionsProviderDataWeakRef m_wpRefObject;

        protected unsafe global::StructuralConnectionsProviderData* m_pOwnedObject;

        //-------------------------------------------------------------------------
        internal unsafe StructuralConnectionsProviderDataProxy(global::StructuralConnectionsProviderData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            // Made in both modes, so the explicit Dispose can always dispose it.
            this.m_wpRefObject = new Autodesk.Revit.StructuralConnectionsProviderDataWeakRef();
            // With owned true the proxy takes over destruction; with false it only links weakly.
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
        ~StructuralConnectionsProviderDataProxy()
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
            global::StructuralConnectionsProviderData* ptr;
            ptr = this.m_pOwnedObject;
            // Borrowed objects and already-released ones skip the whole release.
            if (ptr != null)
            {
                // Explicit disposal destroys and frees at once; 40 is the size given in both
                // destroy paths.
                if (disposing)
                {
                    global::Module1.DestructStructuralConnectionsProviderData(ptr);
                    global::Module1.delete(ptr, 40);
                }
                else
                {
                    // From the finalizer, a thread with a hospice hands the object to the hospice
                    // from its context instead of destroying it here.
                    if (global::Module1.getThreadDiscardedObjectsHospice() != null)
                    {
                        global::DiscardedObjectsHospice* hospice;
                        hospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
                        global::Module1.DiscardedObjectsHospice_takeOwnership(hospice, this.m_pOwnedObject);
                    }
                    else
                    {
                        // Without a hospice, the object is destroyed only if this check is true;
                        // otherwise only the field is cleared.
                        if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
                        {
                            ptr = this.m_pOwnedObject;
                            if (ptr != null)
                            {
                                global::Module1.DestructStructuralConnectionsProviderData(ptr);
                                global::Module1.delete(ptr, 40);
                            }
                        }
                    }
                }
                // Reset in every branch, so a later release is a no-op and reads go to the weak
                // link.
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
                // An owned object is valid without a native call, and a borrowed one is valid
                // while its link resolves; after release this falls to the weak link.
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
        protected unsafe global::StructuralConnectionsProviderData* getValidObject()
        {
            global::StructuralConnectionsProviderData* result;
            {
                global::StructuralConnectionsProviderData* ptr;
                ptr = this.m_pOwnedObject;
                // The owned pointer wins; otherwise the weak link is resolved afresh on each call.
                if (ptr != null)
                    result = ptr;
                else
                    result = this.m_wpRefObject.getValidPtr();
            }

            // A null from either route is raised as InvalidObjectExceptionProxy naming the type.
            if (result == null)
            {
                System.String s = "Cannot access disposed object of type StructuralConnectionsProviderData.";
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Structural\StructuralDBAPI\gensrc\APIStructConnectionsProviderDataProxy.cpp", 390, "Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionsProviderDataProxy::getValidObject"), s);
            }

            // Holds the proxy alive until the pointer is picked, so finalization cannot release it
            // in between.
            GC.KeepAlive(this);
            return result;
        }
        //-------------------------------------------------------------------------
        internal unsafe global::StructuralConnectionsProviderData* getNativeObjectAsStructuralConnectionsProviderData()
        {
            return this.getValidObject();
        }

        //-------------------------------------------------------------------------
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
        {
            // Explicit disposal releases native resources and, in finally, disposes the weak link
            // even if release throws; finalization releases native resources only.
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
