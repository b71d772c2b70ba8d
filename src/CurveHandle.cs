using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CurveHandle
{
    private long mjs;
    /// <summary>
    /// The source is zeroed before the destination is written, so the pointer has only one owner. A
    /// null destination leaves the source unchanged.
    /// </summary>
    public static unsafe void MoveCurveHandle(CurveHandle* A_0, CurveHandle* A_1)
    {
        if (A_0 != null)
        {
            GCurve* val = *(GCurve**)A_1;
            *(long*)A_1 = 0L;
            *(GCurve**)A_0 = val;
        }
    }
}
