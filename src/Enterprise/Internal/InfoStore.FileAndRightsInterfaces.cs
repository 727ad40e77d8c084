/*
 * Declares COM-imported interfaces through which managed code reaches a native store's file
 * entries, format settings, explicit rights, explicit roles and ID lists, each bound to its native
 * interface by its Guid attribute. The collection interfaces share one cursor shape: Next, Reset
 * and Skip move a native position, Clone returns a copy, and the member with DispId -4 hands out
 * the native enumerator, which the custom marshaler wraps as an IEnumerator so foreach works.
 * Early-bound calls go through vtable slots in declaration order, so members must not be reordered
 * or inserted between existing ones.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A single stored file; DefaultMember makes Name the member used when late-bound code reads
    /// the object without naming a member.
    /// </summary>
    [Guid("58D27E23-B373-4AA3-8165-D6904E1B0F4E"), DefaultMember("Name"), TypeLibType((short) 0x1040), ComImport]
    public interface ISFile
    {
        /// <summary>
        /// LocalData is passed by ref as a VARIANT, so the native side can read the value passed in
        /// and replace it; any result comes back through that same argument.
        /// </summary>
        [DispId(2)]
        void CopyTo([MarshalAs(UnmanagedType.Struct), In, Out] ref object LocalData);
        /// <summary>
        /// OptionalInfo may be omitted; C# then passes Type.Missing, which reaches the native side
        /// as an absent VARIANT rather than null.
        /// </summary>
        [DispId(3)]
        void Overwrite([In, MarshalAs(UnmanagedType.Struct)] object LocalData, [MarshalAs(UnmanagedType.Struct), Optional, In] object OptionalInfo);
        /// <summary>
        /// Returns an upload interface instead of taking the content as a VARIANT argument; Size is
        /// 0 when omitted, and the returned object is a COM reference held by the caller.
        /// </summary>
        [DispId(7)][return: MarshalAs(UnmanagedType.Interface)]
        StreamingUploadFile StreamingOverwrite([In, DefaultParameterValue(0), Optional] int Size, [In, MarshalAs(UnmanagedType.Struct), Optional] object OptionalInfo);
        /// <summary>
        /// Same shape as Overwrite with a locale string first, marshaled as a BSTR; the other two
        /// arguments marshal as in Overwrite.
        /// </summary>
        [DispId(8)]
        void OverwriteML([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In, MarshalAs(UnmanagedType.Struct)] object LocalData, [MarshalAs(UnmanagedType.Struct), Optional, In] object OptionalInfo);
        /// <summary>
        /// The bool result crosses COM as a VARIANT_BOOL, the default for bool in COM interface
        /// methods.
        /// </summary>
        [DispId(9)]
        bool IsFileEncrypted();
        // Members the wrappers call that the type library import left out.
        string Name { get; }
        /// <summary>
        /// These getters have no DispId attribute, and their slots follow those of the methods
        /// above, so the native interface must expose them in this order.
        /// </summary>
        int NthFile { get; }
        AlraLios.Enterprise.Internal.ISStreamingFile StreamingFile { get; }
        int Size { get; }
        AlraLios.Enterprise.Internal.ISStreamingUploadFile StreamingUpload { get; }
        string ActualName { get; }
    }

    /// <summary>
    /// Format settings kept per document kind: most setters take a docKind string, and each setter
    /// has a getter keyed the same way.
    /// </summary>
    [Guid("5A0D19B5-E382-4B27-A64F-B9268B217F9A"), TypeLibType((short) 0x1040), ComImport]
    public interface ISFormatInfo
    {
        [DispId(1)][return: MarshalAs(UnmanagedType.BStr)]
        string GetSourceDocumentKind();
        [DispId(2)]
        void SetSourceDocumentKind([In, MarshalAs(UnmanagedType.BStr)] string srcDocKind);
        /// <summary>
        /// Takes no key and returns one int for the whole object, while GetFormat and SetFormat
        /// read and write the int stored under one docKind.
        /// </summary>
        [DispId(3)]
        int GetFormats();
        [DispId(5)]
        int GetFormat([In, MarshalAs(UnmanagedType.BStr)] string docKind);
        [DispId(6)]
        void SetFormat([In, MarshalAs(UnmanagedType.BStr)] string docKind, [In] int iFormat);
        /// <summary>
        /// The per-kind flag here and the object-wide flag in GetUseExportOptionsInReports are
        /// separate pairs of calls with their own setters.
        /// </summary>
        [DispId(7)]
        bool GetUseExportOptionsInReport([In, MarshalAs(UnmanagedType.BStr)] string docKind);
        [DispId(8)]
        void SetUseExportOptionsInReport([In, MarshalAs(UnmanagedType.BStr)] string docKind, [In] bool bVal);
        [DispId(9)]
        bool GetUseExportOptionsInReports();
        [DispId(10)]
        void SetUseExportOptionsInReports([In] bool bVal);
        [DispId(11)][return: MarshalAs(UnmanagedType.Interface)]
        DocumentObjects GetSelectedDocumentObjects();
        [DispId(12)][return: MarshalAs(UnmanagedType.IDispatch)]
        object GetCRFormatInterface([MarshalAs(UnmanagedType.BStr)] out string pstrInterfaceName);
        [DispId(13)][return: MarshalAs(UnmanagedType.Interface)]
        Properties GetProperties();
        /// <summary>
        /// Returned as IDispatch, so its members are reached only by late binding.
        /// </summary>
        [DispId(14)][return: MarshalAs(UnmanagedType.IDispatch)]
        object GetFormatOptionsObject();
        // Members the wrappers call that the type library import left out.
        string FormatString { get; set; }
        AlraLios.Enterprise.Internal.ISInfoObject FormatInfoObject { get; }
    }

    /// <summary>
    /// The file entries of a stored object, with cursor methods, add and delete calls, and appends
    /// into an existing entry.
    /// </summary>
    [Guid("69F6797B-F862-4189-BE62-105235FF72EB"), TypeLibType((short) 0x1040), ComImport]
    public interface ISFiles : IEnumerable
    {
        /// <summary>
        /// The out parameter is declared as a single File, so at most one element comes back per
        /// call; NumReturned reports how many the native side produced.
        /// </summary>
        [DispId(1), TypeLibFunc((short) 0x41)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out File ppFiles, out int NumReturned);
        [DispId(2), TypeLibFunc((short) 0x41)]
        void Reset();
        [DispId(3), TypeLibFunc((short) 0x41)]
        void Skip([In] int NumFiles);
        [DispId(4), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.Interface)]
        Files Clone();
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so foreach on this interface reaches
        /// the native enumerator through DispId -4.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// NthFile is 1 when omitted and OptionalInfo becomes an absent VARIANT; the added File is
        /// returned.
        /// </summary>
        [DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        File Add([MarshalAs(UnmanagedType.Struct), In] object LocalData, [In, DefaultParameterValue(1), Optional] int NthFile, [MarshalAs(UnmanagedType.Struct), In, Optional] object OptionalInfo);
        [DispId(7)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object FileToDelete);
        /// <summary>
        /// AppendFile takes a File object and AppendStream raw data in a VARIANT; both pick the
        /// target entry by fileIndex.
        /// </summary>
        [DispId(8)]
        void AppendFile([In] int fileIndex, [In, MarshalAs(UnmanagedType.Interface)] File pFileToAppend);
        [DispId(9)]
        void AppendStream([In] int fileIndex, [In, MarshalAs(UnmanagedType.Struct)] object vtStreamData);
        /// <summary>
        /// Takes Add's arguments with a locale string first; NthFile again defaults to 1.
        /// </summary>
        [DispId(11)][return: MarshalAs(UnmanagedType.Interface)]
        File AddML([MarshalAs(UnmanagedType.BStr), In] string Locale, [In, MarshalAs(UnmanagedType.Struct)] object LocalData, [In, DefaultParameterValue(1), Optional] int NthFile, [MarshalAs(UnmanagedType.Struct), In, Optional] object OptionalInfo);
        [DispId(12)]
        void DeleteML([MarshalAs(UnmanagedType.BStr), In] string Locale, [In, MarshalAs(UnmanagedType.Struct)] object FileToDelete);
        /// <summary>
        /// Same argument list as AddML, with a locale string first and NthFile defaulting to 1.
        /// </summary>
        [DispId(13)][return: MarshalAs(UnmanagedType.Interface)]
        File AddEncryptedFile([MarshalAs(UnmanagedType.BStr), In] string bstrLocale, [In, MarshalAs(UnmanagedType.Struct)] object LocalData, [In, DefaultParameterValue(1), Optional] int NthFile, [MarshalAs(UnmanagedType.Struct), Optional, In] object OptionalInfo);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Internal.ISFile this[object p0] { get; }
        int Count { get; }
        /// <summary>
        /// The getter returns the managed CeLocale type rather than a raw COM value.
        /// </summary>
        AlraLios.Enterprise.CeLocale Locale { get; }
    }

    /// <summary>
    /// Explicit rights, each given by five values: ID, Kind, Owner, Scope and ApplicableType.
    /// </summary>
    [Guid("C5841240-9F65-4975-BF2E-F63201222478"), TypeLibType((short) 0x1050), ComImport]
    public interface ISExplicitRights : IEnumerable
    {
        [DispId(1), TypeLibFunc((short) 0x41)]
        void Next([In] int RightsRequested, [MarshalAs(UnmanagedType.Interface)] out ExplicitRight Rights, out int RightsReturned);
        [DispId(2), TypeLibFunc((short) 0x41)]
        void Reset();
        [DispId(3), TypeLibFunc((short) 0x41)]
        void Skip([In] int NumRights);
        [DispId(4), TypeLibFunc((short) 0x41)][return: MarshalAs(UnmanagedType.Interface)]
        ExplicitRights Clone();
        [DispId(-4), TypeLibFunc((short) 0x41)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Delete takes the same five arguments as Add in the same order, and the indexer below
        /// takes five keys in that order, with the last typed object rather than string.
        /// </summary>
        [DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        ExplicitRight Add([In] int ID, [In, MarshalAs(UnmanagedType.BStr)] string Kind, [In] bool Owner, [In, MarshalAs(UnmanagedType.BStr)] string Scope, [In, MarshalAs(UnmanagedType.BStr)] string ApplicableType);
        [DispId(7)]
        void Delete([In] int ID, [In, MarshalAs(UnmanagedType.BStr)] string Kind, [In] bool Owner, [In, MarshalAs(UnmanagedType.BStr)] string Scope, [In, MarshalAs(UnmanagedType.BStr)] string ApplicableType);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Internal.ISExplicitRight this[int p0, string p1, bool p2, string p3, object p4] { get; }
        int Count { get; }
    }

    /// <summary>
    /// Explicit roles, keyed by an int ID; unlike the rights collection, Add and Delete take only
    /// that ID.
    /// </summary>
    [Guid("9EBC83B8-5BE4-41CF-A5AE-2DED73671833"), TypeLibType((short) 0x1050), ComImport]
    public interface ISExplicitRoles : IEnumerable
    {
        [DispId(1), TypeLibFunc((short) 0x41)]
        void Next([In] int RolesRequested, [MarshalAs(UnmanagedType.Interface)] out ExplicitRole Roles, out int RolesReturned);
        [DispId(2), TypeLibFunc((short) 0x41)]
        void Reset();
        [DispId(3), TypeLibFunc((short) 0x41)]
        void Skip([In] int NumRights);
        [DispId(4), TypeLibFunc((short) 0x41)][return: MarshalAs(UnmanagedType.Interface)]
        ExplicitRoles Clone();
        [DispId(-4), TypeLibFunc((short) 0x41)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The returned role is the entry created for the given ID.
        /// </summary>
        [DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        ExplicitRole Add([In] int ID);
        [DispId(7)]
        void Delete([In] int RoleToDelete);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Internal.ISExplicitRole this[object p0] { get; }
        int Count { get; }
    }

    /// <summary>
    /// Format entries, filled through Add and the returned FormatInfo's setters.
    /// </summary>
    [Guid("F13E311C-28F3-4096-9459-6E0D92410394"), TypeLibType((short) 0x1040), ComImport]
    public interface ISFormatInfos : IEnumerable
    {
        [DispId(1), TypeLibFunc((short) 0x41)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out FormatInfo ppFormatInfo, out int NumberReturned);
        [DispId(2), TypeLibFunc((short) 0x41)]
        void Reset();
        [DispId(3), TypeLibFunc((short) 0x41)]
        void Skip([In] int NumProps);
        [DispId(4), TypeLibFunc((short) 0x41)][return: MarshalAs(UnmanagedType.Interface)]
        FormatInfos Clone();
        [DispId(-4), TypeLibFunc((short) 0x41)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Takes no arguments and returns the new FormatInfo, whose settings are then set through
        /// its own methods.
        /// </summary>
        [DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        FormatInfo Add();
        /// <summary>
        /// The index is passed as a VARIANT, so callers may give whatever key type the native side
        /// accepts.
        /// </summary>
        [DispId(7)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
        /// <summary>
        /// Takes a property bag, an info object and a locale as an unsigned int.
        /// </summary>
        [DispId(8), TypeLibFunc((short) 0x41)]
        void SetInitialProperties([In, MarshalAs(UnmanagedType.Interface)] Properties pPropBag, [In, MarshalAs(UnmanagedType.Interface)] InfoObject pInfoObject, [In] uint Locale);
        [DispId(9)]
        void Cleanup();
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Internal.ISFormatInfo this[object p0] { get; }
        int Count { get; }
    }

    /// <summary>
    /// A collection of plain int IDs; its methods use a different DispId range from the other
    /// collections here.
    /// </summary>
    [Guid("F8D1B4FB-327F-40B9-943D-B175FDE7A674"), TypeLibType((short) 0x1040), ComImport]
    public interface ISIDCollection : ISCollectionBase
    {
        [DispId(0x60020000), TypeLibFunc((short) 1)]
        void Reset();
        [DispId(0x60020001), TypeLibFunc((short) 1)]
        void Skip([In] int NumProps);
        [DispId(-4), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [DispId(2)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        void Clear();
        /// <summary>
        /// Each call yields at most one ID through pId, with NumberReturned giving the count
        /// produced.
        /// </summary>
        [DispId(0x60030000), TypeLibFunc((short) 1)]
        void Next([In] int NumRequested, out int pId, out int NumberReturned);
        [DispId(0x60030002), TypeLibFunc((short) 1)][return: MarshalAs(UnmanagedType.Interface)]
        IDCollection Clone();
        /// <summary>
        /// Adds a bare int; nothing is returned, unlike the object collections' Add methods.
        /// </summary>
        [DispId(1)]
        void Add([In] int newId);
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        /// <summary>
        /// The indexer takes an object key and returns the stored int ID.
        /// </summary>
        int this[object p0] { get; }
    }
}
