namespace AlraLios.Enterprise.Admin.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISEventServerAdminFile
	{
		// Members the wrappers call that the type library import left out.
		string Filename { get; }
		System.DateTime LastNotifiedTime { get; }
	}
}
