namespace AlraLios.Enterprise.Desktop.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISScheduleEvent
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Desktop.CeOnResult DependencyType { get; set; }
	}
	public interface ISFileEvent
	{
		// Members the wrappers call that the type library import left out.
		string FileName { get; set; }
		string ServerFriendlyName { get; set; }
	}
}
