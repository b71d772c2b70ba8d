using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CrtImplementationDetails
{
	/// <summary>
	/// The module load's native state: the handle of the message that a failing load step
	/// reports (Module1.AcquireLanguageSupport / ReleaseLanguageSupport).
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
		private long errorMessage;
	}
}
