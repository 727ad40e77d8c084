namespace AlraLios.Enterprise.Admin.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISJobServerDestination
	{
		// Members the wrappers call that the type library import left out.
		bool Enabled { get; set; }
		string Name { get; }
		object PluginInterface { get; }
	}
}
