/*
 * Moves an eight-byte curve pointer between handles: the source is zeroed and the target gets the
 * old pointer. A null target leaves the source untouched.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CurveHandle
{
    private long pointer;
    public static unsafe void MoveCurveHandle(CurveHandle* target, CurveHandle* source)
    {
        if (target != null)
        {
            GCurve* val = *(GCurve**)source;
            *(long*)source = 0L;
            *(GCurve**)target = val;
        }
    }
}
