/*
 * Read-only contract for one file entry: its name plus its reader and writer counts.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISFRSAdminFile
    {
        string Filename
        {
            get;
        }

        int Readers
        {
            get;
        }

        int Writers
        {
            get;
        }

    }
}
