using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct FailureDefinitionId
{
	private int lzk;
	/// <summary>
	/// The struct is 16 bytes; release goes through Module1.koo.
	/// </summary>
	public unsafe static void ReleaseFailureDefinitionId(FailureDefinitionId* A_0)
	{
		Module1.koo(A_0);
	}
}
