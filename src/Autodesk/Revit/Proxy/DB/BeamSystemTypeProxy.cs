/*
 * Returns the native object from getBeamSystemType, typed as a JoistSystemAttr pointer.
 */
namespace Autodesk.Revit.Proxy.DB;

internal partial class BeamSystemTypeProxy : ElementTypeProxy
{
    internal unsafe JoistSystemAttr* getNativeObjectAsJoistSystemAttr()
    {
        return getBeamSystemType();
    }
}
