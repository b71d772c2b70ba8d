/// <summary>
/// How a converter treats a null managed argument: ConvertUsingNullReference (also named PassNull)
/// hands native code a null; any other option rejects the null.
/// </summary>
internal enum ManagedProxyToNativeOption
{
	Default = 0,
	ConvertUsingNullReference = 1,
	PassNull = ConvertUsingNullReference
}

/// <summary>
/// The conversion settings of one argument: its null option and its name for error reports.
/// </summary>
internal class ManagedProxyToNativeParameter
{
	internal ManagedProxyToNativeParameter(ManagedProxyToNativeOption option, string argName)
	{
		Option = option;
		ArgName = argName;
	}

	internal ManagedProxyToNativeOption Option { get; }

	internal string ArgName { get; }

	/// <summary>
	/// The message that the converters give the ArgumentNullExceptionProxy they throw.
	/// </summary>
	public override string ToString()
	{
		return "Value cannot be null.";
	}
}
