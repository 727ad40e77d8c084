namespace AlraLios.Enterprise.Admin.Internal
{
  // Native interfaces that the wrappers call; members as the wrappers use them.
  public interface ISPageServerConnection
  {
    // Members the wrappers call that the type library import left out.
    int Connections { get; }
    string ServerName { get; }
  }
}
