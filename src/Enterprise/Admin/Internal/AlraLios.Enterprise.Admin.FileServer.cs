namespace AlraLios.Enterprise.Admin.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
    /// <summary>
    /// ComImport class with no class interface: calls go through the interfaces below, so their
    /// DispIds must stay identical to the class members.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("F847298B-983E-42D0-B329-2DD518CECD90")]
    public class FRSAdminFilesClass : ISFRSAdminFiles, FRSAdminFiles, IEnumerable
    {
        /// <summary>
        /// Next may return fewer files than NumRequested; NumberReturned gives the count actually
        /// filled, and zero means the enumeration is exhausted.
        /// </summary>
        [DispId(0x60020000), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out FRSAdminFile ppFile, out int NumberReturned);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(0x60020001)]
        public virtual extern void Reset();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(0x60020002)]
        public virtual extern void Skip([In] int NumProps);
        
        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot; the custom marshaler wraps the server's
        /// IEnumVARIANT so foreach works on this collection.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
#endif

#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
    /// <summary>
    /// FCanCreate marks this coclass as creatable through its Guid, unlike the files collection,
    /// which carries no such flag.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("DB15020C-D1B5-40D8-AE05-34EDA86894AC")]
    public class FileServerAdminClass : ISFileRepositoryServerAdmin, FileServerAdmin
    {
        /// <summary>
        /// Commit sends pending administrative changes to the server.
        /// </summary>
        [DispId(120)]
        public virtual extern void Commit();
    }
#endif

    /// <summary>
    /// The DispIds here must match those on FRSAdminFilesClass, or dispatch calls reach the wrong
    /// member.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("4BE53C20-1929-4E26-B811-A8B075929D5C")]
    public interface ISFRSAdminFiles : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(0x60020000)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out FRSAdminFile ppFile, out int NumberReturned);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void Skip([In] int NumProps);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        AlraLios.Enterprise.Admin.Internal.ISFRSAdminFile this[object p0] { get; }
    }

    [ComImport, Guid("4B476AB1-F61F-11D3-AFEC-00902775D9DA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISFileRepositoryServerAdmin
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(120)]
        void Commit();
        // Members the wrappers call that the type library import left out.
        double AvailableDiskPercent { get; }
        double AvailableDiskSpace { get; }
        double BytesSent { get; }
        double BytesWritten { get; }
        int ClientConnections { get; }
        double DiskSpaceLeft { get; }
        string Hostname { get; }
        AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles ListActiveFiles { get; }
        int MaxIdleTime { get; }
        int MaxIdleTimeUpdate { get; set; }
        string RootDirectory { get; }
        string RootDirectoryUpdate { get; set; }
        double TotalDiskSpace { get; }
    }
}
