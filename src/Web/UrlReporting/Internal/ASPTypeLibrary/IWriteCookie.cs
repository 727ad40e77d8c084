/*
 * Declares a late-bound COM cookie that is mostly write-only. Item at default ID 0 stores a string
 * value under a VARIANT key, and the setters fill in cookie attributes. _NewEnum at ID -4 exposes
 * the keys for enumeration.
 */
namespace AlraLios.Web.UrlReporting.Internal.ASPTypeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D97A6DA0-A862-11CF-84AE-00A0C90C2BD8"), DefaultMember("Item")]
    internal interface IWriteCookie
    {
        [DispId(0)]
        void Item([In, MarshalAs(UnmanagedType.Struct)] object Key, [In, MarshalAs(UnmanagedType.BStr)] string value);
        /// <summary>
        /// Expires, Domain, Path and Secure have setters only, so they cannot be read back through
        /// this interface.
        /// </summary>
        DateTime Expires { [DispId(0x60020001)] set; }
        string Domain { [DispId(0x60020002)] set; }
        string Path { [DispId(0x60020003)] set; }
        bool Secure { [DispId(0x60020004)] set; }
        /// <summary>
        /// VariantBool marshals the result as a COM VARIANT_BOOL, where -1 is true and 0 is false.
        /// </summary>
        bool HasKeys { [return: MarshalAs(UnmanagedType.VariantBool)] [DispId(0x60020005)] get; }
        [DispId(-4)]
        object _NewEnum { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
