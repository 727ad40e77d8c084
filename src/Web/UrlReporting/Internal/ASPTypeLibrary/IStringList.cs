/*
 * Declares a late-bound COM string list used by dispatch ID. Item is the default member at ID 0
 * and takes its index as a VARIANT. _NewEnum at ID -4 returns the enumerator's IUnknown.
 */
namespace AlraLios.Web.UrlReporting.Internal.ASPTypeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("Item"), Guid("D97A6DA0-A85D-11CF-83AE-00A0C90C2BD8"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    internal interface IStringList
    {
        [DispId(0)]
        object Item([In] object i);
        int Count { [DispId(0x60020001)] get; }
        [DispId(-4)]
        object _NewEnum { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
