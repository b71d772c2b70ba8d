/*
 * Declares a 16-byte native exception_ptr layout whose destruction is forwarded to
 * __ExceptionPtrDestroy, and a TrivialMoveHolder struct whose MoveAssign has an empty body.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct exception_ptr
	{
		private long data;

		public static unsafe void DestroyNativeHandle(exception_ptr* self)
		{
			Module1.__ExceptionPtrDestroy((void*)self);
		}
	}

	[NativeCppClass]
	internal struct TrivialMoveHolder
	{
		public static unsafe void MoveAssign(TrivialMoveHolder* target, TrivialMoveHolder* source)
		{
		}
	}
}
