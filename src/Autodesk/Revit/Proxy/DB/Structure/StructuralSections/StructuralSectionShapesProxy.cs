/*
 * Proxies for four section shapes. Each passes its native pointer, cast to its parent's type, and
 * the owned flag up to its parent proxy. Each Dispose first runs the class's own release step,
 * which frees nothing here. It then calls the parent's Dispose with the same flag in a finally, so
 * teardown goes on even if that step throws.
 */
using System;

namespace Autodesk.Revit.Proxy.DB.Structure.StructuralSections
{
	internal class StructuralSectionStructuralTeesProxy : StructuralSectionHotRolledProxy
	{
		unsafe internal StructuralSectionStructuralTeesProxy(StructuralSectionStructuralTees* @object, bool owned) : base((StructuralSectionHotRolled*)@object, owned)
		{
		}

		protected override void Dispose(bool A_0)
		{
			if (A_0)
			{
				try
				{
					ReleaseUnmanagedResources(true);
					// Suppressed here as well as further up the chain; suppressing twice is
					// harmless.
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
		/// This is declared virtual, not override, so it starts a new slot. A call made inside the
		/// parent's Dispose reaches the parent's release, not this empty one.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}

	internal class StructuralSectionZProfileProxy : StructuralSectionColdFormedProxy
	{
		unsafe internal StructuralSectionZProfileProxy(StructuralSectionZProfile* @object, bool owned) : base((StructuralSectionColdFormed*)@object, owned)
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

	internal class StructuralSectionZProfileWithLipsProxy : StructuralSectionColdFormedProxy
	{
		unsafe internal StructuralSectionZProfileWithLipsProxy(StructuralSectionZProfileWithLips* @object, bool owned) : base((StructuralSectionColdFormed*)@object, owned)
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

	internal class StructuralSectionUserDefinedProxy : StructuralSectionProxy
	{
		/// <summary>
		/// The cast pointer goes straight to StructuralSectionProxy, which keeps it in
		/// m_pOwnedObject only when owned is true.
		/// </summary>
		unsafe internal StructuralSectionUserDefinedProxy(StructuralSectionUserDefined* @object, bool owned) : base((StructuralSection*)@object, owned)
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
		/// This hides rather than overrides the base's release. So when StructuralSectionProxy's
		/// Dispose runs afterwards, its own release step, not this empty one, destroys and frees an
		/// owned section.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources(bool disposing)
		{

		}
	}
}
