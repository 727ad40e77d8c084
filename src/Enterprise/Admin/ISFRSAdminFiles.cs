/*
 * Contract for a file-entry collection read by Object index, with a count.
 */
namespace AlraLios.Enterprise.Admin
{
    using System;

    public interface ISFRSAdminFiles
    {
        FRSAdminFile this[Object index]
        {
            get;
        }

        int Count
        {
            get;
        }

    }
}
