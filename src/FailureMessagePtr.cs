/*
 * Treats an 8-byte native pointer to a FailureMessage as an owning slot. TransferFrom moves the
 * message into a target slot and zeroes the source, and ReleaseMessage destroys and frees the
 * message and zeroes its slot.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FailureMessagePtr
{
	private long pointer;

	public static unsafe void TransferFrom(FailureMessagePtr* target, FailureMessagePtr* source)
	{
		if (target != null)
		{
			// For example, if source holds message A and target holds B, afterwards target holds A
			// and source is zero, and B is overwritten without being released. A null target
			// leaves source unchanged.
			FailureMessage* message = (FailureMessage*)(*(long*)source);
			*(long*)source = 0L;
			*(long*)target = (long)message;
		}
	}

	public static unsafe void ReleaseMessage(FailureMessagePtr* self)
	{
		// The slot is zeroed even when it was already empty, so a repeated release is harmless.
		FailureMessage* message = (FailureMessage*)(*(long*)self);
		if (message != null)
		{
			Module1.DestructFailureMessage(message);
			Module1.delete((void*)message, 184uL);
		}
		*(long*)self = 0L;
	}
}
