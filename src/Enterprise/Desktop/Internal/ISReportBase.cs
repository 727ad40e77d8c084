/*
 * Declares a COM interface over a native report object, so managed code reads and sets report
 * settings through runtime-routed calls instead of managed method bodies. Each accessor and method
 * is marked InternalCall and tagged with a DispId, so the CLR forwards every call to the wrapped
 * COM object. Getters that return collections or option objects are marshalled as COM interfaces
 * and typed as managed wrapper types, and strings cross as BSTRs. The interface extends
 * ISSupportReportParameters.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.Enterprise;			
using AlraLios.Enterprise.Internal;



namespace AlraLios.Enterprise.Desktop.Internal
{
    /// <summary>
    /// The Guid is the interface ID the runtime queries for when a COM object is cast to this type,
    /// so it must match the native interface or the cast throws InvalidCastException. TypeLibType
    /// 0x1040 sets the dual and dispatchable flags, so calls can bind through the vtable or through
    /// IDispatch.
    /// </summary>
    [ComImport , Guid("D020E880-D41A-11D3-809E-00902775D67E"), TypeLibType((short)0x1040)]
    public interface ISReportBase : ISSupportReportParameters
	{
        /// <summary>
        /// The returned COM pointer is wrapped by the runtime in a callable wrapper typed as
        /// ReportParameters.
        /// </summary>
        [DispId(0x65)]
        ReportParameters ReportParameters { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Only a getter is declared, so assigning ReportFileName from managed code fails at
        /// compile time.
        /// </summary>
        [DispId(0x60030000)]
        string ReportFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The getter and setter share one DispId, because IDispatch tells a property get from a
        /// put by invoke kind, not by ID.
        /// </summary>
        [DispId(0x60030001)]
        bool EnableThumbnail { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)] set; }
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the native call surfaces as a
        /// COMException instead of a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        void RefreshProperties();
        [DispId(0x67)]
        bool NeedsLogon { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] set; }
        [DispId(0x66)]
        ReportLogons ReportLogons { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6d)]
        string RecordFormula { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6d)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6d)] set; }
        /// <summary>
        /// This DispId is written in decimal: 110 is 0x6E, right after RecordFormula's 0x6D.
        /// </summary>
        [DispId(110)]
        string GroupFormula { [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(110)] set; }
        [DispId(0x71)]
        ReportFormatOptions ReportFormatOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x71)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x72)]
        ReportPrinterOptions ReportPrinterOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x72)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7d)]
        ProcessingExtensions ProcessingSecurityExtensions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x9b)]
        AlraLios.Enterprise.Internal.CeGroupChoice ViewingServerGroupChoice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9b)] set; }
        [DispId(0x9a)]
        int ViewingServerGroup { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9a)] set; }
        [DispId(0x9c)]
        string MimeType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9c)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x9d)]
        ReportAlerts ReportAlerts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x9d)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0xab)]
        bool EnableRepository { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xab)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xab)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb1)]
        void QueryRepositoryOptions();
        [DispId(0xc5)]
        ReportHyperlinks ReportHyperlinks { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0xcd)]
        CeProcType ReportAddProcType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)] set; }
        [DispId(0xce)]
        ReportRefreshOptions ReportRefreshOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0xd5)]
        ReportHyperlinkResolves HyperlinkResolves { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// 220 is 0xDC, so it sits between HyperlinkResolves (0xD5) and ViewingShareReport (0xDD).
        /// </summary>
        [DispId(220)]
        bool ViewingUseReportSharingSettings { [MethodImpl(MethodImplOptions.InternalCall), DispId(220)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(220)] set; }
        [DispId(0xdd)]
        bool ViewingShareReport { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd)] set; }
        [DispId(0xde)]
        int ViewingShareInterval { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xde)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xde)] set; }
        [DispId(0xdf)]
        bool ViewingShareHitDbOnRefresh { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdf)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdf)] set; }
        /// <summary>
        /// Early-bound calls reach each member by its vtable slot, which follows declaration order,
        /// not DispId order. 0x11A and 0x11B are declared here between 0xDF and 0xE5, so moving,
        /// inserting or removing lines shifts every later slot.
        /// </summary>
        [DispId(0x11a)]
        bool ViewingUseLOVCustomSharingSettings { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11a)] set; }
        [DispId(0x11b)]
        int ViewingLOVShareInterval { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11b)] set; }
        [DispId(0xe5)]
        AlraLios.Enterprise.Internal.ObjectRelativeIDs BusinessViews { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(230)]
        bool KeepSavedData { [MethodImpl(MethodImplOptions.InternalCall), DispId(230)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(230)] set; }
        [DispId(0xe7)]
        bool HasDynamicCascadePrompt { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe7)] get; }
        /// <summary>
        /// C# callers write report[groupID]. IndexerName gives the property the metadata name
        /// PromptGroupMembers instead of Item, so other languages see it under that name. The
        /// groupID is passed in as a BSTR.
        /// </summary>
        [DispId(0xe9), IndexerName("PromptGroupMembers")]
        ReportParameters this[[In, MarshalAs(UnmanagedType.BStr)] string groupID] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0xeb)]
        bool UseOldPromptStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeb)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeb)] set; }
        [DispId(0xf2)]
        AlraLios.Enterprise.Internal.ObjectRelativeIDs Universes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xf2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0xfb)]
        ReportXSLTInfo ReportXMLInfo { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfb)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0xfc)]
        int ReportDefaultXMLExportSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfc)] get; }
        [DispId(0xfd)]
        int ReportSavedXMLExportSelection { [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfd)] get; }
        [DispId(0x102)]
        AlraLios.Enterprise.Internal.CeGroupChoice ProcessingServerGroupChoice { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x102)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x102)] set; }
        [DispId(0x103)]
        int ProcessingServerGroup { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x103)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x103)] set; }
        /// <summary>
        /// 260 is 0x104, between ProcessingServerGroup (0x103) and CacheServerGroup (0x105).
        /// </summary>
        [DispId(260)]
        AlraLios.Enterprise.Internal.CeGroupChoice CacheServerGroupChoice { [MethodImpl(MethodImplOptions.InternalCall), DispId(260)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(260)] set; }
        [DispId(0x105)]
        int CacheServerGroup { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x105)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x105)] set; }
        [DispId(0x11f)]
        bool SchedulingUseReportPageCountSettings { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11f)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11f)] set; }
        [DispId(0x120)]
        bool SchedulingEnableTotalPageCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x120)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x120)] set; }
        [DispId(0x121)]
        bool SchedulingUseReportGenerateCacheSettings { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x121)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x121)] set; }
        /// <summary>
        /// 290 is 0x122, between 0x121 and TotalPageCount's 0x123.
        /// </summary>
        [DispId(290)]
        int SchedulingNumPagesToGenerate { [MethodImpl(MethodImplOptions.InternalCall), DispId(290)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(290)] set; }
        /// <summary>
        /// Read-only from managed code: only a getter is declared.
        /// </summary>
        [DispId(0x123)]
        int TotalPageCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x123)] get; }
        /// <summary>
        /// TypeLibFunc 0x40 is the hidden flag. It hides the member from type-library browsers, but
        /// it can still be called.
        /// </summary>
        [DispId(0x106)]
        CeReportEngineType ReportEngineType { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x106), TypeLibFunc(0x40)] get; }
        [DispId(0x109)]
        bool IsRPTR { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x109)] get; }
        /// <summary>
        /// Hidden like ReportEngineType. DisplayCustomDBConfiguration below also carries the hidden
        /// flag.
        /// </summary>
        [DispId(0x117)]
        bool DisplayOriginalDBConfiguration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x117), TypeLibFunc(0x40)] get; }
        [DispId(0x116)]
        bool DisplayCustomDBConfiguration { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x116), TypeLibFunc(0x40)] get; }
        /// <summary>
        /// VisibleLocales, ProcessedLocales and RunLocales are three separate getters with
        /// consecutive DispIds 0x11C to 0x11E. Each returns a Locales wrapper.
        /// </summary>
        [DispId(0x11c)]
        Locales VisibleLocales { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11c)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x11d)]
        Locales ProcessedLocales { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11d)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x11e)]
        Locales RunLocales { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11e)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
