using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	/// <summary>
	/// Root of the section proxies. The section is reached through m_pNativeObject; an owned one is
	/// also kept in m_pOwnedObject, which release destroys and frees. A borrowed one stays with its
	/// owner.
	/// </summary>
	internal class StructuralSectionProxy : APIObjectProxy
	{
		unsafe protected StructuralSection* m_pOwnedObject;

		unsafe internal StructuralSectionProxy(StructuralSection* @object, bool owned) : base(@object)
		{
			if (owned)
				m_pOwnedObject = @object;
		}
		unsafe internal StructuralSectionProxy(StructuralSection* @object) : this(@object, false)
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
		/// The 120 passed to delete is the native size of StructuralSection. From the finalizer the
		/// section goes to the hospice when one exists, is freed while the process shuts down, and
		/// is otherwise left.
		/// </summary>
		internal virtual unsafe void ReleaseUnmanagedResources(bool disposing)
		{
			StructuralSection* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.StructuralSection_destroy(ptr);
					Module1.delete(ptr, 120ul);
				}
				else if (Module1.getThreadDiscardedObjectsHospice() != null)
				{
					Module1.DiscardedObjectsHospice_takeOwnership(Module1.getOwnHospiceFromContext(Module1.getThreadDiscardedObjectsHospice()), ptr);
				}
				else if (Module1.isDuringONLsStaticDestructorInProcessCallLocked())
				{
					Module1.StructuralSection_destroy(ptr);
					Module1.delete(ptr, 120ul);
				}
				m_pOwnedObject = null;
			}
		}
		unsafe protected StructuralSection* getValidObject()
		{
			StructuralSection* ret = (StructuralSection*)m_pNativeObject;
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("StructuralSectionProxy.cs", 80, "StructuralSectionProxy::getValidObject"), "Cannot access disposed object of type StructuralSection.");
			GC.KeepAlive(this);
			return ret;
		}

		internal unsafe StructuralSection* getNativeObjectAsStructuralSection()
		{
			return getValidObject();
		}
	}

	/// <summary>
	/// Analysis params handed to section construction; owned or borrowed like a section.
	/// </summary>
	internal class StructuralSectionAnalysisParamsProxy : APIObjectProxy
	{
		unsafe protected StructuralSectionAnalysisParams* m_pOwnedObject;

		unsafe internal StructuralSectionAnalysisParamsProxy(StructuralSectionAnalysisParams* @object, bool owned) : base(@object)
		{
			if (owned)
				m_pOwnedObject = @object;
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
		/// The 8 passed to delete is the native size of StructuralSectionAnalysisParams.
		/// </summary>
		internal virtual unsafe void ReleaseUnmanagedResources(bool disposing)
		{
			StructuralSectionAnalysisParams* ptr = m_pOwnedObject;
			if (ptr != null)
			{
				if (disposing)
				{
					Module1.DestructorHelper(ptr);
					Module1.delete(ptr, 8ul);
				}
				else if (Module1.getThreadDiscardedObjectsHospice() != null)
				{
					Module1.DiscardedObjectsHospice_takeOwnership(Module1.getOwnHospiceFromContext(Module1.getThreadDiscardedObjectsHospice()), ptr);
				}
				else if (Module1.isDuringONLsStaticDestructorInProcessCallLocked())
				{
					Module1.DestructorHelper(ptr);
					Module1.delete(ptr, 8ul);
				}
				m_pOwnedObject = null;
			}
		}
		unsafe protected StructuralSectionAnalysisParams* getValidObject()
		{
			StructuralSectionAnalysisParams* ret = (StructuralSectionAnalysisParams*)m_pNativeObject;
			if (ret == null)
				throw new InvalidObjectExceptionProxy(new FunctionIdProxy("StructuralSectionProxy.cs", 157, "StructuralSectionAnalysisParamsProxy::getValidObject"), "Cannot access disposed object of type StructuralSectionAnalysisParams.");
			GC.KeepAlive(this);
			return ret;
		}

		internal unsafe StructuralSectionAnalysisParams* getNativeObjectAsStructuralSectionAnalysisParams()
		{
			return getValidObject();
		}
	}
}
