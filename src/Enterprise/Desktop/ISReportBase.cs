/*
 * Gives .NET code a typed view of an unmanaged COM report object. Each member has no body, and the
 * runtime forwards the call to the object, either by vtable slot in declaration order or by DispId
 * through IDispatch, since the interface is dual. Several getters hand back further COM
 * interfaces, such as parameters, logons, format and printer options, alerts and hyperlinks, so
 * most settings are reached by going from this object to those. Viewing, processing and cache
 * server groups are each set as a pair of a CeGroupChoice property and an int property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
  /// <summary>
  /// The Guid must equal the COM interface ID so the runtime can QueryInterface for it. Vtable
  /// calls bind by member position, so the members below must stay in the same order as the type
  /// library, and none may be moved or inserted in the middle.
  /// </summary>
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
  [Guid("D020E880-D41A-11D3-809E-00902775D67E")]
  internal interface ISReportBase : ISSupportReportParameters
  {
    /// <summary>
    /// Repeated with new and the same DispId as in ISSupportReportParameters because a ComImport
    /// interface does not take over its base's vtable slots. The base member has to be listed again
    /// first, or every later slot would be off by one.
    /// </summary>
    [DispId(101)]
    new ISReportParameters ReportParameters { [DispId(101), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Read-only BSTR string, which the interop layer turns into a managed string on return.
    /// </summary>
    [DispId(1610809344)]
    string ReportFileName { [DispId(1610809344), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    /// <summary>
    /// Inside a COM interface a bool crosses the boundary as VARIANT_BOOL by default, so this flag
    /// and the other flags need no MarshalAs.
    /// </summary>
    [DispId(1610809345)]
    bool EnableThumbnail { [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Takes no arguments and returns nothing. As with every member here, a failing HRESULT is
    /// raised as an exception by the interop layer instead of being returned.
    /// </summary>
    [DispId(1610809347)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RefreshProperties();

    [DispId(103)]
    bool NeedsLogon { [DispId(103), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(103), MethodImpl(MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// Interface-typed results come back wrapped in a runtime callable wrapper for the COM object,
    /// and a null pointer from the object arrives as null.
    /// </summary>
    [DispId(102)]
    ISReportLogons ReportLogons { [DispId(102), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Read-write BSTR. The [param: In] on the setter means the string is only passed to the object
    /// and nothing is copied back.
    /// </summary>
    [DispId(109)]
    string RecordFormula { [DispId(109), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(109), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    [DispId(110)]
    string GroupFormula { [return: MarshalAs(UnmanagedType.BStr)] [DispId(110), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(110), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    [DispId(113)]
    ISReportFormatOptions ReportFormatOptions { [DispId(113), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(114)]
    ISReportPrinterOptions ReportPrinterOptions { [DispId(114), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(125)]
    ISProcessingExtensions ProcessingSecurityExtensions { [DispId(125), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Paired with ViewingServerGroup below. The processing and cache groups follow the same
    /// choice-plus-int pattern at their own DispIds.
    /// </summary>
    [DispId(155)]
    CeGroupChoice ViewingServerGroupChoice { [DispId(155), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(155), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(154)]
    int ViewingServerGroup { [DispId(154), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(154), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(156)]
    string MimeType { [DispId(156), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(157)]
    ISReportAlerts ReportAlerts { [DispId(157), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(171)]
    bool EnableRepository { [DispId(171), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(171), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(177)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void QueryRepositoryOptions();

    [DispId(197)]
    ISReportHyperlinks ReportHyperlinks { [DispId(197), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(205)]
    CeProcType ReportAddProcType { [DispId(205), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(205), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(206)]
    ISReportRefreshOptions ReportRefreshOptions { [DispId(206), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(213)]
    ISReportHyperlinkResolves HyperlinkResolves { [DispId(213), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(220)]
    bool ViewingUseReportSharingSettings { [DispId(220), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(220), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(221)]
    bool ViewingShareReport { [DispId(221), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(221), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(222)]
    int ViewingShareInterval { [DispId(222), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(222), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(223)]
    bool ViewingShareHitDbOnRefresh { [DispId(223), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(223), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(229)]
    ISObjectRelativeIDs BusinessViews { [DispId(229), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(230)]
    bool KeepSavedData { [DispId(230), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(230), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(231)]
    bool HasDynamicCascadePrompt { [DispId(231), MethodImpl(MethodImplOptions.InternalCall)] get; }

    /// <summary>
    /// IndexerName gives this indexer the metadata name PromptGroupMembers, so COM and other
    /// languages see it as a named property. It is read-only, takes a group ID as a BSTR and
    /// returns a parameters interface for that ID.
    /// </summary>
    [DispId(233)]
    [IndexerName("PromptGroupMembers")]
    ISReportParameters this[[In] [MarshalAs(UnmanagedType.BStr)] string groupID] { [DispId(233), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(235)]
    bool UseOldPromptStyle { [DispId(235), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(235), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(242)]
    ISObjectRelativeIDs Universes { [DispId(242), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(251)]
    ISReportXSLTInfo ReportXMLInfo { [DispId(251), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// This and ReportSavedXMLExportSelection below are both read-only ints with no setter in this
    /// interface.
    /// </summary>
    [DispId(252)]
    int ReportDefaultXMLExportSelection { [DispId(252), MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(253)]
    int ReportSavedXMLExportSelection { [DispId(253), MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(258)]
    CeGroupChoice ProcessingServerGroupChoice { [DispId(258), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(258), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(259)]
    int ProcessingServerGroup { [DispId(259), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(259), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(260)]
    CeGroupChoice CacheServerGroupChoice { [DispId(260), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(260), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(261)]
    int CacheServerGroup { [DispId(261), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(261), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(263)]
    bool SchedulingUseReportPageCountSettings { [DispId(263), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(263), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(264)]
    bool SchedulingEnableTotalPageCount { [DispId(264), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(264), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(265)]
    bool SchedulingUseReportGenerateCacheSettings { [DispId(265), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(265), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    [DispId(266)]
    int SchedulingNumPagesToGenerate { [DispId(266), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(266), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

    /// <summary>
    /// Read-only int with no setter, unlike the Scheduling page-count settings just above it.
    /// </summary>
    [DispId(267)]
    int TotalPageCount { [DispId(267), MethodImpl(MethodImplOptions.InternalCall)] get; }
  }
}
