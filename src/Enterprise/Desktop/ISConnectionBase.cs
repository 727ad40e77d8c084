/*
 * Declares a read-only COM dual interface that exposes a user's connection and logon details. The
 * strings come back as BSTRs and the dates as DateTime.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport, the member order fixes the vtable layout, so reordering the properties
    /// breaks early-bound calls.
    /// </summary>
    [ComImport, Guid("fec08020-434b-11d5-ad59-0003471250e1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    internal interface ISConnectionBase
    {
        /// <summary>
        /// Decimal 100 is 0x64, so the dispatch IDs run in sequence from 0x64 to 0x6a.
        /// </summary>
        [DispId(100)]
        string UserAlias { [DispId(100)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x65)]
        int UserID { [DispId(0x65)] get; }
        [DispId(0x66)]
        string ApsName { [DispId(0x66)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x67)]
        DateTime LastAccess { [DispId(0x67)] get; }
        [DispId(0x68)]
        DateTime LastLogon { [DispId(0x68)] get; }
        [DispId(0x69)]
        int FailedLogonCount { [DispId(0x69)] get; }
        [DispId(0x6a)]
        string AuthenticationMethod { [DispId(0x6a)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
