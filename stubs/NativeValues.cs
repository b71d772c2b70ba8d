// Stand-in for the native host: the native value types (ids, GUIDs, strings, failure messages,
// planes, buffers, boxes, exception objects, tree nodes) and the functions that copy, move and
// release them. FailureMessage and Plane are referenceable (their first 8 bytes hold the control
// block), so their destructors mark them dead first; the other values keep their own data in their
// first bytes, and their destructors only free what they own.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ElementId
{
	internal long value;
}

/// <summary>
/// Same 16 bytes, in the same order, as a managed Guid.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct GUIDvalue
{
	internal uint Data1;
	internal ushort Data2;
	internal ushort Data3;
	internal fixed byte Data4[8];
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ExternalServiceId
{
	internal GUIDvalue guid;
}

/// <summary>
/// An element of the host document (linkInstanceId invalid) or of a linked document.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct HostOrLinkElementId
{
	internal ElementId linkInstanceId;
	internal ElementId elementId;
}

/// <summary>
/// BasisX, BasisY, BasisZ and Origin, three doubles each.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 96)]
internal unsafe struct Transform
{
	internal fixed double values[12];
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 184)]
internal unsafe struct FailureMessage
{
	internal ReferenceControlBlock* block;
	internal FailureDefinitionId failureDefinitionId;
	internal char* description;
	internal NativeElementIdArray failingElementIds;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 56)]
internal unsafe struct Plane
{
	internal ReferenceControlBlock* block;
	internal fixed double origin[3];
	internal fixed double normal[3];
}

namespace HandlePositions
{
	[NativeCppClass, StructLayout(LayoutKind.Sequential)]
	internal struct PlaneWrapper
	{
		internal global::Plane plane;
	}
}

[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DoubleParameterValue { private long data; }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SpecialParameterValue { private long data; }

/// <summary>
/// A native exception object: it owns its message, a NUL-terminated UTF-16 copy.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct ApplicationException
{
	internal char* message;
}

[NativeCppClass, StructLayout(LayoutKind.Sequential)]
internal unsafe struct ARuntimeClass
{
	internal sbyte* className;
	internal ARuntimeClass* baseClass;
}

/// <summary>
/// Owns a block that starts with its byte count; assignment copies the block.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct UnmanagedBoxBcs
{
	internal long* block;
}

/// <summary>
/// Owns one heap object, freed with it.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct StdBoxBcq
{
	internal void* value;
}

/// <summary>
/// The storage of std.SharedBuffer and std.ValueBuffer (32 bytes). A shared buffer's blocks are
/// counted in refCount; a value buffer has none and owns its data alone.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal unsafe struct NativeBufferStorage
{
	internal byte* data;
	internal long size;
	internal long* refCount;
}

/// <summary>
/// The storage of std.exception_ptr (16 bytes): the exception object and its shared count.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct NativeExceptionPtrStorage
{
	internal ApplicationException* exception;
	internal long* refCount;
}

namespace std
{
	/// <summary>
	/// A node of an ordered tree of element ids; the head node links to itself and has isNil set.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential)]
	internal unsafe struct ld
	{
		internal ld* left;
		internal ld* parent;
		internal ld* right;
		internal byte color;
		internal byte isNil;
		internal global::ElementId value;
	}
}

internal struct GeomObjectType
{
	internal enum Enum
	{
		Unknown = 0,
		Solid = 1,
		Face = 2,
		Edge = 3,
		Curve = 4,
		Point = 5
	}
}

internal struct ConnectedElementOrder
{
	internal enum Enum
	{
		MainFirst = 0,
		SecondaryFirst = 1
	}
}

internal struct SteelElementRegenChangeType
{
	internal enum Enum
	{
		NoChange = 0,
		Geometry = 1,
		Parameters = 2
	}
}

internal struct StructuralConnectionCodeCheckingStatus
{
	internal enum Enum
	{
		NotCalculated = 0,
		Passed = 1,
		Warning = 2,
		Failed = 3
	}
}

internal static unsafe partial class Module1
{
	/// <summary>
	/// Gives the AString a NUL-terminated copy of length characters, freeing what it held.
	/// </summary>
	internal static void AssignAString(AString* target, char* text, int length)
	{
		DestructAString(target);
		char* copy = (char*)@new((ulong)(length + 1) * sizeof(char));
		Buffer.MemoryCopy(text, copy, (long)length * sizeof(char), (long)length * sizeof(char));
		*(char**)target = copy;
	}

	/// <summary>
	/// The string's content: null for an empty AString.
	/// </summary>
	internal static char* GetContentAsPointer(AString* str)
	{
		return *(char**)str;
	}

	/// <summary>
	/// AString's destructor: frees the copy and leaves the string empty.
	/// </summary>
	internal static void DestructAString(AString* str)
	{
		FreeOwnedPointer((void**)str);
	}

	/// <summary>
	/// ForgeTypeId's destructor: it holds its type id as an owned UTF-16 copy, like AString.
	/// </summary>
	internal static void DestructForgeTypeId(ForgeTypeId* id)
	{
		FreeOwnedPointer((void**)id);
	}

	/// <summary>
	/// FailureDefinitionId's destructor: the id is a GUID that owns nothing; it is left empty.
	/// </summary>
	internal static void DestructFailureDefinitionId(FailureDefinitionId* id)
	{
		*(Guid*)id = Guid.Empty;
	}

	/// <summary>
	/// FailureMessage's destructor: the message dies, its description and element ids are freed.
	/// </summary>
	internal static void DestructFailureMessage(FailureMessage* message)
	{
		DestroyReferenceable(message);
		FreeOwnedPointer((void**)&message->description);
		DestructFailureDefinitionId(&message->failureDefinitionId);
		NativeArray_resize((void**)&message->failingElementIds.items, &message->failingElementIds.count, 0, sizeof(ElementId));
	}

	internal static void destructor(Plane* plane)
	{
		DestroyReferenceable(plane);
	}

	internal static void DestructApplicationException(ApplicationException* exception)
	{
		FreeOwnedPointer((void**)&exception->message);
	}

	/// <summary>
	/// exception_ptr's destructor: the last pointer to an exception destroys and frees it.
	/// </summary>
	internal static void __ExceptionPtrDestroy(void* self)
	{
		NativeExceptionPtrStorage* ptr = (NativeExceptionPtrStorage*)self;
		if (ptr->refCount != null && --*ptr->refCount == 0)
		{
			if (ptr->exception != null)
			{
				DestructApplicationException(ptr->exception);
				operator_delete(ptr->exception);
			}
			operator_delete(ptr->refCount);
		}
		ptr->exception = null;
		ptr->refCount = null;
	}

	/// <summary>
	/// SharedBuffer assignment: the target lets go of its block and shares the source's.
	/// </summary>
	internal static void SharedBuffer_assign(std.SharedBuffer* target, std.SharedBuffer* source)
	{
		NativeBufferStorage* to = (NativeBufferStorage*)target;
		NativeBufferStorage* from = (NativeBufferStorage*)source;
		if (to->data == from->data)
		{
			return;
		}
		if (to->refCount != null && --*to->refCount == 0)
		{
			operator_delete(to->data);
			operator_delete(to->refCount);
		}
		*to = *from;
		if (to->refCount != null)
		{
			++*to->refCount;
		}
	}

	/// <summary>
	/// ValueBuffer assignment: the target frees its data and takes a copy of the source's.
	/// </summary>
	internal static void ValueBuffer_assign(std.ValueBuffer* target, std.ValueBuffer* source)
	{
		NativeBufferStorage* to = (NativeBufferStorage*)target;
		NativeBufferStorage* from = (NativeBufferStorage*)source;
		if (to == from)
		{
			return;
		}
		FreeOwnedPointer((void**)&to->data);
		to->size = 0;
		if (from->data != null)
		{
			to->data = (byte*)@new((ulong)from->size);
			Buffer.MemoryCopy(from->data, to->data, from->size, from->size);
			to->size = from->size;
		}
	}

	internal static void DestroyStdBoxBcq(StdBoxBcq* box)
	{
		FreeOwnedPointer(&box->value);
	}

	internal static void DestroyUnmanagedBoxBcs(UnmanagedBoxBcs* box)
	{
		FreeOwnedPointer((void**)&box->block);
	}

	/// <summary>
	/// The target frees its block and takes a copy of the source's (the first long is the count
	/// of bytes after it).
	/// </summary>
	internal static void AssignUnmanagedBoxBcs(UnmanagedBoxBcs* target, UnmanagedBoxBcs* source)
	{
		if (target == source)
		{
			return;
		}
		DestroyUnmanagedBoxBcs(target);
		if (source->block != null)
		{
			long bytes = sizeof(long) + *source->block;
			target->block = (long*)@new((ulong)bytes);
			Buffer.MemoryCopy(source->block, target->block, bytes, bytes);
		}
	}

	/// <summary>
	/// memcpy_s: copies count bytes; more than the destination holds is an error.
	/// </summary>
	internal static void memcpy_s(void* destination, ulong destinationSize, void* source, ulong count)
	{
		Buffer.MemoryCopy(source, destination, destinationSize, count);
	}

	/// <summary>
	/// Makes the head node of an empty element-id tree and returns its address.
	/// </summary>
	internal static long kht(bju* allocator)
	{
		std.ld* head = (std.ld*)@new((ulong)sizeof(std.ld));
		head->left = head;
		head->parent = head;
		head->right = head;
		head->color = 1;
		head->isNil = 1;
		return (long)head;
	}

	/// <summary>
	/// Makes a tree node holding the id, its links pointing at the tree's head.
	/// </summary>
	internal static std.ld* kic(la* allocator, long head, ElementId* value)
	{
		std.ld* node = (std.ld*)@new((ulong)sizeof(std.ld));
		node->left = (std.ld*)head;
		node->parent = (std.ld*)head;
		node->right = (std.ld*)head;
		node->value = *value;
		return node;
	}

	internal static ARuntimeClass* ARuntimeClass_getBaseClass(ARuntimeClass* runtimeClass)
	{
		return runtimeClass == null ? null : runtimeClass->baseClass;
	}

	internal static void* operator_new(ulong count, ulong size)
	{
		return @new(count * size);
	}

	internal static void* operator_new(ulong count, ulong size, sbyte* fileName, int line)
	{
		return operator_new(count, size);
	}

	private static void FreeOwnedPointer(void** slot)
	{
		if (*slot != null)
		{
			operator_delete(*slot);
			*slot = null;
		}
	}
}
