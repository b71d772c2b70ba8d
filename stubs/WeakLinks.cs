// Stand-in for the native host: referenceable objects and the weak links (ProxyLink) to them.
// A referenceable native object keeps in its first 8 bytes a pointer to a control block that
// holds the live object's address; a link holds the block. Destroying the object clears the
// address, so following a link then gives null. The block is freed when neither the object nor
// any link uses it.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct ReferenceControlBlock
{
	internal void* live;
	internal long users;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct ReferenceableClass
{
	internal ReferenceControlBlock* block;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct ProxyLink
{
	internal ReferenceControlBlock* block;
}

internal static unsafe partial class Module1
{
	/// <summary>
	/// Makes the object's control block when it is first needed and returns the object.
	/// </summary>
	internal static ReferenceableClass* ReferenceableClass_getReferenceable(ReferenceableClass* obj)
	{
		if (obj != null && obj->block == null)
		{
			ReferenceControlBlock* block = (ReferenceControlBlock*)@new((ulong)sizeof(ReferenceControlBlock));
			block->live = obj;
			block->users = 1;
			obj->block = block;
		}
		return obj;
	}

	/// <summary>
	/// Builds a link to the object; a null object gives a link to nothing.
	/// </summary>
	internal static ProxyLink* ProxyLink__ctor__ReferenceableClassPtr(ProxyLink* link, ReferenceableClass* obj)
	{
		link->block = null;
		if (obj != null)
		{
			link->block = ReferenceableClass_getReferenceable(obj)->block;
			Interlocked.Increment(ref link->block->users);
		}
		return link;
	}

	/// <summary>
	/// Follows the link: the live object, or null once it is destroyed or when the link is null.
	/// </summary>
	internal static void* ProxyLink_getReferencedSharedPtr(ProxyLink* link)
	{
		if (link == null || link->block == null)
		{
			return null;
		}
		return link->block->live;
	}

	internal static void DestructProxyLink(ProxyLink* link)
	{
		ReleaseControlBlock(link->block);
		link->block = null;
	}

	internal static void AssignProxyLinkBase(ProxyLinkBase* target, ProxyLinkBase* source)
	{
		ProxyLink* to = (ProxyLink*)target;
		ProxyLink* from = (ProxyLink*)source;
		if (to->block == from->block)
		{
			return;
		}
		ReleaseControlBlock(to->block);
		to->block = from->block;
		if (to->block != null)
		{
			Interlocked.Increment(ref to->block->users);
		}
	}

	/// <summary>
	/// The link's deleting destructor: lets go of the block, and frees the 8-byte link when bit 0
	/// of the flags is set.
	/// </summary>
	internal static void* NativeWeakPointer_delete<T>(T* link, uint flags) where T : unmanaged
	{
		DestructProxyLink((ProxyLink*)link);
		if ((flags & 1) != 0)
		{
			delete(link, 8uL);
		}
		return link;
	}

	/// <summary>
	/// Marks a referenceable object dead: links to it now give null. Every destructor of the
	/// stand-in calls this first.
	/// </summary>
	internal static void DestroyReferenceable(void* obj)
	{
		ReferenceableClass* referenceable = (ReferenceableClass*)obj;
		ReferenceControlBlock* block = referenceable->block;
		if (block != null)
		{
			block->live = null;
			referenceable->block = null;
			ReleaseControlBlock(block);
		}
	}

	/// <summary>
	/// The host checks here that the instance is one it handed out; every link and object of the
	/// stand-in is, and a null passes, since the proxies turn a null into their own exception.
	/// </summary>
	internal static void validateManagedInstance(void* weakPtr)
	{
	}

	internal static void validateNativeInstance(void* nativePtr)
	{
	}

	private static void ReleaseControlBlock(ReferenceControlBlock* block)
	{
		if (block != null && Interlocked.Decrement(ref block->users) == 0)
		{
			delete(block, (ulong)sizeof(ReferenceControlBlock));
		}
	}
}
