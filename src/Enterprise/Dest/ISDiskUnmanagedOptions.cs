/*
 * Declares the disk destination options: a read-only destination file list plus a user name and
 * password that can be read and set.
 */
namespace AlraLios.Enterprise.Dest
{
    public interface ISDiskUnmanagedOptions
    {
        AlraLios.Enterprise.Dest.DiskUnmanagedDestFiles DestinationFiles { get; }

        string Password { get; set; }

        string UserName { get; set; }
    }
}
