/*
 * Declares managed views of COM interfaces so .NET code can call into the native report server's
 * report source, result-field, rowset, cursor and search-result objects. Each interface is
 * ComImport with a fixed GUID, and every member is runtime-implemented, so each call is forwarded
 * through the COM object's vtable and has no managed body. The runtime assigns vtable slots in
 * declaration order, so the order of members, including each property's getter before its setter,
 * has to match the native interface. DispIds only matter to late-bound IDispatch callers of the
 * dual interfaces. Interface values travel as interface pointers, object values as VARIANTs and
 * strings as BSTRs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
namespace AlraLios.ReportAppServer.Controllers
{
    /// <summary>
    /// IUnknown-only interface: its slots start right after QueryInterface, AddRef and Release, and
    /// it has no IDispatch path, so the DispIds below are not used to route calls. FHidden hides it
    /// from type-library browsers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("1C3E0BF3-9651-11D4-9C53-00A0C9A41661"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISCRReportSourceInternal
    {
        /// <summary>
        /// Each property takes two consecutive slots, getter then setter, so swapping the accessors
        /// or inserting a member between properties would send calls to the wrong native entry.
        /// </summary>
        [DispId(1)]
        RemoteAgent RemoteAgent
        {
            // The result is marshalled as an interface pointer and surfaces as a runtime-callable
            // wrapper around the native object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Getter and setter exchange the controller as an interface pointer.
        /// </summary>
        [DispId(2)]
        DatabaseController DatabaseController
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(3)]
        DataDefController DataDefController
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// CeLocale has no MarshalAs and uses its type's default marshalling. Both accessors are
        /// flagged hidden in the type library.
        /// </summary>
        [DispId(4)]
        CeLocale ProductLocaleID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)][param: In]
            set;
        }

        /// <summary>
        /// Getter and setter exchange the rowset controller as an interface pointer.
        /// </summary>
        [DispId(5)]
        RowsetController RowsetController
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(6)]
        ReportOptions ReportOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Has no DispId. Its slot is fixed only by its position after the ReportOptions setter
        /// (DispId 6) and before PreferredViewingLocaleID (DispId 8). The export result comes back
        /// as a VARIANT mapped to object. pRequestContext is marked optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object ExportInternal([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ExportOptions pExportOptions, [In, Optional, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);

        [DispId(8)]
        CeLocale PreferredViewingLocaleID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)][param: In]
            set;
        }

        /// <summary>
        /// Both accessors of this property are hidden in the type library.
        /// </summary>
        [DispId(9)]
        SubreportController SubreportController
        {
            [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
    /// <summary>
    /// Dual interface: callers can reach it either through the vtable or by DispIds 1 to 4 via
    /// IDispatch.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D51C90B5-C95E-4F23-9282-91898ED27CAD")]
    public interface ISCRResultFieldController
    {
        /// <summary>
        /// Takes a target index and a typed ISCRField, and returns an int from the native call.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Add([In] int IndexToAdd, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
        /// <summary>
        /// Unlike Add, this takes the field as a VARIANT rather than a typed ISCRField.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object Field);
        /// <summary>
        /// The field is again a VARIANT. The destination is a plain int index.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Move([In, MarshalAs(UnmanagedType.Struct)] object Field, [In] int IndexToMoveTo);
        /// <summary>
        /// Passes a whole Fields collection in one call instead of repeated Add calls.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddFields([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Fields fields);
    }
    /// <summary>
    /// Dual interface whose DispIds skip values (1, 3, 6, 10, 11, …). Vtable slots still follow
    /// declaration order, not DispId order, so moving a declaration breaks early-bound calls even
    /// when its DispId stays the same.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("503575AD-433C-11D3-8C41-00A0C9E71919")]
    public interface ISCRRowsetController
    {
        /// <summary>
        /// Takes a group path and rowset metadata, and returns a Rowset interface.
        /// </summary>
        [DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        AlraLios.ReportAppServer.DataDefModel.Rowset GetRowset([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.RowsetMetaData MetaData);
        /// <summary>
        /// Fills the supplied Rowset from the native side starting at RowNumber. It returns
        /// nothing, so the caller keeps using the Rowset it passed in.
        /// </summary>
        [DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FetchRowsetBatchByRowN([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Rowset Rowset, [In] int RowNumber);
        /// <summary>
        /// Returns an int row number for a record key, found through the given cursor.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FindRowNByRecordKey([In, MarshalAs(UnmanagedType.Interface)] RowsetCursor Cursor, [In] int recordKey);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        AlraLios.ReportAppServer.DataDefModel.TotallerNodes GetSubTotallerNodes([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath ParentGroupPath);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        AlraLios.ReportAppServer.DataDefModel.TotallerNode GetTotallerNode([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath);

        /// <summary>
        /// 0xf is DispId 15 and 0x10 on the next member is 16, continuing after Refresh's 0x12
        /// (18).
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xf)]
        void SetRowsetDirty([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath pGroupPath);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10)]
        void SetTotallerDirty([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath pGroupPath);
        /// <summary>
        /// Takes no arguments, so it applies to whatever the native controller holds rather than to
        /// one group path.
        /// </summary>
        [DispId(0x11), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearClientCaches();

        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Refresh();

        /// <summary>
        /// DispId 20 is 0x14. It sits between Refresh at 0x12 (18) and GetSQLStatement at 0x15
        /// (21), so 19 has no member in this interface.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)][TypeLibFunc(TypeLibFuncFlags.FHidden)]
        string GetGroupPathDisplayText([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [In, MarshalAs(UnmanagedType.BStr)] string Separator);

        /// <summary>
        /// Returns a BSTR and also writes a second BSTR to Reserved through an out parameter.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        string GetSQLStatement([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [Out, Optional, DefaultParameterValue("0"), MarshalAs(UnmanagedType.BStr)] out string Reserved);
        /// <summary>
        /// Limit is optional. When it is omitted the caller sends 0 through DefaultParameterValue.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        AlraLios.ReportAppServer.DataDefModel.Values BrowseFieldValues([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRField Field, [In, Optional, DefaultParameterValue(0)] int Limit);
        /// <summary>
        /// Same pattern as BrowseFieldValues, but for a table, returning Records instead of Values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)][DispId(0x17)]
        AlraLios.ReportAppServer.DataDefModel.Records BrowseTableValues([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRTable Table, [In, Optional, DefaultParameterValue(0)] int Limit);

        /// <summary>
        /// Combines a group path, a filter, the selected fields and a recursion flag into one call.
        /// The returned RowsetSearchResult is paged with FetchNextBatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18), TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.Interface)]
        RowsetSearchResult GetSearchResult([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Filter Filter, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Fields SelectedFields, [In] bool RecursiveGroupSearch);
        /// <summary>
        /// Returns a bool for the given field.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanBrowseField([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);

        /// <summary>
        /// Destination is a VARIANT. If only the first three arguments are given, the call sends
        /// StartRow 0, StartCol 0, NumOfRows -1, NumOfCols -1 and WithSpecialFields true.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)]
        void SaveToXML([In, MarshalAs(UnmanagedType.Struct)] object Destination, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Rowset pRowset, [In, Optional, DefaultParameterValue(0)] int StartRow, [In, Optional, DefaultParameterValue(0)] int StartCol, [In, Optional, DefaultParameterValue(-1)] int NumOfRows, [In, Optional, DefaultParameterValue(-1)] int NumOfCols, [In, Optional, DefaultParameterValue(true)] bool WithSpecialFields);

        /// <summary>
        /// Advise and Unadvise take a raw IUnknown pointer rather than a typed interface, so the
        /// native side receives whatever object the caller passes.
        /// </summary>
        [DispId(0x1f), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Unadvise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        /// <summary>
        /// Hidden, and takes no arguments.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FillServerCache();

        /// <summary>
        /// MetaData is optional. Reserved is an ordinary C# default of 0, so C# callers may omit
        /// it.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        RowsetCursor CreateCursor([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath, [In, Optional, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.RowsetMetaData MetaData, [In] int Reserved = 0);

        /// <summary>
        /// PutSpecialFieldValue and GetSpecialFieldValue are a pair keyed by
        /// CrSpecialFieldTypeEnum, with the value carried as a VARIANT in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2b), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void PutSpecialFieldValue([In] CrSpecialFieldTypeEnum atype, [In, MarshalAs(UnmanagedType.Struct)] object val);
        [DispId(0x2c), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
        object GetSpecialFieldValue([In] CrSpecialFieldTypeEnum atype);
        /// <summary>
        /// Returns an int record key for the given group path.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetFirstRecordKey([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath GroupPath);
    }
    /// <summary>
    /// Derives from ISCRCursor in .NET. For ComImport interfaces, inherited members do not occupy
    /// slots in the derived vtable, so only the members declared here map onto this interface's
    /// slots. It has no DispIds and no InterfaceType, so the runtime default applies.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("AC39A23C-A8A5-11D5-9E7F-00902741EE80")]
    public interface ISCRRowsetCursor : AlraLios.ReportAppServer.DataDefModel.ISCRCursor
    {
        /// <summary>
        /// MoveFirst and MoveLast return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveLast();
        /// <summary>
        /// MoveNext and MovePrevious return a bool from the native cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool MovePrevious();
        /// <summary>
        /// reserved defaults to 0, so C# callers can pass just the index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MoveTo([In] int Index, [In] int reserved = 0);

        /// <summary>
        /// AddNew and Delete are hidden from the type library and take no arguments, so they act on
        /// the cursor itself.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddNew();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Delete();
        /// <summary>
        /// reserved10 through reserved1 have no parameters or results and are hidden. They still
        /// occupy slots in the declared order, 10 down to 1, after Delete.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void reserved10();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void reserved9();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void reserved8();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void reserved7();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void reserved6();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void reserved5();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void reserved4();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void reserved3();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void reserved2();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void reserved1();
    }
    /// <summary>
    /// Hidden dual interface with a single member.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D4487330-6DA9-11D4-8D35-00A0C9E71919")]
    public interface ISCRRowsetSearchResult
    {
        /// <summary>
        /// DispId 11, and it returns a bool from the native search result.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FetchNextBatch();
    }
}
