/*
 * Declares a late-bound COM view of a session object. Every member call goes through IDispatch by
 * the dispatch ID given, so the IDs and BSTR marshaling must match the server object; member order
 * does not matter. StaticObjects and Contents return IVariantDictionary wrappers.
 */
namespace AlraLios.Web.UrlReporting.Internal.ASPTypeLibrary
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("D97A6DA0-A865-11CF-83AF-00A0C90C2BD8"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    internal interface ISessionObject
    {
        string SessionID { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020000)] get; }
        /// <summary>
        /// Dispatch ID 0 is the standard default-value ID, so indexing by a name string reads or
        /// writes that entry. let_Value below reaches the same ID with name and value as arguments.
        /// </summary>
        object this[[In, MarshalAs(UnmanagedType.BStr)] string bstrValue] { [DispId(0)] get; [DispId(0)] set; }
        [DispId(0)]
        void let_Value([In, MarshalAs(UnmanagedType.BStr)] string bstrValue, [In] object value);
        int Timeout { [DispId(0x60020004)] get; [DispId(0x60020004)] set; }
        [DispId(0x60020006)]
        void Abandon();
        int CodePage { [DispId(0x60020007)] get; [DispId(0x60020007)] set; }
        int LCID { [DispId(0x60020009)] get; [DispId(0x60020009)] set; }
        [DispId(0x6002000b)]
        ASPTypeLibrary.IVariantDictionary StaticObjects { get; }
        [DispId(0x6002000c)]
        ASPTypeLibrary.IVariantDictionary Contents { get; }
    }
}
