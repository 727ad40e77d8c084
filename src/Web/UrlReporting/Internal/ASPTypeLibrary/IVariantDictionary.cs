/*
 * Declares a late-bound COM dictionary of VARIANT keys and values. Entries are read and written
 * through the default ID 0 and removed singly or all at once. ISessionObject exposes two of these
 * dictionaries.
 */
namespace AlraLios.Web.UrlReporting.Internal.ASPTypeLibrary
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4A7DEB90-B069-11D0-B373-00A0C90C2BD8")]
    public interface IVariantDictionary
    {
        /// <summary>
        /// UnmanagedType.Struct marshals the key as a VARIANT, so any automation type can serve as
        /// a key. The same applies to get_Key and Remove.
        /// </summary>
        object this[[In, MarshalAs(UnmanagedType.Struct)] object VarKey] { [DispId(0)] get; [DispId(0)] set; }
        [DispId(0)]
        void let_Item([In, MarshalAs(UnmanagedType.Struct)] object VarKey, [In] object value);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60020003)]
        object get_Key([In, MarshalAs(UnmanagedType.Struct)] object VarKey);
        int Count { [DispId(0x60020004)] get; }
        [DispId(-4)]
        object _NewEnum { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [DispId(0x60020006)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object VarKey);
        [DispId(0x60020007)]
        void RemoveAll();
    }
}
