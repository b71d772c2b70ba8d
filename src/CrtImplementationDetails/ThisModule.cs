namespace CrtImplementationDetails
{
	/// <summary>
	/// Names this module: Module1.GetThisModuleHandle takes the module it is declared in.
	/// </summary>
	internal static class ThisModule
	{
	}
}
