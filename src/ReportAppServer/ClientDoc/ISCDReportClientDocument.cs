/*
 * Declares the main COM interface of a report client document. Callers create or open a document
 * and work on it through the controller and model properties. They can replace its summary info
 * and options, register callbacks for formatting and field-mapping events, and then save or close
 * it. The runtime supplies every method through COM interop, so arguments and results are
 * marshaled as the attributes state.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    using AlraLios.ReportAppServer.DataDefModel;
    using AlraLios.ReportAppServer.ReportDefModel;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual and dispatchable, but unlike the cube-view and error-reporter interfaces it is not
    /// hidden. The GUID names the native interface this binds to.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)), Guid("369D6214-71F0-11D3-9DA5-00902741EE80"), ComImport]
    public interface ISCDReportClientDocument : ISCDClientDocument
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void New();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Open([MarshalAs(UnmanagedType.Struct), In] ref object DocumentPath, [In] int Options = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Close();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string DisplayName, [MarshalAs(UnmanagedType.Struct), In] ref object ParentFolderPath, [In] int Options = 0);
        /// <summary>
        /// These reserved placeholders keep the vtable layout. A ComImport interface binds by
        /// declaration order, so every member below depends on these five staying where they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60020017)]
        void reserved5();
        [DispId(0x60020018), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void reserved4();
        [DispId(0x60020019), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void reserved3();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6002001a)]
        void reserved2();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001b)]
        void reserved1();
        /// <summary>
        /// Undo and Redo carry the same DispIds as on the cube-view interface, but here they are
        /// hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Undo();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x16)]
        void Redo();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(110), MethodImpl(MethodImplOptions.InternalCall)]
        void BuildCube();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x70)]
        void VerifyDatabase();
        /// <summary>
        /// The two catalog getters take no arguments and return objects marshaled as COM interface
        /// pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(120), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FormulaFunctionCatalog GetFormulaFunctionCatalog();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x79)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SQLFunctionCatalog GetSQLFunctionCatalog();
        /// <summary>
        /// Takes two file paths as BSTRs. The parameter names mark one as the source of requests
        /// and the other as a log.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7e), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void PlayBackRequests([In, MarshalAs(UnmanagedType.BStr)] string bsFilePath, [MarshalAs(UnmanagedType.BStr), In] string bsLogFilePath);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(130), MethodImpl(MethodImplOptions.InternalCall)]
        void CancelProcessing();
        [DispId(0x83), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void FlushRequests();
        [DispId(0x88), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void RefreshReportDocument();
        /// <summary>
        /// ModifySummaryInfo and ModifyReportOptions take whole objects of the same types that the
        /// SummaryInfo and ReportOptions properties return.
        /// </summary>
        [DispId(0x8b), MethodImpl(MethodImplOptions.InternalCall)]
        void ModifySummaryInfo([MarshalAs(UnmanagedType.Interface), In] SummaryInfo newVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(140)]
        void ModifyReportOptions([In, MarshalAs(UnmanagedType.Interface)] ReportOptions newVal);
        /// <summary>
        /// Two more reserved slots, which hold the positions of every member declared after them.
        /// </summary>
        [DispId(0x60030030), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void reserved11();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030031)]
        void reserved10();
        /// <summary>
        /// Returns the available export formats as a single list interface.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x94)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ExportOptionsList GetAvailableExportFormats();
        [DispId(0x97), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ReadRecords();
        /// <summary>
        /// EnableEvent takes its settings as one EnableEventData object rather than as separate
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(150)]
        void EnableEvent([In, MarshalAs(UnmanagedType.Interface)] EnableEventData enableEventData);
        /// <summary>
        /// Callbacks come in Add/Remove pairs for five event kinds. Both methods of a pair take the
        /// same callback interface type.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x98), MethodImpl(MethodImplOptions.InternalCall)]
        void AddFormatSectionEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRFormatSectionEventCallBack formatSectionEventCallBack);
        [DispId(0x99), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFormatSectionEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRFormatSectionEventCallBack formatSectionEventCallBack);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x9a)]
        void AddFieldMappingEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRFieldMappingEventCallBack fieldMappingEventCallBack);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x9b)]
        void RemoveFieldMappingEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRFieldMappingEventCallBack fieldMappingEventCallBack);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x9c)]
        void AddBeforeFormatPageEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRBeforeFormatPageEventCallBack formatPageEventCallBack);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9d), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void RemoveBeforeFormatPageEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRBeforeFormatPageEventCallBack formatPageEventCallBack);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x9e)]
        void AddAfterFormatPageEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRAfterFormatPageEventCallBack formatPageEventCallBack);
        [DispId(0x9f), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAfterFormatPageEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRAfterFormatPageEventCallBack formatPageEventCallBack);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(160), MethodImpl(MethodImplOptions.InternalCall)]
        void AddFormatPageNoDataEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRFormatPageNoDataEventCallBack formatPageEventCallBack);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xa1), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFormatPageNoDataEventCallBack([In, MarshalAs(UnmanagedType.Interface)] ISCRFormatPageNoDataEventCallBack formatPageEventCallBack);
        /// <summary>
        /// The document's properties: whether it closes when released, its controllers, and the
        /// summary info and options of its report.
        /// </summary>
        bool AutoClose { get; set; }
        /// <summary>
        /// The seven controller properties are read-only, and each is declared with its full
        /// namespace.
        /// </summary>
        AlraLios.ReportAppServer.Controllers.DataDefController DataDefController { get; }
        AlraLios.ReportAppServer.Controllers.DatabaseController DatabaseController { get; }
        AlraLios.ReportAppServer.Controllers.ReportDefController ReportDefController { get; }
        AlraLios.ReportAppServer.Controllers.RowsetController RowsetController { get; }
        AlraLios.ReportAppServer.Controllers.PrintOutputController PrintOutputController { get; }
        AlraLios.ReportAppServer.Controllers.SubreportController SubreportController { get; }
        AlraLios.ReportAppServer.Controllers.CubeDefController CubeDefController { get; }
        /// <summary>
        /// AutoClose and this string are the only properties with setters.
        /// </summary>
        string ReportAppServer { get; set; }
        /// <summary>
        /// The four model properties below are read-only. For SummaryInfo and ReportOptions, the
        /// Modify methods above are the calls that take new values of these types.
        /// </summary>
        DataDefinition DataDefinition { get; }
        Database Database { get; }
        SummaryInfo SummaryInfo { get; }
        ReportOptions ReportOptions { get; }
    }
}
