namespace AlraLios.Enterprise.Auth.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISsecLDAP : AlraLios.Enterprise.Internal.ISInfoObject
	{
	}
}
