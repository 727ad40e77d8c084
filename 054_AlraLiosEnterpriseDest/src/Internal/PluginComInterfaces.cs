namespace AlraLios.Enterprise.Dest.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISDiskUnmanaged : AlraLios.Enterprise.Internal.ISInfoObject
	{
	}
	public interface ISDiskUnmanagedOptions
	{
	}
}
