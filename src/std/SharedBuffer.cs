using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
internal struct SharedBuffer
{
    private long data;
    /// <summary>
    /// A null destination makes this a no-op; otherwise SharedBuffer_assign does the assignment.
    /// </summary>
    public static unsafe void AssignSharedBuffer(SharedBuffer* target, SharedBuffer* source)
    {
        if (target != null)
        {
            Module1.SharedBuffer_assign(target, source);
        }
    }
}
