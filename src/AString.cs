using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct AString
{
    private long data;
    /// <summary>
    /// Release goes through Module1.DestructAString on the eight-byte value.
    /// </summary>
    public unsafe static void ReleaseAString(AString* self)
    {
        Module1.DestructAString(self);
    }
}
