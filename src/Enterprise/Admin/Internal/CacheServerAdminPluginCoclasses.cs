namespace AlraLios.Enterprise.Admin.Internal
{
  // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
  public interface CacheServerAdmin : ISCacheServerAdmin {}
  public interface PageServerAdmin : ISPageServerAdmin {}
  public interface PageServerConnection : ISPageServerConnection {}
  public interface PageServerConnections : ISPageServerConnections {}
}
