namespace AlraLios.Enterprise.Admin.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISJobServerDestination
	{
	}
}
