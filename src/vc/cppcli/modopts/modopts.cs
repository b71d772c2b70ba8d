/*
 * Four empty marker classes with only default constructors; the shown code gives them no members
 * or behavior.
 */
namespace vc.cppcli.modopts
{
    internal class IsChar8_t
    {
        public IsChar8_t()
        {
        }
    }

    internal class IsChar16_t
    {
        public IsChar16_t()
        {
        }
    }

    internal class IsChar32_t
    {
        public IsChar32_t()
        {
        }
    }

    internal class ThisPointer
    {
        public ThisPointer()
        {
        }
    }
}
