namespace CrtImplementationDetails
{
	/// <summary>
	/// How far one initialization step of the module load has come.
	/// </summary>
	internal enum Progress
	{
		_NotStarted = 0,
		_Started = 1,
		_Finished = 2
	}

	/// <summary>
	/// Where the native static initialization of the module stands.
	/// </summary>
	internal enum __scrt_native_startup_state
	{
		uninitialized = 0,
		initializing = 1,
		initialized = 2
	}
}
