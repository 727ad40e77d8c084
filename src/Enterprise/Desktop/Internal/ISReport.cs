/*
 * Declares how .NET code calls a Report COM object through the runtime callable wrapper. Each
 * method carries a DispId for late-bound dispatch, and the order in which members are declared
 * fixes the vtable slots used for early-bound calls. The TypeLibType value 0x1040 combines the
 * dual and dispatchable flags, so both call paths are open. Strings cross as BSTR, object
 * arguments as VARIANT, and interface results come back as COM pointers that the runtime wraps. No
 * member uses PreserveSig, so a failure HRESULT from the server reaches the caller as an
 * exception.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Internal interface of the Report COM object.
	/// </summary>
	[ComImport]
	[Guid("E1D79B2F-A9C8-4B48-85D8-33419F4ACEBF")]
	[TypeLibType((short)0x1040)]
	public interface ISReport
	{
		/// <summary>
		/// The default value marshals as the enum's zero member, so omitting the argument requests
		/// that picture state rather than leaving it unspecified.
		/// </summary>
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		System.Object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));

		/// <summary>
		/// WindowHandle crosses as a 4-byte integer, not a pointer-sized value. Argument is packed
		/// into a VARIANT, so any value or COM object the server accepts can be boxed into it.
		/// </summary>
		[DispId(11)]
		void DoAction([In]int WindowHandle,[In]int ActionId,
			[In, MarshalAs(UnmanagedType.Struct)]System.Object Argument);

		/// <summary>
		/// Properties is marked [In] only, so the marshaler does not copy the VARIANT back after
		/// the call.
		/// </summary>
		[DispId(13)]
		void QueryProperties([In,MarshalAs(UnmanagedType.Struct)]System.Object Properties);

		/// <summary>
		/// InterfaceName is Optional, so late-bound callers may omit it. The result is an IDispatch
		/// pointer rather than a typed interface, so .NET code reaches its members through dynamic
		/// or reflection-based calls.
		/// </summary>
		[DispId(17)]
		[return:MarshalAs(UnmanagedType.IDispatch)]
		System.Object get_PluginInterface([In,Optional,MarshalAs(UnmanagedType.BStr)] System.String InterfaceName);

		/// <summary>
		/// TypeLibFunc 0x41 combines the restricted (1) and hidden (64) flags, keeping this member
		/// out of normal type-library browsing.
		/// </summary>
		[DispId(18)]
		[TypeLibFunc((short)(1 | 64))] // 0x41
		void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest
			Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)]string SubmitData);

		/// <summary>
		/// This is the COM DispId 19 method and takes an InfoObject, so it does not override
		/// Object.Equals and is reached only through this interface.
		/// </summary>
		[DispId(19)]
		bool Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);

		/// <summary>
		/// Save, DeleteNow, ReleaseLock and UnlockNow take no arguments and return nothing, so a
		/// caller learns of failure only through an exception.
		/// </summary>
		[DispId(28)]
		void Save();

		[DispId(29)]
		void DeleteNow();

		[DispId(35)]
		void ReleaseLock();

		/// <summary>
		/// storedDelta is marshalled as a BSTR, and a null string reaches the server as a null
		/// BSTR.
		/// </summary>
		[DispId(40)]
		void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);

		[DispId(42)]
		void UnlockNow();

		/// <summary>
		/// The marshaler turns the returned BSTR into a managed string and frees the BSTR, so
		/// callers own no unmanaged memory.
		/// </summary>
		[DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Serialize();

		[DispId(44)]
		void Deserialize([In, MarshalAs(UnmanagedType.BStr)]string SerialString);

		/// <summary>
		/// The result is marshalled from an OLE Automation DATE, which carries no time zone
		/// information.
		/// </summary>
		[DispId(45)]
		System.DateTime GetUpdateTimeStamp();

		/// <summary>
		/// The result crosses as a VARIANT_BOOL, the default for bool in COM interop methods.
		/// </summary>
		[DispId(46)]
		bool IsNew();

		/// <summary>
		/// nDeltaFlags selects which changes the returned delta string holds; ApplyDeltaEx expects
		/// a string produced with matching flags.
		/// </summary>
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_DeltaEx([In] int nDeltaFlags);

		/// <summary>
		/// Takes the same BSTR delta as ApplyDelta plus the flags value, which is passed as a plain
		/// int.
		/// </summary>
		[DispId(48)]
		void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)]string storedDelta, [In]int nDeltaFlags);

		/// <summary>
		/// The locale here is an integer, whereas get_FilesEx takes its locale as a BSTR string.
		/// </summary>
		[DispId(49)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLTitle([In]int lLocaleVal);

		/// <summary>
		/// bFallBack chooses whether a missing title for lLocaleVal is replaced by another locale's
		/// title; get_MLTitle takes no such choice.
		/// </summary>
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLTitleEx([In] int lLocaleVal,[In]bool bFallBack);

		[DispId(52)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLDescription([In] int lLocaleVal);
		
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_MLDescriptionEx([In]int lLocaleVal, [In]bool bFallBack);

		/// <summary>
		/// locOptions is an enum and is marshalled as its underlying integer.
		/// </summary>
		[DispId(56)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		[DispId(57)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// Returns a Files interface pointer, which the runtime wraps before handing it to the
		/// caller.
		/// </summary>
		[DispId(59)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);

		[DispId(60)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.Enterprise.Internal.Files RemoveSourceFiles();

		/// <summary>
		/// The lScopeID argument of this method and the next two names the same key, so their
		/// results are read, written and removed per scope.
		/// </summary>
		[DispId(517)]
		bool GetDeliveryRuleResults([In] int lScopeID);

		/// <summary>
		/// Value is marshalled as a VARIANT_BOOL.
		/// </summary>
		[DispId(518)]
		void SetDeliveryRuleResults([In] int lScopeID, [In] bool Value);

		[DispId(519)]
		void RemoveDeliveryRuleResults([In] int lScopeID);

		/// <summary>
		/// This DispId lies in the range assigned to type-library generated members, unlike the
		/// small fixed ids around it, so it must stay as written to match the server.
		/// </summary>
		[DispId(0x6002007E)]
		void RefreshProperties();

		/// <summary>
		/// DispIds need not rise in declaration order, because dispatch matches them by value. Here
		/// 177 follows 0x6002007E and precedes 233, and only the vtable order of the members
		/// matters for early binding.
		/// </summary>
		[DispId(177)]
		void QueryRepositoryOptions();

		/// <summary>
		/// The return type is ReportParameters, while the ReportParameters property returns
		/// ISReportParameters, so changing either type changes what callers receive.
		/// </summary>
		[DispId(233)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportParameters get_PromptGroupMembers([In, MarshalAs(UnmanagedType.BStr)] string groupID);
		// Members the wrappers call that the type library import left out.
		int ArtifactParentID { get; set; }
		/// <summary>
		/// Collection-typed members such as BusinessViews are get-only, so callers cannot assign a
		/// replacement collection through this interface.
		/// </summary>
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs BusinessViews { get; }
		/// <summary>
		/// Each get/set property occupies two consecutive vtable slots, getter first and then
		/// setter, in declaration order after the methods above.
		/// </summary>
		int CacheServerGroup { get; set; }
		/// <summary>
		/// A server group appears as an int paired with a CeGroupChoice enum. The same pattern
		/// repeats for the processing and viewing groups.
		/// </summary>
		AlraLios.Enterprise.CeGroupChoice CacheServerGroupChoice { get; set; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs CorporateCategories { get; }
		bool DeliverIfAlertIsTrue { get; set; }
		bool DeliveryEmptyDocument { get; set; }
		string DeliveryRuleExpression { get; set; }
		int DeliveryRuleOptions { get; set; }
		bool DeliverySkipped { get; set; }
		bool DisplayCustomDBConfiguration { get; }
		bool DisplayOriginalDBConfiguration { get; }
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings { get; }
		bool EnableRepository { get; set; }
		bool EnableThumbnail { get; set; }
		string Format { get; set; }
		AlraLios.Enterprise.Internal.ISFormatInfos FormatInfos { get; }
		string GroupFormula { get; set; }
		bool HasDynamicCascadePrompt { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves HyperlinkResolves { get; }
		bool IsDynamicRecipeintsScopeBatch { get; set; }
		bool IsPublicationGlobalDeliveryRuleJob { get; set; }
		bool IsPublicationJob { get; set; }
		bool IsRPTR { get; }
		bool KeepSavedData { get; set; }
		bool MergedArtifact { get; set; }
		string MimeType { get; }
		int MultiPassBursting { get; set; }
		bool NeedsLogon { get; set; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs PersonalCategories { get; }
		AlraLios.Enterprise.Desktop.Internal.ISLocales ProcessedLocales { get; }
		AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions ProcessingSecurityExtensions { get; }
		int ProcessingServerGroup { get; set; }
		AlraLios.Enterprise.CeGroupChoice ProcessingServerGroupChoice { get; set; }
		AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings PublicationDocumentVariableMappings { get; }
		bool PublicationKeepSavedData { get; set; }
		string RecordFormula { get; set; }
		/// <summary>
		/// ReportAddProcType is an enum and is marshalled as its underlying integer.
		/// </summary>
		AlraLios.Enterprise.Desktop.CeProcType ReportAddProcType { get; set; }
		AlraLios.Enterprise.Desktop.Internal.ISReportAlerts ReportAlerts { get; }
		int ReportDefaultXMLExportSelection { get; }
		AlraLios.Enterprise.Desktop.CeReportEngineType ReportEngineType { get; }
		string ReportFileName { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions ReportFormatOptions { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks ReportHyperlinks { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportLogons ReportLogons { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameters ReportParameters { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions ReportPrinterOptions { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions ReportRefreshOptions { get; }
		int ReportSavedXMLExportSelection { get; }
		AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo ReportXMLInfo { get; }
		AlraLios.Enterprise.Desktop.Internal.ISLocales RunLocales { get; }
		/// <summary>
		/// The four scheduling properties from here on are plain bool and int values that cross
		/// without conversion beyond VARIANT_BOOL for bool.
		/// </summary>
		bool SchedulingEnableTotalPageCount { get; set; }
		int SchedulingNumPagesToGenerate { get; set; }
		bool SchedulingUseReportGenerateCacheSettings { get; set; }
		bool SchedulingUseReportPageCountSettings { get; set; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs ScopeBatchDocObjects { get; }
		int ScopeBatchDocumentID { get; set; }
		int ScopeBatchObjectID { get; set; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs ScopeBatchObjects { get; }
		AlraLios.Enterprise.Internal.ISScopeBatchScopes ScopeBatchScopes { get; }
		int ScopeID { get; set; }
		bool ShowAllDataForNullProfileValues { get; set; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs SourceDocObjects { get; }
		int SourceDocumentID { get; set; }
		/// <summary>
		/// TotalPageCount is get-only.
		/// </summary>
		int TotalPageCount { get; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs Universes { get; }
		bool UseOldPromptStyle { get; set; }
		int ViewingLOVShareInterval { get; set; }
		int ViewingServerGroup { get; set; }
		AlraLios.Enterprise.CeGroupChoice ViewingServerGroupChoice { get; set; }
		bool ViewingShareHitDbOnRefresh { get; set; }
		int ViewingShareInterval { get; set; }
		bool ViewingShareReport { get; set; }
		bool ViewingUseLOVCustomSharingSettings { get; set; }
		bool ViewingUseReportSharingSettings { get; set; }
		/// <summary>
		/// VisibleLocales, RunLocales and ProcessedLocales all share the ISLocales type.
		/// </summary>
		AlraLios.Enterprise.Desktop.Internal.ISLocales VisibleLocales { get; }
	}
}
