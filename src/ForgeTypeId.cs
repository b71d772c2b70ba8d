using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct ForgeTypeId
{
	private long data;
	/// <summary>
	/// Release goes through Module1.DestructForgeTypeId on the eight-byte value.
	/// </summary>
	public unsafe static void ReleaseForgeTypeId(ForgeTypeId* self)
	{
		Module1.DestructForgeTypeId(self);
	}
}
