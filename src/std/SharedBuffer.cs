using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
internal struct SharedBuffer
{
    private long mgz;
    /// <summary>
    /// A null destination makes this a no-op; otherwise pxl does the assignment.
    /// </summary>
    public static unsafe void AssignSharedBuffer(SharedBuffer* A_0, SharedBuffer* A_1)
    {
        if (A_0 != null)
        {
            Module1.pxl(A_0, A_1);
        }
    }
}
