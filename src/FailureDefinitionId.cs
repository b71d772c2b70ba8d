using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
internal struct FailureDefinitionId
{
	private int data;
	/// <summary>
	/// The struct is 16 bytes; release goes through Module1.DestructFailureDefinitionId.
	/// </summary>
	public unsafe static void ReleaseFailureDefinitionId(FailureDefinitionId* self)
	{
		Module1.DestructFailureDefinitionId(self);
	}
}
