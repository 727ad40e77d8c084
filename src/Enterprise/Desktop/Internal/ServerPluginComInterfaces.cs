namespace AlraLios.Enterprise.Desktop.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface IExecProps
	{
		// Members the wrappers call that the type library import left out.
		string Args { get; set; }
		AlraLios.Enterprise.Desktop.Internal.IStringProps EnvDeleteVars { get; }
		AlraLios.Enterprise.Desktop.Internal.INameValuePairs EnvVars { get; }
		int ExecFlags { get; set; }
		string FilePath { get; set; }
		string WorkDir { get; set; }
	}
	public interface ISServerGeneralMetrics
	{
		// Members the wrappers call that the type library import left out.
		string CPU { get; }
		int CPUCount { get; }
		System.DateTime CurrentTime { get; }
		double DiskSpaceAvailable { get; }
		double DiskSpaceTotal { get; }
		int Memory { get; }
		string OperatingSystem { get; }
		System.DateTime StartTime { get; }
		string Version { get; }
	}
}
