/*
 * Declares a COM interface that exposes a server group's servers, subgroups and server IDs as
 * read-only properties. Each property is bound to its own dispatch ID, from 102 through 104.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
    [Guid("0A95813D-5F72-46AE-AD30-3CAF20DB9562")]
    [TypeLibType((short)4160)]
    [ComImport]
    public interface ISServerGroupBase
    {
        [DispId(102)]
        GroupServers Servers
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(102)]
            get;
        }
        [DispId(0x67)]
        ServerGroupAssociates SubGroups
        {
            [DispId(0x67)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68)]
        ServerGroupAssociates ServerIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68)]
            get;
        }
    }
}
