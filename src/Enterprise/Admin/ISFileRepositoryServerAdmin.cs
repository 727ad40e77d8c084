/*
 * Contract for file-repository server administration. It has two writable Update settings, a
 * Commit call, and read-only host, traffic, disk-space, active-file, root-directory and idle-time
 * values. FileServerAdmin implements it over a COM object.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISFileRepositoryServerAdmin
    {
        string RootDirectoryUpdate
        {
            get;
            set;
        }

        int MaxIdleTimeUpdate
        {
            get;
            set;
        }

        void Commit();

        string Hostname
        {
            get;
        }

        double BytesWritten
        {
            get;
        }

        double BytesSent
        {
            get;
        }

        /// <summary>
        /// Returns the FRSAdminFiles wrapper class, not the ISFRSAdminFiles interface.
        /// </summary>
        FRSAdminFiles ListActiveFiles
        {
            get;
        }

        int ClientConnections
        {
            get;
        }

        double AvailableDiskSpace
        {
            get;
        }

        double DiskSpaceLeft
        {
            get;
        }

        double TotalDiskSpace
        {
            get;
        }

        double AvailableDiskPercent
        {
            get;
        }

        string RootDirectory
        {
            get;
        }

        int MaxIdleTime
        {
            get;
        }

    }
}
