/*
 * Exercises low-level native helpers through raw pointers: a failure-message pointer is moved and
 * then released, pointer-sized moves empty their source, element copies are sized by element
 * width, slot exchanges return the old value, and a helper picks the larger of two unsigned
 * values. Each test allocates its own native memory through Module1 and checks results by reading
 * the raw 8-byte slots.
 */
using Xunit;

namespace Program.Tests
{
	public unsafe class NativeValueHelperTests
	{
		[Fact]
		public void FailureMessage_IsMovedThenReleasedOnce()
		{
			FailureMessage* message = (FailureMessage*)Module1.@new(184);
			message->description = (char*)Module1.@new(16);
			ProxyLink link;
			// The link is made before the transfer so that, after ReleaseMessage, it can report
			// whether the message was destroyed without the test reading the message itself.
			Module1.ProxyLink__ctor__ReferenceableClassPtr(&link, (ReferenceableClass*)message);
			FailureMessagePtr source, target = default;
			*(FailureMessage**)&source = message;

			FailureMessagePtr.TransferFrom(&target, &source);
			// After the transfer the source slot is zero and the target holds the original
			// pointer, so exactly one slot owns the message.
			Assert.True(*(long*)&source == 0 && *(FailureMessage**)&target == message);

			FailureMessagePtr.ReleaseMessage(&target);
			Assert.True(Module1.ProxyLink_getReferencedSharedPtr(&link) == null);
			Assert.Equal(0L, *(long*)&target);
			// This second release runs on a slot that already reads zero and must do nothing,
			// which keeps the message released only once.
			FailureMessagePtr.ReleaseMessage(&target);
			Module1.DestructProxyLink(&link);
		}

		[Fact]
		public void Moves_EmptyTheSource_AndANullTargetLeavesIt()
		{
			long source = 0x1000, target = 0;
			NativeParameterValueHandle block = default;
			// Each move hands 0x1000 on and zeroes the slot it came from: source to target, target
			// to block, then block back to source.
			CurveHandle.MoveCurveHandle((CurveHandle*)&target, (CurveHandle*)&source);
			Assert.Equal((0x1000L, 0L), (target, source));
			Module1.MoveDoubleParameterValue(&block, (NativeDoubleParameterValueHandle*)&target, null);
			Assert.Equal((0x1000L, 0L), (*(long*)&block, target));
			Module1.MoveSpecialParameterValue((NativeParameterValueHandle*)&source, (NativeSpecialParameterValueHandle*)&block, null);
			Assert.Equal((0x1000L, 0L), (source, *(long*)&block));

			long* buffer = stackalloc long[4] { 0x1000, 4, 0, 0 };
			// With a null target each helper returns without touching its source, so source keeps
			// 0x1000 and the buffer keeps 0x1000 and 4.
			FailureMessagePtr.TransferFrom(null, (FailureMessagePtr*)&source);
			CurveHandle.MoveCurveHandle(null, (CurveHandle*)&source);
			std.SharedBuffer.AssignSharedBuffer(null, (std.SharedBuffer*)buffer);
			std.ValueBuffer.AssignBuffer(null, (std.ValueBuffer*)buffer);
			Assert.Equal((0x1000L, 0x1000L, 4L), (source, buffer[0], buffer[1]));
		}

		/// <summary>
		/// Fills a 64-byte source with 0xAB, copies with a count of 3, and counts the leading 0xAB
		/// bytes in the destination, which gives the number of bytes written.
		/// </summary>
		static int CopiedBytes(delegate*<void*, void*, ulong, void> copy)
		{
			byte* from = (byte*)Module1.AllocateMemory(64);
			byte* to = (byte*)Module1.AllocateDebugMemory(64, null, 0);
			for (int i = 0; i < 64; i++)
				from[i] = 0xAB;
			copy(to, from, 3);
			int copied = 0;
			while (copied < 64 && to[copied] == 0xAB)
				copied++;
			Module1.FreeMemory(from);
			Module1.FreeDebugMemory(to, null, 0);
			return copied;
		}

		[Fact]
		public void Copies_TakeCountTimesTheElementWidth()
		{
			// With a count of 3, eight-byte elements give 24 bytes and four-byte elements give 12.
			Assert.Equal((24, 12, 24), (CopiedBytes(&Module1.CopyEightByteElements), CopiedBytes(&Module1.CopyFourByteElements), CopiedBytes(&Module1.CopyEightByteElementsAlt)));
		}

		[Fact]
		public void Exchanges_ReturnTheOldValue_AndLargerPointsAtTheLarger()
		{
			std.bjf* slot = (std.bjf*)0x10, next = (std.bjf*)0x20;
			std.ld* ldSlot = (std.ld*)0x30;
			void* ldNext = (void*)0x40;
			// Each exchange returns the slot's old pointer, 0x10 or 0x30, and leaves the slot
			// holding the new one.
			Assert.True(Module1.ExchangeBjfSlot(&slot, &next) == (std.bjf*)0x10 && slot == next);
			Assert.True(Module1.ExchangeLdWithPointer(&ldSlot, &ldNext) == (std.ld*)0x30 && ldSlot == ldNext);

			uint three = 3, seven = 7, otherSeven = 7;
			// Results are compared as addresses; on a tie, as with seven and otherSeven, the first
			// argument's address comes back.
			Assert.True(Module1.LargerUnsignedPointer(&three, &seven) == &seven);
			Assert.True(Module1.LargerUnsignedPointer(&seven, &three) == &seven);
			Assert.True(Module1.LargerUnsignedPointer(&seven, &otherSeven) == &seven);
		}
	}
}
