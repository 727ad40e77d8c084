namespace AlraLios.Enterprise.Dest.Internal
{
    // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
    public interface DiskUnmanaged : ISDiskUnmanaged {}
    public interface DiskUnmanagedDestFiles : ISDestinationFiles {}
    public interface DiskUnmanagedOptions : ISDiskUnmanagedOptions {}
}
