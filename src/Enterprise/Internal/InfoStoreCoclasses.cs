namespace AlraLios.Enterprise.Internal
{
	// Coclass interfaces of the info store's native classes (the wrappers' COM_CLASS types).
	public interface Action : ISAction {}
	public interface Actions : ISActions {}
	public interface AlertNotification : ISAlertNotification {}
	public interface BatchSecurityItem : ISBatchSecurityItem {}
	public interface BatchSecurityItems : ISBatchSecurityItems {}
	public interface CalendarDay : ISCalendarDay {}
	public interface CalendarDays : ISCalendarDays {}
	public interface CategoryContent : ISCategoryContent {}
	public interface DesktopPluginSecurity : ISDesktopPluginSecurity {}
	public interface Destination : ISDestination {}
	public interface DestinationFormat : ISDestinationFormat {}
	public interface DestinationFormats : ISDestinationFormats {}
	public interface DestinationPlugin : ISDestinationPlugin {}
	public interface DestinationPluginArtifact : ISDestinationPluginArtifact {}
	public interface DestinationPluginArtifacts : ISDestinationPluginArtifacts {}
	public interface DestinationStaticDocument : ISDestinationStaticDocument {}
	public interface DestinationStaticDocuments : ISDestinationStaticDocuments {}
	public interface Destinations : ISDestinations {}
	public interface DocumentObject : ISDocumentObject {}
	public interface DocumentObjects : ISDocumentObjects {}
	public interface DynamicRecipientInfo : ISDynamicRecipientInfo {}
	public interface DynamicRecipientInfos : ISDynamicRecipientInfos {}
	public interface DynamicRecipientProfileValue : ISDynamicRecipientProfileValue {}
	public interface DynamicRecipientProfileValueMapping : ISDynamicRecipientProfileValueMapping {}
	public interface DynamicRecipientProfileValueMappings : ISDynamicRecipientProfileValueMappings {}
	public interface DynamicRecipientProfileValues : ISDynamicRecipientProfileValues {}
	public interface DynamicRecipientProfileValuesSet : ISDynamicRecipientProfileValuesSet {}
	public interface EffectiveCheckRight : ISEffectiveCheckRight {}
	public interface EffectivePrincipal : ISEffectivePrincipal {}
	public interface EffectivePrincipals : ISEffectivePrincipals {}
	public interface EffectiveRights : ISEffectiveRights {}
	public interface EffectiveRole : ISEffectiveRole {}
	public interface EffectiveRoles : ISEffectiveRoles {}
	public interface Events : ISEvents {}
	public interface ExplicitLimit : ISExplicitLimit {}
	public interface ExplicitLimits : ISExplicitLimits {}
	public interface ExplicitPrincipal : ISExplicitPrincipal {}
	public interface ExplicitPrincipals : ISExplicitPrincipals {}
	public interface ExplicitRight : ISExplicitRight {}
	public interface ExplicitRights : ISExplicitRights {}
	public interface ExplicitRole : ISExplicitRole {}
	public interface ExplicitRoles : ISExplicitRoles {}
	public interface File : ISFile {}
	public interface FileOpOptionalInfo : ISFileOpOptionalInfo {}
	public interface Files : ISFiles {}
	public interface FormatInfo : ISFormatInfo {}
	public interface FormatInfos : ISFormatInfos {}
	public interface IDCollection : ISIDCollection {}
	public interface InfoObject : ISInfoObject {}
	public interface InfoObjects : ISInfoObjects {}
	public interface InfoObjectsCollections : ISInfoObjectsCollection {}
	public interface InfoStore : ISInfoStore {}
	public interface LockInfo : ISLockInfo {}
	public interface Notifications : ISNotifications {}
	public interface ObjectPrincipal : ISObjectPrincipal {}
	public interface ObjectPrincipals : ISObjectPrincipals {}
	public interface ObjectRelativeIDs : ISObjectRelativeIDs {}
	public interface OuterInfoObject : ISOuterInfoObject {}
	public interface ProcessingInfo : ISProcessingInfo {}
	public interface Properties : ISProperties {}
	public interface Property : ISProperty {}
	public interface PubDocumentVariableMapping : ISPubDocumentVariableMapping {}
	public interface PubDocumentVariableMappings : ISPubDocumentVariableMappings {}
	public interface SchedulingInfo : ISSchedulingInfo {}
	public interface ScopeBatchScope : ISScopeBatchScope {}
	public interface ScopeBatchScopePrincipals : ISScopeBatchScopePrincipals {}
	public interface ScopeBatchScopes : ISScopeBatchScopes {}
	public interface ScopeProfileValue : ISScopeProfileValue {}
	public interface ScopeProfileValueItem : ISProfileValueItem {}
	public interface ScopeProfileValueItems : ISProfileValueItems {}
	public interface ScopeProfileValues : ISScopeProfileValues {}
	public interface SecurityInfo : ISSecurityInfo {}
	public interface SecurityInfo2 : ISSecurityInfo2 {}
	public interface SecurityLimit : ISSecurityLimit {}
	public interface SecurityLimits : ISSecurityLimits {}
	public interface SecurityRight : ISSecurityRight {}
	public interface SecurityRights : ISSecurityRights {}
	public interface StreamingFile : ISStreamingFile {}
	public interface StreamingUploadFile : ISStreamingUploadFile {}
	public interface URIManager : ISURIManager {}

	// Native interfaces the wrappers call that the type library import left out; members as the wrappers use them.
	public interface ISAction
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.CeActionFlags Flag { get; set; }
		int RightID { get; set; }
		string Name { get; set; }
		int ID { get; set; }
	}
	public interface ISAlertNotification
	{
		// Members the wrappers call that the type library import left out.
		string AlertMessage { get; }
		bool MarkedAsRead { set; }
		bool IsMarkedAsRead { get; }
	}
	public interface ISBatchSecurityItem
	{
		// Members the wrappers call that the type library import left out.
		int ObjectID { get; }
		int RightID { get; }
		string Kind { get; }
	}
	public interface ISCalendarDay
	{
		// Members the wrappers call that the type library import left out.
		int StartYear { get; set; }
		int StartMonth { get; set; }
		int StartDay { get; set; }
		int EndYear { get; set; }
		int EndMonth { get; set; }
		int EndDay { get; set; }
		int WeekNumber { get; set; }
		AlraLios.Enterprise.CeDayOfWeek DayOfWeek { get; set; }
	}
	public interface ISCategoryContent
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs CorporateCategories { get; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs PersonalCategories { get; }
	}
	public interface ISDestinationFormat
	{
		// Members the wrappers call that the type library import left out.
		int DocumentID { get; set; }
		AlraLios.Enterprise.Internal.ISFormatInfos this[object p0] { get; }
	}
	public interface ISDestinationPlugin
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISProperties Properties { get; }
		object ScheduleOptions { get; }
	}
	public interface ISDestinationPluginArtifact
	{
		// Members the wrappers call that the type library import left out.
		string Format { get; set; }
		AlraLios.Enterprise.CeDistributionMode DistributionMode { get; set; }
	}
	public interface ISDestinationStaticDocument
	{
		// Members the wrappers call that the type library import left out.
		int DocumentID { get; set; }
	}
	public interface ISDocumentObject
	{
		// Members the wrappers call that the type library import left out.
		string ID { get; set; }
	}
	public interface ISDynamicRecipientInfo
	{
		// Members the wrappers call that the type library import left out.
		string UniqueIdentifier { get; set; }
		string FullName { get; set; }
		string Email { get; set; }
	}
	public interface ISDynamicRecipientProfileValue
	{
		// Members the wrappers call that the type library import left out.
		int VariableIndex { get; set; }
		string VariableValue { get; set; }
		object ObjectValue { get; set; }
	}
	public interface ISDynamicRecipientProfileValueMapping
	{
		// Members the wrappers call that the type library import left out.
		int Index { get; set; }
		string VariableName { get; set; }
		int ProviderColumnIndex { get; set; }
		string SubreportName { get; set; }
		string MultilingualVariableID { get; set; }
	}
	public interface ISEffectiveCheckRight
	{
	}
	public interface ISEffectivePrincipal
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISEffectiveRoles Roles { get; }
		bool IsAdvanced { get; }
		int ID { get; }
		string Name { get; }
		AlraLios.Enterprise.Internal.ISEffectiveRights Rights { get; }
	}
	public interface ISEffectiveRight
	{
		// Members the wrappers call that the type library import left out.
		bool Granted { get; }
		bool Inherited { get; }
		string Description { get; }
		int ID { get; }
		bool Owner { get; }
	}
	public interface ISEffectiveRole
	{
		// Members the wrappers call that the type library import left out.
		int ID { get; }
		bool IsInherited { get; }
		string Title { get; }
	}
	public interface ISExplicitLimit
	{
		// Members the wrappers call that the type library import left out.
		string RightScope { get; }
		string ObjectType { get; }
		int Value { get; set; }
		int ID { get; }
	}
	public interface ISExplicitPrincipal
	{
		// Members the wrappers call that the type library import left out.
		bool InheritFolders { get; set; }
		int ID { get; }
		string Name { get; }
		AlraLios.Enterprise.Internal.ISExplicitRights Rights { get; }
		AlraLios.Enterprise.Internal.ISExplicitLimits Limits { get; }
		AlraLios.Enterprise.Internal.ISExplicitRoles Roles { get; }
		bool InheritGroups { get; set; }
	}
	public interface ISExplicitRight
	{
		// Members the wrappers call that the type library import left out.
		int ID { get; }
		bool Owner { get; }
		string RightScope { get; }
		string ObjectType { get; }
		bool Granted { get; set; }
	}
	public interface ISExplicitRole
	{
		// Members the wrappers call that the type library import left out.
		int ID { get; }
	}
	public interface ISFileOpOptionalInfo
	{
		// Members the wrappers call that the type library import left out.
		string DestSubDir { get; set; }
		string DestFileName { get; set; }
		string DestPreFix { get; set; }
		string DestExt { get; set; }
		bool DeleteLocalFile { get; set; }
		bool UseUniqueName { get; set; }
	}
	public interface ISInfoObjectsCollection
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISInfoObjects this[int p0] { get; }
		int Count { get; }
	}
	public interface ISNotifications
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.CeAuditOnResult AuditOption { get; set; }
		AlraLios.Enterprise.Internal.ISDestinations DestinationsOnSuccess { get; }
		AlraLios.Enterprise.Internal.ISDestinations DestinationsOnFailure { get; }
	}
	public interface ISObjectPrincipal
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.CeRole Role { get; set; }
		bool Inherited { get; set; }
		bool AdvancedInheritGroups { get; set; }
		bool AdvancedInheritFolders { get; set; }
		int ID { get; }
		string Name { get; }
		AlraLios.Enterprise.Internal.ISSecurityRights Rights { get; }
		AlraLios.Enterprise.Internal.ISSecurityRights InheritedRights { get; }
		AlraLios.Enterprise.CePrincipalAttributes AttributesSet { get; }
		AlraLios.Enterprise.Internal.ISSecurityLimits Limits { get; }
	}
	public interface ISOuterInfoObject
	{
	}
	public interface ISProcessingInfo
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISProperties Properties { get; }
		object ProcessedRunLocales { get; }
	}
	public interface ISProfileValueItem
	{
		// Members the wrappers call that the type library import left out.
		string ValueItemValue { get; set; }
	}
	public interface ISProperty
	{
		// Members the wrappers call that the type library import left out.
		string this[int p0] { get; set; }
		AlraLios.Enterprise.CePropFlags Flags { get; }
		bool Container { get; }
		AlraLios.Enterprise.Internal.ISProperties Properties { get; }
		object Value { get; set; }
		string Name { get; set; }
	}
	public interface ISSchedulingInfo
	{
		// Members the wrappers call that the type library import left out.
		bool RightNow { get; set; }
		short IntervalMinutes { get; set; }
		short IntervalMonths { get; set; }
		short IntervalNthDay { get; set; }
		short IntervalHours { get; set; }
		System.DateTime BeginDate { get; set; }
		System.DateTime EndDate { get; set; }
		AlraLios.Enterprise.CeScheduleFlags Flags { get; set; }
		AlraLios.Enterprise.CeScheduleType Type { get; set; }
		AlraLios.Enterprise.CeGroupChoice ServerGroupChoice { get; set; }
		int RetryInterval { get; set; }
		int RetriesAllowed { get; set; }
		int ServerGroup { get; set; }
		short IntervalDays { get; set; }
		int ScheduleOnBehalfOf { get; set; }
		int CalendarTemplate { get; set; }
		bool RunOnOriginatingCluster { get; set; }
		AlraLios.Enterprise.Internal.ISProperties Properties { get; }
		AlraLios.Enterprise.Internal.ISEvents Dependencies { get; }
		AlraLios.Enterprise.Internal.ISEvents Dependants { get; }
		AlraLios.Enterprise.Internal.ISCalendarDays CalendarRunDays { get; }
		AlraLios.Enterprise.CeTimeZone TimeZone { get; }
		AlraLios.Enterprise.Internal.ISDestination Destination { get; }
		AlraLios.Enterprise.CeScheduleOutcome Outcome { get; }
		AlraLios.Enterprise.CeScheduleStatus Status { get; }
		string ErrorMessage { get; }
		AlraLios.Enterprise.Internal.ISDestination AlertDestination { get; }
		AlraLios.Enterprise.Internal.ISNotifications Notifications { get; }
		AlraLios.Enterprise.Internal.ISObjectRelativeIDs MultiPassObjects { get; }
		AlraLios.Enterprise.Internal.ISDestinations Destinations { get; }
	}
	public interface ISScopeBatchScope
	{
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISScopeProfileValues DocumentProfileValues { get; }
		bool NeedGenerateArtifacts { get; set; }
		AlraLios.Enterprise.Internal.ISScopeBatchScopePrincipals Principals { get; }
		AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValuesSet DynamicRecipientProfileValuesSet { get; }
		AlraLios.Enterprise.Internal.ISDynamicRecipientInfos DynamicRecipientInfos { get; }
	}
	public interface ISScopeProfileValue
	{
		// Members the wrappers call that the type library import left out.
		string ProfileVariable { get; set; }
		string ProfileValue { get; set; }
		AlraLios.Enterprise.CeTargetType ProfileValueType { get; set; }
		int ProfileValueIndex { get; set; }
		AlraLios.Enterprise.Internal.ISProfileValueItems ProfileValueData { get; }
	}
	public interface ISSecurityLimit
	{
		// Members the wrappers call that the type library import left out.
		int Value { get; set; }
		bool Inherited { get; set; }
		int ID { get; }
		bool UseMaximumValue { get; }
		string Description { get; }
	}
	public interface ISSecurityRight
	{
		// Members the wrappers call that the type library import left out.
		bool Granted { get; set; }
		int ID { get; }
		bool Owner { get; }
		bool Inherited { get; }
		string Description { get; }
	}
}

namespace AlraLios.Enterprise
{
	// Markers of the native classes that the ComImport declarations stand for.
	public interface DocumentObjectsCoclass {}
	public interface DynamicRecipientInfosCoclass {}
	public interface DynamicRecipientProfileValueMappingCoclass {}
	public interface DynamicRecipientProfileValueMappingsCoclass {}
	public interface DynamicRecipientProfileValuesCoclass {}
	public interface DynamicRecipientProfileValuesSetCoclass {}
	public interface FileOpOptionalInfoCoclass {}
	public interface InfoStoreCoclass {}
	public interface LockInfoCoclass {}
	public interface PubDocumentVariableMappingCoclass {}
	public interface PubDocumentVariableMappingsCoclass {}
	public interface ScopeBatchScopeCoclass {}
	public interface ScopeBatchScopePrincipalsCoclass {}
	public interface ScopeBatchScopesCoclass {}
	public interface ScopeProfileValueItemsCoclass {}
	public interface ScopeProfileValuesCoclass {}
	public interface URIManagerCoclass {}
}
