/*
 * Declares COM interop metadata for a report client document: option and state enums, DISPID
 * tables, and ComImport classes and interfaces whose extern methods the runtime forwards to an
 * unmanaged COM object. A caller works through ClientDocumentClass or CubeViewClientDocumentClass
 * with New or Open, then Save or SaveAs, then Close. Option enum values are ORed into each
 * method's int Options argument. The DISPID enums repeat the DispId attribute numbers, so
 * late-bound IDispatch calls reach the same members as vtable calls through the dual interfaces.
 * No managed logic runs here; every method body lives in the COM server.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Processing state values are plain ordinals, not flags. Because Free is 0,
    /// default(CdProcessingStateEnum) and any unset field of this type read as Free.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("63DD4DD2-C20D-11D3-9DD2-00902741EE80")]
    public enum CdProcessingStateEnum
    {
        cdProcessingStateBackgroundProcessing = 2,
        cdProcessingStateBusy = 1,
        cdProcessingStateFree = 0
    }

    /// <summary>
    /// Each member is a single bit, from 65536 up to 33554432, so several combine with bitwise OR
    /// into Open's int Options. For example, 524288 (read-only) | 1048576 (retrieve picture image)
    /// gives 1572864. The default Options of 0 sets no bit.
    /// </summary>
    [Guid("B959F3CA-48A9-11D4-9E11-00902741EE80")]
    public enum CdReportClientDocumentOpenOptionsEnum
    {
        /// <summary>
        /// FHidden keeps this member out of type-library browsers, but its bit still works when
        /// ORed into Options.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        cdOpenReportNotRetrieveReportDocumentContents = 262144,
        cdReportClientDocumentNotReplaceDatasource = 33554432,
        cdReportClientDocumentOpenAsReadOnly = 524288,
        cdReportClientDocumentRefreshRepositoryObjects = 4194304,
        cdReportClientDocumentRetrievePictureImage = 1048576,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        cdReportClientDocumentRetrieveTableJoins = 8388608,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        cdOpenReportRetrieveMinimumReportDocument = 131072,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        cdOpenReportRetrieveNoReportDefinition = 65536
    }

    /// <summary>
    /// These are also single bits that OR together, so 1 | 65536 gives 65537. SaveAs defaults
    /// Options to 0, which sets neither bit.
    /// </summary>
    [Guid("D2349C82-09C3-11D4-9DFA-00902741EE80")]
    public enum CdReportClientDocumentSaveAsOptionsEnum
    {
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        cdReportClientDocumentSaveAsFenraBex7 = 65536,
        cdReportClientDocumentSaveAsOverwriteExisting = 1
    }

    /// <summary>
    /// The codes mix hex and decimal; in decimal they are 23, 29, 30, 31 and 32. They are ordinals
    /// rather than bits, so OR gives another code, not a set: 30 | 31 is 31.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("11FDEFD9-A6C5-457B-ACDD-BB9137E2010D")]
    public enum CdReportEngineEventEnum
    {
        cdReportEngineAfterFormatPageEvent = 0x1f,
        cdReportEngineBeforeFormatPageEvent = 30,
        cdReportEngineFormatPageEvent = 0x20,
        cdReportEngineFormatSectionEvent = 0x1d,
        cdReportEngineMappingFieldEvent = 0x17
    }

    /// <summary>
    /// No class interface is generated (ClassInterfaceType.None), so callers reach members through
    /// ISCDClientDocument or ClientDocument. ComSourceInterfaces names _ISCDClientDocumentEvents as
    /// the outgoing interface. Implementing _ISCDClientDocumentEvents_Event lets managed code
    /// subscribe to those events with +=.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E9820728-54F7-4F67-B792-468D3DA06DCE"), ComSourceInterfaces(typeof(_ISCDClientDocumentEvents))]
    public class ClientDocumentClass : ISCDClientDocument, ClientDocument, _ISCDClientDocumentEvents_Event
    {
        /// <summary>
        /// InternalCall externs route each call to the wrapped COM object. Member order in this
        /// class does not set vtable layout; the implemented interfaces do.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Close();

        /// <summary>
        /// Because of UnmanagedType.Struct, DocumentPath is marshalled as a VARIANT, and ref passes
        /// the server a pointer to it. Options takes CdReportClientDocumentOpenOptionsEnum bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Open([In, MarshalAs(UnmanagedType.Struct)] ref object DocumentPath, [In] int Options = 0);

        /// <summary>
        /// These hidden members are declared so the class satisfies ISCDClientDocument, which lists
        /// all five.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6000041b), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved1();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6000041a), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved2();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60000419), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved3();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60000418), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved4();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60000417), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved5();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Save();

        /// <summary>
        /// DisplayName travels as a BSTR and ParentFolderPath as a by-ref VARIANT. Options takes
        /// CdReportClientDocumentSaveAsOptionsEnum bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string DisplayName, [In, MarshalAs(UnmanagedType.Struct)] ref object ParentFolderPath, [In] int Options = 0);
    }

    /// <summary>
    /// FCanCreate marks this coclass as creatable, and it uses the same event source as
    /// ClientDocumentClass. On top of the shared document members it adds ImportWDF, Undo and Redo.
    /// </summary>
    [ComImport, Guid("966137CA-2D25-42F5-B679-24E8D196136A"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_ISCDClientDocumentEvents))]
    public class CubeViewClientDocumentClass : ISCDCubeViewClientDocument, CubeViewClientDocument, _ISCDClientDocumentEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void New();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Open([In, MarshalAs(UnmanagedType.Struct)] ref object DocumentPath, [In] int Options = 0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Close();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6000041b), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved1();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6000041a), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved2();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60000419)]
        public virtual extern void reserved3();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60000418)]
        public virtual extern void reserved4();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60000417), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void reserved5();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Save();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string DisplayName, [In, MarshalAs(UnmanagedType.Struct)] ref object ParentFolderPath, [In] int Options = 0);

        /// <summary>
        /// Unlike Open's DocumentPath, WDFPath is passed by value as a VARIANT. DispId 0x67 (103)
        /// equals DISPID_ImportWDF.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x67)]
        public virtual extern void ImportWDF([In, MarshalAs(UnmanagedType.Struct)] object WDFPath);

        /// <summary>
        /// DispIds 0x15 (21) and 0x16 (22) are the same numbers as DISPID_Undo and DISPID_Redo in
        /// DISPID_ISCDReportClientDocumentEnum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x15)]
        public virtual extern void Undo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        public virtual extern void Redo();
    }

    /// <summary>
    /// These are DISPIDs for late binding through IDispatch. New through SaveAs (9 to 13) equal the
    /// DispId attributes on ISCDClientDocument. The hex entries in decimal are 17 (0x11), 23
    /// (0x17), 26 to 29 (0x1a to 0x1d) and 31 (0x1f).
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("88471AEB-7782-11D4-9E20-00902741EE80")]
    public enum DISPID_ISCDClientDocumentEnum
    {
        DISPID_UID = 1,
        DISPID_DisplayName = 2,
        DISPID_Path = 3,
        DISPID_New = 9,
        DISPID_Open = 10,
        DISPID_Close = 11,
        DISPID_Save = 12,
        DISPID_SaveAs = 13,
        DISPID_IsModified = 14,
        DISPID_ReportAppSession = 0x11,
        DISPID_ProcessingState = 0x17,
        DISPID_IsReadOnly = 0x1a,
        DISPID_LocaleID = 0x1b,
        DISPID_EnterpriseSession = 0x1c,
        DISPID_IsOpen = 0x1d,
        DISPID_ProductLocaleID = 30,
        DISPID_PreferredViewingLocaleID = 0x1f
    }

    /// <summary>
    /// Each "-ing" event sits one below its "-ed" partner: Closing/Closed are 1/2, Saving/Saved are
    /// 3/4 and PropertyChanging/PropertyChanged are 8/9. PreClosing 5 and PreSaving 6 stand alone.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("B17DE83E-7C1B-11D3-9DAB-00902741EE80")]
    public enum DISPID_ISCDClientDocumentEventsEnum
    {
        DISPID__ISCDClientDocumentEventsOnClosed = 2,
        DISPID__ISCDClientDocumentEventsOnClosing = 1,
        DISPID__ISCDClientDocumentEventsOnPropertyChanged = 9,
        DISPID__ISCDClientDocumentEventsOnPropertyChanging = 8,
        DISPID__ISCDClientDocumentEventsOnSaved = 4,
        DISPID__ISCDClientDocumentEventsOnSaving = 3,
        DISPID__ISCDClientDocumentEventsPreClosing = 5,
        DISPID__ISCDClientDocumentEventsPreSaving = 6
    }

    /// <summary>
    /// In decimal these are 101 to 103. ImportWDF's 103 matches the DispId on
    /// CubeViewClientDocumentClass.ImportWDF.
    /// </summary>
    [Guid("ED0F6DF7-F649-11D4-9E4A-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCDCubeViewClientDocumentEnum
    {
        DISPID_CubeURI = 0x65,
        DISPID_CubeViewDocument = 0x66,
        DISPID_ImportWDF = 0x67
    }

    /// <summary>
    /// Entries are not ordered by value, which ranges from 15 (ErrorReporter) to 162
    /// (HistoryInfos). Each Add/Remove callback pair takes adjacent numbers, e.g. FormatSection
    /// uses 0x98 (152) and 0x99 (153). A number can repeat across DISPID enums because each applies
    /// to its own interface: 0x67 is RowsetController here and ImportWDF in the cube-view table.
    /// </summary>
    [Guid("0D02C44E-4C72-11D4-9E12-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCDReportClientDocumentEnum
    {
        DISPID_AddAfterFormatPageEventCallBack = 0x9e,
        DISPID_AddBeforeFormatPageEventCallBack = 0x9c,
        DISPID_AddFieldMappingEventCallBack = 0x9a,
        DISPID_AddFormatPageNoDataEventCallBack = 160,
        DISPID_AddFormatSectionEventCallBack = 0x98,
        DISPID_AutoClose = 0x92,
        DISPID_BuildCube = 110,
        DISPID_CancelProcessing = 130,
        DISPID_CubeBuilderType = 0x73,
        DISPID_CubeDefController = 0x68,
        DISPID_CustomFunctionController = 0x87,
        DISPID_DataDefController = 0x65,
        DISPID_DataDefinition = 0x76,
        DISPID_Database = 0x75,
        DISPID_DatabaseController = 0x66,
        DISPID_DocumentWindow = 0x13,
        DISPID_EnableEvent = 150,
        DISPID_ErrorReporter = 15,
        DISPID_FlushRequests = 0x83,
        DISPID_GetAvailableExportFormats = 0x94,
        DISPID_GetFormulaFunctionCatalog = 120,
        DISPID_GetSQLFunctionCatalog = 0x79,
        DISPID_HasUI = 0x12,
        DISPID_HistoryInfos = 0xa2,
        DISPID_MajorVersion = 0x7c,
        DISPID_MinorVersion = 0x7d,
        DISPID_ModifyReportOptions = 140,
        DISPID_ModifySummaryInfo = 0x8b,
        DISPID_PlayBackRequests = 0x7e,
        DISPID_PrintOptions = 0x8f,
        DISPID_PrintOutputController = 0x89,
        DISPID_QuerySubreportNames = 0x90,
        DISPID_ReadRecords = 0x97,
        DISPID_RecordingOutputFile = 0x80,
        DISPID_RefreshReportDocument = 0x88,
        DISPID_RemoveAfterFormatPageEventCallBack = 0x9f,
        DISPID_RemoveBeforeFormatPageEventCallBack = 0x9d,
        DISPID_RemoveFieldMappingEventCallBack = 0x9b,
        DISPID_RemoveFormatPageNoDataEventCallBack = 0xa1,
        DISPID_RemoveFormatSectionEventCallBack = 0x99,
        DISPID_ReportAppServer = 0x84,
        DISPID_ReportDefController = 0x69,
        DISPID_ReportDefinition = 0x77,
        DISPID_ReportDocument = 0x7b,
        DISPID_ReportOptions = 0x74,
        DISPID_ReportRequestStatus = 0x95,
        DISPID_ReportSource = 0x7a,
        DISPID_RepositoryLogonInfo = 0x8a,
        DISPID_Redo = 0x16,
        DISPID_RowsetController = 0x67,
        DISPID_SavedExportOptions = 0x93,
        DISPID_SearchController = 0x86,
        DISPID_Subreport = 0x91,
        DISPID_SubreportController = 0x85,
        DISPID_SummaryInfo = 0x71,
        DISPID_Undo = 0x15,
        DISPID_UndoManager = 0x10,
        DISPID_VerifyDatabase = 0x70
    }

    /// <summary>
    /// Report takes the error and detail messages as BSTRs. ReportErrorInfo replaces the detail
    /// string with an IUnknown error-info object. Both pass hwndParent as a 32-bit int and return a
    /// CdErrorReportReturnEnum.
    /// </summary>
    [Guid("8C122FA1-7471-42F0-95AD-632739A97C9C"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    public class ErrorReporterClass : ISCDErrorReporter, ErrorReporter
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern CdErrorReportReturnEnum Report([In] int hwndParent, [In] int nReportOptions, [In, MarshalAs(UnmanagedType.BStr)] string bsErrMsg, [In, MarshalAs(UnmanagedType.BStr)] string bsDetailMsg);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern CdErrorReportReturnEnum ReportErrorInfo([In] int hwndParent, [In] int nReportOptions, [In, MarshalAs(UnmanagedType.BStr)] string bsErrMsg, [In, MarshalAs(UnmanagedType.IUnknown)] object pErrorInfo);
    }

    /// <summary>
    /// This is an IUnknown-only interface with no IDispatch, so declaration order is the vtable
    /// order, and inserting or reordering members shifts every later slot. Without PreserveSig,
    /// each failing HRESULT surfaces as an exception. HasSubreports' bool comes back as the
    /// trailing out value.
    /// </summary>
    [ComImport, Guid("71D0EA63-9882-4ACA-AE6A-C134E424DCF1"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FRestricted), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReportClientDocumentInternal
    {
        /// <summary>
        /// The callee fills pVal with an interface pointer through an out parameter, not a return
        /// value.
        /// </summary>
        void GetInternalReportSource([MarshalAs(UnmanagedType.Interface)] out AlraLios.ReportAppServer.Controllers.ReportSource pVal);
        void HoldDocument([In] bool holdClientDoc);
        bool HasSubreports();
        void UpdateSubreportStatus([In] bool HasSubreports);
        /// <summary>
        /// Each of these three notifications carries the subreport's reportName as a BSTR.
        /// </summary>
        void OnSubreportDatabaseChange([In, MarshalAs(UnmanagedType.BStr)] string reportName);
        void OnSubreportDataDefinitionChange([In, MarshalAs(UnmanagedType.BStr)] string reportName);
        void OnSubreportReportDefinitionChange([In, MarshalAs(UnmanagedType.BStr)] string reportName);
        void OnSubreportRowsetCacheStatusChanged([In, MarshalAs(UnmanagedType.BStr)] string reportName, [In] int eventType, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRGroupPath groupPath);
        void UpdateDatabaseObjectModel([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Database pDatabase);
    }

    /// <summary>
    /// A .NET COM interface does not inherit base members into its own vtable. Each
    /// ISCDClientDocument member is therefore redeclared with new, in the base's exact order: New
    /// through SaveAs, then reserved5 down to reserved1. Changing that order would misalign every
    /// call made through this interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1DFA5950-82F2-11D5-B89E-00D0B71A7D9E")]
    public interface ISCDAnalysisClientDocument : ISCDClientDocument
    {
        [DispId(9)]
        new void New();
        [DispId(10)]
        new void Open([In, MarshalAs(UnmanagedType.Struct)] ref object DocumentPath, [In] int Options = 0);
        [DispId(11)]
        new void Close();
        [DispId(12)]
        new void Save();
        [DispId(13)]
        new void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string DisplayName, [In, MarshalAs(UnmanagedType.Struct)] ref object ParentFolderPath, [In] int Options = 0);
        [DispId(0x60000417), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void reserved5();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60000418)]
        new void reserved4();
        [DispId(0x60000419), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new void reserved3();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6000041a)]
        new void reserved2();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6000041b)]
        new void reserved1();
    }

    /// <summary>
    /// As a dual interface it is callable both through the vtable, in declaration order, and by
    /// DispId through IDispatch. The hidden reserved slots follow SaveAs, starting with reserved5.
    /// </summary>
    [ComImport, Guid("BADD8A08-704D-11D3-9DA3-00902741EE80"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISCDClientDocument
    {
        [DispId(9)]
        void New();
        [DispId(10)]
        void Open([In, MarshalAs(UnmanagedType.Struct)] ref object DocumentPath, [In] int Options = 0);
        [DispId(11)]
        void Close();
        [DispId(12)]
        void Save();
        [DispId(13)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string DisplayName, [In, MarshalAs(UnmanagedType.Struct)] ref object ParentFolderPath, [In] int Options = 0);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60000417)]
        void reserved5();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60000418)]
        void reserved4();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60000419)]
        void reserved3();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6000041a)]
        void reserved2();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6000041b)]
        void reserved1();
    }
}
