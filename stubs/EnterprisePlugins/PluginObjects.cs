// Stand-in for the native plug-in objects of the enterprise server (the classes behind the plug-in
// parts' Internal interfaces), written out from those interfaces: each member keeps its value in the
// object's property bag (SI_<NAME>, see PluginBags.cs) or answers "not supported"; the members that
// do more are in PluginServer.cs.
using AlraLios.Stubs.Enterprise;
namespace AlraLios.Stubs.Enterprise.Plugins
{
	public partial class FolderObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Folder
	{
		public FolderObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		/// <summary>
		/// In this stub get_FilesEx and get_SourceFiles, here and on the other plug-in objects,
		/// only read a bag entry keyed by the call's arguments. Nothing in these classes writes
		/// that entry, so they give null unless a value was put there by hand. The native object
		/// lists the files it holds for that locale.
		/// </summary>
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISFolder.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISFolder.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "SourceFiles:" + @locOptions); }
	}
	public partial class FavoritesFolderObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.FavoritesFolder
	{
		public FavoritesFolderObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "SourceFiles:" + @locOptions); }
	}
	public partial class ReportObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Report
	{
		public ReportObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		/// <summary>
		/// In this stub the delivery-rule result calls throw, and so do RefreshProperties and
		/// QueryRepositoryOptions below. The native report object keeps a delivery result for each
		/// scope and can reload its own properties.
		/// </summary>
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.GetDeliveryRuleResults(int @lScopeID) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReport.SetDeliveryRuleResults(int @lScopeID, bool @Value) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReport.RemoveDeliveryRuleResults(int @lScopeID) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReport.RefreshProperties() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReport.QueryRepositoryOptions() { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportParameters AlraLios.Enterprise.Desktop.Internal.ISReport.get_PromptGroupMembers(string @groupID) { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.ReportParameters>(Record.Props, "PromptGroupMembers:" + @groupID); }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ArtifactParentID { get { return PluginBags.Get<int>(Record.Props, "SI_ARTIFACTPARENTID"); } set { PluginBags.Put(Record.Props, "SI_ARTIFACTPARENTID", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISReport.BusinessViews { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_BUSINESSVIEWS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.CacheServerGroup { get { return PluginBags.Get<int>(Record.Props, "SI_CACHESERVERGROUP"); } set { PluginBags.Put(Record.Props, "SI_CACHESERVERGROUP", value); MarkDirty(); } }
		AlraLios.Enterprise.CeGroupChoice AlraLios.Enterprise.Desktop.Internal.ISReport.CacheServerGroupChoice { get { return PluginBags.Get<AlraLios.Enterprise.CeGroupChoice>(Record.Props, "SI_CACHESERVERGROUPCHOICE"); } set { PluginBags.Put(Record.Props, "SI_CACHESERVERGROUPCHOICE", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISReport.CorporateCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_CORPORATECATEGORIES"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.DeliverIfAlertIsTrue { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERIFALERTISTRUE"); } set { PluginBags.Put(Record.Props, "SI_DELIVERIFALERTISTRUE", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.DeliveryEmptyDocument { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERYEMPTYDOCUMENT"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYEMPTYDOCUMENT", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReport.DeliveryRuleExpression { get { return PluginBags.Get<string>(Record.Props, "SI_DELIVERYRULEEXPRESSION"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYRULEEXPRESSION", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.DeliveryRuleOptions { get { return PluginBags.Get<int>(Record.Props, "SI_DELIVERYRULEOPTIONS"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYRULEOPTIONS", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.DeliverySkipped { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERYSKIPPED"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYSKIPPED", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.DisplayCustomDBConfiguration { get { return PluginBags.Get<bool>(Record.Props, "SI_DISPLAYCUSTOMDBCONFIGURATION"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.DisplayOriginalDBConfiguration { get { return PluginBags.Get<bool>(Record.Props, "SI_DISPLAYORIGINALDBCONFIGURATION"); } }
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings AlraLios.Enterprise.Desktop.Internal.ISReport.DynamicRecipientProfileValueMappings { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings>(Record.Props, "SI_DYNAMICRECIPIENTPROFILEVALUEMAPPINGS"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.EnableRepository { get { return PluginBags.Get<bool>(Record.Props, "SI_ENABLEREPOSITORY"); } set { PluginBags.Put(Record.Props, "SI_ENABLEREPOSITORY", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.EnableThumbnail { get { return PluginBags.Get<bool>(Record.Props, "SI_ENABLETHUMBNAIL"); } set { PluginBags.Put(Record.Props, "SI_ENABLETHUMBNAIL", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReport.Format { get { return PluginBags.Get<string>(Record.Props, "SI_FORMAT"); } set { PluginBags.Put(Record.Props, "SI_FORMAT", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISFormatInfos AlraLios.Enterprise.Desktop.Internal.ISReport.FormatInfos { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFormatInfos>(Record.Props, "SI_FORMATINFOS"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReport.GroupFormula { get { return PluginBags.Get<string>(Record.Props, "SI_GROUPFORMULA"); } set { PluginBags.Put(Record.Props, "SI_GROUPFORMULA", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.HasDynamicCascadePrompt { get { return PluginBags.Get<bool>(Record.Props, "SI_HASDYNAMICCASCADEPROMPT"); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves AlraLios.Enterprise.Desktop.Internal.ISReport.HyperlinkResolves { get { return PluginBags.Sub(Record.Props, "SI_HYPERLINKRESOLVES", () => new DesktopReportHyperlinkResolvesStandIn()); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.IsDynamicRecipeintsScopeBatch { get { return PluginBags.Get<bool>(Record.Props, "SI_ISDYNAMICRECIPEINTSSCOPEBATCH"); } set { PluginBags.Put(Record.Props, "SI_ISDYNAMICRECIPEINTSSCOPEBATCH", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.IsPublicationGlobalDeliveryRuleJob { get { return PluginBags.Get<bool>(Record.Props, "SI_ISPUBLICATIONGLOBALDELIVERYRULEJOB"); } set { PluginBags.Put(Record.Props, "SI_ISPUBLICATIONGLOBALDELIVERYRULEJOB", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.IsPublicationJob { get { return PluginBags.Get<bool>(Record.Props, "SI_ISPUBLICATIONJOB"); } set { PluginBags.Put(Record.Props, "SI_ISPUBLICATIONJOB", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.IsRPTR { get { return PluginBags.Get<bool>(Record.Props, "SI_ISRPTR"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.KeepSavedData { get { return PluginBags.Get<bool>(Record.Props, "SI_KEEPSAVEDDATA"); } set { PluginBags.Put(Record.Props, "SI_KEEPSAVEDDATA", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.MergedArtifact { get { return PluginBags.Get<bool>(Record.Props, "SI_MERGEDARTIFACT"); } set { PluginBags.Put(Record.Props, "SI_MERGEDARTIFACT", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReport.MimeType { get { return PluginBags.Get<string>(Record.Props, "SI_MIMETYPE"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.MultiPassBursting { get { return PluginBags.Get<int>(Record.Props, "SI_MULTIPASSBURSTING"); } set { PluginBags.Put(Record.Props, "SI_MULTIPASSBURSTING", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.NeedsLogon { get { return PluginBags.Get<bool>(Record.Props, "SI_NEEDSLOGON"); } set { PluginBags.Put(Record.Props, "SI_NEEDSLOGON", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISReport.PersonalCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_PERSONALCATEGORIES"); } }
		AlraLios.Enterprise.Desktop.Internal.ISLocales AlraLios.Enterprise.Desktop.Internal.ISReport.ProcessedLocales { get { return PluginBags.Sub(Record.Props, "SI_PROCESSEDLOCALES", () => new DesktopLocalesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions AlraLios.Enterprise.Desktop.Internal.ISReport.ProcessingSecurityExtensions { get { return PluginBags.Sub(Record.Props, "SI_PROCESSINGSECURITYEXTENSIONS", () => new DesktopProcessingExtensionsStandIn()); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ProcessingServerGroup { get { return PluginBags.Get<int>(Record.Props, "SI_PROCESSINGSERVERGROUP"); } set { PluginBags.Put(Record.Props, "SI_PROCESSINGSERVERGROUP", value); MarkDirty(); } }
		AlraLios.Enterprise.CeGroupChoice AlraLios.Enterprise.Desktop.Internal.ISReport.ProcessingServerGroupChoice { get { return PluginBags.Get<AlraLios.Enterprise.CeGroupChoice>(Record.Props, "SI_PROCESSINGSERVERGROUPCHOICE"); } set { PluginBags.Put(Record.Props, "SI_PROCESSINGSERVERGROUPCHOICE", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings AlraLios.Enterprise.Desktop.Internal.ISReport.PublicationDocumentVariableMappings { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings>(Record.Props, "SI_PUBLICATIONDOCUMENTVARIABLEMAPPINGS"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.PublicationKeepSavedData { get { return PluginBags.Get<bool>(Record.Props, "SI_PUBLICATIONKEEPSAVEDDATA"); } set { PluginBags.Put(Record.Props, "SI_PUBLICATIONKEEPSAVEDDATA", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReport.RecordFormula { get { return PluginBags.Get<string>(Record.Props, "SI_RECORDFORMULA"); } set { PluginBags.Put(Record.Props, "SI_RECORDFORMULA", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.CeProcType AlraLios.Enterprise.Desktop.Internal.ISReport.ReportAddProcType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeProcType>(Record.Props, "SI_REPORTADDPROCTYPE"); } set { PluginBags.Put(Record.Props, "SI_REPORTADDPROCTYPE", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportAlerts AlraLios.Enterprise.Desktop.Internal.ISReport.ReportAlerts { get { return PluginBags.Sub(Record.Props, "SI_REPORTALERTS", () => new DesktopReportAlertsStandIn()); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ReportDefaultXMLExportSelection { get { return PluginBags.Get<int>(Record.Props, "SI_REPORTDEFAULTXMLEXPORTSELECTION"); } }
		AlraLios.Enterprise.Desktop.CeReportEngineType AlraLios.Enterprise.Desktop.Internal.ISReport.ReportEngineType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportEngineType>(Record.Props, "SI_REPORTENGINETYPE"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReport.ReportFileName { get { return PluginBags.Get<string>(Record.Props, "SI_REPORTFILENAME"); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks AlraLios.Enterprise.Desktop.Internal.ISReport.ReportHyperlinks { get { return PluginBags.Sub(Record.Props, "SI_REPORTHYPERLINKS", () => new DesktopReportHyperlinksStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions AlraLios.Enterprise.Desktop.Internal.ISReport.ReportRefreshOptions { get { return PluginBags.Sub(Record.Props, "SI_REPORTREFRESHOPTIONS", () => new DesktopReportRefreshOptionsStandIn()); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ReportSavedXMLExportSelection { get { return PluginBags.Get<int>(Record.Props, "SI_REPORTSAVEDXMLEXPORTSELECTION"); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo AlraLios.Enterprise.Desktop.Internal.ISReport.ReportXMLInfo { get { return PluginBags.Sub(Record.Props, "SI_REPORTXMLINFO", () => new DesktopReportXSLTInfoStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISLocales AlraLios.Enterprise.Desktop.Internal.ISReport.RunLocales { get { return PluginBags.Sub(Record.Props, "SI_RUNLOCALES", () => new DesktopLocalesStandIn()); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.SchedulingEnableTotalPageCount { get { return PluginBags.Get<bool>(Record.Props, "SI_SCHEDULINGENABLETOTALPAGECOUNT"); } set { PluginBags.Put(Record.Props, "SI_SCHEDULINGENABLETOTALPAGECOUNT", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.SchedulingNumPagesToGenerate { get { return PluginBags.Get<int>(Record.Props, "SI_SCHEDULINGNUMPAGESTOGENERATE"); } set { PluginBags.Put(Record.Props, "SI_SCHEDULINGNUMPAGESTOGENERATE", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.SchedulingUseReportGenerateCacheSettings { get { return PluginBags.Get<bool>(Record.Props, "SI_SCHEDULINGUSEREPORTGENERATECACHESETTINGS"); } set { PluginBags.Put(Record.Props, "SI_SCHEDULINGUSEREPORTGENERATECACHESETTINGS", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.SchedulingUseReportPageCountSettings { get { return PluginBags.Get<bool>(Record.Props, "SI_SCHEDULINGUSEREPORTPAGECOUNTSETTINGS"); } set { PluginBags.Put(Record.Props, "SI_SCHEDULINGUSEREPORTPAGECOUNTSETTINGS", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISReport.ScopeBatchDocObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SCOPEBATCHDOCOBJECTS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ScopeBatchDocumentID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEBATCHDOCUMENTID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEBATCHDOCUMENTID", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ScopeBatchObjectID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEBATCHOBJECTID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEBATCHOBJECTID", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISReport.ScopeBatchObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SCOPEBATCHOBJECTS"); } }
		AlraLios.Enterprise.Internal.ISScopeBatchScopes AlraLios.Enterprise.Desktop.Internal.ISReport.ScopeBatchScopes { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISScopeBatchScopes>(Record.Props, "SI_SCOPEBATCHSCOPES"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ScopeID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEID", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.ShowAllDataForNullProfileValues { get { return PluginBags.Get<bool>(Record.Props, "SI_SHOWALLDATAFORNULLPROFILEVALUES"); } set { PluginBags.Put(Record.Props, "SI_SHOWALLDATAFORNULLPROFILEVALUES", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISReport.SourceDocObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SOURCEDOCOBJECTS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.SourceDocumentID { get { return PluginBags.Get<int>(Record.Props, "SI_SOURCEDOCUMENTID"); } set { PluginBags.Put(Record.Props, "SI_SOURCEDOCUMENTID", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.TotalPageCount { get { return PluginBags.Get<int>(Record.Props, "SI_TOTALPAGECOUNT"); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISReport.Universes { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_UNIVERSES"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.UseOldPromptStyle { get { return PluginBags.Get<bool>(Record.Props, "SI_USEOLDPROMPTSTYLE"); } set { PluginBags.Put(Record.Props, "SI_USEOLDPROMPTSTYLE", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingLOVShareInterval { get { return PluginBags.Get<int>(Record.Props, "SI_VIEWINGLOVSHAREINTERVAL"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGLOVSHAREINTERVAL", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingServerGroup { get { return PluginBags.Get<int>(Record.Props, "SI_VIEWINGSERVERGROUP"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGSERVERGROUP", value); MarkDirty(); } }
		AlraLios.Enterprise.CeGroupChoice AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingServerGroupChoice { get { return PluginBags.Get<AlraLios.Enterprise.CeGroupChoice>(Record.Props, "SI_VIEWINGSERVERGROUPCHOICE"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGSERVERGROUPCHOICE", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingShareHitDbOnRefresh { get { return PluginBags.Get<bool>(Record.Props, "SI_VIEWINGSHAREHITDBONREFRESH"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGSHAREHITDBONREFRESH", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingShareInterval { get { return PluginBags.Get<int>(Record.Props, "SI_VIEWINGSHAREINTERVAL"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGSHAREINTERVAL", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingShareReport { get { return PluginBags.Get<bool>(Record.Props, "SI_VIEWINGSHAREREPORT"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGSHAREREPORT", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingUseLOVCustomSharingSettings { get { return PluginBags.Get<bool>(Record.Props, "SI_VIEWINGUSELOVCUSTOMSHARINGSETTINGS"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGUSELOVCUSTOMSHARINGSETTINGS", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReport.ViewingUseReportSharingSettings { get { return PluginBags.Get<bool>(Record.Props, "SI_VIEWINGUSEREPORTSHARINGSETTINGS"); } set { PluginBags.Put(Record.Props, "SI_VIEWINGUSEREPORTSHARINGSETTINGS", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.Internal.ISLocales AlraLios.Enterprise.Desktop.Internal.ISReport.VisibleLocales { get { return PluginBags.Sub(Record.Props, "SI_VISIBLELOCALES", () => new DesktopLocalesStandIn()); } }
	}
	public partial class UserGroupObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.UserGroup
	{
		public UserGroupObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		object AlraLios.Enterprise.Desktop.Internal.ISUserGroup.get_Picture(AlraLios.Enterprise.CePictureState @RequestedPicture) { return PluginBags.Get<object>(Record.Props, "Picture:" + @RequestedPicture); }
		/// <summary>
		/// Equals throws in this stub, here and on the other plug-in objects that declare it. The
		/// native object compares itself with the given info object.
		/// </summary>
		bool AlraLios.Enterprise.Desktop.Internal.ISUserGroup.Equals(AlraLios.Enterprise.InfoObject @pTargetObj) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Desktop.Internal.ISUserGroup.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.Files>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Desktop.Internal.ISUserGroup.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.Files>(Record.Props, "SourceFiles:" + @locOptions); }
		/// <summary>
		/// RemoveFiles and RemoveSourceFiles throw in this stub on every object that declares them.
		/// The native object removes those files and returns them.
		/// </summary>
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISUserGroup.RemoveFiles(string @Locale) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISUserGroup.RemoveSourceFiles() { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ISGroupAliases AlraLios.Enterprise.Desktop.Internal.ISUserGroup.Aliases { get { return PluginBags.Sub(Record.Props, "SI_ALIASES", () => new DesktopGroupAliasesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates AlraLios.Enterprise.Desktop.Internal.ISUserGroup.ParentGroups { get { return PluginBags.Sub(Record.Props, "SI_PARENTGROUPS", () => new DesktopGroupAssociatesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValues AlraLios.Enterprise.Desktop.Internal.ISUserGroup.ProfileValues { get { return PluginBags.Sub(Record.Props, "SI_PROFILEVALUES", () => new DesktopProfileValuesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates AlraLios.Enterprise.Desktop.Internal.ISUserGroup.SubGroups { get { return PluginBags.Sub(Record.Props, "SI_SUBGROUPS", () => new DesktopGroupAssociatesStandIn()); } }
	}
	public partial class SmtpObject : InfoObjectStandIn, AlraLios.Enterprise.Dest.Internal.Smtp, AlraLios.Enterprise.Internal.DestinationPlugin
	{
		public SmtpObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
	}
	public partial class FtpObject : InfoObjectStandIn, AlraLios.Enterprise.Dest.Internal.Ftp, AlraLios.Enterprise.Internal.DestinationPlugin
	{
		public FtpObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		object AlraLios.Enterprise.Dest.Internal.ISFtp.get_Picture(AlraLios.Enterprise.CePictureState @RequestedPicture) { return PluginBags.Get<object>(Record.Props, "Picture:" + @RequestedPicture); }
		bool AlraLios.Enterprise.Dest.Internal.ISFtp.Equals(AlraLios.Enterprise.InfoObject @pTargetObj) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Dest.Internal.ISFtp.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.Files>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Dest.Internal.ISFtp.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.Files>(Record.Props, "SourceFiles:" + @locOptions); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Dest.Internal.ISFtp.RemoveFiles(string @Locale) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Dest.Internal.ISFtp.RemoveSourceFiles() { throw NotSupported.Here(); }
	}
	public partial class DiskUnmanagedObject : InfoObjectStandIn, AlraLios.Enterprise.Dest.Internal.DiskUnmanaged, AlraLios.Enterprise.Internal.DestinationPlugin
	{
		public DiskUnmanagedObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "SourceFiles:" + @locOptions); }
	}
	public partial class SecEnterpriseObject : InfoObjectStandIn, AlraLios.Enterprise.Auth.Internal.secEnterprise
	{
		public SecEnterpriseObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.DisableAccountAfterNFailedLogins { get { return PluginBags.Get<bool>(Record.Props, "SI_DISABLEACCOUNTAFTERNFAILEDLOGINS"); } set { PluginBags.Put(Record.Props, "SI_DISABLEACCOUNTAFTERNFAILEDLOGINS", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.EnableTrustedAuthentication { get { return PluginBags.Get<bool>(Record.Props, "SI_ENABLETRUSTEDAUTHENTICATION"); } set { PluginBags.Put(Record.Props, "SI_ENABLETRUSTEDAUTHENTICATION", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.EnforceMaxPasswordAge { get { return PluginBags.Get<bool>(Record.Props, "SI_ENFORCEMAXPASSWORDAGE"); } set { PluginBags.Put(Record.Props, "SI_ENFORCEMAXPASSWORDAGE", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.EnforceMinPasswordLength { get { return PluginBags.Get<bool>(Record.Props, "SI_ENFORCEMINPASSWORDLENGTH"); } set { PluginBags.Put(Record.Props, "SI_ENFORCEMINPASSWORDLENGTH", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.EnforceMixedCase { get { return PluginBags.Get<bool>(Record.Props, "SI_ENFORCEMIXEDCASE"); } set { PluginBags.Put(Record.Props, "SI_ENFORCEMIXEDCASE", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.EnforceReenableAccountTime { get { return PluginBags.Get<bool>(Record.Props, "SI_ENFORCEREENABLEACCOUNTTIME"); } set { PluginBags.Put(Record.Props, "SI_ENFORCEREENABLEACCOUNTTIME", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.EnforceUnableToRepeatNPasswords { get { return PluginBags.Get<bool>(Record.Props, "SI_ENFORCEUNABLETOREPEATNPASSWORDS"); } set { PluginBags.Put(Record.Props, "SI_ENFORCEUNABLETOREPEATNPASSWORDS", value); MarkDirty(); } }
		System.DateTime AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.LastSharedSecretChangeTime { get { return PluginBags.Get<System.DateTime>(Record.Props, "SI_LASTSHAREDSECRETCHANGETIME"); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.MaxNumberOfAttempts { get { return PluginBags.Get<int>(Record.Props, "SI_MAXNUMBEROFATTEMPTS"); } set { PluginBags.Put(Record.Props, "SI_MAXNUMBEROFATTEMPTS", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.MaxPasswordAge { get { return PluginBags.Get<int>(Record.Props, "SI_MAXPASSWORDAGE"); } set { PluginBags.Put(Record.Props, "SI_MAXPASSWORDAGE", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.MaxSharedSecretAge { get { return PluginBags.Get<int>(Record.Props, "SI_MAXSHAREDSECRETAGE"); } set { PluginBags.Put(Record.Props, "SI_MAXSHAREDSECRETAGE", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.MinPasswordLength { get { return PluginBags.Get<int>(Record.Props, "SI_MINPASSWORDLENGTH"); } set { PluginBags.Put(Record.Props, "SI_MINPASSWORDLENGTH", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.MinTimeBetweenPasswordChanges { get { return PluginBags.Get<int>(Record.Props, "SI_MINTIMEBETWEENPASSWORDCHANGES"); } set { PluginBags.Put(Record.Props, "SI_MINTIMEBETWEENPASSWORDCHANGES", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.ReenableAccountTime { get { return PluginBags.Get<int>(Record.Props, "SI_REENABLEACCOUNTTIME"); } set { PluginBags.Put(Record.Props, "SI_REENABLEACCOUNTTIME", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.ResetLogonAttemptCount { get { return PluginBags.Get<int>(Record.Props, "SI_RESETLOGONATTEMPTCOUNT"); } set { PluginBags.Put(Record.Props, "SI_RESETLOGONATTEMPTCOUNT", value); MarkDirty(); } }
		/// <summary>
		/// In this stub, setting the secret writes only SI_SHAREDSECRET. SharedSecretNotEmpty reads
		/// SI_SHAREDSECRETNOTEMPTY, which this setter leaves as it was. The native object reports
		/// true once a non-empty secret has been set.
		/// </summary>
		string AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.SharedSecret { set { PluginBags.Put(Record.Props, "SI_SHAREDSECRET", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.SharedSecretNotEmpty { get { return PluginBags.Get<bool>(Record.Props, "SI_SHAREDSECRETNOTEMPTY"); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.TrustedPrincipalValidTime { get { return PluginBags.Get<int>(Record.Props, "SI_TRUSTEDPRINCIPALVALIDTIME"); } set { PluginBags.Put(Record.Props, "SI_TRUSTEDPRINCIPALVALIDTIME", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecEnterprise.UnableToRepeatNPasswords { get { return PluginBags.Get<int>(Record.Props, "SI_UNABLETOREPEATNPASSWORDS"); } set { PluginBags.Put(Record.Props, "SI_UNABLETOREPEATNPASSWORDS", value); MarkDirty(); } }
	}
	public partial class SecLDAPObject : InfoObjectStandIn, AlraLios.Enterprise.Auth.Internal.secLDAP
	{
		public SecLDAPObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		bool AlraLios.Enterprise.Auth.Internal.ISsecLDAP.AliasAutoAdd { get { return PluginBags.Get<bool>(Record.Props, "SI_ALIASAUTOADD"); } set { PluginBags.Put(Record.Props, "SI_ALIASAUTOADD", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecLDAP.AttributeBindingEnabled { get { return PluginBags.Get<bool>(Record.Props, "SI_ATTRIBUTEBINDINGENABLED"); } set { PluginBags.Put(Record.Props, "SI_ATTRIBUTEBINDINGENABLED", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecLDAP.AttributeBindingPriority { get { return PluginBags.Get<int>(Record.Props, "SI_ATTRIBUTEBINDINGPRIORITY"); } set { PluginBags.Put(Record.Props, "SI_ATTRIBUTEBINDINGPRIORITY", value); MarkDirty(); } }
		AlraLios.Enterprise.Auth.Internal.CeAuthType AlraLios.Enterprise.Auth.Internal.ISsecLDAP.AuthType { get { return PluginBags.Get<AlraLios.Enterprise.Auth.Internal.CeAuthType>(Record.Props, "SI_AUTHTYPE"); } set { PluginBags.Put(Record.Props, "SI_AUTHTYPE", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecLDAP.Availability { get { return PluginBags.Get<int>(Record.Props, "SI_AVAILABILITY"); } set { PluginBags.Put(Record.Props, "SI_AVAILABILITY", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.BaseDN { get { return PluginBags.Get<string>(Record.Props, "SI_BASEDN"); } set { PluginBags.Put(Record.Props, "SI_BASEDN", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.CertificateDBPath { get { return PluginBags.Get<string>(Record.Props, "SI_CERTIFICATEDBPATH"); } set { PluginBags.Put(Record.Props, "SI_CERTIFICATEDBPATH", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ClientCertificateNickName { get { return PluginBags.Get<string>(Record.Props, "SI_CLIENTCERTIFICATENICKNAME"); } set { PluginBags.Put(Record.Props, "SI_CLIENTCERTIFICATENICKNAME", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecLDAP.CreateNamedUsers { get { return PluginBags.Get<bool>(Record.Props, "SI_CREATENAMEDUSERS"); } set { PluginBags.Put(Record.Props, "SI_CREATENAMEDUSERS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.DefaultGroupSearchAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_DEFAULTGROUPSEARCHATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_DEFAULTGROUPSEARCHATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.DefaultUserSearchAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_DEFAULTUSERSEARCHATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_DEFAULTUSERSEARCHATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.DynamicGroupObjectClass { get { return PluginBags.Get<string>(Record.Props, "SI_DYNAMICGROUPOBJECTCLASS"); } set { PluginBags.Put(Record.Props, "SI_DYNAMICGROUPOBJECTCLASS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.GroupDescriptionAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_GROUPDESCRIPTIONATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_GROUPDESCRIPTIONATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.GroupMemberAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_GROUPMEMBERATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_GROUPMEMBERATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.GroupMemberUrlAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_GROUPMEMBERURLATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_GROUPMEMBERURLATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.HostAndPort { get { return PluginBags.Get<string>(Record.Props, "SI_HOSTANDPORT"); } set { PluginBags.Put(Record.Props, "SI_HOSTANDPORT", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ImportUsers { get { return PluginBags.Get<bool>(Record.Props, "SI_IMPORTUSERS"); } set { PluginBags.Put(Record.Props, "SI_IMPORTUSERS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.KeyDBPath { get { return PluginBags.Get<string>(Record.Props, "SI_KEYDBPATH"); } set { PluginBags.Put(Record.Props, "SI_KEYDBPATH", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.KeyDBPwd { get { return PluginBags.Get<string>(Record.Props, "SI_KEYDBPWD"); } set { PluginBags.Put(Record.Props, "SI_KEYDBPWD", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.MappedGroups { get { return PluginBags.Get<string>(Record.Props, "SI_MAPPEDGROUPS"); } set { PluginBags.Put(Record.Props, "SI_MAPPEDGROUPS", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecLDAP.MaxEntriesPerOrQuery { get { return PluginBags.Get<int>(Record.Props, "SI_MAXENTRIESPERORQUERY"); } set { PluginBags.Put(Record.Props, "SI_MAXENTRIESPERORQUERY", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecLDAP.MaxReferralHops { get { return PluginBags.Get<int>(Record.Props, "SI_MAXREFERRALHOPS"); } set { PluginBags.Put(Record.Props, "SI_MAXREFERRALHOPS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ObjectClassAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_OBJECTCLASSATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_OBJECTCLASSATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ReferralDN { get { return PluginBags.Get<string>(Record.Props, "SI_REFERRALDN"); } set { PluginBags.Put(Record.Props, "SI_REFERRALDN", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ReferralPwd { set { PluginBags.Put(Record.Props, "SI_REFERRALPWD", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ServerAdminDN { get { return PluginBags.Get<string>(Record.Props, "SI_SERVERADMINDN"); } set { PluginBags.Put(Record.Props, "SI_SERVERADMINDN", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ServerAdminPwd { set { PluginBags.Put(Record.Props, "SI_SERVERADMINPWD", value); MarkDirty(); } }
		AlraLios.Enterprise.Auth.Internal.CeAuthStrength AlraLios.Enterprise.Auth.Internal.ISsecLDAP.ServerAuthStrength { get { return PluginBags.Get<AlraLios.Enterprise.Auth.Internal.CeAuthStrength>(Record.Props, "SI_SERVERAUTHSTRENGTH"); } set { PluginBags.Put(Record.Props, "SI_SERVERAUTHSTRENGTH", value); MarkDirty(); } }
		AlraLios.Enterprise.Auth.Internal.CeSSOAccessMode AlraLios.Enterprise.Auth.Internal.ISsecLDAP.SSOAccessMode { get { return PluginBags.Get<AlraLios.Enterprise.Auth.Internal.CeSSOAccessMode>(Record.Props, "SI_SSOACCESSMODE"); } set { PluginBags.Put(Record.Props, "SI_SSOACCESSMODE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.SSOAgent { get { return PluginBags.Get<string>(Record.Props, "SI_SSOAGENT"); } set { PluginBags.Put(Record.Props, "SI_SSOAGENT", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecLDAP.SSOEnabled { get { return PluginBags.Get<bool>(Record.Props, "SI_SSOENABLED"); } set { PluginBags.Put(Record.Props, "SI_SSOENABLED", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.SSOServersPorts { get { return PluginBags.Get<string>(Record.Props, "SI_SSOSERVERSPORTS"); } set { PluginBags.Put(Record.Props, "SI_SSOSERVERSPORTS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.SSOSharedSecret { set { PluginBags.Put(Record.Props, "SI_SSOSHAREDSECRET", value); MarkDirty(); } }
		AlraLios.Enterprise.Auth.Internal.CeSSOVendor AlraLios.Enterprise.Auth.Internal.ISsecLDAP.SSOVendor { get { return PluginBags.Get<AlraLios.Enterprise.Auth.Internal.CeSSOVendor>(Record.Props, "SI_SSOVENDOR"); } set { PluginBags.Put(Record.Props, "SI_SSOVENDOR", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.StaticGroupObjectClass { get { return PluginBags.Get<string>(Record.Props, "SI_STATICGROUPOBJECTCLASS"); } set { PluginBags.Put(Record.Props, "SI_STATICGROUPOBJECTCLASS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.UserDescriptionAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_USERDESCRIPTIONATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_USERDESCRIPTIONATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.UserEmailAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_USEREMAILATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_USEREMAILATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.UserFullNameAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_USERFULLNAMEATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_USERFULLNAMEATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.UserNameAttribute { get { return PluginBags.Get<string>(Record.Props, "SI_USERNAMEATTRIBUTE"); } set { PluginBags.Put(Record.Props, "SI_USERNAMEATTRIBUTE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecLDAP.UserObjectClass { get { return PluginBags.Get<string>(Record.Props, "SI_USEROBJECTCLASS"); } set { PluginBags.Put(Record.Props, "SI_USEROBJECTCLASS", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Auth.Internal.ISsecLDAP.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Auth.Internal.ISsecLDAP.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "SourceFiles:" + @locOptions); }
	}
	public partial class SecWindowsNTObject : InfoObjectStandIn, AlraLios.Enterprise.Auth.Internal.secWindowsNT
	{
		public SecWindowsNTObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWindowsNT.AliasAutoAdd { get { return PluginBags.Get<bool>(Record.Props, "SI_ALIASAUTOADD"); } set { PluginBags.Put(Record.Props, "SI_ALIASAUTOADD", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecWindowsNT.Availability { get { return PluginBags.Get<int>(Record.Props, "SI_AVAILABILITY"); } set { PluginBags.Put(Record.Props, "SI_AVAILABILITY", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWindowsNT.CreateNamedUsers { get { return PluginBags.Get<bool>(Record.Props, "SI_CREATENAMEDUSERS"); } set { PluginBags.Put(Record.Props, "SI_CREATENAMEDUSERS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWindowsNT.DefaultDomain { get { return PluginBags.Get<string>(Record.Props, "SI_DEFAULTDOMAIN"); } set { PluginBags.Put(Record.Props, "SI_DEFAULTDOMAIN", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWindowsNT.EnableSSO { get { return PluginBags.Get<bool>(Record.Props, "SI_ENABLESSO"); } set { PluginBags.Put(Record.Props, "SI_ENABLESSO", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWindowsNT.ImportUsers { get { return PluginBags.Get<bool>(Record.Props, "SI_IMPORTUSERS"); } set { PluginBags.Put(Record.Props, "SI_IMPORTUSERS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWindowsNT.MappedGroups { get { return PluginBags.Get<string>(Record.Props, "SI_MAPPEDGROUPS"); } set { PluginBags.Put(Record.Props, "SI_MAPPEDGROUPS", value); MarkDirty(); } }
	}
	public partial class SecWinADObject : InfoObjectStandIn, AlraLios.Enterprise.Auth.Internal.secWinAD
	{
		public SecWinADObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.AdminName { get { return PluginBags.Get<string>(Record.Props, "SI_ADMINNAME"); } set { PluginBags.Put(Record.Props, "SI_ADMINNAME", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.AdminPassword { set { PluginBags.Put(Record.Props, "SI_ADMINPASSWORD", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWinAD.AliasAutoAdd { get { return PluginBags.Get<bool>(Record.Props, "SI_ALIASAUTOADD"); } set { PluginBags.Put(Record.Props, "SI_ALIASAUTOADD", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWinAD.AttributeBindingEnabled { get { return PluginBags.Get<bool>(Record.Props, "SI_ATTRIBUTEBINDINGENABLED"); } set { PluginBags.Put(Record.Props, "SI_ATTRIBUTEBINDINGENABLED", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecWinAD.AttributeBindingPriority { get { return PluginBags.Get<int>(Record.Props, "SI_ATTRIBUTEBINDINGPRIORITY"); } set { PluginBags.Put(Record.Props, "SI_ATTRIBUTEBINDINGPRIORITY", value); MarkDirty(); } }
		int AlraLios.Enterprise.Auth.Internal.ISsecWinAD.Availability { get { return PluginBags.Get<int>(Record.Props, "SI_AVAILABILITY"); } set { PluginBags.Put(Record.Props, "SI_AVAILABILITY", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWinAD.CacheSecurityContext { get { return PluginBags.Get<bool>(Record.Props, "SI_CACHESECURITYCONTEXT"); } set { PluginBags.Put(Record.Props, "SI_CACHESECURITYCONTEXT", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWinAD.CreateNamedUsers { get { return PluginBags.Get<bool>(Record.Props, "SI_CREATENAMEDUSERS"); } set { PluginBags.Put(Record.Props, "SI_CREATENAMEDUSERS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.DefaultDomain { get { return PluginBags.Get<string>(Record.Props, "SI_DEFAULTDOMAIN"); } set { PluginBags.Put(Record.Props, "SI_DEFAULTDOMAIN", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWinAD.EnableSSO { get { return PluginBags.Get<bool>(Record.Props, "SI_ENABLESSO"); } set { PluginBags.Put(Record.Props, "SI_ENABLESSO", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWinAD.ImportUsers { get { return PluginBags.Get<bool>(Record.Props, "SI_IMPORTUSERS"); } set { PluginBags.Put(Record.Props, "SI_IMPORTUSERS", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Auth.Internal.ISsecWinAD.KerberosEnabled { get { return PluginBags.Get<bool>(Record.Props, "SI_KERBEROSENABLED"); } set { PluginBags.Put(Record.Props, "SI_KERBEROSENABLED", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.MappedGroups { get { return PluginBags.Get<string>(Record.Props, "SI_MAPPEDGROUPS"); } set { PluginBags.Put(Record.Props, "SI_MAPPEDGROUPS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.ServicePrincipalName { get { return PluginBags.Get<string>(Record.Props, "SI_SERVICEPRINCIPALNAME"); } set { PluginBags.Put(Record.Props, "SI_SERVICEPRINCIPALNAME", value); MarkDirty(); } }
		AlraLios.Enterprise.Auth.CeWinADSSOAccessMode AlraLios.Enterprise.Auth.Internal.ISsecWinAD.SSOAccessMode { get { return PluginBags.Get<AlraLios.Enterprise.Auth.CeWinADSSOAccessMode>(Record.Props, "SI_SSOACCESSMODE"); } set { PluginBags.Put(Record.Props, "SI_SSOACCESSMODE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.SSOAgent { get { return PluginBags.Get<string>(Record.Props, "SI_SSOAGENT"); } set { PluginBags.Put(Record.Props, "SI_SSOAGENT", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.SSOServersPorts { get { return PluginBags.Get<string>(Record.Props, "SI_SSOSERVERSPORTS"); } set { PluginBags.Put(Record.Props, "SI_SSOSERVERSPORTS", value); MarkDirty(); } }
		string AlraLios.Enterprise.Auth.Internal.ISsecWinAD.SSOSharedSecret { set { PluginBags.Put(Record.Props, "SI_SSOSHAREDSECRET", value); MarkDirty(); } }
		AlraLios.Enterprise.Auth.CeWinADSSOVendor AlraLios.Enterprise.Auth.Internal.ISsecWinAD.SSOVendor { get { return PluginBags.Get<AlraLios.Enterprise.Auth.CeWinADSSOVendor>(Record.Props, "SI_SSOVENDOR"); } set { PluginBags.Put(Record.Props, "SI_SSOVENDOR", value); MarkDirty(); } }
	}
	public partial class HyperlinkObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Hyperlink
	{
		public HyperlinkObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISHyperlink.CorporateCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_CORPORATECATEGORIES"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISHyperlink.Hyperlink { get { return PluginBags.Get<string>(Record.Props, "SI_HYPERLINK"); } set { PluginBags.Put(Record.Props, "SI_HYPERLINK", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISHyperlink.PersonalCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_PERSONALCATEGORIES"); } }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISHyperlink.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.Internal.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISHyperlink.get_SourceFiles(AlraLios.Enterprise.Internal.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "SourceFiles:" + @locOptions); }
	}
	public partial class ShortcutObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Shortcut
	{
		public ShortcutObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		int AlraLios.Enterprise.Desktop.Internal.ISShortcutBase.TargetID { get { return PluginBags.Get<int>(Record.Props, "SI_TARGETID"); } set { PluginBags.Put(Record.Props, "SI_TARGETID", value); MarkDirty(); } }
	}
	public partial class ProgramObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Program
	{
		public ProgramObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		object AlraLios.Enterprise.Desktop.Internal.ISProgram.BinaryProgram { get { return PluginBags.Get<object>(Record.Props, "SI_BINARYPROGRAM"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISProgram.CorporateCategories { get { return PluginBags.Get<object>(Record.Props, "SI_CORPORATECATEGORIES"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISProgram.JavaProgram { get { return PluginBags.Get<object>(Record.Props, "SI_JAVAPROGRAM"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISProgram.PersonalCategories { get { return PluginBags.Get<object>(Record.Props, "SI_PERSONALCATEGORIES"); } }
		AlraLios.Enterprise.Desktop.CeProgramType AlraLios.Enterprise.Desktop.Internal.ISProgram.ProgramType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeProgramType>(Record.Props, "SI_PROGRAMTYPE"); } set { PluginBags.Put(Record.Props, "SI_PROGRAMTYPE", value); MarkDirty(); } }
		object AlraLios.Enterprise.Desktop.Internal.ISProgram.ResultByteStream { get { return PluginBags.Get<object>(Record.Props, "SI_RESULTBYTESTREAM"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISProgram.ResultMimeType { get { return PluginBags.Get<object>(Record.Props, "SI_RESULTMIMETYPE"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISProgram.ScriptProgram { get { return PluginBags.Get<object>(Record.Props, "SI_SCRIPTPROGRAM"); } }
	}
	public partial class ExcelObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Excel
	{
		public ExcelObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		string AlraLios.Enterprise.Desktop.Internal.ISExcel.get_FileExtensionFromMimeType(string @bstrMimeType) { return PluginBags.Get<string>(Record.Props, "FileExtensionFromMimeType:" + @bstrMimeType); }
		string AlraLios.Enterprise.Desktop.Internal.ISExcel.get_MimeTypeFromFileExtension(string @bstrFileExt) { return PluginBags.Get<string>(Record.Props, "MimeTypeFromFileExtension:" + @bstrFileExt); }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.GetDeliveryRuleResults(int @lScopeID) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISExcel.SetDeliveryRuleResults(int @lScopeID, bool @Value) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISExcel.RemoveDeliveryRuleResults(int @lScopeID) { throw NotSupported.Here(); }
		int AlraLios.Enterprise.Desktop.Internal.ISExcel.ArtifactParentID { get { return PluginBags.Get<int>(Record.Props, "SI_ARTIFACTPARENTID"); } set { PluginBags.Put(Record.Props, "SI_ARTIFACTPARENTID", value); MarkDirty(); } }
		object AlraLios.Enterprise.Desktop.Internal.ISExcel.ByteStream { get { return PluginBags.Get<object>(Record.Props, "SI_BYTESTREAM"); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISExcel.CorporateCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_CORPORATECATEGORIES"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.DeliverIfAlertIsTrue { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERIFALERTISTRUE"); } set { PluginBags.Put(Record.Props, "SI_DELIVERIFALERTISTRUE", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.DeliveryEmptyDocument { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERYEMPTYDOCUMENT"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYEMPTYDOCUMENT", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISExcel.DeliveryRuleExpression { get { return PluginBags.Get<string>(Record.Props, "SI_DELIVERYRULEEXPRESSION"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYRULEEXPRESSION", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcel.DeliveryRuleOptions { get { return PluginBags.Get<int>(Record.Props, "SI_DELIVERYRULEOPTIONS"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYRULEOPTIONS", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.DeliverySkipped { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERYSKIPPED"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYSKIPPED", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings AlraLios.Enterprise.Desktop.Internal.ISExcel.DynamicRecipientProfileValueMappings { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings>(Record.Props, "SI_DYNAMICRECIPIENTPROFILEVALUEMAPPINGS"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISExcel.Format { get { return PluginBags.Get<string>(Record.Props, "SI_FORMAT"); } set { PluginBags.Put(Record.Props, "SI_FORMAT", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISFormatInfos AlraLios.Enterprise.Desktop.Internal.ISExcel.FormatInfos { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFormatInfos>(Record.Props, "SI_FORMATINFOS"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.IsDynamicRecipeintsScopeBatch { get { return PluginBags.Get<bool>(Record.Props, "SI_ISDYNAMICRECIPEINTSSCOPEBATCH"); } set { PluginBags.Put(Record.Props, "SI_ISDYNAMICRECIPEINTSSCOPEBATCH", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.IsPublicationGlobalDeliveryRuleJob { get { return PluginBags.Get<bool>(Record.Props, "SI_ISPUBLICATIONGLOBALDELIVERYRULEJOB"); } set { PluginBags.Put(Record.Props, "SI_ISPUBLICATIONGLOBALDELIVERYRULEJOB", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.IsPublicationJob { get { return PluginBags.Get<bool>(Record.Props, "SI_ISPUBLICATIONJOB"); } set { PluginBags.Put(Record.Props, "SI_ISPUBLICATIONJOB", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.MergedArtifact { get { return PluginBags.Get<bool>(Record.Props, "SI_MERGEDARTIFACT"); } set { PluginBags.Put(Record.Props, "SI_MERGEDARTIFACT", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISExcel.MimeType { get { return PluginBags.Get<string>(Record.Props, "SI_MIMETYPE"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcel.MultiPassBursting { get { return PluginBags.Get<int>(Record.Props, "SI_MULTIPASSBURSTING"); } set { PluginBags.Put(Record.Props, "SI_MULTIPASSBURSTING", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISExcel.PersonalCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_PERSONALCATEGORIES"); } }
		AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings AlraLios.Enterprise.Desktop.Internal.ISExcel.PublicationDocumentVariableMappings { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings>(Record.Props, "SI_PUBLICATIONDOCUMENTVARIABLEMAPPINGS"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.PublicationKeepSavedData { get { return PluginBags.Get<bool>(Record.Props, "SI_PUBLICATIONKEEPSAVEDDATA"); } set { PluginBags.Put(Record.Props, "SI_PUBLICATIONKEEPSAVEDDATA", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISExcel.ScopeBatchDocObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SCOPEBATCHDOCOBJECTS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcel.ScopeBatchDocumentID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEBATCHDOCUMENTID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEBATCHDOCUMENTID", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcel.ScopeBatchObjectID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEBATCHOBJECTID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEBATCHOBJECTID", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISExcel.ScopeBatchObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SCOPEBATCHOBJECTS"); } }
		AlraLios.Enterprise.Internal.ISScopeBatchScopes AlraLios.Enterprise.Desktop.Internal.ISExcel.ScopeBatchScopes { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISScopeBatchScopes>(Record.Props, "SI_SCOPEBATCHSCOPES"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcel.ScopeID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEID", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcel.ShowAllDataForNullProfileValues { get { return PluginBags.Get<bool>(Record.Props, "SI_SHOWALLDATAFORNULLPROFILEVALUES"); } set { PluginBags.Put(Record.Props, "SI_SHOWALLDATAFORNULLPROFILEVALUES", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISExcel.SourceDocObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SOURCEDOCOBJECTS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcel.SourceDocumentID { get { return PluginBags.Get<int>(Record.Props, "SI_SOURCEDOCUMENTID"); } set { PluginBags.Put(Record.Props, "SI_SOURCEDOCUMENTID", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISStreamingFile AlraLios.Enterprise.Desktop.Internal.ISExcel.StreamingFile { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISStreamingFile>(Record.Props, "SI_STREAMINGFILE"); } }
	}
	public partial class WordObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.MSWord
	{
		public WordObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		int AlraLios.Enterprise.Desktop.Internal.ISMSWord.ArtifactParentID { get { return PluginBags.Get<int>(Record.Props, "SI_ARTIFACTPARENTID"); } set { PluginBags.Put(Record.Props, "SI_ARTIFACTPARENTID", value); MarkDirty(); } }
		object AlraLios.Enterprise.Desktop.Internal.ISMSWord.ByteStream { get { return PluginBags.Get<object>(Record.Props, "SI_BYTESTREAM"); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISMSWord.CorporateCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_CORPORATECATEGORIES"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.DeliverIfAlertIsTrue { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERIFALERTISTRUE"); } set { PluginBags.Put(Record.Props, "SI_DELIVERIFALERTISTRUE", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.DeliveryEmptyDocument { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERYEMPTYDOCUMENT"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYEMPTYDOCUMENT", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISMSWord.DeliveryRuleExpression { get { return PluginBags.Get<string>(Record.Props, "SI_DELIVERYRULEEXPRESSION"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYRULEEXPRESSION", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISMSWord.DeliveryRuleOptions { get { return PluginBags.Get<int>(Record.Props, "SI_DELIVERYRULEOPTIONS"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYRULEOPTIONS", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.DeliverySkipped { get { return PluginBags.Get<bool>(Record.Props, "SI_DELIVERYSKIPPED"); } set { PluginBags.Put(Record.Props, "SI_DELIVERYSKIPPED", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings AlraLios.Enterprise.Desktop.Internal.ISMSWord.DynamicRecipientProfileValueMappings { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings>(Record.Props, "SI_DYNAMICRECIPIENTPROFILEVALUEMAPPINGS"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISMSWord.Format { get { return PluginBags.Get<string>(Record.Props, "SI_FORMAT"); } set { PluginBags.Put(Record.Props, "SI_FORMAT", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISFormatInfos AlraLios.Enterprise.Desktop.Internal.ISMSWord.FormatInfos { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFormatInfos>(Record.Props, "SI_FORMATINFOS"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISMSWord.get_FileExtensionFromMimeType(string @bstrMimeType) { return PluginBags.Get<string>(Record.Props, "FileExtensionFromMimeType:" + @bstrMimeType); }
		string AlraLios.Enterprise.Desktop.Internal.ISMSWord.get_MimeTypeFromFileExtension(string @bstrFileExt) { return PluginBags.Get<string>(Record.Props, "MimeTypeFromFileExtension:" + @bstrFileExt); }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.GetDeliveryRuleResults(int @lScopeID) { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.IsDynamicRecipeintsScopeBatch { get { return PluginBags.Get<bool>(Record.Props, "SI_ISDYNAMICRECIPEINTSSCOPEBATCH"); } set { PluginBags.Put(Record.Props, "SI_ISDYNAMICRECIPEINTSSCOPEBATCH", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.IsPublicationGlobalDeliveryRuleJob { get { return PluginBags.Get<bool>(Record.Props, "SI_ISPUBLICATIONGLOBALDELIVERYRULEJOB"); } set { PluginBags.Put(Record.Props, "SI_ISPUBLICATIONGLOBALDELIVERYRULEJOB", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.IsPublicationJob { get { return PluginBags.Get<bool>(Record.Props, "SI_ISPUBLICATIONJOB"); } set { PluginBags.Put(Record.Props, "SI_ISPUBLICATIONJOB", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.MergedArtifact { get { return PluginBags.Get<bool>(Record.Props, "SI_MERGEDARTIFACT"); } set { PluginBags.Put(Record.Props, "SI_MERGEDARTIFACT", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISMSWord.MimeType { get { return PluginBags.Get<string>(Record.Props, "SI_MIMETYPE"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISMSWord.MultiPassBursting { get { return PluginBags.Get<int>(Record.Props, "SI_MULTIPASSBURSTING"); } set { PluginBags.Put(Record.Props, "SI_MULTIPASSBURSTING", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISMSWord.PersonalCategories { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_PERSONALCATEGORIES"); } }
		AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings AlraLios.Enterprise.Desktop.Internal.ISMSWord.PublicationDocumentVariableMappings { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings>(Record.Props, "SI_PUBLICATIONDOCUMENTVARIABLEMAPPINGS"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.PublicationKeepSavedData { get { return PluginBags.Get<bool>(Record.Props, "SI_PUBLICATIONKEEPSAVEDDATA"); } set { PluginBags.Put(Record.Props, "SI_PUBLICATIONKEEPSAVEDDATA", value); MarkDirty(); } }
		void AlraLios.Enterprise.Desktop.Internal.ISMSWord.RemoveDeliveryRuleResults(int @lScopeID) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISMSWord.ScopeBatchDocObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SCOPEBATCHDOCOBJECTS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISMSWord.ScopeBatchDocumentID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEBATCHDOCUMENTID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEBATCHDOCUMENTID", value); MarkDirty(); } }
		int AlraLios.Enterprise.Desktop.Internal.ISMSWord.ScopeBatchObjectID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEBATCHOBJECTID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEBATCHOBJECTID", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISMSWord.ScopeBatchObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SCOPEBATCHOBJECTS"); } }
		AlraLios.Enterprise.Internal.ISScopeBatchScopes AlraLios.Enterprise.Desktop.Internal.ISMSWord.ScopeBatchScopes { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISScopeBatchScopes>(Record.Props, "SI_SCOPEBATCHSCOPES"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISMSWord.ScopeID { get { return PluginBags.Get<int>(Record.Props, "SI_SCOPEID"); } set { PluginBags.Put(Record.Props, "SI_SCOPEID", value); MarkDirty(); } }
		void AlraLios.Enterprise.Desktop.Internal.ISMSWord.SetDeliveryRuleResults(int @lScopeID, bool @value) { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISMSWord.ShowAllDataForNullProfileValues { get { return PluginBags.Get<bool>(Record.Props, "SI_SHOWALLDATAFORNULLPROFILEVALUES"); } set { PluginBags.Put(Record.Props, "SI_SHOWALLDATAFORNULLPROFILEVALUES", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Desktop.Internal.ISMSWord.SourceDocObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Record.Props, "SI_SOURCEDOCOBJECTS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISMSWord.SourceDocumentID { get { return PluginBags.Get<int>(Record.Props, "SI_SOURCEDOCUMENTID"); } set { PluginBags.Put(Record.Props, "SI_SOURCEDOCUMENTID", value); MarkDirty(); } }
		AlraLios.Enterprise.Internal.ISStreamingFile AlraLios.Enterprise.Desktop.Internal.ISMSWord.StreamingFile { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISStreamingFile>(Record.Props, "SI_STREAMINGFILE"); } }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISMSWord.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISMSWord.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "SourceFiles:" + @locOptions); }
	}
	public partial class ConnectionObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Connection
	{
		public ConnectionObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		string AlraLios.Enterprise.Desktop.Internal.ISConnection.ApsName { get { return PluginBags.Get<string>(Record.Props, "SI_APSNAME"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISConnection.AuthenticationMethod { get { return PluginBags.Get<string>(Record.Props, "SI_AUTHENTICATIONMETHOD"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISConnection.FailedLogonCount { get { return PluginBags.Get<int>(Record.Props, "SI_FAILEDLOGONCOUNT"); } }
		System.DateTime AlraLios.Enterprise.Desktop.Internal.ISConnection.LastAccess { get { return PluginBags.Get<System.DateTime>(Record.Props, "SI_LASTACCESS"); } }
		System.DateTime AlraLios.Enterprise.Desktop.Internal.ISConnection.LastLogon { get { return PluginBags.Get<System.DateTime>(Record.Props, "SI_LASTLOGON"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISConnection.UserAlias { get { return PluginBags.Get<string>(Record.Props, "SI_USERALIAS"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISConnection.UserID { get { return PluginBags.Get<int>(Record.Props, "SI_USERID"); } }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISConnection.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.ISFiles AlraLios.Enterprise.Desktop.Internal.ISConnection.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.ISFiles>(Record.Props, "SourceFiles:" + @locOptions); }
	}
	public partial class EventObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Event
	{
		public EventObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		string AlraLios.Enterprise.Desktop.Internal.ISEvent.EventName { get { return PluginBags.Get<string>(Record.Props, "SI_EVENTNAME"); } set { PluginBags.Put(Record.Props, "SI_EVENTNAME", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.CeEventType AlraLios.Enterprise.Desktop.Internal.ISEvent.EventType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeEventType>(Record.Props, "SI_EVENTTYPE"); } set { PluginBags.Put(Record.Props, "SI_EVENTTYPE", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.Internal.ISFileEvent AlraLios.Enterprise.Desktop.Internal.ISEvent.FileEvent { get { return PluginBags.Sub(Record.Props, "SI_FILEEVENT", () => new DesktopFileEventStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISScheduleEvent AlraLios.Enterprise.Desktop.Internal.ISEvent.ScheduleEvent { get { return PluginBags.Sub(Record.Props, "SI_SCHEDULEEVENT", () => new DesktopScheduleEventStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISUserEvent AlraLios.Enterprise.Desktop.Internal.ISEvent.UserEvent { get { return PluginBags.Sub(Record.Props, "SI_USEREVENT", () => new DesktopUserEventStandIn()); } }
	}
	public partial class CalendarObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Calendar
	{
		public CalendarObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		object AlraLios.Enterprise.Desktop.Internal.ISCalendar.get_Picture(AlraLios.Enterprise.CePictureState @RequestedPicture) { return PluginBags.Get<object>(Record.Props, "Picture:" + @RequestedPicture); }
		bool AlraLios.Enterprise.Desktop.Internal.ISCalendar.Equals(AlraLios.Enterprise.InfoObject @pTargetObj) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISCalendar.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Files>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISCalendar.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Files>(Record.Props, "SourceFiles:" + @locOptions); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISCalendar.RemoveFiles(string @Locale) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISCalendar.RemoveSourceFiles() { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISCalendar.RunDay(int @inDay, int @inMonth, int @inYear) { System.DateTime d = new System.DateTime(@inYear, @inMonth, @inDay); foreach (PluginBag day in PluginBags.Sub(Record.Props, "SI_TEMPLATE_DAYS", () => new DesktopBusinessCalendarDaysStandIn()).Items) if (d >= JobServer.Date(day, "START") && d <= JobServer.Date(day, "END") && JobServer.RunsOn(day, d)) return true; return false; }
		/// <summary>
		/// Remove, RemoveGroup and MoreThanOneDay throw in this stub, so day ranges can be dropped
		/// only through Days and its Delete. The native calendar edits its day ranges directly
		/// through these calls.
		/// </summary>
		void AlraLios.Enterprise.Desktop.Internal.ISCalendar.Remove(int @inStartDay, int @inStartMonth, int @inStartYear, int @inEndDay, int @inEndMonth, int @inEndYear) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISCalendar.RemoveGroup(int @GroupID) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.GroupIDs AlraLios.Enterprise.Desktop.Internal.ISCalendar.get_GroupIDs(int @inDay, int @inMonth, int @inYear) { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.GroupIDs>(Record.Props, "GroupIDs:" + @inDay + "," + @inMonth + "," + @inYear); }
		AlraLios.Enterprise.Desktop.Internal.GroupDescriptions AlraLios.Enterprise.Desktop.Internal.ISCalendar.get_GroupDescriptions(int @GroupID) { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.GroupDescriptions>(Record.Props, "GroupDescriptions:" + @GroupID); }
		bool AlraLios.Enterprise.Desktop.Internal.ISCalendar.MoreThanOneDay(int @GroupID) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays AlraLios.Enterprise.Desktop.Internal.ISCalendar.Days { get { return PluginBags.Sub(Record.Props, "SI_TEMPLATE_DAYS", () => new DesktopBusinessCalendarDaysStandIn()); } }
	}
	public partial class ServerGroupObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.ServerGroup
	{
		public ServerGroupObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		object AlraLios.Enterprise.Desktop.Internal.ISServerGroup.get_Picture(AlraLios.Enterprise.CePictureState @RequestedPicture) { return PluginBags.Get<object>(Record.Props, "Picture:" + @RequestedPicture); }
		bool AlraLios.Enterprise.Desktop.Internal.ISServerGroup.Equals(AlraLios.Enterprise.InfoObject @pTargetObj) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Desktop.Internal.ISServerGroup.get_FilesEx(string @bstrLocale, AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.Files>(Record.Props, "FilesEx:" + @bstrLocale + "," + @locOptions); }
		AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Desktop.Internal.ISServerGroup.get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions @locOptions) { return PluginBags.Get<AlraLios.Enterprise.Internal.Files>(Record.Props, "SourceFiles:" + @locOptions); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISServerGroup.RemoveFiles(string @Locale) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Files AlraLios.Enterprise.Desktop.Internal.ISServerGroup.RemoveSourceFiles() { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates AlraLios.Enterprise.Desktop.Internal.ISServerGroup.ServerIDs { get { return PluginBags.Sub(Record.Props, "SI_SERVERIDS", () => new DesktopGroupAssociatesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISGroupServers AlraLios.Enterprise.Desktop.Internal.ISServerGroup.Servers { get { return PluginBags.Sub(Record.Props, "SI_SERVERS", () => new DesktopGroupServersStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates AlraLios.Enterprise.Desktop.Internal.ISServerGroup.SubGroups { get { return PluginBags.Sub(Record.Props, "SI_SUBGROUPS", () => new DesktopGroupAssociatesStandIn()); } }
	}
	public partial class ObjectPackageObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.ObjectPackage
	{
		public ObjectPackageObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		object AlraLios.Enterprise.Desktop.Internal.ISObjectPackage.CorporateCategories { get { return PluginBags.Get<object>(Record.Props, "SI_CORPORATECATEGORIES"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISObjectPackage.PackageComponents { get { return PluginBags.Get<object>(Record.Props, "SI_PACKAGECOMPONENTS"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISObjectPackage.PersonalCategories { get { return PluginBags.Get<object>(Record.Props, "SI_PERSONALCATEGORIES"); } }
	}
	public partial class LicenseKeyObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.LicenseKey
	{
		public LicenseKeyObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		System.DateTime AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.ExpiryDate { get { return PluginBags.Get<System.DateTime>(Record.Props, "SI_EXPIRYDATE"); } }
		AlraLios.Enterprise.Desktop.kcLanguage AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.Language { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.kcLanguage>(Record.Props, "SI_LANGUAGE"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.LicenseCount { get { return PluginBags.Get<int>(Record.Props, "SI_LICENSECOUNT"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.LicenseKey { get { return PluginBags.Get<string>(Record.Props, "SI_LICENSEKEY"); } set { PluginBags.Put(Record.Props, "SI_LICENSEKEY", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.kcUserLicenseType AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.LicenseType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.kcUserLicenseType>(Record.Props, "SI_LICENSETYPE"); } }
		AlraLios.Enterprise.Desktop.kcProductLevel AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.ProductLevel { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.kcProductLevel>(Record.Props, "SI_PRODUCTLEVEL"); } }
		AlraLios.Enterprise.Desktop.kcProductName AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.ProductName { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.kcProductName>(Record.Props, "SI_PRODUCTNAME"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISLicenseKey.ProductVersion { get { return PluginBags.Get<int>(Record.Props, "SI_PRODUCTVERSION"); } }
	}
	public partial class ServerObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.Server
	{
		public ServerObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		/// <summary>
		/// Throws in this stub, so no server can be started, stopped or otherwise managed through
		/// it. The native server object carries out the requested operation within the timeout.
		/// </summary>
		bool AlraLios.Enterprise.Desktop.Internal.ISServer.ManageServer(AlraLios.Enterprise.Desktop.Internal.CeServerManageOp @Operation, int @TimeoutSeconds, string @UserName, string @Password) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer AlraLios.Enterprise.Desktop.Internal.ISServer.get_Container() { return PluginBags.Sub(Record.Props, "SI_CONTAINER", () => new DesktopConfiguredContainerStandIn()); }
		void AlraLios.Enterprise.Desktop.Internal.ISServer.put_Container(AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer @ppIConfiguredContainer) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.CeCommunicationProtocol AlraLios.Enterprise.Desktop.Internal.ISServer.CommunicationProtocol { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeCommunicationProtocol>(Record.Props, "SI_COMMUNICATIONPROTOCOL"); } }
		AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers AlraLios.Enterprise.Desktop.Internal.ISServer.ConfiguredContainers { get { return PluginBags.Sub(Record.Props, "SI_CONFIGUREDCONTAINERS", () => new DesktopConfiguredContainersStandIn()); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISServer.CurrentDisabledState { get { return PluginBags.Get<bool>(Record.Props, "SI_CURRENTDISABLEDSTATE"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISServer.Disabled { get { return PluginBags.Get<bool>(Record.Props, "SI_DISABLED"); } set { PluginBags.Put(Record.Props, "SI_DISABLED", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.CeExpectedRunState AlraLios.Enterprise.Desktop.Internal.ISServer.ExpectedRunState { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeExpectedRunState>(Record.Props, "SI_EXPECTEDRUNSTATE"); } set { PluginBags.Put(Record.Props, "SI_EXPECTEDRUNSTATE", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISServer.FriendlyName { get { return PluginBags.Get<string>(Record.Props, "SI_FRIENDLYNAME"); } }
		AlraLios.Enterprise.Desktop.Internal.IConfiguredServices AlraLios.Enterprise.Desktop.Internal.ISServer.HostedServices { get { return PluginBags.Sub(Record.Props, "SI_HOSTEDSERVICES", () => new DesktopConfiguredServicesStandIn()); } }
		string AlraLios.Enterprise.Desktop.Internal.ISServer.ServerDescriptor { get { return PluginBags.Get<string>(Record.Props, "SI_SERVERDESCRIPTOR"); } }
		AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics AlraLios.Enterprise.Desktop.Internal.ISServer.ServerGeneralAdmin { get { return PluginBags.Sub(Record.Props, "SI_SERVERGENERALADMIN", () => new DesktopServerGeneralMetricsStandIn()); } }
		string AlraLios.Enterprise.Desktop.Internal.ISServer.ServerID { get { return PluginBags.Get<string>(Record.Props, "SI_SERVERID"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISServer.ServerIOR { get { return PluginBags.Get<string>(Record.Props, "SI_SERVERIOR"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISServer.ServerIsAlive { get { return PluginBags.Get<bool>(Record.Props, "SI_SERVERISALIVE"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISServer.ServerKind { get { return PluginBags.Get<string>(Record.Props, "SI_SERVERKIND"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISServer.ServerName { get { return PluginBags.Get<string>(Record.Props, "SI_SERVERNAME"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISServer.SingleSignOnAdmin { get { return PluginBags.Get<object>(Record.Props, "SI_SINGLESIGNONADMIN"); } }
	}
	public partial class CmsAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.CmsAdmin, AlraLios.Enterprise.Admin.Internal.AuditAdmin
	{
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSBuildDate { get { return PluginBags.Get<string>(Values, "SI_APSBUILDDATE"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSDatabaseName { get { return PluginBags.Get<string>(Values, "SI_APSDATABASENAME"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSDatabaseServerName { get { return PluginBags.Get<string>(Values, "SI_APSDATABASESERVERNAME"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSDatabaseUserName { get { return PluginBags.Get<string>(Values, "SI_APSDATABASEUSERNAME"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSDataSourceName { get { return PluginBags.Get<string>(Values, "SI_APSDATASOURCENAME"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSPrivateBuildNumber { get { return PluginBags.Get<string>(Values, "SI_APSPRIVATEBUILDNUMBER"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSProductVersion { get { return PluginBags.Get<string>(Values, "SI_APSPRODUCTVERSION"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.APSResourceVersion { get { return PluginBags.Get<string>(Values, "SI_APSRESOURCEVERSION"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.BuildDate { get { return PluginBags.Get<string>(Values, "SI_BUILDDATE"); } }
		AlraLios.Enterprise.Internal.ISStringEnum AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.ClusterMembers { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISStringEnum>(Values, "SI_CLUSTERMEMBERS"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.DatabaseName { get { return PluginBags.Get<string>(Values, "SI_DATABASENAME"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.DatabaseServerName { get { return PluginBags.Get<string>(Values, "SI_DATABASESERVERNAME"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.DatabaseUserName { get { return PluginBags.Get<string>(Values, "SI_DATABASEUSERNAME"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.DataSourceName { get { return PluginBags.Get<string>(Values, "SI_DATASOURCENAME"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.LicensesConcurrent { get { return PluginBags.Get<int>(Values, "SI_LICENSESCONCURRENT"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.LicensesDesigners { get { return PluginBags.Get<int>(Values, "SI_LICENSESDESIGNERS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.LicensesNamedUsers { get { return PluginBags.Get<int>(Values, "SI_LICENSESNAMEDUSERS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.LicensesProcessors { get { return PluginBags.Get<int>(Values, "SI_LICENSESPROCESSORS"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.PrivateBuildNumber { get { return PluginBags.Get<string>(Values, "SI_PRIVATEBUILDNUMBER"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.ProductVersion { get { return PluginBags.Get<string>(Values, "SI_PRODUCTVERSION"); } }
		string AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.ResourceVersion { get { return PluginBags.Get<string>(Values, "SI_RESOURCEVERSION"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.SuccessJobs { get { return PluginBags.Get<int>(Values, "SI_SUCCESSJOBS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.UserConnectedConcurrent { get { return PluginBags.Get<int>(Values, "SI_USERCONNECTEDCONCURRENT"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.UserConnectedNamedUsers { get { return PluginBags.Get<int>(Values, "SI_USERCONNECTEDNAMEDUSERS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.UserExistingConcurrent { get { return PluginBags.Get<int>(Values, "SI_USEREXISTINGCONCURRENT"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.UserExistingNamedUsers { get { return PluginBags.Get<int>(Values, "SI_USEREXISTINGNAMEDUSERS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.UserTokenConnections { get { return PluginBags.Get<int>(Values, "SI_USERTOKENCONNECTIONS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISInfoAdmin.WaitingJobs { get { return PluginBags.Get<int>(Values, "SI_WAITINGJOBS"); } }
		object AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerAuditAdmin() { return new ServerAuditStandIn { Values = Values, Owner = Owner }; }
		void AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.LogDir { get { return PluginBags.Get<string>(Values, "SI_LOGDIR"); } set { PluginBags.Put(Values, "SI_LOGDIR", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerKind { get { return PluginBags.Get<string>(Values, "SI_SERVERKIND"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Status { get { return PluginBags.Get<bool>(Values, "SI_STATUS"); } set { PluginBags.Put(Values, "SI_STATUS", value); } }
	}
	public partial class JobServerAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.JobServerAdmin, AlraLios.Enterprise.Admin.Internal.AuditAdmin
	{
		void AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		/// <summary>
		/// In this stub, counters such as CurrentJobs, TotalJobs and FailedCreated read back
		/// whatever the bag holds, and give 0 when it holds nothing. The native admin objects
		/// report live figures from the running server.
		/// </summary>
		int AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.CurrentJobs { get { return PluginBags.Get<int>(Values, "SI_CURRENTJOBS"); } }
		AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.Destinations { get { return PluginBags.Sub(Values, "SI_DESTINATIONS", () => new AdminJobServerDestinationsStandIn()); } }
		string AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.DLLName { get { return PluginBags.Get<string>(Values, "SI_DLLNAME"); } }
		int AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.FailedCreated { get { return PluginBags.Get<int>(Values, "SI_FAILEDCREATED"); } }
		int AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.MaxJobs { get { return PluginBags.Get<int>(Values, "SI_MAXJOBS"); } set { PluginBags.Put(Values, "SI_MAXJOBS", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.ObjectTypeName { get { return PluginBags.Get<string>(Values, "SI_OBJECTTYPENAME"); } }
		int AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.ProcType { get { return PluginBags.Get<int>(Values, "SI_PROCTYPE"); } }
		string AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.TempDir { get { return PluginBags.Get<string>(Values, "SI_TEMPDIR"); } }
		int AlraLios.Enterprise.Admin.Internal.ISJobServerAdmin.TotalJobs { get { return PluginBags.Get<int>(Values, "SI_TOTALJOBS"); } }
		object AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerAuditAdmin() { return new ServerAuditStandIn { Values = Values, Owner = Owner }; }
		void AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.LogDir { get { return PluginBags.Get<string>(Values, "SI_LOGDIR"); } set { PluginBags.Put(Values, "SI_LOGDIR", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerKind { get { return PluginBags.Get<string>(Values, "SI_SERVERKIND"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Status { get { return PluginBags.Get<bool>(Values, "SI_STATUS"); } set { PluginBags.Put(Values, "SI_STATUS", value); } }
	}
	public partial class EventServerAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.EventServerAdmin, AlraLios.Enterprise.Admin.Internal.AuditAdmin
	{
		void AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		int AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin.FilePollTime { get { return PluginBags.Get<int>(Values, "SI_FILEPOLLTIME"); } set { PluginBags.Put(Values, "SI_FILEPOLLTIME", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin.Hostname { get { return PluginBags.Get<string>(Values, "SI_HOSTNAME"); } }
		AlraLios.Enterprise.Admin.Internal.EventServerAdminFiles AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin.ListFileMonitored { get { return PluginBags.Sub(Values, "SI_LISTFILEMONITORED", () => new AdminEventServerAdminFilesStandIn()); } }
		int AlraLios.Enterprise.Admin.Internal.ISEventServerAdmin.Events { get { return PluginBags.Get<int>(Values, "SI_EVENTS"); } }
		object AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerAuditAdmin() { return new ServerAuditStandIn { Values = Values, Owner = Owner }; }
		void AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.LogDir { get { return PluginBags.Get<string>(Values, "SI_LOGDIR"); } set { PluginBags.Put(Values, "SI_LOGDIR", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerKind { get { return PluginBags.Get<string>(Values, "SI_SERVERKIND"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Status { get { return PluginBags.Get<bool>(Values, "SI_STATUS"); } set { PluginBags.Put(Values, "SI_STATUS", value); } }
	}
	public partial class FileServerAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.FileServerAdmin
	{
		void AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		double AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.AvailableDiskPercent { get { return PluginBags.Get<double>(Values, "SI_AVAILABLEDISKPERCENT"); } }
		double AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.AvailableDiskSpace { get { return PluginBags.Get<double>(Values, "SI_AVAILABLEDISKSPACE"); } }
		double AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.BytesSent { get { return PluginBags.Get<double>(Values, "SI_BYTESSENT"); } }
		double AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.BytesWritten { get { return PluginBags.Get<double>(Values, "SI_BYTESWRITTEN"); } }
		int AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.ClientConnections { get { return PluginBags.Get<int>(Values, "SI_CLIENTCONNECTIONS"); } }
		double AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.DiskSpaceLeft { get { return PluginBags.Get<double>(Values, "SI_DISKSPACELEFT"); } }
		string AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.Hostname { get { return PluginBags.Get<string>(Values, "SI_HOSTNAME"); } }
		AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.ListActiveFiles { get { return PluginBags.Sub(Values, "SI_LISTACTIVEFILES", () => new AdminFRSAdminFilesStandIn()); } }
		int AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.MaxIdleTime { get { return PluginBags.Get<int>(Values, "SI_MAXIDLETIME"); } }
		int AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.MaxIdleTimeUpdate { get { return PluginBags.Get<int>(Values, "SI_MAXIDLETIMEUPDATE"); } set { PluginBags.Put(Values, "SI_MAXIDLETIMEUPDATE", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.RootDirectory { get { return PluginBags.Get<string>(Values, "SI_ROOTDIRECTORY"); } }
		string AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.RootDirectoryUpdate { get { return PluginBags.Get<string>(Values, "SI_ROOTDIRECTORYUPDATE"); } set { PluginBags.Put(Values, "SI_ROOTDIRECTORYUPDATE", value); } }
		double AlraLios.Enterprise.Admin.Internal.ISFileRepositoryServerAdmin.TotalDiskSpace { get { return PluginBags.Get<double>(Values, "SI_TOTALDISKSPACE"); } }
	}
	public partial class CacheServerAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.CacheServerAdmin, AlraLios.Enterprise.Admin.Internal.AuditAdmin
	{
		void AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.BytesTransferred { get { return PluginBags.Get<int>(Values, "SI_BYTESTRANSFERRED"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.CacheSize { get { return PluginBags.Get<int>(Values, "SI_CACHESIZE"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.CacheSizeUpdate { get { return PluginBags.Get<int>(Values, "SI_CACHESIZEUPDATE"); } set { PluginBags.Put(Values, "SI_CACHESIZEUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.Connections { get { return PluginBags.Get<int>(Values, "SI_CONNECTIONS"); } }
		string AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.Directory { get { return PluginBags.Get<string>(Values, "SI_DIRECTORY"); } }
		string AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.DirectoryUpdate { get { return PluginBags.Get<string>(Values, "SI_DIRECTORYUPDATE"); } set { PluginBags.Put(Values, "SI_DIRECTORYUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.DriveSpaceUsed { get { return PluginBags.Get<int>(Values, "SI_DRIVESPACEUSED"); } }
		double AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.HitRate { get { return PluginBags.Get<double>(Values, "SI_HITRATE"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.MaxIdleTime { get { return PluginBags.Get<int>(Values, "SI_MAXIDLETIME"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.MaxIdleTimeUpdate { get { return PluginBags.Get<int>(Values, "SI_MAXIDLETIMEUPDATE"); } set { PluginBags.Put(Values, "SI_MAXIDLETIMEUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.MaxThreads { get { return PluginBags.Get<int>(Values, "SI_MAXTHREADS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.MaxThreadsUpdate { get { return PluginBags.Get<int>(Values, "SI_MAXTHREADSUPDATE"); } set { PluginBags.Put(Values, "SI_MAXTHREADSUPDATE", value); } }
		AlraLios.Enterprise.Admin.Internal.ISPageServerConnections AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.PageServerConnection { get { return PluginBags.Sub(Values, "SI_PAGESERVERCONNECTION", () => new AdminPageServerConnectionsStandIn()); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.QueuedRequests { get { return PluginBags.Get<int>(Values, "SI_QUEUEDREQUESTS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.Refresh { get { return PluginBags.Get<int>(Values, "SI_REFRESH"); } }
		string AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.RefreshAlwaysHitsDb { get { return PluginBags.Get<string>(Values, "SI_REFRESHALWAYSHITSDB"); } }
		string AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.RefreshAlwaysHitsDbUpdate { get { return PluginBags.Get<string>(Values, "SI_REFRESHALWAYSHITSDBUPDATE"); } set { PluginBags.Put(Values, "SI_REFRESHALWAYSHITSDBUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.RefreshUpdate { get { return PluginBags.Get<int>(Values, "SI_REFRESHUPDATE"); } set { PluginBags.Put(Values, "SI_REFRESHUPDATE", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.ServerLoad { get { return PluginBags.Get<string>(Values, "SI_SERVERLOAD"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.Threads { get { return PluginBags.Get<int>(Values, "SI_THREADS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISCacheServerAdmin.TotalRequests { get { return PluginBags.Get<int>(Values, "SI_TOTALREQUESTS"); } }
		object AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerAuditAdmin() { return new ServerAuditStandIn { Values = Values, Owner = Owner }; }
		void AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.LogDir { get { return PluginBags.Get<string>(Values, "SI_LOGDIR"); } set { PluginBags.Put(Values, "SI_LOGDIR", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerKind { get { return PluginBags.Get<string>(Values, "SI_SERVERKIND"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Status { get { return PluginBags.Get<bool>(Values, "SI_STATUS"); } set { PluginBags.Put(Values, "SI_STATUS", value); } }
	}
	public partial class PageServerAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.PageServerAdmin
	{
		void AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		bool AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.AutomaticDBDisconnect { get { return PluginBags.Get<bool>(Values, "SI_AUTOMATICDBDISCONNECT"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.AutomaticDBDisconnectUpdate { get { return PluginBags.Get<bool>(Values, "SI_AUTOMATICDBDISCONNECTUPDATE"); } set { PluginBags.Put(Values, "SI_AUTOMATICDBDISCONNECTUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.BytesTransferred { get { return PluginBags.Get<int>(Values, "SI_BYTESTRANSFERRED"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.Connections { get { return PluginBags.Get<int>(Values, "SI_CONNECTIONS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.DBRecordNum { get { return PluginBags.Get<int>(Values, "SI_DBRECORDNUM"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.DBRecordNumUpdate { get { return PluginBags.Get<int>(Values, "SI_DBRECORDNUMUPDATE"); } set { PluginBags.Put(Values, "SI_DBRECORDNUMUPDATE", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.Directory { get { return PluginBags.Get<string>(Values, "SI_DIRECTORY"); } }
		string AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.DirectoryUpdate { get { return PluginBags.Get<string>(Values, "SI_DIRECTORYUPDATE"); } set { PluginBags.Put(Values, "SI_DIRECTORYUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.MaxIdleTime { get { return PluginBags.Get<int>(Values, "SI_MAXIDLETIME"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.MaxIdleTimeUpdate { get { return PluginBags.Get<int>(Values, "SI_MAXIDLETIMEUPDATE"); } set { PluginBags.Put(Values, "SI_MAXIDLETIMEUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.MaxProcessingTime { get { return PluginBags.Get<int>(Values, "SI_MAXPROCESSINGTIME"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.MaxProcessingTimeUpdate { get { return PluginBags.Get<int>(Values, "SI_MAXPROCESSINGTIMEUPDATE"); } set { PluginBags.Put(Values, "SI_MAXPROCESSINGTIMEUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.MaxThreads { get { return PluginBags.Get<int>(Values, "SI_MAXTHREADS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.MaxThreadsUpdate { get { return PluginBags.Get<int>(Values, "SI_MAXTHREADSUPDATE"); } set { PluginBags.Put(Values, "SI_MAXTHREADSUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.QueuedRequests { get { return PluginBags.Get<int>(Values, "SI_QUEUEDREQUESTS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.Refresh { get { return PluginBags.Get<int>(Values, "SI_REFRESH"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.RefreshAlwaysHitsDb { get { return PluginBags.Get<bool>(Values, "SI_REFRESHALWAYSHITSDB"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.RefreshAlwaysHitsDbUpdate { get { return PluginBags.Get<bool>(Values, "SI_REFRESHALWAYSHITSDBUPDATE"); } set { PluginBags.Put(Values, "SI_REFRESHALWAYSHITSDBUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.RefreshUpdate { get { return PluginBags.Get<int>(Values, "SI_REFRESHUPDATE"); } set { PluginBags.Put(Values, "SI_REFRESHUPDATE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.Threads { get { return PluginBags.Get<int>(Values, "SI_THREADS"); } }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerAdmin.TotalRequests { get { return PluginBags.Get<int>(Values, "SI_TOTALREQUESTS"); } }
	}
	public partial class ReportAppServerAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.ReportAppServerAdmin, AlraLios.Enterprise.Admin.Internal.AuditAdmin
	{
		void AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.AgentTimeout { get { return PluginBags.Get<int>(Values, "SI_AGENTTIMEOUT"); } set { PluginBags.Put(Values, "SI_AGENTTIMEOUT", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.AutomaticDBDisconnect { get { return PluginBags.Get<bool>(Values, "SI_AUTOMATICDBDISCONNECT"); } set { PluginBags.Put(Values, "SI_AUTOMATICDBDISCONNECT", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.CurrentAgentCount { get { return PluginBags.Get<int>(Values, "SI_CURRENTAGENTCOUNT"); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.CurrentDocumentCount { get { return PluginBags.Get<int>(Values, "SI_CURRENTDOCUMENTCOUNT"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.EnableAsyncQuery { get { return PluginBags.Get<bool>(Values, "SI_ENABLEASYNCQUERY"); } set { PluginBags.Put(Values, "SI_ENABLEASYNCQUERY", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.EnablePushDownGroupBy { get { return PluginBags.Get<bool>(Values, "SI_ENABLEPUSHDOWNGROUPBY"); } set { PluginBags.Put(Values, "SI_ENABLEPUSHDOWNGROUPBY", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.EnableSelectDistinctRecords { get { return PluginBags.Get<bool>(Values, "SI_ENABLESELECTDISTINCTRECORDS"); } set { PluginBags.Put(Values, "SI_ENABLESELECTDISTINCTRECORDS", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.MaxNumOfRecords { get { return PluginBags.Get<int>(Values, "SI_MAXNUMOFRECORDS"); } set { PluginBags.Put(Values, "SI_MAXNUMOFRECORDS", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.MaxReportJobs { get { return PluginBags.Get<int>(Values, "SI_MAXREPORTJOBS"); } set { PluginBags.Put(Values, "SI_MAXREPORTJOBS", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.MinutesBetweenDBRefresh { get { return PluginBags.Get<int>(Values, "SI_MINUTESBETWEENDBREFRESH"); } set { PluginBags.Put(Values, "SI_MINUTESBETWEENDBREFRESH", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.NumOfBrowsingRecords { get { return PluginBags.Get<int>(Values, "SI_NUMOFBROWSINGRECORDS"); } set { PluginBags.Put(Values, "SI_NUMOFBROWSINGRECORDS", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.RowsetBatchSize { get { return PluginBags.Get<int>(Values, "SI_ROWSETBATCHSIZE"); } set { PluginBags.Put(Values, "SI_ROWSETBATCHSIZE", value); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.TotalAgentCount { get { return PluginBags.Get<int>(Values, "SI_TOTALAGENTCOUNT"); } }
		int AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.TotalDocumentCount { get { return PluginBags.Get<int>(Values, "SI_TOTALDOCUMENTCOUNT"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportAppServerAdmin.UseInprocAgent { get { return PluginBags.Get<bool>(Values, "SI_USEINPROCAGENT"); } set { PluginBags.Put(Values, "SI_USEINPROCAGENT", value); } }
		object AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerAuditAdmin() { return new ServerAuditStandIn { Values = Values, Owner = Owner }; }
		void AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.LogDir { get { return PluginBags.Get<string>(Values, "SI_LOGDIR"); } set { PluginBags.Put(Values, "SI_LOGDIR", value); } }
		string AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.ServerKind { get { return PluginBags.Get<string>(Values, "SI_SERVERKIND"); } }
		bool AlraLios.Enterprise.Admin.Internal.ISAuditAdmin.Status { get { return PluginBags.Get<bool>(Values, "SI_STATUS"); } set { PluginBags.Put(Values, "SI_STATUS", value); } }
	}
	public partial class WCSAdminStandIn : PluginBag, AlraLios.Enterprise.Admin.ISWCSAdmin
	{
		AlraLios.Enterprise.Admin.ISLogFields AlraLios.Enterprise.Admin.ISWCSAdmin.LogFields { get { return PluginBags.Get<AlraLios.Enterprise.Admin.ISLogFields>(Values, "SI_LOGFIELDS"); } }
		bool AlraLios.Enterprise.Admin.ISWCSAdmin.Logging { get { return PluginBags.Get<bool>(Values, "SI_LOGGING"); } set { PluginBags.Put(Values, "SI_LOGGING", value); } }
		string AlraLios.Enterprise.Admin.ISWCSAdmin.LogPath { get { return PluginBags.Get<string>(Values, "SI_LOGPATH"); } set { PluginBags.Put(Values, "SI_LOGPATH", value); } }
		bool AlraLios.Enterprise.Admin.ISWCSAdmin.SingleSignOn { get { return PluginBags.Get<bool>(Values, "SI_SINGLESIGNON"); } set { PluginBags.Put(Values, "SI_SINGLESIGNON", value); } }
		double AlraLios.Enterprise.Admin.ISWCSAdmin.AverageBytes { get { return PluginBags.Get<double>(Values, "SI_AVERAGEBYTES"); } }
		double AlraLios.Enterprise.Admin.ISWCSAdmin.AverageRequestTime { get { return PluginBags.Get<double>(Values, "SI_AVERAGEREQUESTTIME"); } }
		int AlraLios.Enterprise.Admin.ISWCSAdmin.CurrentRequests { get { return PluginBags.Get<int>(Values, "SI_CURRENTREQUESTS"); } }
		double AlraLios.Enterprise.Admin.ISWCSAdmin.TotalBytes { get { return PluginBags.Get<double>(Values, "SI_TOTALBYTES"); } }
		int AlraLios.Enterprise.Admin.ISWCSAdmin.TotalRequests { get { return PluginBags.Get<int>(Values, "SI_TOTALREQUESTS"); } }
		double AlraLios.Enterprise.Admin.ISWCSAdmin.TotalTime { get { return PluginBags.Get<double>(Values, "SI_TOTALTIME"); } }
		void AlraLios.Enterprise.Admin.ISWCSAdmin.Commit() { if (Owner == null) throw NotSupported.Here(); Owner.Save(); }
		bool AlraLios.Enterprise.Admin.ISWCSAdmin.ADSingleSignOn { get { return PluginBags.Get<bool>(Values, "SI_ADSINGLESIGNON"); } set { PluginBags.Put(Values, "SI_ADSINGLESIGNON", value); } }
	}
	public partial class ServerAuditStandIn : PluginBag, AlraLios.Enterprise.Admin.Internal.CMSAuditAdmin, AlraLios.Enterprise.Admin.Internal.JobServerAuditAdmin, AlraLios.Enterprise.Admin.Internal.EventServerAuditAdmin, AlraLios.Enterprise.Admin.Internal.CacheServerAuditAdmin, AlraLios.Enterprise.Admin.Internal.ReportApplicationServerAuditAdmin, AlraLios.Enterprise.Admin.Internal.WebiServerAuditAdmin
	{
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.ConcurrentLogonSucceeded { get { return PluginBags.Get<bool>(Values, "SI_CONCURRENTLOGONSUCCEEDED"); } set { PluginBags.Put(Values, "SI_CONCURRENTLOGONSUCCEEDED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.FolderCreation { get { return PluginBags.Get<bool>(Values, "SI_FOLDERCREATION"); } set { PluginBags.Put(Values, "SI_FOLDERCREATION", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.FolderDeletion { get { return PluginBags.Get<bool>(Values, "SI_FOLDERDELETION"); } set { PluginBags.Put(Values, "SI_FOLDERDELETION", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.FolderModification { get { return PluginBags.Get<bool>(Values, "SI_FOLDERMODIFICATION"); } set { PluginBags.Put(Values, "SI_FOLDERMODIFICATION", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.JobIncomplete { get { return PluginBags.Get<bool>(Values, "SI_JOBINCOMPLETE"); } set { PluginBags.Put(Values, "SI_JOBINCOMPLETE", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.LogonFailed { get { return PluginBags.Get<bool>(Values, "SI_LOGONFAILED"); } set { PluginBags.Put(Values, "SI_LOGONFAILED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.NamedLogonSucceeded { get { return PluginBags.Get<bool>(Values, "SI_NAMEDLOGONSUCCEEDED"); } set { PluginBags.Put(Values, "SI_NAMEDLOGONSUCCEEDED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.ObjectCreation { get { return PluginBags.Get<bool>(Values, "SI_OBJECTCREATION"); } set { PluginBags.Put(Values, "SI_OBJECTCREATION", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.ObjectDeletion { get { return PluginBags.Get<bool>(Values, "SI_OBJECTDELETION"); } set { PluginBags.Put(Values, "SI_OBJECTDELETION", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.ObjectModification { get { return PluginBags.Get<bool>(Values, "SI_OBJECTMODIFICATION"); } set { PluginBags.Put(Values, "SI_OBJECTMODIFICATION", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.PasswordChanged { get { return PluginBags.Get<bool>(Values, "SI_PASSWORDCHANGED"); } set { PluginBags.Put(Values, "SI_PASSWORDCHANGED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.RightsModification { get { return PluginBags.Get<bool>(Values, "SI_RIGHTSMODIFICATION"); } set { PluginBags.Put(Values, "SI_RIGHTSMODIFICATION", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCMSAuditAdmin.UserLogoff { get { return PluginBags.Get<bool>(Values, "SI_USERLOGOFF"); } set { PluginBags.Put(Values, "SI_USERLOGOFF", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin.JobFailed { get { return PluginBags.Get<bool>(Values, "SI_JOBFAILED"); } set { PluginBags.Put(Values, "SI_JOBFAILED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin.JobFailedButRetried { get { return PluginBags.Get<bool>(Values, "SI_JOBFAILEDBUTRETRIED"); } set { PluginBags.Put(Values, "SI_JOBFAILEDBUTRETRIED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISJobServerAuditAdmin.JobSucceeded { get { return PluginBags.Get<bool>(Values, "SI_JOBSUCCEEDED"); } set { PluginBags.Put(Values, "SI_JOBSUCCEEDED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin.EventRegister { get { return PluginBags.Get<bool>(Values, "SI_EVENTREGISTER"); } set { PluginBags.Put(Values, "SI_EVENTREGISTER", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin.EventTrigger { get { return PluginBags.Get<bool>(Values, "SI_EVENTTRIGGER"); } set { PluginBags.Put(Values, "SI_EVENTTRIGGER", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin.EventUnregister { get { return PluginBags.Get<bool>(Values, "SI_EVENTUNREGISTER"); } set { PluginBags.Put(Values, "SI_EVENTUNREGISTER", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISEventServerAuditAdmin.EventUpdate { get { return PluginBags.Get<bool>(Values, "SI_EVENTUPDATE"); } set { PluginBags.Put(Values, "SI_EVENTUPDATE", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin.ViewFailed { get { return PluginBags.Get<bool>(Values, "SI_VIEWFAILED"); } set { PluginBags.Put(Values, "SI_VIEWFAILED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISCacheServerAuditAdmin.ViewSucceeded { get { return PluginBags.Get<bool>(Values, "SI_VIEWSUCCEEDED"); } set { PluginBags.Put(Values, "SI_VIEWSUCCEEDED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin.CreateReportFailed { get { return PluginBags.Get<bool>(Values, "SI_CREATEREPORTFAILED"); } set { PluginBags.Put(Values, "SI_CREATEREPORTFAILED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin.CreateReportSucceeded { get { return PluginBags.Get<bool>(Values, "SI_CREATEREPORTSUCCEEDED"); } set { PluginBags.Put(Values, "SI_CREATEREPORTSUCCEEDED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin.OpenReportFailed { get { return PluginBags.Get<bool>(Values, "SI_OPENREPORTFAILED"); } set { PluginBags.Put(Values, "SI_OPENREPORTFAILED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin.OpenReportSucceeded { get { return PluginBags.Get<bool>(Values, "SI_OPENREPORTSUCCEEDED"); } set { PluginBags.Put(Values, "SI_OPENREPORTSUCCEEDED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin.SaveReportFailed { get { return PluginBags.Get<bool>(Values, "SI_SAVEREPORTFAILED"); } set { PluginBags.Put(Values, "SI_SAVEREPORTFAILED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISReportApplicationServerAuditAdmin.SaveReportSucceeded { get { return PluginBags.Get<bool>(Values, "SI_SAVEREPORTSUCCEEDED"); } set { PluginBags.Put(Values, "SI_SAVEREPORTSUCCEEDED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.DocumentEdited { get { return PluginBags.Get<bool>(Values, "SI_DOCUMENTEDITED"); } set { PluginBags.Put(Values, "SI_DOCUMENTEDITED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.DocumentRead { get { return PluginBags.Get<bool>(Values, "SI_DOCUMENTREAD"); } set { PluginBags.Put(Values, "SI_DOCUMENTREAD", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.DocumentRefreshed { get { return PluginBags.Get<bool>(Values, "SI_DOCUMENTREFRESHED"); } set { PluginBags.Put(Values, "SI_DOCUMENTREFRESHED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.DocumentSavedToRepository { get { return PluginBags.Get<bool>(Values, "SI_DOCUMENTSAVEDTOREPOSITORY"); } set { PluginBags.Put(Values, "SI_DOCUMENTSAVEDTOREPOSITORY", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.DrillOutOfScope { get { return PluginBags.Get<bool>(Values, "SI_DRILLOUTOFSCOPE"); } set { PluginBags.Put(Values, "SI_DRILLOUTOFSCOPE", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.FormatAppliedToDocument { get { return PluginBags.Get<bool>(Values, "SI_FORMATAPPLIEDTODOCUMENT"); } set { PluginBags.Put(Values, "SI_FORMATAPPLIEDTODOCUMENT", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.ListOfUniversesRetrieved { get { return PluginBags.Get<bool>(Values, "SI_LISTOFUNIVERSESRETRIEVED"); } set { PluginBags.Put(Values, "SI_LISTOFUNIVERSESRETRIEVED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.ListOfValuesAccessed { get { return PluginBags.Get<bool>(Values, "SI_LISTOFVALUESACCESSED"); } set { PluginBags.Put(Values, "SI_LISTOFVALUESACCESSED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.PageAccessed { get { return PluginBags.Get<bool>(Values, "SI_PAGEACCESSED"); } set { PluginBags.Put(Values, "SI_PAGEACCESSED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.PromptSelected { get { return PluginBags.Get<bool>(Values, "SI_PROMPTSELECTED"); } set { PluginBags.Put(Values, "SI_PROMPTSELECTED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.SQLGenerated { get { return PluginBags.Get<bool>(Values, "SI_SQLGENERATED"); } set { PluginBags.Put(Values, "SI_SQLGENERATED", value); } }
		bool AlraLios.Enterprise.Admin.Internal.ISWebiServerAuditAdmin.UniverseSelected { get { return PluginBags.Get<bool>(Values, "SI_UNIVERSESELECTED"); } set { PluginBags.Put(Values, "SI_UNIVERSESELECTED", value); } }
	}
	public partial class InternalSchedulingInfoStandIn : PluginBag, AlraLios.Enterprise.Internal.SchedulingInfo
	{
		bool AlraLios.Enterprise.Internal.ISSchedulingInfo.RightNow { get { return PluginBags.Get<bool>(Values, "SI_RIGHTNOW"); } set { PluginBags.Put(Values, "SI_RIGHTNOW", value); } }
		short AlraLios.Enterprise.Internal.ISSchedulingInfo.IntervalMinutes { get { return PluginBags.Get<short>(Values, "SI_INTERVALMINUTES"); } set { PluginBags.Put(Values, "SI_INTERVALMINUTES", value); } }
		short AlraLios.Enterprise.Internal.ISSchedulingInfo.IntervalMonths { get { return PluginBags.Get<short>(Values, "SI_INTERVALMONTHS"); } set { PluginBags.Put(Values, "SI_INTERVALMONTHS", value); } }
		short AlraLios.Enterprise.Internal.ISSchedulingInfo.IntervalNthDay { get { return PluginBags.Get<short>(Values, "SI_INTERVALNTHDAY"); } set { PluginBags.Put(Values, "SI_INTERVALNTHDAY", value); } }
		short AlraLios.Enterprise.Internal.ISSchedulingInfo.IntervalHours { get { return PluginBags.Get<short>(Values, "SI_INTERVALHOURS"); } set { PluginBags.Put(Values, "SI_INTERVALHOURS", value); } }
		System.DateTime AlraLios.Enterprise.Internal.ISSchedulingInfo.BeginDate { get { return PluginBags.Get<System.DateTime>(Values, "SI_BEGINDATE"); } set { PluginBags.Put(Values, "SI_BEGINDATE", value); } }
		System.DateTime AlraLios.Enterprise.Internal.ISSchedulingInfo.EndDate { get { return PluginBags.Get<System.DateTime>(Values, "SI_ENDDATE"); } set { PluginBags.Put(Values, "SI_ENDDATE", value); } }
		AlraLios.Enterprise.CeScheduleFlags AlraLios.Enterprise.Internal.ISSchedulingInfo.Flags { get { return PluginBags.Get<AlraLios.Enterprise.CeScheduleFlags>(Values, "SI_FLAGS"); } set { PluginBags.Put(Values, "SI_FLAGS", value); } }
		AlraLios.Enterprise.CeScheduleType AlraLios.Enterprise.Internal.ISSchedulingInfo.Type { get { return PluginBags.Get<AlraLios.Enterprise.CeScheduleType>(Values, "SI_TYPE"); } set { PluginBags.Put(Values, "SI_TYPE", value); } }
		AlraLios.Enterprise.CeGroupChoice AlraLios.Enterprise.Internal.ISSchedulingInfo.ServerGroupChoice { get { return PluginBags.Get<AlraLios.Enterprise.CeGroupChoice>(Values, "SI_SERVERGROUPCHOICE"); } set { PluginBags.Put(Values, "SI_SERVERGROUPCHOICE", value); } }
		int AlraLios.Enterprise.Internal.ISSchedulingInfo.RetryInterval { get { return PluginBags.Get<int>(Values, "SI_RETRYINTERVAL"); } set { PluginBags.Put(Values, "SI_RETRYINTERVAL", value); } }
		int AlraLios.Enterprise.Internal.ISSchedulingInfo.RetriesAllowed { get { return PluginBags.Get<int>(Values, "SI_RETRIESALLOWED"); } set { PluginBags.Put(Values, "SI_RETRIESALLOWED", value); } }
		int AlraLios.Enterprise.Internal.ISSchedulingInfo.ServerGroup { get { return PluginBags.Get<int>(Values, "SI_SERVERGROUP"); } set { PluginBags.Put(Values, "SI_SERVERGROUP", value); } }
		short AlraLios.Enterprise.Internal.ISSchedulingInfo.IntervalDays { get { return PluginBags.Get<short>(Values, "SI_INTERVALDAYS"); } set { PluginBags.Put(Values, "SI_INTERVALDAYS", value); } }
		int AlraLios.Enterprise.Internal.ISSchedulingInfo.ScheduleOnBehalfOf { get { return PluginBags.Get<int>(Values, "SI_SCHEDULEONBEHALFOF"); } set { PluginBags.Put(Values, "SI_SCHEDULEONBEHALFOF", value); } }
		int AlraLios.Enterprise.Internal.ISSchedulingInfo.CalendarTemplate { get { return PluginBags.Get<int>(Values, "SI_CALENDARTEMPLATE"); } set { PluginBags.Put(Values, "SI_CALENDARTEMPLATE", value); } }
		bool AlraLios.Enterprise.Internal.ISSchedulingInfo.RunOnOriginatingCluster { get { return PluginBags.Get<bool>(Values, "SI_RUNONORIGINATINGCLUSTER"); } set { PluginBags.Put(Values, "SI_RUNONORIGINATINGCLUSTER", value); } }
		AlraLios.Enterprise.Internal.ISProperties AlraLios.Enterprise.Internal.ISSchedulingInfo.Properties { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISProperties>(Values, "SI_PROPERTIES"); } }
		AlraLios.Enterprise.Internal.ISEvents AlraLios.Enterprise.Internal.ISSchedulingInfo.Dependencies { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISEvents>(Values, "SI_DEPENDENCIES"); } }
		AlraLios.Enterprise.Internal.ISEvents AlraLios.Enterprise.Internal.ISSchedulingInfo.Dependants { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISEvents>(Values, "SI_DEPENDANTS"); } }
		AlraLios.Enterprise.Internal.ISCalendarDays AlraLios.Enterprise.Internal.ISSchedulingInfo.CalendarRunDays { get { return PluginBags.Sub(Values, "SI_CALENDARRUNDAYS", () => new InternalCalendarDaysStandIn()); } }
		AlraLios.Enterprise.CeTimeZone AlraLios.Enterprise.Internal.ISSchedulingInfo.TimeZone { get { return PluginBags.Get<AlraLios.Enterprise.CeTimeZone>(Values, "SI_TIMEZONE"); } }
		AlraLios.Enterprise.Internal.ISDestination AlraLios.Enterprise.Internal.ISSchedulingInfo.Destination { get { return PluginBags.Sub(Values, "SI_DESTINATION", () => new InternalDestinationStandIn()); } }
		AlraLios.Enterprise.CeScheduleOutcome AlraLios.Enterprise.Internal.ISSchedulingInfo.Outcome { get { return PluginBags.Get<AlraLios.Enterprise.CeScheduleOutcome>(Values, "SI_OUTCOME"); } }
		AlraLios.Enterprise.CeScheduleStatus AlraLios.Enterprise.Internal.ISSchedulingInfo.Status { get { return PluginBags.Get<AlraLios.Enterprise.CeScheduleStatus>(Values, "SI_STATUS"); } }
		string AlraLios.Enterprise.Internal.ISSchedulingInfo.ErrorMessage { get { return PluginBags.Get<string>(Values, "SI_ERRORMESSAGE"); } }
		AlraLios.Enterprise.Internal.ISDestination AlraLios.Enterprise.Internal.ISSchedulingInfo.AlertDestination { get { return PluginBags.Sub(Values, "SI_ALERTDESTINATION", () => new InternalDestinationStandIn()); } }
		AlraLios.Enterprise.Internal.ISNotifications AlraLios.Enterprise.Internal.ISSchedulingInfo.Notifications { get { return PluginBags.Sub(Values, "SI_NOTIFICATIONS", () => new InternalNotificationsStandIn()); } }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs AlraLios.Enterprise.Internal.ISSchedulingInfo.MultiPassObjects { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISObjectRelativeIDs>(Values, "SI_MULTIPASSOBJECTS"); } }
		AlraLios.Enterprise.Internal.ISDestinations AlraLios.Enterprise.Internal.ISSchedulingInfo.Destinations { get { return PluginBags.Sub(Values, "SI_DESTINATIONS", () => new InternalDestinationsStandIn()); } }
	}
	public partial class InternalCalendarDaysStandIn : PluginList, AlraLios.Enterprise.Internal.CalendarDays
	{
		/// <summary>
		/// Here and in the other list classes of this file, the cursor calls Next, Reset, Skip and
		/// Clone throw in this stub. Only GetEnumerator, Count and the indexer walk the items. The
		/// native collections support both ways of walking.
		/// </summary>
		void AlraLios.Enterprise.Internal.ISCalendarDays.Next(int @NumRequested, out AlraLios.Enterprise.Internal.CalendarDay @CalendarDay, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Internal.ISCalendarDays.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Internal.ISCalendarDays.Skip(int @NumDays) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Internal.CalendarDays AlraLios.Enterprise.Internal.ISCalendarDays.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Internal.ISCalendarDays.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Internal.CalendarDay AlraLios.Enterprise.Internal.ISCalendarDays.Add(int @StartDay, int @StartMonth, int @StartYear, int @EndDay, int @EndMonth, int @EndYear, AlraLios.Enterprise.Internal.CeDayOfWeek @DayOfWeek, int @WeekOfMonth) { var item = new InternalCalendarDayStandIn(); item.Values["SI_STARTDAY"] = @StartDay; item.Values["SI_STARTMONTH"] = @StartMonth; item.Values["SI_STARTYEAR"] = @StartYear; item.Values["SI_ENDDAY"] = @EndDay; item.Values["SI_ENDMONTH"] = @EndMonth; item.Values["SI_ENDYEAR"] = @EndYear; item.Values["SI_DAYOFWEEK"] = @DayOfWeek; item.Values["SI_WEEKNUMBER"] = @WeekOfMonth; Items.Add(item); return item; }
		void AlraLios.Enterprise.Internal.ISCalendarDays.Delete(object @DayToDelete) { RemoveItem(@DayToDelete); }
		AlraLios.Enterprise.Internal.ISCalendarDay AlraLios.Enterprise.Internal.ISCalendarDays.this[object @p0] { get { return (AlraLios.Enterprise.Internal.ISCalendarDay)Item(@p0); } }
		int AlraLios.Enterprise.Internal.ISCalendarDays.Count { get { return Items.Count; } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class InternalCalendarDayStandIn : PluginBag, AlraLios.Enterprise.Internal.CalendarDay
	{
		int AlraLios.Enterprise.Internal.ISCalendarDay.StartYear { get { return PluginBags.Get<int>(Values, "SI_STARTYEAR"); } set { PluginBags.Put(Values, "SI_STARTYEAR", value); } }
		int AlraLios.Enterprise.Internal.ISCalendarDay.StartMonth { get { return PluginBags.Get<int>(Values, "SI_STARTMONTH"); } set { PluginBags.Put(Values, "SI_STARTMONTH", value); } }
		int AlraLios.Enterprise.Internal.ISCalendarDay.StartDay { get { return PluginBags.Get<int>(Values, "SI_STARTDAY"); } set { PluginBags.Put(Values, "SI_STARTDAY", value); } }
		int AlraLios.Enterprise.Internal.ISCalendarDay.EndYear { get { return PluginBags.Get<int>(Values, "SI_ENDYEAR"); } set { PluginBags.Put(Values, "SI_ENDYEAR", value); } }
		int AlraLios.Enterprise.Internal.ISCalendarDay.EndMonth { get { return PluginBags.Get<int>(Values, "SI_ENDMONTH"); } set { PluginBags.Put(Values, "SI_ENDMONTH", value); } }
		int AlraLios.Enterprise.Internal.ISCalendarDay.EndDay { get { return PluginBags.Get<int>(Values, "SI_ENDDAY"); } set { PluginBags.Put(Values, "SI_ENDDAY", value); } }
		int AlraLios.Enterprise.Internal.ISCalendarDay.WeekNumber { get { return PluginBags.Get<int>(Values, "SI_WEEKNUMBER"); } set { PluginBags.Put(Values, "SI_WEEKNUMBER", value); } }
		AlraLios.Enterprise.CeDayOfWeek AlraLios.Enterprise.Internal.ISCalendarDay.DayOfWeek { get { return PluginBags.Get<AlraLios.Enterprise.CeDayOfWeek>(Values, "SI_DAYOFWEEK"); } set { PluginBags.Put(Values, "SI_DAYOFWEEK", value); } }
	}
	public partial class InternalDestinationsStandIn : PluginList, AlraLios.Enterprise.Internal.Destinations
	{
		void AlraLios.Enterprise.Internal.ISDestinations.Next(int @NumRequested, out AlraLios.Enterprise.Internal.Destination @ppDestination, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Internal.ISDestinations.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Internal.ISDestinations.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Internal.Destinations AlraLios.Enterprise.Internal.ISDestinations.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Internal.ISDestinations.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Internal.Destination AlraLios.Enterprise.Internal.ISDestinations.Add(string @Name) { var item = new InternalDestinationStandIn(); item.Values["SI_NAME"] = @Name; Items.Add(item); return item; }
		void AlraLios.Enterprise.Internal.ISDestinations.Delete(object @itemToDelete) { RemoveItem(@itemToDelete); }
		bool AlraLios.Enterprise.Internal.ISDestinations.Cleanup { get { return PluginBags.Get<bool>(Values, "SI_CLEANUP"); } set { PluginBags.Put(Values, "SI_CLEANUP", value); } }
		int AlraLios.Enterprise.Internal.ISDestinations.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Internal.ISDestination AlraLios.Enterprise.Internal.ISDestinations.this[object @p0] { get { return (AlraLios.Enterprise.Internal.ISDestination)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class InternalDestinationStandIn : PluginBag, AlraLios.Enterprise.Internal.Destination
	{
		string AlraLios.Enterprise.Internal.ISDestination.Name { get { return PluginBags.Get<string>(Values, "SI_NAME"); } set { PluginBags.Put(Values, "SI_NAME", value); } }
		bool AlraLios.Enterprise.Internal.ISDestination.Cleanup { get { return PluginBags.Get<bool>(Values, "SI_CLEANUP"); } set { PluginBags.Put(Values, "SI_CLEANUP", value); } }
		bool AlraLios.Enterprise.Internal.ISDestination.DeliverPerUser { get { return PluginBags.Get<bool>(Values, "SI_DELIVERPERUSER"); } set { PluginBags.Put(Values, "SI_DELIVERPERUSER", value); } }
		bool AlraLios.Enterprise.Internal.ISDestination.Empty { get { return PluginBags.Get<bool>(Values, "SI_EMPTY"); } }
		bool AlraLios.Enterprise.Internal.ISDestination.UseSystemDefaultOptions { get { return PluginBags.Get<bool>(Values, "SI_USESYSTEMDEFAULTOPTIONS"); } }
		AlraLios.Enterprise.Internal.ISDestinationFormats AlraLios.Enterprise.Internal.ISDestination.DestinationFormats { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISDestinationFormats>(Values, "SI_DESTINATIONFORMATS"); } }
		AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts AlraLios.Enterprise.Internal.ISDestination.DestinationPluginArtifacts { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts>(Values, "SI_DESTINATIONPLUGINARTIFACTS"); } }
		AlraLios.Enterprise.Internal.ISDestinationStaticDocuments AlraLios.Enterprise.Internal.ISDestination.DestinationStaticDocuments { get { return PluginBags.Get<AlraLios.Enterprise.Internal.ISDestinationStaticDocuments>(Values, "SI_DESTINATIONSTATICDOCUMENTS"); } }
	}
	public partial class InternalNotificationsStandIn : PluginBag, AlraLios.Enterprise.Internal.Notifications
	{
		AlraLios.Enterprise.CeAuditOnResult AlraLios.Enterprise.Internal.ISNotifications.AuditOption { get { return PluginBags.Get<AlraLios.Enterprise.CeAuditOnResult>(Values, "SI_AUDITOPTION"); } set { PluginBags.Put(Values, "SI_AUDITOPTION", value); } }
		AlraLios.Enterprise.Internal.ISDestinations AlraLios.Enterprise.Internal.ISNotifications.DestinationsOnSuccess { get { return PluginBags.Sub(Values, "SI_DESTINATIONSONSUCCESS", () => new InternalDestinationsStandIn()); } }
		AlraLios.Enterprise.Internal.ISDestinations AlraLios.Enterprise.Internal.ISNotifications.DestinationsOnFailure { get { return PluginBags.Sub(Values, "SI_DESTINATIONSONFAILURE", () => new InternalDestinationsStandIn()); } }
	}
	public partial class DestSmtpOptionsStandIn : PluginBag, AlraLios.Enterprise.Dest.Internal.SmtpOptions
	{
		/// <summary>
		/// Initialize throws in this stub, here and on the FTP options. The native options object
		/// loads its settings from the given properties.
		/// </summary>
		void AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.Initialize(AlraLios.Enterprise.Internal.Properties @pProps, uint @lLocale) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Dest.Internal.ISAttachments AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.Attachments { get { return PluginBags.Sub(Values, "SI_ATTACHMENTS", () => new DestAttachmentsStandIn()); } }
		AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.CCAddresses { get { return PluginBags.Sub(Values, "SI_CCADDRESSES", () => new DestSMTPAddressesStandIn()); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.Delimiter { get { return PluginBags.Get<string>(Values, "SI_DELIMITER"); } set { PluginBags.Put(Values, "SI_DELIMITER", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.DomainName { get { return PluginBags.Get<string>(Values, "SI_DOMAINNAME"); } set { PluginBags.Put(Values, "SI_DOMAINNAME", value); } }
		bool AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.EnableAttachments { get { return PluginBags.Get<bool>(Values, "SI_ENABLEATTACHMENTS"); } set { PluginBags.Put(Values, "SI_ENABLEATTACHMENTS", value); } }
		bool AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.EnableSSL { get { return PluginBags.Get<bool>(Values, "SI_ENABLESSL"); } set { PluginBags.Put(Values, "SI_ENABLESSL", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.Message { get { return PluginBags.Get<string>(Values, "SI_MESSAGE"); } set { PluginBags.Put(Values, "SI_MESSAGE", value); } }
		int AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.Port { get { return PluginBags.Get<int>(Values, "SI_PORT"); } set { PluginBags.Put(Values, "SI_PORT", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.SenderAddress { get { return PluginBags.Get<string>(Values, "SI_SENDERADDRESS"); } set { PluginBags.Put(Values, "SI_SENDERADDRESS", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.ServerName { get { return PluginBags.Get<string>(Values, "SI_SERVERNAME"); } set { PluginBags.Put(Values, "SI_SERVERNAME", value); } }
		AlraLios.Enterprise.Dest.Internal.CeAuthentication AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.SMTPAuthentication { get { return PluginBags.Get<AlraLios.Enterprise.Dest.Internal.CeAuthentication>(Values, "SI_SMTPAUTHENTICATION"); } set { PluginBags.Put(Values, "SI_SMTPAUTHENTICATION", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.SMTPPassword { get { return PluginBags.Get<string>(Values, "SI_SMTPPASSWORD"); } set { PluginBags.Put(Values, "SI_SMTPPASSWORD", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.SMTPUserName { get { return PluginBags.Get<string>(Values, "SI_SMTPUSERNAME"); } set { PluginBags.Put(Values, "SI_SMTPUSERNAME", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.Subject { get { return PluginBags.Get<string>(Values, "SI_SUBJECT"); } set { PluginBags.Put(Values, "SI_SUBJECT", value); } }
		AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses AlraLios.Enterprise.Dest.Internal.ISSmtpOptions.ToAddresses { get { return PluginBags.Sub(Values, "SI_TOADDRESSES", () => new DestSMTPAddressesStandIn()); } }
	}
	public partial class DestFtpOptionsStandIn : PluginBag, AlraLios.Enterprise.Dest.Internal.FtpOptions
	{
		void AlraLios.Enterprise.Dest.Internal.ISFtpOptions.Initialize(AlraLios.Enterprise.Properties @pProps, uint @lLocale) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Dest.Internal.ISFtpOptions.Account { get { return PluginBags.Get<string>(Values, "SI_ACCOUNT"); } set { PluginBags.Put(Values, "SI_ACCOUNT", value); } }
		AlraLios.Enterprise.Dest.Internal.ISDestinationFiles AlraLios.Enterprise.Dest.Internal.ISFtpOptions.DestinationFiles { get { return PluginBags.Sub(Values, "SI_DESTINATIONFILES", () => new DestDestinationFilesStandIn()); } }
		string AlraLios.Enterprise.Dest.Internal.ISFtpOptions.Password { get { return PluginBags.Get<string>(Values, "SI_PASSWORD"); } set { PluginBags.Put(Values, "SI_PASSWORD", value); } }
		int AlraLios.Enterprise.Dest.Internal.ISFtpOptions.Port { get { return PluginBags.Get<int>(Values, "SI_PORT"); } set { PluginBags.Put(Values, "SI_PORT", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISFtpOptions.ServerName { get { return PluginBags.Get<string>(Values, "SI_SERVERNAME"); } set { PluginBags.Put(Values, "SI_SERVERNAME", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISFtpOptions.UserName { get { return PluginBags.Get<string>(Values, "SI_USERNAME"); } set { PluginBags.Put(Values, "SI_USERNAME", value); } }
	}
	public partial class DestDiskUnmanagedOptionsStandIn : PluginBag, AlraLios.Enterprise.Dest.Internal.DiskUnmanagedOptions
	{
		AlraLios.Enterprise.Dest.Internal.ISDestinationFiles AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions.DestinationFiles { get { return PluginBags.Sub(Values, "SI_DESTINATIONFILES", () => new DestDestinationFilesStandIn()); } }
		string AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions.Password { get { return PluginBags.Get<string>(Values, "SI_PASSWORD"); } set { PluginBags.Put(Values, "SI_PASSWORD", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions.UserName { get { return PluginBags.Get<string>(Values, "SI_USERNAME"); } set { PluginBags.Put(Values, "SI_USERNAME", value); } }
	}
	public partial class DesktopUserGroupAliasStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.UserGroupAlias
	{
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.Authentication { get { return PluginBags.Get<string>(Values, "SI_AUTHENTICATION"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISAlias.Disabled { get { return PluginBags.Get<bool>(Values, "SI_DISABLED"); } set { PluginBags.Put(Values, "SI_DISABLED", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.Id { get { return PluginBags.Get<string>(Values, "SI_ID"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.ID { get { return PluginBags.Get<string>(Values, "SI_ID"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.Name { get { return PluginBags.Get<string>(Values, "SI_NAME"); } }
		AlraLios.Enterprise.Desktop.CeAlias AlraLios.Enterprise.Desktop.Internal.ISAlias.Type { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeAlias>(Values, "SI_TYPE"); } }
	}
	public partial class DesktopReportParameterStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportParameter
	{
		AlraLios.Enterprise.Desktop.Internal.ReportParameterRangeValue AlraLios.Enterprise.Desktop.Internal.ISReportParameter.CreateRangeValue() { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues AlraLios.Enterprise.Desktop.Internal.ISReportParameter.CurrentValues { get { return PluginBags.Sub(Values, "SI_CURRENTVALUES", () => new DesktopReportParameterValuesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues AlraLios.Enterprise.Desktop.Internal.ISReportParameter.DefaultValues { get { return PluginBags.Sub(Values, "SI_DEFAULTVALUES", () => new DesktopReportParameterValuesStandIn()); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.DisallowEditing { get { return PluginBags.Get<bool>(Values, "SI_DISALLOWEDITING"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISReportParameter.DynamicCascadePromptData { get { return PluginBags.Get<object>(Values, "SI_DYNAMICCASCADEPROMPTDATA"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameter.DynamicCascadePromptGroupID { get { return PluginBags.Get<string>(Values, "SI_DYNAMICCASCADEPROMPTGROUPID"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameter.EditMask { get { return PluginBags.Get<string>(Values, "SI_EDITMASK"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.EnableExclusiveGroup { get { return PluginBags.Get<bool>(Values, "SI_ENABLEEXCLUSIVEGROUP"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.EnableMultipleValues { get { return PluginBags.Get<bool>(Values, "SI_ENABLEMULTIPLEVALUES"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.EnableNullValue { get { return PluginBags.Get<bool>(Values, "SI_ENABLENULLVALUE"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.EnableRangeLimit { get { return PluginBags.Get<bool>(Values, "SI_ENABLERANGELIMIT"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.EnableShowDescriptionOnly { get { return PluginBags.Get<bool>(Values, "SI_ENABLESHOWDESCRIPTIONONLY"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.EnableSortBasedOnDesc { get { return PluginBags.Get<bool>(Values, "SI_ENABLESORTBASEDONDESC"); } }
		short AlraLios.Enterprise.Desktop.Internal.ISReportParameter.GroupNumber { get { return PluginBags.Get<short>(Values, "SI_GROUPNUMBER"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.HasDynamicCascadePrompt { get { return PluginBags.Get<bool>(Values, "SI_HASDYNAMICCASCADEPROMPT"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.InUse { get { return PluginBags.Get<bool>(Values, "SI_INUSE"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.IsCurrentValueSet { get { return PluginBags.Get<bool>(Values, "SI_ISCURRENTVALUESET"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.IsDataParameter { get { return PluginBags.Get<bool>(Values, "SI_ISDATAPARAMETER"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.IsDefaultValueSet { get { return PluginBags.Get<bool>(Values, "SI_ISDEFAULTVALUESET"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.IsOptional { get { return PluginBags.Get<bool>(Values, "SI_ISOPTIONAL"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISReportParameter.MaximumValue { get { return PluginBags.Get<object>(Values, "SI_MAXIMUMVALUE"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISReportParameter.MinimumValue { get { return PluginBags.Get<object>(Values, "SI_MINIMUMVALUE"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameter.ParameterName { get { return PluginBags.Get<string>(Values, "SI_PARAMETERNAME"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.PartOfGroup { get { return PluginBags.Get<bool>(Values, "SI_PARTOFGROUP"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameter.Prompt { get { return PluginBags.Get<string>(Values, "SI_PROMPT"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.PromptOnDemandViewing { get { return PluginBags.Get<bool>(Values, "SI_PROMPTONDEMANDVIEWING"); } set { PluginBags.Put(Values, "SI_PROMPTONDEMANDVIEWING", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameter.ReportName { get { return PluginBags.Get<string>(Values, "SI_REPORTNAME"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.SupportsDiscreteValues { get { return PluginBags.Get<bool>(Values, "SI_SUPPORTSDISCRETEVALUES"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameter.SupportsRangeValues { get { return PluginBags.Get<bool>(Values, "SI_SUPPORTSRANGEVALUES"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameter.ValueDisplayString { get { return PluginBags.Get<string>(Values, "SI_VALUEDISPLAYSTRING"); } }
		AlraLios.Enterprise.Desktop.CeReportVariableValueType AlraLios.Enterprise.Desktop.Internal.ISReportParameter.ValueType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportVariableValueType>(Values, "SI_VALUETYPE"); } }
	}
	public partial class DesktopReportLogonStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportLogon
	{
		int AlraLios.Enterprise.Desktop.Internal.ISReportLogon.ConnectionInfoKind { get { return PluginBags.Get<int>(Values, "SI_CONNECTIONINFOKIND"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.CustomDatabaseDLLName { get { return PluginBags.Get<string>(Values, "SI_CUSTOMDATABASEDLLNAME"); } set { PluginBags.Put(Values, "SI_CUSTOMDATABASEDLLNAME", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.CustomDatabaseName { get { return PluginBags.Get<string>(Values, "SI_CUSTOMDATABASENAME"); } set { PluginBags.Put(Values, "SI_CUSTOMDATABASENAME", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.CustomPassword { get { return PluginBags.Get<string>(Values, "SI_CUSTOMPASSWORD"); } set { PluginBags.Put(Values, "SI_CUSTOMPASSWORD", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.CustomServerName { get { return PluginBags.Get<string>(Values, "SI_CUSTOMSERVERNAME"); } set { PluginBags.Put(Values, "SI_CUSTOMSERVERNAME", value); } }
		AlraLios.Enterprise.Desktop.CeReportServerType AlraLios.Enterprise.Desktop.Internal.ISReportLogon.CustomServerType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportServerType>(Values, "SI_CUSTOMSERVERTYPE"); } set { PluginBags.Put(Values, "SI_CUSTOMSERVERTYPE", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.CustomUserName { get { return PluginBags.Get<string>(Values, "SI_CUSTOMUSERNAME"); } set { PluginBags.Put(Values, "SI_CUSTOMUSERNAME", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.DatabaseName { get { return PluginBags.Get<string>(Values, "SI_DATABASENAME"); } set { PluginBags.Put(Values, "SI_DATABASENAME", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportLogon.DisplayOriginalDBConfiguration { get { return PluginBags.Get<bool>(Values, "SI_DISPLAYORIGINALDBCONFIGURATION"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportLogon.IsCustomizable { get { return PluginBags.Get<bool>(Values, "SI_ISCUSTOMIZABLE"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportLogon.OLAPDataSource { get { return PluginBags.Get<bool>(Values, "SI_OLAPDATASOURCE"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.Password { get { return PluginBags.Get<string>(Values, "SI_PASSWORD"); } set { PluginBags.Put(Values, "SI_PASSWORD", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportLogon.PromptOnDemandViewing { get { return PluginBags.Get<bool>(Values, "SI_PROMPTONDEMANDVIEWING"); } set { PluginBags.Put(Values, "SI_PROMPTONDEMANDVIEWING", value); } }
		AlraLios.Enterprise.Desktop.CeReportLogonMode AlraLios.Enterprise.Desktop.Internal.ISReportLogon.ReportLogonMode { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportLogonMode>(Values, "SI_REPORTLOGONMODE"); } set { PluginBags.Put(Values, "SI_REPORTLOGONMODE", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.ServerName { get { return PluginBags.Get<string>(Values, "SI_SERVERNAME"); } set { PluginBags.Put(Values, "SI_SERVERNAME", value); } }
		AlraLios.Enterprise.Desktop.CeReportServerType AlraLios.Enterprise.Desktop.Internal.ISReportLogon.ServerType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportServerType>(Values, "SI_SERVERTYPE"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportLogon.SSOEnabled { get { return PluginBags.Get<bool>(Values, "SI_SSOENABLED"); } set { PluginBags.Put(Values, "SI_SSOENABLED", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.SubReportName { get { return PluginBags.Get<string>(Values, "SI_SUBREPORTNAME"); } set { PluginBags.Put(Values, "SI_SUBREPORTNAME", value); } }
		AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes AlraLios.Enterprise.Desktop.Internal.ISReportLogon.TableLocationPrefixes { get { return PluginBags.Sub(Values, "SI_TABLELOCATIONPREFIXES", () => new DesktopTablePrefixesStandIn()); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportLogon.UseOriginalDataSource { get { return PluginBags.Get<bool>(Values, "SI_USEORIGINALDATASOURCE"); } set { PluginBags.Put(Values, "SI_USEORIGINALDATASOURCE", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportLogon.UserName { get { return PluginBags.Get<string>(Values, "SI_USERNAME"); } set { PluginBags.Put(Values, "SI_USERNAME", value); } }
	}
	public partial class DesktopReportParameterSingleValueStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportParameterSingleValue, AlraLios.Enterprise.Desktop.Internal.ReportParameterValue
	{
		/// <summary>
		/// In this stub, making the display text throws on every parameter value class here. The
		/// native value formats itself as text, optionally for the given locale.
		/// </summary>
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue.MakeDisplayString() { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue.MakeDisplayStringLocale(int @LCID) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue.Description { get { return PluginBags.Get<string>(Values, "SI_DESCRIPTION"); } set { PluginBags.Put(Values, "SI_DESCRIPTION", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue.ShowDescriptionOnly { get { return PluginBags.Get<bool>(Values, "SI_SHOWDESCRIPTIONONLY"); } set { PluginBags.Put(Values, "SI_SHOWDESCRIPTIONONLY", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue.Value { get { return PluginBags.Get<string>(Values, "SI_VALUE"); } set { PluginBags.Put(Values, "SI_VALUE", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.MakeDisplayString() { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.MakeDisplayStringLocale(int @LCID) { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.IsNull { get { return PluginBags.Get<bool>(Values, "SI_ISNULL"); } set { PluginBags.Put(Values, "SI_ISNULL", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.IsRangeValue { get { return PluginBags.Get<bool>(Values, "SI_ISRANGEVALUE"); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.RangeValue { get { return PluginBags.Sub(Values, "SI_RANGEVALUE", () => new DesktopReportParameterRangeValueStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.SingleValue { get { return PluginBags.Sub(Values, "SI_SINGLEVALUE", () => new DesktopReportParameterSingleValueStandIn()); } }
	}
	public partial class DesktopReportParametersStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ReportParameters
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameters.Next(int @lNumReq, out AlraLios.Enterprise.Desktop.Internal.ReportParameter @ppParameter, out int @plNumRet) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameters.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameters.Skip(int @numActions) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportParameters AlraLios.Enterprise.Desktop.Internal.ISReportParameters.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISReportParameters.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Desktop.Internal.ISReportParameters.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameter AlraLios.Enterprise.Desktop.Internal.ISReportParameters.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISReportParameter)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopReportLogonsStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ReportLogons
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportLogons.Next(int @lNumReq, out AlraLios.Enterprise.Desktop.Internal.ReportLogon @ppReportLogon, out int @plNumRet) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportLogons.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportLogons.Skip(int @NumLogons) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportLogons AlraLios.Enterprise.Desktop.Internal.ISReportLogons.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISReportLogons.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Desktop.Internal.ISReportLogons.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISReportLogon AlraLios.Enterprise.Desktop.Internal.ISReportLogons.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISReportLogon)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class UserObject : InfoObjectStandIn, AlraLios.Enterprise.Desktop.Internal.ISUser, AlraLios.Enterprise.Desktop.Internal.ISUserBase
	{
		public UserObject(InfoObjectsStandIn collection, ObjectRecord record, bool isNew) : base(collection, record, isNew) { }
		/// <summary>
		/// The password and profile-string calls throw on this object in this stub. UserInfoStandIn
		/// in the session layer keeps profile strings in the user's record. The native user object
		/// changes the password and reads and writes profile strings.
		/// </summary>
		void AlraLios.Enterprise.Desktop.Internal.ISUser.ChangePassword(string @OldPassword, string @NewPassword) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISUser.GetProfileString(string @PropertyName) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUser.SetProfileString(string @PropertyName, string @Value) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISUser.GetSharePointProfileString(string @PropertyName) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUser.SetSharePointProfileString(string @PropertyName, string @Value) { throw NotSupported.Here(); }
		/// <summary>
		/// In this stub this is stored only as a plain bag entry. HasSecondaryCredentials and
		/// RemoveSecondaryCredentials throw, so a stored credential can be neither checked nor
		/// removed here, unlike on the native user object.
		/// </summary>
		void AlraLios.Enterprise.Desktop.Internal.ISUser.set_SecondaryCredentials(string @Name, string @Value) { PluginBags.Put(Record.Props, "SecondaryCredentials:" + @Name, @Value); MarkDirty(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUser.RemoveSecondaryCredentials(string @Name) { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISUser.HasSecondaryCredentials(string @Name) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUser.RemoveProfileString(string @PropertyName) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.RecentDocuments AlraLios.Enterprise.Desktop.Internal.ISUser.GetRecentDocuments(AlraLios.Enterprise.Desktop.Internal.CeRecentActionType @ActionType) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.RecentSearchStrings AlraLios.Enterprise.Desktop.Internal.ISUser.GetRecentSearchStrings() { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISUserBase.FullName { get { return PluginBags.Get<string>(Record.Props, "SI_FULLNAME"); } set { PluginBags.Put(Record.Props, "SI_FULLNAME", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISUserBase.PasswordExpires { get { return PluginBags.Get<bool>(Record.Props, "SI_PASSWORDEXPIRES"); } set { PluginBags.Put(Record.Props, "SI_PASSWORDEXPIRES", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISUserBase.ChangePasswordAtNextLogon { get { return PluginBags.Get<bool>(Record.Props, "SI_CHANGEPASSWORDATNEXTLOGON"); } set { PluginBags.Put(Record.Props, "SI_CHANGEPASSWORDATNEXTLOGON", value); MarkDirty(); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISUserBase.AllowChangePassword { get { return PluginBags.Get<bool>(Record.Props, "SI_ALLOWCHANGEPASSWORD"); } set { PluginBags.Put(Record.Props, "SI_ALLOWCHANGEPASSWORD", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.Internal.CeConnectionType AlraLios.Enterprise.Desktop.Internal.ISUserBase.Connection { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.CeConnectionType>(Record.Props, "SI_CONNECTION"); } set { PluginBags.Put(Record.Props, "SI_CONNECTION", value); MarkDirty(); } }
		void AlraLios.Enterprise.Desktop.Internal.ISUserBase.ChangePassword(string @OldPassword, string @NewPassword) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.Groups AlraLios.Enterprise.Desktop.Internal.ISUserBase.Groups { get { return PluginBags.Sub(Record.Props, "SI_GROUPS", () => new DesktopGroupsStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.UserAliases AlraLios.Enterprise.Desktop.Internal.ISUserBase.Aliases { get { return PluginBags.Sub(Record.Props, "SI_ALIASES", () => new DesktopUserAliasesStandIn()); } }
		string AlraLios.Enterprise.Desktop.Internal.ISUserBase.GetProfileString(string @PropertyName) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUserBase.SetProfileString(string @PropertyName, string @Value) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISUserBase.GetSharePointProfileString(string @PropertyName) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUserBase.SetSharePointProfileString(string @PropertyName, string @Value) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISUserBase.EmailAddress { get { return PluginBags.Get<string>(Record.Props, "SI_EMAILADDRESS"); } set { PluginBags.Put(Record.Props, "SI_EMAILADDRESS", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.Internal.UserProfileValues AlraLios.Enterprise.Desktop.Internal.ISUserBase.ProfileValues { get { return PluginBags.Sub(Record.Props, "SI_PROFILEVALUES", () => new DesktopUserProfileValuesStandIn()); } }
		string AlraLios.Enterprise.Desktop.Internal.ISUserBase.this[string @Name] { set { PluginBags.Put(Record.Props, "this[]:" + @Name, value); MarkDirty(); } }
		void AlraLios.Enterprise.Desktop.Internal.ISUserBase.RemoveSecondaryCredentials(string @Name) { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISUserBase.HasSecondaryCredentials(string @Name) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUserBase.RemoveProfileString(string @PropertyName) { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISUserBase.AttributeBindingEnabled { get { return PluginBags.Get<bool>(Record.Props, "SI_ATTRIBUTEBINDINGENABLED"); } set { PluginBags.Put(Record.Props, "SI_ATTRIBUTEBINDINGENABLED", value); MarkDirty(); } }
		string AlraLios.Enterprise.Desktop.Internal.ISUserBase.LicenseRestrictionCUID { get { return PluginBags.Get<string>(Record.Props, "SI_LICENSERESTRICTIONCUID"); } set { PluginBags.Put(Record.Props, "SI_LICENSERESTRICTIONCUID", value); MarkDirty(); } }
		AlraLios.Enterprise.Desktop.Internal.RecentDocuments AlraLios.Enterprise.Desktop.Internal.ISUserBase.GetRecentDocuments(AlraLios.Enterprise.Desktop.Internal.CeRecentActionType @ActionType) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.RecentSearchStrings AlraLios.Enterprise.Desktop.Internal.ISUserBase.GetRecentSearchStrings() { throw NotSupported.Here(); }
	}
	public partial class DesktopUserAliasStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.UserAlias
	{
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.Authentication { get { return PluginBags.Get<string>(Values, "SI_AUTHENTICATION"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISAlias.Disabled { get { return PluginBags.Get<bool>(Values, "SI_DISABLED"); } set { PluginBags.Put(Values, "SI_DISABLED", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.Id { get { return PluginBags.Get<string>(Values, "SI_ID"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.ID { get { return PluginBags.Get<string>(Values, "SI_ID"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISAlias.Name { get { return PluginBags.Get<string>(Values, "SI_NAME"); } }
		AlraLios.Enterprise.Desktop.CeAlias AlraLios.Enterprise.Desktop.Internal.ISAlias.Type { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeAlias>(Values, "SI_TYPE"); } }
	}
	public partial class DesktopReportHyperlinkResolvesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolves
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolve @HyperlinkResolve, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Skip(int @NumHyperlinks) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolves AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolve AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Add(string @HyperlinkName, string @ResolveID, bool @IsCuid) { var item = new DesktopReportHyperlinkResolveStandIn(); item.Values["SI_HYPERLINKNAME"] = @HyperlinkName; item.Values["SI_RESOLVEID"] = @ResolveID; item.Values["SI_ISCUID"] = @IsCuid; Items.Add(item); return item; }
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Merge(AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolves @pHyperlinkResolves) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Delete(object @Index) { RemoveItem(@Index); }
		int AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolves.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopLocalesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.Locales
	{
		void AlraLios.Enterprise.Desktop.Internal.ISLocales.Add(string @localeName) { Items.Add(@localeName); }
		void AlraLios.Enterprise.Desktop.Internal.ISLocales.Clear() { Items.Clear(); }
		object AlraLios.Enterprise.Desktop.Internal.ISLocales.Count { get { return Items.Count; } }
		void AlraLios.Enterprise.Desktop.Internal.ISLocales.Delete(object @index) { RemoveItem(@index); }
		object AlraLios.Enterprise.Desktop.Internal.ISLocales.GetEnumerator() { return Items.GetEnumerator(); }
		object AlraLios.Enterprise.Desktop.Internal.ISLocales.this[object @p0] { get { return (object)Item(@p0); } }
	}
	public partial class DesktopProcessingExtensionsStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ProcessingExtensions
	{
		AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions.Add(string @name, string @path, string @description) { var item = new DesktopProcessingExtensionStandIn(); item.Values["SI_NAME"] = @name; item.Values["SI_PATH"] = @path; item.Values["SI_DESCRIPTION"] = @description; Items.Add(item); return item; }
		int AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions.Count { get { return Items.Count; } }
		void AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions.Delete(object @index) { RemoveItem(@index); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension)Item(@p0); } }
	}
	public partial class DesktopReportAlertsStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ReportAlerts
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.Next(int @lNumReq, out AlraLios.Enterprise.Desktop.Internal.ReportAlert @ppReportAlert, out int @plNumRet) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.Skip(int @NumAlerts) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportAlerts AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.GetEnumerator() { return Items.GetEnumerator(); }
		string AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.Body { get { return PluginBags.Get<string>(Values, "SI_BODY"); } set { PluginBags.Put(Values, "SI_BODY", value); } }
		object AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.Count { get { return Items.Count; } }
		object AlraLios.Enterprise.Desktop.Internal.ISReportAlerts.this[object @p0] { get { return (object)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopReportFormatOptionsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportFormatOptions
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.SetExtraObject(object @extraObject) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.SetObjects(AlraLios.Enterprise.Internal.InfoObject @pInfoObj, AlraLios.Enterprise.Internal.Properties @pProps, int @llocale) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.ExcelDataOnlyFormat { get { return PluginBags.Sub(Values, "SI_EXCELDATAONLYFORMAT", () => new DesktopExcelDataOnlyFormatStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISExcelFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.ExcelFormat { get { return PluginBags.Sub(Values, "SI_EXCELFORMAT", () => new DesktopExcelFormatStandIn()); } }
		AlraLios.Enterprise.Desktop.CeReportFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.Format { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportFormat>(Values, "SI_FORMAT"); } set { PluginBags.Put(Values, "SI_FORMAT", value); } }
		AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.PaginatedTextFormat { get { return PluginBags.Sub(Values, "SI_PAGINATEDTEXTFORMAT", () => new DesktopPaginatedTextFormatStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISPDFFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.PDFFormat { get { return PluginBags.Sub(Values, "SI_PDFFORMAT", () => new DesktopPDFFormatStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.PlainTextFormat { get { return PluginBags.Sub(Values, "SI_PLAINTEXTFORMAT", () => new DesktopPlainTextFormatStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.RichTextEditableFormat { get { return PluginBags.Sub(Values, "SI_RICHTEXTEDITABLEFORMAT", () => new DesktopRichTextEditableFormatStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.RichTextFormat { get { return PluginBags.Sub(Values, "SI_RICHTEXTFORMAT", () => new DesktopRichTextFormatStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.TextFormatCharacterSeparated { get { return PluginBags.Sub(Values, "SI_TEXTFORMATCHARACTERSEPARATED", () => new DesktopTextFormatCharacterSeparatedStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.TextFormatPaginated { get { return PluginBags.Sub(Values, "SI_TEXTFORMATPAGINATED", () => new DesktopTextFormatPaginatedStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.TextFormatTabSeparated { get { return PluginBags.Sub(Values, "SI_TEXTFORMATTABSEPARATED", () => new DesktopTextFormatTabSeparatedStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISXMLFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.this[AlraLios.Enterprise.Internal.InfoObject @p0] { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.ISXMLFormat>(Values, "this[]:" + @p0); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.UseOptionsInReportFile { get { return PluginBags.Get<bool>(Values, "SI_USEOPTIONSINREPORTFILE"); } set { PluginBags.Put(Values, "SI_USEOPTIONSINREPORTFILE", value); } }
		AlraLios.Enterprise.Desktop.Internal.ISWordFormat AlraLios.Enterprise.Desktop.Internal.ISReportFormatOptions.WordFormat { get { return PluginBags.Sub(Values, "SI_WORDFORMAT", () => new DesktopWordFormatStandIn()); } }
	}
	public partial class DesktopReportHyperlinksStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ReportHyperlinks
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.ReportHyperlink @Hyperlink, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks.Skip(int @NumHyperlinks) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportHyperlinks AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinks.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopReportPrinterOptionsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportPrinterOptions
	{
		bool AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.AlwaysPrintToPDF { get { return PluginBags.Get<bool>(Values, "SI_ALWAYSPRINTTOPDF"); } set { PluginBags.Put(Values, "SI_ALWAYSPRINTTOPDF", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.Copies { get { return PluginBags.Get<int>(Values, "SI_COPIES"); } set { PluginBags.Put(Values, "SI_COPIES", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.Enabled { get { return PluginBags.Get<bool>(Values, "SI_ENABLED"); } set { PluginBags.Put(Values, "SI_ENABLED", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.FitHorizontalPages { get { return PluginBags.Get<bool>(Values, "SI_FITHORIZONTALPAGES"); } set { PluginBags.Put(Values, "SI_FITHORIZONTALPAGES", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.FromPage { get { return PluginBags.Get<int>(Values, "SI_FROMPAGE"); } set { PluginBags.Put(Values, "SI_FROMPAGE", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.LandscapeMode { get { return PluginBags.Get<bool>(Values, "SI_LANDSCAPEMODE"); } set { PluginBags.Put(Values, "SI_LANDSCAPEMODE", value); } }
		short AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PageHeight { get { return PluginBags.Get<short>(Values, "SI_PAGEHEIGHT"); } set { PluginBags.Put(Values, "SI_PAGEHEIGHT", value); } }
		AlraLios.Enterprise.Desktop.CeReportLayout AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PageLayout { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportLayout>(Values, "SI_PAGELAYOUT"); } set { PluginBags.Put(Values, "SI_PAGELAYOUT", value); } }
		AlraLios.Enterprise.Desktop.CePageSize AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PageSize { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CePageSize>(Values, "SI_PAGESIZE"); } set { PluginBags.Put(Values, "SI_PAGESIZE", value); } }
		short AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PageWidth { get { return PluginBags.Get<short>(Values, "SI_PAGEWIDTH"); } set { PluginBags.Put(Values, "SI_PAGEWIDTH", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PrintCenter { get { return PluginBags.Get<bool>(Values, "SI_PRINTCENTER"); } set { PluginBags.Put(Values, "SI_PRINTCENTER", value); } }
		AlraLios.Enterprise.Desktop.CePrintCollateType AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PrintCollationType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CePrintCollateType>(Values, "SI_PRINTCOLLATIONTYPE"); } set { PluginBags.Put(Values, "SI_PRINTCOLLATIONTYPE", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PrinterName { get { return PluginBags.Get<string>(Values, "SI_PRINTERNAME") ?? ""; } set { PluginBags.Put(Values, "SI_PRINTERNAME", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.PrintScaleOption { get { return PluginBags.Get<int>(Values, "SI_PRINTSCALEOPTION"); } set { PluginBags.Put(Values, "SI_PRINTSCALEOPTION", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISReportPrinterOptions.ToPage { get { return PluginBags.Get<int>(Values, "SI_TOPAGE"); } set { PluginBags.Put(Values, "SI_TOPAGE", value); } }
	}
	public partial class DesktopReportRefreshOptionsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportRefreshOptions
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions.AddOption(AlraLios.Enterprise.Desktop.Internal.CeReportRefreshOption @option) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions.RemoveOption(AlraLios.Enterprise.Desktop.Internal.CeReportRefreshOption @option) { throw NotSupported.Here(); }
		object AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions.this[AlraLios.Enterprise.Desktop.CeReportRefreshOption @p0] { get { return PluginBags.Get<object>(Values, "this[]:" + @p0); } }
	}
	public partial class DesktopReportXSLTInfoStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ReportXSLTInfo
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.ReportXMLItem @XMLItem, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo.Skip(int @NumXMLItems) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportXSLTInfo AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem AlraLios.Enterprise.Desktop.Internal.ISReportXSLTInfo.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopGroupAliasesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.UserGroupAliases
	{
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.UserGroupAlias @AliasName, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.Delete(object @Index) { RemoveItem(@Index); }
		AlraLios.Enterprise.Desktop.Internal.UserGroupAliases AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.Clone() { throw NotSupported.Here(); }
		/// <summary>
		/// AddNew and AddExisting throw in this stub, here and on the user aliases, so aliases can
		/// only be listed and deleted. The native collection creates the alias or attaches an
		/// existing one.
		/// </summary>
		AlraLios.Enterprise.Desktop.Internal.UserGroupAlias AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.AddNew(string @AliasName, bool @Disabled) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.UserGroupAlias AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.AddExisting(string @AliasName, string @AliasID, bool @Disabled) { throw NotSupported.Here(); }
		int AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISAlias AlraLios.Enterprise.Desktop.Internal.ISGroupAliases.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISAlias)Item(@p0); } }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.UserGroupAlias @AliasName, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISAliases.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Delete(object @Index) { RemoveItem(@Index); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopGroupAssociatesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.Groups
	{
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Next(int @NumRequested, out int @pId, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.GroupAssociates AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Add(int @newId) { Items.Add(@newId); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Clear() { Items.Clear(); }
		int AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Count { get { return Items.Count; } }
		int AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.this[object @p0] { get { return (int)Item(@p0); } }
		AlraLios.Enterprise.Desktop.CeGroupAssociateType AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Type { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeGroupAssociateType>(Values, "SI_TYPE"); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopProfileValuesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.UserProfileValues
	{
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.UserProfileValue @pProfile, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.UserProfileValues AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISProfileValues.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Desktop.Internal.UserProfileValue AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Add(int @ProfileID) { var item = new DesktopUserProfileValueStandIn(); item.Values["SI_PROFILEID"] = @ProfileID; Items.Add(item); return item; }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Clear() { Items.Clear(); }
		int AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValue AlraLios.Enterprise.Desktop.Internal.ISProfileValues.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISProfileValue)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopFileEventStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.FileEvent
	{
		string AlraLios.Enterprise.Desktop.Internal.ISFileEvent.FileName { get { return PluginBags.Get<string>(Values, "SI_FILENAME"); } set { PluginBags.Put(Values, "SI_FILENAME", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISFileEvent.ServerFriendlyName { get { return PluginBags.Get<string>(Values, "SI_SERVERFRIENDLYNAME"); } set { PluginBags.Put(Values, "SI_SERVERFRIENDLYNAME", value); } }
	}
	public partial class DesktopScheduleEventStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ScheduleEvent
	{
		AlraLios.Enterprise.Desktop.CeOnResult AlraLios.Enterprise.Desktop.Internal.ISScheduleEvent.DependencyType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeOnResult>(Values, "SI_DEPENDENCYTYPE"); } set { PluginBags.Put(Values, "SI_DEPENDENCYTYPE", value); } }
	}
	public partial class DesktopUserEventStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.UserEvent
	{
		/// <summary>
		/// Throws in this stub, so no user event can be fired through it. The native event object
		/// triggers the event on the server.
		/// </summary>
		void AlraLios.Enterprise.Desktop.Internal.ISUserEvent.Trigger() { throw NotSupported.Here(); }
	}
	public partial class DesktopBusinessCalendarDaysStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDays
	{
		void AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDay @CalendarDay, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.Skip(int @NumDays) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDays AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDay AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.Add(int @StartDay, int @StartMonth, int @StartYear, int @EndDay, int @EndMonth, int @EndYear, AlraLios.Enterprise.CeDayOfWeek @DayOfWeek, int @WeekOfMonth, int @GroupID) { var item = new DesktopBusinessCalendarDayStandIn(); item.Values["SI_STARTDAY"] = @StartDay; item.Values["SI_STARTMONTH"] = @StartMonth; item.Values["SI_STARTYEAR"] = @StartYear; item.Values["SI_ENDDAY"] = @EndDay; item.Values["SI_ENDMONTH"] = @EndMonth; item.Values["SI_ENDYEAR"] = @EndYear; item.Values["SI_DAYOFWEEK"] = @DayOfWeek; item.Values["SI_WEEKNUMBER"] = @WeekOfMonth; item.Values["SI_GROUPID"] = @GroupID; Items.Add(item); return item; }
		void AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.Delete(object @DayToDelete) { RemoveItem(@DayToDelete); }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.Count { get { return Items.Count; } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.NextGroupID { get { return PluginBags.Get<int>(Values, "SI_NEXTGROUPID"); } }
		object AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays.this[object @p0] { get { return (object)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopGroupServersStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.GroupServers
	{
		void AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Next(int @NumRequested, out string @Name, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.GroupServers AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISGroupServers.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Add(string @Name) { Items.Add(@Name); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Clear() { Items.Clear(); }
		int AlraLios.Enterprise.Desktop.Internal.ISGroupServers.Count { get { return Items.Count; } }
		string AlraLios.Enterprise.Desktop.Internal.ISGroupServers.this[object @p0] { get { return (string)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopConfiguredContainerStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer
	{
		bool AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.IsUsingContainerConfigProps() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.UseCustomConfigProps() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.UseContainerConfigProps() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.ResetToContainerConfigProps() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.ResetToFactoryConfigProps() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.SetConfigPropsAsDefaults() { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.ActualConfigProps { get { return PluginBags.Sub(Values, "SI_ACTUALCONFIGPROPS", () => new DesktopActualConfigPropertiesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.ConfigProps { get { return PluginBags.Sub(Values, "SI_CONFIGPROPS", () => new DesktoperviceContainerConfigPropertiesStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.IIntegerProps AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.EnabledAuditEvents { get { return PluginBags.Sub(Values, "SI_ENABLEDAUDITEVENTS", () => new DesktopIntegerPropsStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.IExecProps AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.ExecProps { get { return PluginBags.Sub(Values, "SI_EXECPROPS", () => new DesktopExecPropsStandIn()); } }
		int AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.ID { get { return PluginBags.Get<int>(Values, "SI_ID"); } }
		AlraLios.Enterprise.Desktop.Internal.IStringProps AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer.LocalFiles { get { return PluginBags.Sub(Values, "SI_LOCALFILES", () => new DesktoptringPropsStandIn()); } }
	}
	public partial class DesktopConfiguredContainersStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ConfiguredContainers
	{
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.Clear() { Items.Clear(); }
		object AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.get_Item(int @lPropID) { return PluginBags.Get<object>(Values, "Item:" + @lPropID); }
		object AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.Add(int @lPropID) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.ProcessUpdateBag() { throw NotSupported.Here(); }
		int AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.Count { get { return Items.Count; } }
		object AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers.PropNames { get { return PluginBags.Get<object>(Values, "SI_PROPNAMES"); } }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Internal.ISObjectRelatives.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Clear() { Items.Clear(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopConfiguredServicesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ConfiguredServices
	{
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.Clear() { Items.Clear(); }
		object AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.get_Item(int @lPropID) { return PluginBags.Get<object>(Values, "Item:" + @lPropID); }
		object AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.Add(int @lPropID) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.ProcessUpdateBag() { throw NotSupported.Here(); }
		int AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.Count { get { return Items.Count; } }
		object AlraLios.Enterprise.Desktop.Internal.IConfiguredServices.PropNames { get { return PluginBags.Get<object>(Values, "SI_PROPNAMES"); } }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Internal.ISObjectRelatives.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Internal.ISObjectRelatives.Clear() { Items.Clear(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopServerGeneralMetricsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ServerGeneralMetrics
	{
		string AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics.CPU { get { return PluginBags.Get<string>(Values, "SI_CPU"); } }
		int AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics.Memory { get { return PluginBags.Get<int>(Values, "SI_MEMORY"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics.Version { get { return PluginBags.Get<string>(Values, "SI_VERSION"); } }
	}
	public partial class AdminJobServerDestinationsStandIn : PluginList, AlraLios.Enterprise.Admin.Internal.JobServerDestinations
	{
		void AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations.Next(int @NumRequested, out AlraLios.Enterprise.Admin.Internal.JobServerDestination @Destinations, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Admin.Internal.JobServerDestinations AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Admin.Internal.ISJobServerDestination AlraLios.Enterprise.Admin.Internal.ISJobServerDestinations.this[object @p0] { get { return (AlraLios.Enterprise.Admin.Internal.ISJobServerDestination)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class AdminEventServerAdminFilesStandIn : PluginList, AlraLios.Enterprise.Admin.Internal.EventServerAdminFiles
	{
		void AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles.Next(int @NumRequested, out AlraLios.Enterprise.Admin.Internal.EventServerAdminFile @ppFile, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Admin.Internal.EventServerAdminFile AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles.this[object @RowNum] { get { return (AlraLios.Enterprise.Admin.Internal.EventServerAdminFile)Item(@RowNum); } }
		int AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles.Count { get { return Items.Count; } }
		System.Collections.IEnumerator AlraLios.Enterprise.Admin.Internal.ISEventServerAdminFiles.GetEnumerator() { return Items.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class AdminFRSAdminFilesStandIn : PluginList, AlraLios.Enterprise.Admin.Internal.FRSAdminFiles
	{
		void AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles.Next(int @NumRequested, out AlraLios.Enterprise.Admin.Internal.FRSAdminFile @ppFile, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Admin.Internal.ISFRSAdminFile AlraLios.Enterprise.Admin.Internal.ISFRSAdminFiles.this[object @p0] { get { return (AlraLios.Enterprise.Admin.Internal.ISFRSAdminFile)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class AdminPageServerConnectionsStandIn : PluginList, AlraLios.Enterprise.Admin.Internal.PageServerConnections
	{
		void AlraLios.Enterprise.Admin.Internal.ISPageServerConnections.Next(int @NumRequested, out AlraLios.Enterprise.Admin.Internal.PageServerConnection @ppPSRecord, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISPageServerConnections.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Admin.Internal.ISPageServerConnections.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Admin.Internal.ISPageServerConnections.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Admin.Internal.ISPageServerConnections.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Admin.Internal.ISPageServerConnection AlraLios.Enterprise.Admin.Internal.ISPageServerConnections.this[object @p0] { get { return (AlraLios.Enterprise.Admin.Internal.ISPageServerConnection)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DestAttachmentsStandIn : PluginList, AlraLios.Enterprise.Dest.Internal.Attachments
	{
		void AlraLios.Enterprise.Dest.Internal.ISAttachments.Next(int @NumRequested, out AlraLios.Enterprise.Dest.Internal.Attachment @Attachments, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Dest.Internal.ISAttachments.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Dest.Internal.ISAttachments.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Dest.Internal.Attachments AlraLios.Enterprise.Dest.Internal.ISAttachments.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Dest.Internal.ISAttachments.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Dest.Internal.Attachment AlraLios.Enterprise.Dest.Internal.ISAttachments.Add(string @MimeType, string @EmbedName) { var item = new DestAttachmentStandIn(); item.Values["SI_MIMETYPE"] = @MimeType; item.Values["SI_EMBEDNAME"] = @EmbedName; Items.Add(item); return item; }
		void AlraLios.Enterprise.Dest.Internal.ISAttachments.Delete(object @Index) { RemoveItem(@Index); }
		int AlraLios.Enterprise.Dest.Internal.ISAttachments.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Dest.Internal.ISAttachment AlraLios.Enterprise.Dest.Internal.ISAttachments.this[object @p0] { get { return (AlraLios.Enterprise.Dest.Internal.ISAttachment)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DestSMTPAddressesStandIn : PluginList, AlraLios.Enterprise.Dest.Internal.SMTPAddresses
	{
		void AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.Next(int @NumRequested, out string @Address, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Dest.Internal.SMTPAddresses AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.Add(string @Address) { Items.Add(@Address); }
		void AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.Delete(object @Index) { RemoveItem(@Index); }
		int AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.Count { get { return Items.Count; } }
		string AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses.this[object @p0] { get { return (string)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DestDestinationFilesStandIn : PluginList, AlraLios.Enterprise.Dest.Internal.FtpDestFiles
	{
		void AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.Next(int @NumRequested, out string @FileName, out int @NumReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.Skip(int @NumFiles) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Dest.Internal.FtpDestFiles AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.Add(string @FileName) { Items.Add(@FileName); }
		void AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.Delete(object @FileToDelete) { RemoveItem(@FileToDelete); }
		int AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.Count { get { return Items.Count; } }
		string AlraLios.Enterprise.Dest.Internal.ISDestinationFiles.this[object @p0] { get { return (string)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopReportParameterValuesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.ReportParameterValues
	{
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Next(int @lNumReq, out AlraLios.Enterprise.Desktop.Internal.ReportParameterValue @ppParameterValue, out int @plNumRet) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Skip(int @numActions) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ReportParameterValues AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Add(AlraLios.Enterprise.Desktop.Internal.ReportParameterValue @pParameterValue) { Items.Add(@pParameterValue); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Delete(int @lIndex) { RemoveItem(@lIndex); }
		void AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Clear() { Items.Clear(); }
		int AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.Count { get { return Items.Count; } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.IsNoValue { get { return PluginBags.Get<bool>(Values, "SI_ISNOVALUE"); } set { PluginBags.Put(Values, "SI_ISNOVALUE", value); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopTablePrefixesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.TablePrefixes
	{
		void AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes.Next(int @lNumReq, out AlraLios.Enterprise.Desktop.Internal.TablePrefix @ppTableLoc, out int @plNumRet) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes.Skip(int @NumTables) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.TablePrefixes AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes.GetEnumerator() { return Items.GetEnumerator(); }
		int AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISTablePrefix AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISTablePrefix)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopReportParameterRangeValueStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportParameterRangeValue
	{
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.MakeDisplayString() { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.MakeDisplayStringLocale(int @LCID) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.FromValue { get { return PluginBags.Sub(Values, "SI_FROMVALUE", () => new DesktopReportParameterSingleValueStandIn()); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.HasNoLowerBound { get { return PluginBags.Get<bool>(Values, "SI_HASNOLOWERBOUND"); } set { PluginBags.Put(Values, "SI_HASNOLOWERBOUND", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.HasNoUpperBound { get { return PluginBags.Get<bool>(Values, "SI_HASNOUPPERBOUND"); } set { PluginBags.Put(Values, "SI_HASNOUPPERBOUND", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.IncludesLowerBound { get { return PluginBags.Get<bool>(Values, "SI_INCLUDESLOWERBOUND"); } set { PluginBags.Put(Values, "SI_INCLUDESLOWERBOUND", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.IncludesUpperBound { get { return PluginBags.Get<bool>(Values, "SI_INCLUDESUPPERBOUND"); } set { PluginBags.Put(Values, "SI_INCLUDESUPPERBOUND", value); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue.ToValue { get { return PluginBags.Sub(Values, "SI_TOVALUE", () => new DesktopReportParameterSingleValueStandIn()); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.MakeDisplayString() { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.MakeDisplayStringLocale(int @LCID) { throw NotSupported.Here(); }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.IsNull { get { return PluginBags.Get<bool>(Values, "SI_ISNULL"); } set { PluginBags.Put(Values, "SI_ISNULL", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.IsRangeValue { get { return PluginBags.Get<bool>(Values, "SI_ISRANGEVALUE"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.IsSingleValue { get { return PluginBags.Get<bool>(Values, "SI_ISSINGLEVALUE"); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.RangeValue { get { return PluginBags.Sub(Values, "SI_RANGEVALUE", () => new DesktopReportParameterRangeValueStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue.SingleValue { get { return PluginBags.Sub(Values, "SI_SINGLEVALUE", () => new DesktopReportParameterSingleValueStandIn()); } }
	}
	public partial class DesktopGroupsStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.Groups
	{
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Next(int @NumRequested, out int @pId, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.GroupAssociates AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Add(int @newId) { Items.Add(@newId); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Clear() { Items.Clear(); }
		int AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Count { get { return Items.Count; } }
		int AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.this[object @p0] { get { return (int)Item(@p0); } }
		AlraLios.Enterprise.Desktop.CeGroupAssociateType AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates.Type { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeGroupAssociateType>(Values, "SI_TYPE"); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopUserAliasesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.UserAliases
	{
		void AlraLios.Enterprise.Desktop.Internal.ISUserAliases.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.UserAlias @AliasName, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUserAliases.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUserAliases.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISUserAliases.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISUserAliases.Delete(object @Index) { RemoveItem(@Index); }
		AlraLios.Enterprise.Desktop.Internal.UserAliases AlraLios.Enterprise.Desktop.Internal.ISUserAliases.Clone() { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.UserAlias AlraLios.Enterprise.Desktop.Internal.ISUserAliases.AddNew(string @AliasName, bool @Disabled) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.UserAlias AlraLios.Enterprise.Desktop.Internal.ISUserAliases.AddExisting(string @AliasName, string @ID, bool @Disabled) { throw NotSupported.Here(); }
		int AlraLios.Enterprise.Desktop.Internal.ISUserAliases.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISAlias AlraLios.Enterprise.Desktop.Internal.ISUserAliases.this[object @index] { get { return (AlraLios.Enterprise.Desktop.Internal.ISAlias)Item(@index); } }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.UserGroupAlias @AliasName, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Skip(int @NumProps) { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISAliases.GetEnumerator() { return Items.GetEnumerator(); }
		void AlraLios.Enterprise.Desktop.Internal.ISAliases.Delete(object @Index) { RemoveItem(@Index); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopUserProfileValuesStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.UserProfileValues
	{
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.UserProfileValue @pProfile, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.UserProfileValues AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISProfileValues.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Desktop.Internal.UserProfileValue AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Add(int @ProfileID) { var item = new DesktopUserProfileValueStandIn(); item.Values["SI_PROFILEID"] = @ProfileID; Items.Add(item); return item; }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Clear() { Items.Clear(); }
		int AlraLios.Enterprise.Desktop.Internal.ISProfileValues.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValue AlraLios.Enterprise.Desktop.Internal.ISProfileValues.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISProfileValue)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopReportHyperlinkResolveStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ReportHyperlinkResolve
	{
		string AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve.HyperlinkName { get { return PluginBags.Get<string>(Values, "SI_HYPERLINKNAME"); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve.IsCuid { get { return PluginBags.Get<bool>(Values, "SI_ISCUID"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve.ResolveID { get { return PluginBags.Get<string>(Values, "SI_RESOLVEID"); } }
	}
	public partial class DesktopProcessingExtensionStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ProcessingExtension
	{
		string AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension.Description { get { return PluginBags.Get<string>(Values, "SI_DESCRIPTION"); } set { PluginBags.Put(Values, "SI_DESCRIPTION", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension.Name { get { return PluginBags.Get<string>(Values, "SI_NAME"); } }
		string AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension.Path { get { return PluginBags.Get<string>(Values, "SI_PATH"); } set { PluginBags.Put(Values, "SI_PATH", value); } }
	}
	public partial class DesktopExcelDataOnlyFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ExcelDataOnlyFormat
	{
		short AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.BaseAreaGroupNum { get { return PluginBags.Get<short>(Values, "SI_BASEAREAGROUPNUM"); } set { PluginBags.Put(Values, "SI_BASEAREAGROUPNUM", value); } }
		AlraLios.Enterprise.Desktop.CeSectionType AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.BaseAreaType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeSectionType>(Values, "SI_BASEAREATYPE"); } set { PluginBags.Put(Values, "SI_BASEAREATYPE", value); } }
		double AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.ConstColWidth { get { return PluginBags.Get<double>(Values, "SI_CONSTCOLWIDTH"); } set { PluginBags.Put(Values, "SI_CONSTCOLWIDTH", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.ExportImage { get { return PluginBags.Get<bool>(Values, "SI_EXPORTIMAGE"); } set { PluginBags.Put(Values, "SI_EXPORTIMAGE", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.ExportPageHeader { get { return PluginBags.Get<bool>(Values, "SI_EXPORTPAGEHEADER"); } set { PluginBags.Put(Values, "SI_EXPORTPAGEHEADER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.MaintainColAlignment { get { return PluginBags.Get<bool>(Values, "SI_MAINTAINCOLALIGNMENT"); } set { PluginBags.Put(Values, "SI_MAINTAINCOLALIGNMENT", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.MaintainRelativeObjPosition { get { return PluginBags.Get<bool>(Values, "SI_MAINTAINRELATIVEOBJPOSITION"); } set { PluginBags.Put(Values, "SI_MAINTAINRELATIVEOBJPOSITION", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.ShowGroupOutlines { get { return PluginBags.Get<bool>(Values, "SI_SHOWGROUPOUTLINES"); } set { PluginBags.Put(Values, "SI_SHOWGROUPOUTLINES", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.SimplifyPageHeader { get { return PluginBags.Get<bool>(Values, "SI_SIMPLIFYPAGEHEADER"); } set { PluginBags.Put(Values, "SI_SIMPLIFYPAGEHEADER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.UseConstColWidth { get { return PluginBags.Get<bool>(Values, "SI_USECONSTCOLWIDTH"); } set { PluginBags.Put(Values, "SI_USECONSTCOLWIDTH", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.UseFormat { get { return PluginBags.Get<bool>(Values, "SI_USEFORMAT"); } set { PluginBags.Put(Values, "SI_USEFORMAT", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat.UseWorksheetFunc { get { return PluginBags.Get<bool>(Values, "SI_USEWORKSHEETFUNC"); } set { PluginBags.Put(Values, "SI_USEWORKSHEETFUNC", value); } }
	}
	public partial class DesktopExcelFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ExcelFormat
	{
		short AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.BaseAreaGroupNum { get { return PluginBags.Get<short>(Values, "SI_BASEAREAGROUPNUM"); } set { PluginBags.Put(Values, "SI_BASEAREAGROUPNUM", value); } }
		AlraLios.Enterprise.Desktop.CeSectionType AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.BaseAreaType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeSectionType>(Values, "SI_BASEAREATYPE"); } set { PluginBags.Put(Values, "SI_BASEAREATYPE", value); } }
		double AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.ConstColWidth { get { return PluginBags.Get<double>(Values, "SI_CONSTCOLWIDTH"); } set { PluginBags.Put(Values, "SI_CONSTCOLWIDTH", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.ConvertDateToString { get { return PluginBags.Get<bool>(Values, "SI_CONVERTDATETOSTRING"); } set { PluginBags.Put(Values, "SI_CONVERTDATETOSTRING", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.CreatePageBreak { get { return PluginBags.Get<bool>(Values, "SI_CREATEPAGEBREAK"); } set { PluginBags.Put(Values, "SI_CREATEPAGEBREAK", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.EndPageNumber { get { return PluginBags.Get<int>(Values, "SI_ENDPAGENUMBER"); } set { PluginBags.Put(Values, "SI_ENDPAGENUMBER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.ExportAllPages { get { return PluginBags.Get<bool>(Values, "SI_EXPORTALLPAGES"); } set { PluginBags.Put(Values, "SI_EXPORTALLPAGES", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.ExportPageHeader { get { return PluginBags.Get<bool>(Values, "SI_EXPORTPAGEHEADER"); } set { PluginBags.Put(Values, "SI_EXPORTPAGEHEADER", value); } }
		AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.ExportPageHeaderFooter { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption>(Values, "SI_EXPORTPAGEHEADERFOOTER"); } set { PluginBags.Put(Values, "SI_EXPORTPAGEHEADERFOOTER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.ExportShowGridlines { get { return PluginBags.Get<bool>(Values, "SI_EXPORTSHOWGRIDLINES"); } set { PluginBags.Put(Values, "SI_EXPORTSHOWGRIDLINES", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.HasColumnHeadings { get { return PluginBags.Get<bool>(Values, "SI_HASCOLUMNHEADINGS"); } set { PluginBags.Put(Values, "SI_HASCOLUMNHEADINGS", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.IsTabularFormat { get { return PluginBags.Get<bool>(Values, "SI_ISTABULARFORMAT"); } set { PluginBags.Put(Values, "SI_ISTABULARFORMAT", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.StartPageNumber { get { return PluginBags.Get<int>(Values, "SI_STARTPAGENUMBER"); } set { PluginBags.Put(Values, "SI_STARTPAGENUMBER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISExcelFormat.UseConstColWidth { get { return PluginBags.Get<bool>(Values, "SI_USECONSTCOLWIDTH"); } set { PluginBags.Put(Values, "SI_USECONSTCOLWIDTH", value); } }
	}
	public partial class DesktopPaginatedTextFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.PaginatedTextFormat
	{
		int AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.CharactersPerInch { get { return PluginBags.Get<int>(Values, "SI_CHARACTERSPERINCH"); } set { PluginBags.Put(Values, "SI_CHARACTERSPERINCH", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.EndPageNumber { get { return PluginBags.Get<int>(Values, "SI_ENDPAGENUMBER"); } set { PluginBags.Put(Values, "SI_ENDPAGENUMBER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.ExportAllPages { get { return PluginBags.Get<bool>(Values, "SI_EXPORTALLPAGES"); } set { PluginBags.Put(Values, "SI_EXPORTALLPAGES", value); } }
		AlraLios.Enterprise.Desktop.CeExportCharsetType AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.ExportCharsetType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeExportCharsetType>(Values, "SI_EXPORTCHARSETTYPE"); } set { PluginBags.Put(Values, "SI_EXPORTCHARSETTYPE", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.InsertFormFeedCharacter { get { return PluginBags.Get<bool>(Values, "SI_INSERTFORMFEEDCHARACTER"); } set { PluginBags.Put(Values, "SI_INSERTFORMFEEDCHARACTER", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.LinesPerInch { get { return PluginBags.Get<int>(Values, "SI_LINESPERINCH"); } set { PluginBags.Put(Values, "SI_LINESPERINCH", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.MinimumLinesPerPage { get { return PluginBags.Get<int>(Values, "SI_MINIMUMLINESPERPAGE"); } set { PluginBags.Put(Values, "SI_MINIMUMLINESPERPAGE", value); } }
		AlraLios.Enterprise.Desktop.CePageAreaExportType AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.PageAreaExportType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CePageAreaExportType>(Values, "SI_PAGEAREAEXPORTTYPE"); } set { PluginBags.Put(Values, "SI_PAGEAREAEXPORTTYPE", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat.StartPageNumber { get { return PluginBags.Get<int>(Values, "SI_STARTPAGENUMBER"); } set { PluginBags.Put(Values, "SI_STARTPAGENUMBER", value); } }
	}
	public partial class DesktopPDFFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.PDFFormat
	{
		bool AlraLios.Enterprise.Desktop.Internal.ISPDFFormat.CreateBookmarksFromGroupTree { get { return PluginBags.Get<bool>(Values, "SI_CREATEBOOKMARKSFROMGROUPTREE"); } set { PluginBags.Put(Values, "SI_CREATEBOOKMARKSFROMGROUPTREE", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISPDFFormat.EndPageNumber { get { return PluginBags.Get<int>(Values, "SI_ENDPAGENUMBER"); } set { PluginBags.Put(Values, "SI_ENDPAGENUMBER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISPDFFormat.ExportAllPages { get { return PluginBags.Get<bool>(Values, "SI_EXPORTALLPAGES"); } set { PluginBags.Put(Values, "SI_EXPORTALLPAGES", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISPDFFormat.StartPageNumber { get { return PluginBags.Get<int>(Values, "SI_STARTPAGENUMBER"); } set { PluginBags.Put(Values, "SI_STARTPAGENUMBER", value); } }
	}
	public partial class DesktopPlainTextFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.PlainTextFormat
	{
		int AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat.CharactersPerInch { get { return PluginBags.Get<int>(Values, "SI_CHARACTERSPERINCH"); } set { PluginBags.Put(Values, "SI_CHARACTERSPERINCH", value); } }
	}
	public partial class DesktopRichTextEditableFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.RichTextEditableFormat
	{
		int AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat.EndPageNumber { get { return PluginBags.Get<int>(Values, "SI_ENDPAGENUMBER"); } set { PluginBags.Put(Values, "SI_ENDPAGENUMBER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat.ExportAllPages { get { return PluginBags.Get<bool>(Values, "SI_EXPORTALLPAGES"); } set { PluginBags.Put(Values, "SI_EXPORTALLPAGES", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat.PageBreakAfterEachReportPage { get { return PluginBags.Get<bool>(Values, "SI_PAGEBREAKAFTEREACHREPORTPAGE"); } set { PluginBags.Put(Values, "SI_PAGEBREAKAFTEREACHREPORTPAGE", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat.StartPageNumber { get { return PluginBags.Get<int>(Values, "SI_STARTPAGENUMBER"); } set { PluginBags.Put(Values, "SI_STARTPAGENUMBER", value); } }
	}
	public partial class DesktopRichTextFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.RichTextFormat
	{
		int AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat.EndPageNumber { get { return PluginBags.Get<int>(Values, "SI_ENDPAGENUMBER"); } set { PluginBags.Put(Values, "SI_ENDPAGENUMBER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat.ExportAllPages { get { return PluginBags.Get<bool>(Values, "SI_EXPORTALLPAGES"); } set { PluginBags.Put(Values, "SI_EXPORTALLPAGES", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat.StartPageNumber { get { return PluginBags.Get<int>(Values, "SI_STARTPAGENUMBER"); } set { PluginBags.Put(Values, "SI_STARTPAGENUMBER", value); } }
	}
	public partial class DesktopTextFormatCharacterSeparatedStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.TextFormatCharacterSeparated
	{
		string AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.Delimiter { get { return PluginBags.Get<string>(Values, "SI_DELIMITER"); } set { PluginBags.Put(Values, "SI_DELIMITER", value); } }
		AlraLios.Enterprise.Desktop.CeSVExportMode AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.ExportMode { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeSVExportMode>(Values, "SI_EXPORTMODE"); } set { PluginBags.Put(Values, "SI_EXPORTMODE", value); } }
		AlraLios.Enterprise.Desktop.CeGroupSectionsOption AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.GroupSectionsOption { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeGroupSectionsOption>(Values, "SI_GROUPSECTIONSOPTION"); } set { PluginBags.Put(Values, "SI_GROUPSECTIONSOPTION", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.IsSameDate { get { return PluginBags.Get<bool>(Values, "SI_ISSAMEDATE"); } set { PluginBags.Put(Values, "SI_ISSAMEDATE", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.IsSameNumber { get { return PluginBags.Get<bool>(Values, "SI_ISSAMENUMBER"); } set { PluginBags.Put(Values, "SI_ISSAMENUMBER", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.Quote { get { return PluginBags.Get<string>(Values, "SI_QUOTE"); } set { PluginBags.Put(Values, "SI_QUOTE", value); } }
		AlraLios.Enterprise.Desktop.CeReportSectionsOption AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.ReportSectionsOption { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeReportSectionsOption>(Values, "SI_REPORTSECTIONSOPTION"); } set { PluginBags.Put(Values, "SI_REPORTSECTIONSOPTION", value); } }
		string AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated.Separator { get { return PluginBags.Get<string>(Values, "SI_SEPARATOR"); } set { PluginBags.Put(Values, "SI_SEPARATOR", value); } }
	}
	public partial class DesktopTextFormatPaginatedStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.TextFormatPaginated
	{
		int AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated.CharactersPerInch { get { return PluginBags.Get<int>(Values, "SI_CHARACTERSPERINCH"); } set { PluginBags.Put(Values, "SI_CHARACTERSPERINCH", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated.LinesPerPage { get { return PluginBags.Get<int>(Values, "SI_LINESPERPAGE"); } set { PluginBags.Put(Values, "SI_LINESPERPAGE", value); } }
	}
	public partial class DesktopTextFormatTabSeparatedStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.TextFormatTabSeparated
	{
		bool AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated.IsSameDate { get { return PluginBags.Get<bool>(Values, "SI_ISSAMEDATE"); } set { PluginBags.Put(Values, "SI_ISSAMEDATE", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated.IsSameNumber { get { return PluginBags.Get<bool>(Values, "SI_ISSAMENUMBER"); } set { PluginBags.Put(Values, "SI_ISSAMENUMBER", value); } }
	}
	public partial class DesktopWordFormatStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.WordFormat
	{
		int AlraLios.Enterprise.Desktop.Internal.ISWordFormat.EndPageNumber { get { return PluginBags.Get<int>(Values, "SI_ENDPAGENUMBER"); } set { PluginBags.Put(Values, "SI_ENDPAGENUMBER", value); } }
		bool AlraLios.Enterprise.Desktop.Internal.ISWordFormat.ExportAllPages { get { return PluginBags.Get<bool>(Values, "SI_EXPORTALLPAGES"); } set { PluginBags.Put(Values, "SI_EXPORTALLPAGES", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISWordFormat.StartPageNumber { get { return PluginBags.Get<int>(Values, "SI_STARTPAGENUMBER"); } set { PluginBags.Put(Values, "SI_STARTPAGENUMBER", value); } }
	}
	public partial class DesktopUserProfileValueStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.UserProfileValue
	{
		string AlraLios.Enterprise.Desktop.Internal.ISProfileValue.GetFormula(string @docKind) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValue.SetFormula(string @docKind, string @Formula) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValue.RemoveFormula(string @docKind) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.ISProfileValue.Formula { get { return PluginBags.Get<string>(Values, "SI_FORMULA"); } set { PluginBags.Put(Values, "SI_FORMULA", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISProfileValue.ProfileID { get { return PluginBags.Get<int>(Values, "SI_PROFILEID"); } set { PluginBags.Put(Values, "SI_PROFILEID", value); } }
		AlraLios.Enterprise.Desktop.CeTargetType AlraLios.Enterprise.Desktop.Internal.ISProfileValue.TargetType { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.CeTargetType>(Values, "SI_TARGETTYPE"); } set { PluginBags.Put(Values, "SI_TARGETTYPE", value); } }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems AlraLios.Enterprise.Desktop.Internal.ISProfileValue.ValueItems { get { return PluginBags.Sub(Values, "SI_VALUEITEMS", () => new DesktopProfileValueItemsStandIn()); } }
	}
	public partial class DesktopBusinessCalendarDayStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDay
	{
		AlraLios.Enterprise.CeDayOfWeek AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.DayOfWeek { get { return PluginBags.Get<AlraLios.Enterprise.CeDayOfWeek>(Values, "SI_DAYOFWEEK"); } set { PluginBags.Put(Values, "SI_DAYOFWEEK", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.EndDay { get { return PluginBags.Get<int>(Values, "SI_ENDDAY"); } set { PluginBags.Put(Values, "SI_ENDDAY", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.EndMonth { get { return PluginBags.Get<int>(Values, "SI_ENDMONTH"); } set { PluginBags.Put(Values, "SI_ENDMONTH", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.EndYear { get { return PluginBags.Get<int>(Values, "SI_ENDYEAR"); } set { PluginBags.Put(Values, "SI_ENDYEAR", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.GroupID { get { return PluginBags.Get<int>(Values, "SI_GROUPID"); } set { PluginBags.Put(Values, "SI_GROUPID", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.StartDay { get { return PluginBags.Get<int>(Values, "SI_STARTDAY"); } set { PluginBags.Put(Values, "SI_STARTDAY", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.StartMonth { get { return PluginBags.Get<int>(Values, "SI_STARTMONTH"); } set { PluginBags.Put(Values, "SI_STARTMONTH", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.StartYear { get { return PluginBags.Get<int>(Values, "SI_STARTYEAR"); } set { PluginBags.Put(Values, "SI_STARTYEAR", value); } }
		int AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDay.WeekNumber { get { return PluginBags.Get<int>(Values, "SI_WEEKNUMBER"); } set { PluginBags.Put(Values, "SI_WEEKNUMBER", value); } }
	}
	public partial class DesktopActualConfigPropertiesStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ActualConfigProperties
	{
		AlraLios.Enterprise.Desktop.Internal.ActualConfigProperty AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties.Add(string @bstrPropName) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.ActualConfigProperty AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties.get_Item(string @bstrPropName) { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.ActualConfigProperty>(Values, "Item:" + @bstrPropName); }
		object AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties.PropNames { get { return PluginBags.Get<object>(Values, "SI_PROPNAMES"); } }
	}
	public partial class DesktoperviceContainerConfigPropertiesStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ServiceContainerConfigProperties
	{
		AlraLios.Enterprise.Desktop.Internal.ConfigProperty AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties.Add(string @bstrName) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties.Reset() { throw NotSupported.Here(); }
		object AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties.PropNames { get { return PluginBags.Get<object>(Values, "SI_PROPNAMES"); } }
		AlraLios.Enterprise.Desktop.Internal.IConfigProperty AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties.this[string @p0] { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.IConfigProperty>(Values, "this[]:" + @p0); } }
		AlraLios.Enterprise.Desktop.Internal.ConfigProperty AlraLios.Enterprise.Desktop.Internal.IConfigProperties.Add(string @bstrName) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IConfigProperties.Reset() { throw NotSupported.Here(); }
		object AlraLios.Enterprise.Desktop.Internal.IConfigProperties.PropNames { get { return PluginBags.Get<object>(Values, "SI_PROPNAMES"); } }
		AlraLios.Enterprise.Desktop.Internal.IConfigProperty AlraLios.Enterprise.Desktop.Internal.IConfigProperties.this[string @p0] { get { return PluginBags.Get<AlraLios.Enterprise.Desktop.Internal.IConfigProperty>(Values, "this[]:" + @p0); } }
	}
	public partial class DesktopIntegerPropsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.IntegerProps
	{
		/// <summary>
		/// Add, Remove and Find throw in this stub, as do Add and Remove of the string list below.
		/// The native lists change or search their entries.
		/// </summary>
		void AlraLios.Enterprise.Desktop.Internal.IIntegerProps.Add(string @bstrVal) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IIntegerProps.Remove(int @lID) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IIntegerProps.Find(int @lVal) { throw NotSupported.Here(); }
	}
	public partial class DesktopExecPropsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.ExecProps
	{
		string AlraLios.Enterprise.Desktop.Internal.IExecProps.Args { get { return PluginBags.Get<string>(Values, "SI_ARGS"); } set { PluginBags.Put(Values, "SI_ARGS", value); } }
		AlraLios.Enterprise.Desktop.Internal.IStringProps AlraLios.Enterprise.Desktop.Internal.IExecProps.EnvDeleteVars { get { return PluginBags.Sub(Values, "SI_ENVDELETEVARS", () => new DesktoptringPropsStandIn()); } }
		AlraLios.Enterprise.Desktop.Internal.INameValuePairs AlraLios.Enterprise.Desktop.Internal.IExecProps.EnvVars { get { return PluginBags.Sub(Values, "SI_ENVVARS", () => new DesktopNameValuePairsStandIn()); } }
		int AlraLios.Enterprise.Desktop.Internal.IExecProps.ExecFlags { get { return PluginBags.Get<int>(Values, "SI_EXECFLAGS"); } set { PluginBags.Put(Values, "SI_EXECFLAGS", value); } }
		string AlraLios.Enterprise.Desktop.Internal.IExecProps.FilePath { get { return PluginBags.Get<string>(Values, "SI_FILEPATH"); } set { PluginBags.Put(Values, "SI_FILEPATH", value); } }
		string AlraLios.Enterprise.Desktop.Internal.IExecProps.WorkDir { get { return PluginBags.Get<string>(Values, "SI_WORKDIR"); } set { PluginBags.Put(Values, "SI_WORKDIR", value); } }
	}
	public partial class DesktoptringPropsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.StringProps
	{
		void AlraLios.Enterprise.Desktop.Internal.IStringProps.Add(string @bstrVal) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.IStringProps.Remove(int @lID) { throw NotSupported.Here(); }
	}
	public partial class DestAttachmentStandIn : PluginBag, AlraLios.Enterprise.Dest.Internal.Attachment
	{
		string AlraLios.Enterprise.Dest.Internal.ISAttachment.EmbedName { get { return PluginBags.Get<string>(Values, "SI_EMBEDNAME"); } set { PluginBags.Put(Values, "SI_EMBEDNAME", value); } }
		string AlraLios.Enterprise.Dest.Internal.ISAttachment.MimeType { get { return PluginBags.Get<string>(Values, "SI_MIMETYPE"); } set { PluginBags.Put(Values, "SI_MIMETYPE", value); } }
	}
	public partial class DesktopProfileValueItemsStandIn : PluginList, AlraLios.Enterprise.Desktop.Internal.UserProfileValueItems
	{
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Next(int @NumRequested, out AlraLios.Enterprise.Desktop.Internal.UserGroupProfileValueItem @pProfileValueItem, out int @NumberReturned) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Reset() { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Skip(int @NumProps) { throw NotSupported.Here(); }
		AlraLios.Enterprise.Desktop.Internal.UserGroupProfileValueItems AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Clone() { throw NotSupported.Here(); }
		System.Collections.IEnumerator AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.GetEnumerator() { return Items.GetEnumerator(); }
		AlraLios.Enterprise.Desktop.Internal.UserGroupProfileValueItem AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Add(string @profileValueItemValue) { var item = new DesktopUserGroupProfileValueItemStandIn(); item.Values["SI_PROFILEVALUEITEMVALUE"] = @profileValueItemValue; Items.Add(item); return item; }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Delete(object @Index) { RemoveItem(@Index); }
		void AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Clear() { Items.Clear(); }
		int AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.Count { get { return Items.Count; } }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems.this[object @p0] { get { return (AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem)Item(@p0); } }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}
	public partial class DesktopNameValuePairsStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.NameValuePairs
	{
		/// <summary>
		/// Add, Update and Remove throw in this stub. get_Value reads an entry that they would have
		/// written, so it gives null unless the entry was put there by hand. The native object
		/// keeps and returns the pairs.
		/// </summary>
		void AlraLios.Enterprise.Desktop.Internal.INameValuePairs.Add(string @bstrName, string @bstrValue) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.INameValuePairs.Update(string @bstrName, string @bstrValue) { throw NotSupported.Here(); }
		void AlraLios.Enterprise.Desktop.Internal.INameValuePairs.Remove(string @bstrName) { throw NotSupported.Here(); }
		string AlraLios.Enterprise.Desktop.Internal.INameValuePairs.get_Value(string @bstrName) { return PluginBags.Get<string>(Values, "Value:" + @bstrName); }
	}
	public partial class DesktopUserGroupProfileValueItemStandIn : PluginBag, AlraLios.Enterprise.Desktop.Internal.UserGroupProfileValueItem
	{
		string AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem.ValueItemValue { get { return PluginBags.Get<string>(Values, "SI_VALUEITEMVALUE"); } set { PluginBags.Put(Values, "SI_VALUEITEMVALUE", value); } }
	}
}
