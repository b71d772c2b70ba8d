/*
 * Exposes a native StructuralSectionsServiceData that the proxy owns or only borrows. An owned
 * pointer sits in m_pOwnedObject and is torn down through DestructorHelper at release; a borrowed
 * one is reached through a StructuralSectionsServiceDataWeakRef and never freed here. Every lookup
 * prefers the owned pointer over the weak link. Only the explicit Dispose also disposes the weak
 * link, after release.
 */
using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    internal unsafe class StructuralSectionsServiceDataProxy : IDisposable
    {
        /// <summary>
        /// Assigned only for borrowed objects; for owned ones its link stays null, yet it is still
        /// disposed explicitly.
        /// </summary>
        protected readonly Autodesk.Revit.StructuralSectionsServiceDataWeakRef m_wpRefObject;

        protected unsafe global::StructuralSectionsServiceData* m_pOwnedObject;

        //-------------------------------------------------------------------------
        internal unsafe StructuralSectionsServiceDataProxy(global::StructuralSectionsServiceData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            // Built in both modes so the explicit Dispose always has a handle to dispose.
            this.m_wpRefObject = new Autodesk.Revit.StructuralSectionsServiceDataWeakRef();
            // Owned objects are destroyed by this proxy; borrowed ones are only linked weakly.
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
        ~StructuralSectionsServiceDataProxy()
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
            global::StructuralSectionsServiceData* ptr;
            ptr = this.m_pOwnedObject;
            // A borrowed or already-released proxy has nothing to destroy here.
            if (ptr != null)
            {
                // Explicit disposal tears the object down at once; 40 is the size passed in both
                // destroy paths.
                if (disposing)
                {
                    global::Module1.DestructorHelper(ptr);
                    global::Module1.delete(ptr, 40);
                }
                else
                {
                    // On the finalizer path, a thread with a hospice gives the object to the
                    // hospice from its context rather than destroying it on this thread.
                    if (global::Module1.getThreadDiscardedObjectsHospice() != null)
                    {
                        global::DiscardedObjectsHospice* hospice;
                        hospice = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
                        global::Module1.DiscardedObjectsHospice_takeOwnership(hospice, this.m_pOwnedObject);
                    }
                    else
                    {
                        // With no hospice, the object is destroyed only when this check is true;
                        // otherwise the pointer is simply dropped.
                        if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
                        {
                            ptr = this.m_pOwnedObject;
                            if (ptr != null)
                            {
                                global::Module1.DestructorHelper(ptr);
                                global::Module1.delete(ptr, 40);
                            }
                        }
                    }
                }
                // Cleared on every branch, so repeated release is harmless and later reads use the
                // weak link.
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
                // Owned objects are valid without any native call; borrowed ones are valid while
                // the weak link resolves.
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
        protected unsafe global::StructuralSectionsServiceData* getValidObject()
        {
            global::StructuralSectionsServiceData* result;
            {
                global::StructuralSectionsServiceData* ptr;
                ptr = this.m_pOwnedObject;
                // The owned pointer comes first; otherwise the weak link is resolved anew each
                // call.
                if (ptr != null)
                    result = ptr;
                else
                    result = this.m_wpRefObject.getValidPtr();
            }

            // Null from either source becomes InvalidObjectExceptionProxy naming the type.
            if (result == null)
            {
                System.String s = "Cannot access disposed object of type StructuralSectionsServiceData.";
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Structural\StructuralDBAPI\gensrc\APIStructuralSectionsServiceDataProxy.cpp", 111, "Autodesk::Revit::Proxy::DB::Structure::StructuralSectionsServiceDataProxy::getValidObject"), s);
            }

            // Keeps the proxy reachable until the pointer is chosen, so its finalizer cannot
            // release the object midway.
            GC.KeepAlive(this);
            return result;
        }
        //-------------------------------------------------------------------------
        internal unsafe global::StructuralSectionsServiceData* getNativeObjectAsStructuralSectionsServiceData()
        {
            return this.getValidObject();
        }

        //-------------------------------------------------------------------------
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
        {
            // Release comes first and the weak link is disposed in finally, so the link is
            // disposed even if release throws.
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
