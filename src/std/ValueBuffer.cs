using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
internal struct ValueBuffer
{
    private long lws;
    /// <summary>
    /// A null destination makes this a no-op; otherwise pxm does the assignment.
    /// </summary>
    public static unsafe void AssignBuffer(ValueBuffer* A_0, ValueBuffer* A_1)
    {
        if (A_0 != null)
        {
            Module1.pxm(A_0, A_1);
        }
    }
}
