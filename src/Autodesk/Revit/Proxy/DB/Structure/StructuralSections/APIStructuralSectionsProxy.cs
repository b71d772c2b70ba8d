/*
 * Exposes native structural section shapes and element definition data to managed code through
 * proxy classes. StructuralElementDefinitionDataProxy owns or weakly references its native data,
 * releasing it on dispose or handing it off when finalized, and StructuralDefinitionWeakHandle
 * supplies the weak link. The section proxies form a chain from round and rectangular shapes down
 * to hot-rolled and cold-formed shapes and their I, U, C, CEx and LZ variants. Each level adds an
 * empty release step and forwards disposal to its base. The constructors that take dimensions
 * create a new native section and hand it to the base as owned.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.Proxy.Exceptions;

using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Structure;
namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	internal class StructuralElementDefinitionDataProxy : IDisposable
	{
		/// <summary>
		/// Weak link to definition data this proxy does not own; left unassigned when the proxy
		/// owns the object.
		/// </summary>
		protected readonly Autodesk.Revit.StructuralDefinitionWeakHandle m_wpRefObject;
		/// <summary>
		/// Owned definition data; null for a weak proxy and after it has been released.
		/// </summary>
		unsafe protected StructuralElementDefinitionData* m_pOwnedObject;
		unsafe internal StructuralElementDefinitionDataProxy(StructuralElementDefinitionData* @object, bool owned)
		{
			// Created even for owned data so that Dispose always has a handle to dispose.
			m_wpRefObject = new Autodesk.Revit.StructuralDefinitionWeakHandle();
			if (owned)
				m_pOwnedObject = @object;
			else
				m_wpRefObject.assign(@object);
		}
		/// <summary>
		/// Only native data is handled here; the weak handle has its own finalizer.
		/// </summary>
		~StructuralElementDefinitionDataProxy()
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
		/// Disposing releases the owned data first, then frees the weak link in finally so it goes
		/// even if the release throws.
		/// </summary>
		protected virtual void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					((IDisposable)m_wpRefObject).Dispose();
				}
			}
			else
				ReleaseUnmanagedResources(false);
		}
		/// <summary>
		/// Disposing destroys the data now through DestructorHelper. From a finalizer it passes the
		/// data to the thread hospice if one exists, and otherwise destroys it only during the
		/// static-destructor phase. Nulling the field afterwards stops a second call from freeing
		/// it again.
		/// </summary>
		internal virtual unsafe void ReleaseUnmanagedResources(bool disposing)
		{
			StructuralElementDefinitionData* ptr;
			ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestructorHelper(ptr);
					Module1.delete(ptr, 112);
				}
				else
				{
					if (Module1.getThreadDiscardedObjectsHospice() != null)
					{
						DiscardedObjectsHospice* hospice;
						hospice = Module1.getOwnHospiceFromContext(Module1.getThreadDiscardedObjectsHospice());
						Module1.DiscardedObjectsHospice_takeOwnership(hospice, m_pOwnedObject);
					}
					else if (Module1.isDuringONLsStaticDestructorInProcessCallLocked())
					{
						ptr = m_pOwnedObject;
						if (ptr != null)
						{
							Module1.DestructorHelper(ptr);
							Module1.delete(ptr, 112);
						}
					}
				}
				m_pOwnedObject = null;
			}
		}
		public unsafe bool IsValidObject
		{
			get
			{
				bool ret;
				if (m_pOwnedObject != null)
				{
					ret = true;
				}
				else
				{
					ret = m_wpRefObject.isValid();
				}
				// Holds the proxy alive so the finalizer cannot release owned data before the
				// result is returned.
				GC.KeepAlive(this);
				return ret;
			}
		}
		unsafe protected StructuralElementDefinitionData* getValidObject()
		{
			StructuralElementDefinitionData* ret;
			if (m_pOwnedObject != null)
			{
				ret = m_pOwnedObject;
			}
			else
			{
				// For a weak proxy the handle validates the link and its target before the pointer
				// comes back.
				ret = m_wpRefObject.getValidPtr();
			}
			// Null here means the owned data is gone and the link produced no target.
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\Structural\\StructuralDBAPI\\gensrc\\APIStructuralSectionsProxy.cpp", 382, "Autodesk::Revit::Proxy::DB::Structure::StructuralSections::StructuralElementDefinitionDataProxy::getValidObject"), "Cannot access disposed object of type StructuralElementDefinitionData.");
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Always goes through the validity check, so it may throw instead of returning null.
		/// </summary>
		internal unsafe StructuralElementDefinitionData* getNativeObjectAsStructuralElementDefinitionData()
		{
			return getValidObject();
		}

	}

	internal class StructuralSectionRoundProxy : StructuralSectionProxy
	{
		/// <summary>
		/// Passes the pointer and ownership flag straight to StructuralSectionProxy; the pointer
		/// cast only changes the static type.
		/// </summary>
		unsafe internal StructuralSectionRoundProxy(StructuralSectionRound* @object, bool owned) : base((StructuralSection*)@object, owned)
		{
		}
		/// <summary>
		/// The single-argument form leaves ownership to the base's single-argument constructor.
		/// </summary>
		unsafe internal StructuralSectionRoundProxy(StructuralSectionRound* @object) : base((StructuralSection*)@object)
		{
		}

		/// <summary>
		/// Releases this level's resources, then calls the base Dispose in finally with the same
		/// flag, so the base level runs even if this one throws.
		/// </summary>
		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		/// <summary>
		/// Empty; the class declares no fields, so there is nothing to free at this level.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionRectangularProxy : StructuralSectionProxy
	{
		unsafe internal StructuralSectionRectangularProxy(StructuralSectionRectangular* @object, bool owned) : base((StructuralSection*)@object, owned)
		{
		}
		unsafe internal StructuralSectionRectangularProxy(StructuralSectionRectangular* @object) : base((StructuralSection*)@object)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionHotRolledProxy : StructuralSectionRectangularProxy
	{
		unsafe internal StructuralSectionHotRolledProxy(StructuralSectionHotRolled* @object, bool owned) : base((StructuralSectionRectangular*)@object, owned)
		{
		}
		unsafe internal StructuralSectionHotRolledProxy(StructuralSectionHotRolled* @object) : base((StructuralSectionRectangular*)@object)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		/// <summary>
		/// Declared virtual again instead of overriding, so it hides the rectangular version. Each
		/// class's Dispose reaches its own empty method, and the base.Dispose calls reach the
		/// others in turn.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionColdFormedProxy : StructuralSectionRectangularProxy
	{
		/// <summary>
		/// Cold-formed shapes use the same forwarding constructors and empty disposal step as the
		/// hot-rolled branch.
		/// </summary>
		unsafe internal StructuralSectionColdFormedProxy(StructuralSectionColdFormed* @object, bool owned) : base((StructuralSectionRectangular*)@object, owned)
		{
		}
		unsafe internal StructuralSectionColdFormedProxy(StructuralSectionColdFormed* @object) : base((StructuralSectionRectangular*)@object)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionGeneralIProxy : StructuralSectionHotRolledProxy
	{
		unsafe internal StructuralSectionGeneralIProxy(StructuralSectionGeneralI* @object, bool owned) : base((StructuralSectionHotRolled*)@object, owned)
		{
		}
		unsafe internal StructuralSectionGeneralIProxy(StructuralSectionGeneralI* @object) : base((StructuralSectionHotRolled*)@object)
		{
		}
		unsafe internal StructuralSectionGeneralIProxy(double width, double height, double flangeThickness, double flangeThicknessLocation, double flangeFillet, double flangeToeOfFillet, double slopedFlangeAngle, double webThickness, double webFillet, double webToeOfFillet, double centroidHorizontal, double centroidVertical, StructuralSectionAnalysisParamsProxy analysisParams) : base((StructuralSectionHotRolled*)Module1.StructuralSectionGeneralI_Create___double_double_double_double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(width, height, flangeThickness, flangeThicknessLocation, flangeFillet, flangeToeOfFillet, slopedFlangeAngle, webThickness, webFillet, webToeOfFillet, centroidHorizontal, centroidVertical, analysisParams), true)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionGeneralUProxy : StructuralSectionHotRolledProxy
	{
		unsafe internal StructuralSectionGeneralUProxy(StructuralSectionGeneralU* @object, bool owned) : base((StructuralSectionHotRolled*)@object, owned)
		{
		}
		unsafe internal StructuralSectionGeneralUProxy(StructuralSectionGeneralU* @object) : base((StructuralSectionHotRolled*)@object)
		{
		}
		/// <summary>
		/// Same pattern for the U shape: the same twelve values go to its own Create call, and the
		/// proxy owns the result.
		/// </summary>
		unsafe internal StructuralSectionGeneralUProxy(double width, double height, double flangeThickness, double flangeThicknessLocation, double flangeFillet, double flangeToeOfFillet, double slopedFlangeAngle, double webThickness, double webFillet, double webToeOfFillet, double centroidHorizontal, double centroidVertical, StructuralSectionAnalysisParamsProxy analysisParams) : base((StructuralSectionHotRolled*)Module1.StructuralSectionGeneralU_Create___double_double_double_double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(width, height, flangeThickness, flangeThicknessLocation, flangeFillet, flangeToeOfFillet, slopedFlangeAngle, webThickness, webFillet, webToeOfFillet, centroidHorizontal, centroidVertical, analysisParams), true)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionGeneralCProxy : StructuralSectionColdFormedProxy
	{
		unsafe internal StructuralSectionGeneralCProxy(StructuralSectionGeneralC* @object, bool owned) : base((StructuralSectionColdFormed*)@object, owned)
		{
		}
		unsafe internal StructuralSectionGeneralCProxy(StructuralSectionGeneralC* @object) : base((StructuralSectionColdFormed*)@object)
		{
		}
		/// <summary>
		/// The cold-formed C shape takes eight values, with a lip length in place of flange and web
		/// detail; the created section is owned by the proxy.
		/// </summary>
		unsafe internal StructuralSectionGeneralCProxy(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double lipLength, double centroidHorizontal, double centroidVertical, StructuralSectionAnalysisParamsProxy analysisParams) : base((StructuralSectionColdFormed*)Module1.StructuralSectionGeneralC_Create___double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(width, height, wallNominalThickness, wallDesignThickness, innerFillet, lipLength, centroidHorizontal, centroidVertical, analysisParams), true)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionGeneralCExProxy : StructuralSectionColdFormedProxy
	{
		unsafe internal StructuralSectionGeneralCExProxy(StructuralSectionGeneralCEx* @object, bool owned) : base((StructuralSectionColdFormed*)@object, owned)
		{
		}
		unsafe internal StructuralSectionGeneralCExProxy(StructuralSectionGeneralCEx* @object) : base((StructuralSectionColdFormed*)@object)
		{
		}
		/// <summary>
		/// Adds foldLength after lipLength, giving nine values, whose order must match the Create
		/// call's parameter order.
		/// </summary>
		unsafe internal StructuralSectionGeneralCExProxy(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double lipLength, double foldLength, double centroidHorizontal, double centroidVertical, StructuralSectionAnalysisParamsProxy analysisParams) : base((StructuralSectionColdFormed*)Module1.StructuralSectionGeneralCEx_Create___double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(width, height, wallNominalThickness, wallDesignThickness, innerFillet, lipLength, foldLength, centroidHorizontal, centroidVertical, analysisParams), true)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionGeneralLZProxy : StructuralSectionColdFormedProxy
	{
		unsafe internal StructuralSectionGeneralLZProxy(StructuralSectionGeneralLZ* @object, bool owned) : base((StructuralSectionColdFormed*)@object, owned)
		{
		}
		unsafe internal StructuralSectionGeneralLZProxy(StructuralSectionGeneralLZ* @object) : base((StructuralSectionColdFormed*)@object)
		{
		}
		/// <summary>
		/// Nine values with bottomFlangeLength before lipLength; both are doubles, so swapping them
		/// would still compile.
		/// </summary>
		unsafe internal StructuralSectionGeneralLZProxy(double width, double height, double wallNominalThickness, double wallDesignThickness, double innerFillet, double bottomFlangeLength, double lipLength, double centroidHorizontal, double centroidVertical, StructuralSectionAnalysisParamsProxy analysisParams) : base((StructuralSectionColdFormed*)Module1.StructuralSectionGeneralLZ_Create___double_double_double_double_double_double_double_double_double_StructuralSectionAnalysisParams(width, height, wallNominalThickness, wallDesignThickness, innerFillet, bottomFlangeLength, lipLength, centroidHorizontal, centroidVertical, analysisParams), true)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					GC.SuppressFinalize(this);
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				try
				{
					ReleaseUnmanagedResources(false);
				}
				finally
				{
					base.Dispose(false);
				}
		}
		/// <summary>
		/// Its empty release runs first, then the cold-formed, rectangular and section levels run
		/// theirs through base.Dispose.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}
}
namespace Autodesk.Revit
{
	internal class StructuralDefinitionWeakHandle : IDisposable
	{
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		 unsafe NativeDefinitionWeakPointer* m_weakPtr;

		unsafe internal StructuralDefinitionWeakHandle()
		{
			// Starts empty so that the first assign or delete finds nothing to free.
			m_weakPtr = (NativeDefinitionWeakPointer*)0;
		}
		~StructuralDefinitionWeakHandle()
		{
			deleteWeakPointer();
		}
		
		unsafe internal void assign(StructuralElementDefinitionData* pObject)
		{
			// Frees any earlier link so reassigning does not keep the old one.
			deleteWeakPointer();
			NativeDefinitionWeakPointer* weakRef = (NativeDefinitionWeakPointer*)Module1.@new(8ul);
			bool constructed = false;
			try
			{
				if (weakRef != null)
				{
					ReferenceableClass* referenceable;
					if (pObject != null)
					{
						referenceable = Module1.ReferenceableClass_getReferenceable((ReferenceableClass*)pObject);
					}
					else
					{
						referenceable = null;
					}
					// A null object passes null to the link constructor instead of skipping it.
					Module1.ProxyLink__ctor__ReferenceableClassPtr((ProxyLink*)weakRef, referenceable);
					m_weakPtr = weakRef;
					// constructed is true on success; the finally frees weakRef only when the
					// constructor threw before that point.
					constructed = true;
				}
				else
				{
					// The allocation gave null, so the handle stays empty and no delete is needed.
					m_weakPtr = (NativeDefinitionWeakPointer*)0;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(weakRef, 8ul);
				}
			}
		}
		unsafe internal StructuralElementDefinitionData* getValidPtr()
		{
			// Validates the link itself, then the target pointer, before returning it.
			Module1.validateManagedInstance((void*)m_weakPtr);
			StructuralElementDefinitionData* ret;
			ret = (StructuralElementDefinitionData*)Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr);
			Module1.validateNativeInstance((void*)ret);
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// True while the link still reaches a live definition.
		/// </summary>
		unsafe internal bool isValid()
		{
			bool ret = Module1.ProxyLink_getReferencedSharedPtr((ProxyLink*)m_weakPtr) != null;
			GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Both branches delete the link, so finalization and disposal leave the handle in the same
		/// state.
		/// </summary>
		protected virtual void Dispose(bool A_0)
		{
			if (A_0)
			{
				deleteWeakPointer();
			}
			else
			{
				deleteWeakPointer();
			}
		}
		unsafe private void deleteWeakPointer()
		{
			try
			{
				{
					NativeDefinitionWeakPointer* weakRef;
					weakRef = m_weakPtr;
					if (weakRef != null)
						Module1.NativeWeakPointer_delete(weakRef, 1u);
				}
			}
			finally
			{
				// Cleared in finally so the handle never holds a deleted link, even if the delete
				// throws.
				m_weakPtr = null;
			}
		}
	}
}
