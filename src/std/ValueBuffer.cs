using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
internal struct ValueBuffer
{
    private long data;
    /// <summary>
    /// A null destination makes this a no-op; otherwise ValueBuffer_assign does the assignment.
    /// </summary>
    public static unsafe void AssignBuffer(ValueBuffer* target, ValueBuffer* source)
    {
        if (target != null)
        {
            Module1.ValueBuffer_assign(target, source);
        }
    }
}
