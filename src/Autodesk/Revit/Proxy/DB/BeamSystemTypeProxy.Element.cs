using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB;

internal partial class BeamSystemTypeProxy
{
    internal unsafe BeamSystemTypeProxy(JoistSystemAttr* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
        : base((Element*)pNativeObj, owned)
    {
    }

    /// <summary>
    /// The beam system type is the native attribute element the proxy was made over.
    /// </summary>
    internal unsafe JoistSystemAttr* getBeamSystemType()
    {
        return (JoistSystemAttr*)getValidObject();
    }
}
