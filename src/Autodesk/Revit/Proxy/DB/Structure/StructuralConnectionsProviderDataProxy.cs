using Autodesk.Revit.Proxy.Exceptions;
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Structure
{
    /// <summary>
    /// Wraps a native StructuralConnectionsProviderData through an owned pointer or a weak
    /// reference.
    /// </summary>
    internal unsafe class StructuralConnectionsProviderDataProxy : IDisposable
    {
        protected readonly Autodesk.Revit.StructuralConnectionsProviderDataWeakRef m_wpRefObject;

        protected unsafe global::StructuralConnectionsProviderData* m_pOwnedObject;

        //-------------------------------------------------------------------------
        internal unsafe StructuralConnectionsProviderDataProxy(global::StructuralConnectionsProviderData* pObject, [MarshalAs(UnmanagedType.U1)] bool owned)
        {
            this.m_wpRefObject = new Autodesk.Revit.StructuralConnectionsProviderDataWeakRef();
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
            global::StructuralConnectionsProviderData* ptr1;
            global::StructuralConnectionsProviderData* ptr2;
            ptr1 = this.m_pOwnedObject;
            if (ptr1 != null)
            {
                if (disposing)
                {
                    ptr2 = ptr1;
                    global::Module1.DestructStructuralConnectionsProviderData(ptr2);
                    global::Module1.delete((void*)ptr2, 40);
                }
                else
                {
                    if (global::Module1.getThreadDiscardedObjectsHospice() != null)
                    {
                        global::DiscardedObjectsHospice* ptr3;
                        ptr3 = global::Module1.getOwnHospiceFromContext(global::Module1.getThreadDiscardedObjectsHospice());
                        global::StructuralConnectionsProviderData* ptr4;
                        ptr4 = this.m_pOwnedObject;
                        global::Module1.DiscardedObjectsHospice_takeOwnership(ptr3, ptr4);
                    }
                    else
                    {
                        if (global::Module1.isDuringONLsStaticDestructorInProcessCallLocked())
                        {
                            ptr2 = this.m_pOwnedObject;
                            if (ptr2 != null)
                            {
                                global::Module1.DestructStructuralConnectionsProviderData(ptr2);
                                global::Module1.delete((void*)ptr2, 40);
                            }
                        }
                    }
                }
                // Cleared so later access throws instead of using released memory.
                this.m_pOwnedObject = null;
            }
        }

        //-------------------------------------------------------------------------
        public unsafe System.Boolean IsValidObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                System.Boolean ret0;
                if (this.m_pOwnedObject != null)
                {
                    ret0 = true;
                }
                else
                {
                    ret0 = this.m_wpRefObject.isValid();
                }


                GC.KeepAlive(this);
                return ret0;
            }
        }
        //-------------------------------------------------------------------------
        protected unsafe global::StructuralConnectionsProviderData* getValidObject()
        {
            global::StructuralConnectionsProviderData* ret0;
            {
                global::StructuralConnectionsProviderData* pNativeT1;
                pNativeT1 = this.m_pOwnedObject;
                if (pNativeT1 != null)
                    ret0 = pNativeT1;
                else
                    ret0 = this.m_wpRefObject.getValidPtr();
            }

            if (ret0 == null)
            {
                System.String s = "Cannot access disposed object of type StructuralConnectionsProviderData.";
                throw new InvalidObjectExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Structural\StructuralDBAPI\gensrc\APIStructConnectionsProviderDataProxy.cpp", 390, "Autodesk::Revit::Proxy::DB::Structure::StructuralConnectionsProviderDataProxy::getValidObject"), s);
            }

            GC.KeepAlive(this);
            return ret0;
        }
        //-------------------------------------------------------------------------
        internal unsafe global::StructuralConnectionsProviderData* getNativeObjectAsStructuralConnectionsProviderData()
        {
            return this.getValidObject();
        }

        //-------------------------------------------------------------------------
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] System.Boolean A_0)
        {
            // The weak reference is disposed in finally, whatever happens to the owned object.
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
