/*
 * Declares the contracts for an object model of destinations, dynamic recipients, security
 * principals, rights, limits, properties and scheduling. Many collection interfaces share one
 * shape: an indexer taking object, an Add that returns the new element (or takes an int when items
 * are bare IDs), a Delete, and a Count. Types link into a tree by returning one another:
 * scheduling info hands out destinations, notifications and properties, a destination hands out
 * format, artifact and static-document collections, and an explicit principal hands out rights,
 * limits and roles. No member bodies appear here, so how lookups, adds and deletes behave is set
 * by the implementing classes.
 */
using System;
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Rights and limits are registered by short ID here, while ISSecurityRights and
	/// ISSecurityLimits take int IDs; a short widens to int implicitly, so any ID from -32768 to
	/// 32767 passes between them without a cast.
	/// </summary>
	public interface ISDesktopPluginSecurity
	{
		/// <summary>
		/// The overload without owner lets callers omit the flag; this contract does not fix which
		/// owner value the implementer then uses.
		/// </summary>
		void AddRight(CeRole role, short iD, string description, bool owner);
		void AddRight(CeRole role, short iD, string description);
		/// <summary>
		/// Mirrors the AddRight pair: the shorter overload drops useMaxValue and leaves that choice
		/// to the implementer.
		/// </summary>
		void AddLimit(short iD, string description, bool useMaxValue);
		void AddLimit(short iD, string description);
	}
	public interface ISDestination
	{
        string Name { get; set; }
		/// <summary>
		/// Takes the same DestinationPlugin type as CopyToPlugin, so settings can be moved between
		/// this destination and a plugin in either direction.
		/// </summary>
		void SetFromPlugin(DestinationPlugin plugin);
		void CopyToPlugin(DestinationPlugin plugin);
		void Clear();
		/// <summary>
		/// Cleanup appears here and again on each destination sub-collection, so it can be read or
		/// set at more than one level.
		/// </summary>
		bool Cleanup { get; set; }
		bool DeliverPerUser { get; set; }
		/// <summary>
		/// Empty and UseSystemDefaultOptions have only getters, so callers can read them but never
		/// set them through this interface.
		/// </summary>
		bool Empty { get; }
		bool UseSystemDefaultOptions { get; }
		DestinationFormats DestinationFormats { get; }
		DestinationPluginArtifacts DestinationPluginArtifacts { get; }
		DestinationStaticDocuments DestinationStaticDocuments { get; }
	}
	public interface ISDestinationFormat
	{
		int DocumentID { get; set; }
		/// <summary>
		/// The format infos are resolved against an InfoObject passed per call rather than stored
		/// on the format, so one format can answer for different objects.
		/// </summary>
		FormatInfos  GetFormatInfos(InfoObject pInfoObject);
	}
	public interface ISDestinationFormats
	{
		/// <summary>
		/// The object-typed key lets callers pass any boxed value; which keys are accepted, and
		/// what happens on an unknown one, is up to the implementer.
		/// </summary>
		DestinationFormat this[object index] { get;}
		/// <summary>
		/// New entries are created from an int document ID, while Delete takes object, so the add
		/// and delete keys need not be the same type.
		/// </summary>
		DestinationFormat Add(int docID);
		void Delete(object itemToDelete);
		bool Cleanup { get; set; }
		int Count { get;}
	}
	public interface ISDestinationPlugin
	{
		Properties Properties { get;}
		DestinationOptions ScheduleOptions { get;}
	}
	public interface ISDestinationPluginArtifact
	{
		string Format { get; set; }
		CeDistributionMode DistributionMode { get; set; }
	}
	public interface ISDestinationPluginArtifacts
	{
		DestinationPluginArtifact this[object index] { get;}
		/// <summary>
		/// Both the name and the distribution mode are supplied at creation; only DistributionMode
		/// and Format are settable later on the artifact itself.
		/// </summary>
		DestinationPluginArtifact Add(string name, CeDistributionMode mode);
		void Delete(object itemToDelete);
		bool Cleanup { get; set; }
		int Count { get;}
	}
	/// <summary>
	/// DIID__DestinationStaticDocument interface
	/// </summary>
	public interface ISDestinationStaticDocument
	{
		int DocumentID { get; set; }
	}
	public interface ISDestinationStaticDocuments
	{
		DestinationStaticDocument this[object index] { get;}
		DestinationStaticDocument Add(int docID);
		void Delete(object itemToDelete);
		bool Cleanup { get; set; }
		int Count { get;}
	}
	public interface ISDestinations
	{
		Destination this[object index] { get;}
		Destination Add(string name);
		void Delete(object itemToDelete);
		bool Cleanup { get; set; }
		int Count { get;}
	}
	/// <summary>
	/// DocumentObject encapsulates an imfo on a programmatically created document
	///
	/// </summary>
	public interface ISDocumentObject
	{
		string ID { get; set; }
	}
	public interface ISDocumentObjects
	{
		DocumentObject this[object index] { get;}
		DocumentObject Add();
		void Delete(object index);
		void Clear();
		int Count { get;}
	}
	/// <summary>
	/// DynamicRecipientInfo encapsulates unique identifier (normally email address)
	/// full name and email address of a dynamic recipient.
	///
	/// </summary>
	public interface ISDynamicRecipientInfo
	{
		string UniqueIdentifier { get; set; }
		string FullName { get; set; }
		string Email { get; set; }
	}
	/// <summary>
	/// DIID__DynamicRecipientInfos interface
	/// </summary>
	public interface ISDynamicRecipientInfos
	{
		DynamicRecipientInfo this[object index] { get;}
		DynamicRecipientInfo Add();
		void Delete(object index);
		void Clear();
		/// <summary>
		/// Offers a typed int lookup beside the object indexer; both return a DynamicRecipientInfo.
		/// </summary>
		DynamicRecipientInfo getProfileValue(int lIndex);
		int Count { get;}
	}
	/// <summary>
	/// DIID__DynamicRecipientProfileValue interface
	/// A dynamic recipient profile value defines which selected data
	/// from a report's data source maps to a corresponding profile variable
	/// </summary>
	public interface ISDynamicRecipientProfileValue
	{
		int VariableIndex { get; set; }
		string VariableValue { get; set; }
		/// <summary>
		/// Carries the value twice, once as a string and once as an untyped object, so a caller can
		/// read whichever representation it needs.
		/// </summary>
		object ObjectValue { get; set; }
	}
	/// <summary>
	/// DIID__DynamicRecipientProfileValueMapping interface
	/// A dyn recip profile mapping allows association between a profile variable
	/// and a corresponding column in the data source
	/// </summary>
	public interface ISDynamicRecipientProfileValueMapping
	{
		int Index { get; set; }
		string VariableName { get; set; }
		int ProviderColumnIndex { get; set; }
		string SubreportName { get; set; }
		string MultilingualVariableID { get; set; }
	}
	public interface ISDynamicRecipientProfileValueMappings
	{
		DynamicRecipientProfileValueMapping this[object index] { get;}
		DynamicRecipientProfileValueMapping Add();
		void Delete(object index);
		void Clear();
		int Count { get;}
	}
	/// <summary>
	/// DIID__DynamicRecipientProfileValues interface
	/// DynamicRecipientProfileValueSet contains dynamic recipient profile values for a single dynamic
	/// recipient and a single set of reports (e.g. processing DocA-1gr and DocA-2gr for recipient X) or
	/// just a single report (e.g. processing DocA for recipient X).
	/// </summary>
	public interface ISDynamicRecipientProfileValues
	{
		DynamicRecipientProfileValue this[object index] { get;}
		DynamicRecipientProfileValue Add();
		void Delete(object index);
		void Clear();
		int Count { get;}
	}
	/// <summary>
	/// DIID__DynamicRecipientProfileValuesSet interface
	/// </summary>
	public interface ISDynamicRecipientProfileValuesSet
	{
		/// <summary>
		/// Profile values nest three levels deep: this set yields DynamicRecipientProfileValues,
		/// which yield DynamicRecipientProfileValue items, so set[0][1].VariableValue reads the
		/// second value of the first group.
		/// </summary>
		DynamicRecipientProfileValues this[object index] { get;}
		DynamicRecipientProfileValues Add();
		void Delete(object index);
		void Clear();
		int Count { get;}
	}
	/// <summary>
	/// DIID__EffectivePrincipal interface
	/// </summary>
	public interface ISEffectivePrincipal
	{
		int ID { get;}
		string Name { get;}
		EffectiveRights Rights { get;}
		EffectiveRoles Roles { get;}
		bool IsAdvanced { get;}
	}
	public interface ISEffectivePrincipals
	{
		/// <summary>
		/// Read-only: there is no Add or Delete, so effective principals can only be enumerated by
		/// index and counted.
		/// </summary>
		AlraLios.Enterprise.EffectivePrincipal this[object index] { get;}
		int Count { get;}
	}
	/// <summary>
	/// DIID__EffectiveRight interface
	/// </summary>
	public interface ISEffectiveRight
	{
		string Description { get;}
		int ID { get;}
		bool Owner { get;}
		bool Granted { get;}
		bool Inherited { get;}
	}
	public interface ISEffectiveRights
	{
		/// <summary>
		/// Effective rights are looked up by a five-part key rather than one ID; ISExplicitRights
		/// uses the same tuple for its indexer, Add and Delete, so callers must carry the whole
		/// key, not just the ID.
		/// </summary>
		AlraLios.Enterprise.EffectiveCheckRight this[int iD, string kind, bool owner, string scope, string applicableType] { get;}
		int Count { get;}
	}
	/// <summary>
	/// DIID__EffectiveRole interface
	/// </summary>
	public interface ISEffectiveRole
	{
		int ID { get;}
		bool IsInherited { get;}
		string Title { get;}
	}
	public interface ISEffectiveRoles
	{
		/// <summary>
		/// Effective roles are keyed by int ID alone, unlike rights and limits, which need scope
		/// and type as well.
		/// </summary>
		AlraLios.Enterprise.EffectiveRole this[int iD] { get;}
		int Count { get;}
	}
    /// <summary>
    /// DIID__ExplicitLimit interface
    /// </summary>
    public interface ISExplicitLimit
	{
        int Value { get; set; }
        int ID { get;}
        string RightScope { get;}
        string ObjectType { get;}
	}
	/// <summary>
	/// DIID__ExplicitLimits interface
	/// </summary>
	public interface ISExplicitLimits
	{
		/// <summary>
		/// Limits use a three-part key (ID, scope, applicable type); unlike rights, there is no
		/// kind or owner component.
		/// </summary>
		ExplicitLimit this[int iD, string scope, string applicableType] { get;}
		ExplicitLimit Add(int iD, string scope, string applicableType);
		/// <summary>
		/// The int in first position plays the role of the ID passed to Add, and the scope and type
		/// must accompany it.
		/// </summary>
		void Delete(int limitToDelete, string scope, string applicableType);
		int Count { get;}
	}
	/// <summary>
	/// DIID__ExplicitPrincipal interface
	/// </summary>
	public interface ISExplicitPrincipal
	{
		bool InheritGroups { get; set; }
		bool InheritFolders { get; set; }
		int ID { get;}
		string Name { get;}
		ExplicitRights Rights { get;}
		ExplicitLimits Limits { get;}
		ExplicitRoles Roles { get;}
	}
	public interface ISExplicitPrincipals
	{
		ExplicitPrincipal this[object index] { get;}
		/// <summary>
		/// Principals are added by int principal ID, but Delete takes object, so removal may be
		/// keyed differently from creation.
		/// </summary>
		ExplicitPrincipal Add(int principalID);
		void Delete(object objectPrincipalToDelete);
		/// <summary>
		/// A collection-wide inheritance flag sits beside the per-principal InheritFolders and
		/// InheritGroups on ISExplicitPrincipal.
		/// </summary>
		bool GlobalInheritFolders { get; set; }
		int Count { get;}
	}
	/// <summary>
	/// DIID__ExplicitRight interface
	/// </summary>
	public interface ISExplicitRight
	{
		bool Granted { get; set; }
		int ID { get;}
		bool Owner { get;}
		string RightScope { get;}
		string ObjectType { get;}
	}
	/// <summary>
	/// DIID__ExplicitRights interface
	/// </summary>
	public interface ISExplicitRights
	{
		AlraLios.Enterprise.ExplicitRight this[int iD, string kind, bool owner, string scope, string applicableType] { get;}
		AlraLios.Enterprise.ExplicitRight Add(int iD, string kind, bool owner, string scope, string applicableType);
		void Delete(int iD, string kind, bool owner, string scope, string applicableType);
		int Count { get;}
	}
	/// <summary>
	/// DIID__ExplicitRole interface
	/// </summary>
	public interface ISExplicitRole
	{
		int ID { get;}
	}
	public interface ISExplicitRoles
	{
		AlraLios.Enterprise.ExplicitRole this[int iD] { get;}
		AlraLios.Enterprise.ExplicitRole Add(int iD);
		void Delete(int roleToDelete);
		int Count { get;}
	}
	/// <summary>
	/// DIID__FormatInfo interface
	/// </summary>
	public interface ISFormatInfo
	{
		/// <summary>
		/// Most settings are get/set pairs; the format and per-report export choice are keyed by a
		/// document-kind string, and the plural UseExportOptionsInReports pair takes no key.
		/// </summary>
		string GetSourceDocumentKind();
		void SetSourceDocumentKind(string srcDocKind);
		int GetFormats();
		int GetFormat(string docKind);
		void SetFormat(string docKind, int iFormat);
		bool GetUseExportOptionsInReport(string docKind);
		void SetUseExportOptionsInReport(string docKind, bool bVal);
		bool GetUseExportOptionsInReports();
		void SetUseExportOptionsInReports(bool bVal);
		DocumentObjects GetSelectedDocumentObjects();
		/// <summary>
		/// The name is passed by ref, so the callee can both read and replace the caller's string,
		/// and the caller must pass an assignable variable rather than a literal.
		/// </summary>
		FormatInfoFactory GetCRFormatInterface(ref string pstrInterfaceName);
		Properties GetProperties();
		FormatInfoFactory GetFormatOptionsObject();
		string FormatString { get; set; }
		InfoObject FormatInfoObject { get;}

	}
	/// <summary>
	/// DIID__InfoObjectsCollection interface
	/// </summary>
	public interface ISInfoObjectsCollection
	{
		/// <summary>
		/// Items can be reached by int through GetItem or through the parameterless Item property.
		/// </summary>
		AlraLios.Enterprise.InfoObjects GetItem(int lIndex);
		AlraLios.Enterprise.InfoObjects Item { get;}
		int Count { get;}
	}
	/// <summary>
	/// DIID__LockInfo interface
	/// </summary>
	public interface ISLockInfo
	{
		/// <summary>
		/// The lock status comes back as a raw int from a method, not as a property or enum, so
		/// callers compare numbers themselves.
		/// </summary>
		int getLockStatus();
		int SessionID { get;}
		string SessionName { get;}
		int CascadeLockedID { get;}
	}
	public interface ISNotifications
	{
		CeAuditOnResult AuditOption { get; set; }
		/// <summary>
		/// Success and failure each get their own Destinations collection, letting different
		/// targets be notified per outcome.
		/// </summary>
		Destinations DestinationsOnSuccess { get;}
		Destinations DestinationsOnFailure { get;}
	}
	/// <summary>
	/// DIID__ObjectRelativeIDs interface
	/// </summary>
	public interface ISObjectRelativeIDs
	{
		void Delete(object index);
		void Clear();
		/// <summary>
		/// Items are bare ints, so the indexer returns the ID itself and Add returns nothing, as
		/// there is no element object to hand back.
		/// </summary>
		int this[object index] { get;}
		void Add(int newId);
		int Count { get;}
	}
	public interface ISProcessingInfo
	{
		AlraLios.Enterprise.Properties Properties { get;}
		object ProcessedRunLocales { get;}
	}
	/// <summary>
	/// DIID__ProfileValueItem interface
	/// </summary>
	public interface ISProfileValueItem
	{
		string ValueItemValue { get; set; }
	}
	public interface ISProfileValueItems
	{
		AlraLios.Enterprise.ScopeProfileValueItem this[object index] { get;}
		AlraLios.Enterprise.ScopeProfileValueItem Add(string profileValueItemValue);
		void Delete(object index);
		void Clear();
		int Count { get;}
	}
	/// <summary>
	/// DIID__Properties interface
	/// </summary>
	public interface ISProperties
	{
		AlraLios.Enterprise.Property this[object index] { get;}
		/// <summary>
		/// Three Add overloads drop trailing arguments in turn: name, value and flags, then name
		/// and value, then name alone.
		/// </summary>
		AlraLios.Enterprise.Property Add(string propertyName, object value, CePropFlags flags);
		AlraLios.Enterprise.Property Add(string propertyName, object value);
		AlraLios.Enterprise.Property Add(string propertyName);
		void Delete(object propertyToDelete);
		int Count { get;}
	}
	/// <summary>
	/// DIID__Property interface
	/// </summary>
	public interface ISProperty
	{
		object Value { get; set; }
		string Name { get; set; }
		/// <summary>
		/// Localized names are read and written per int locale ID, independent of the single Name
		/// property.
		/// </summary>
		string GetLocaleName(int localeID);
		void SetLocaleName(int localeID, string theValue);
		CePropFlags Flags { get;}
		bool Container { get;}
		/// <summary>
		/// A property can expose its own Properties collection, flagged by Container, so properties
		/// can nest into a tree.
		/// </summary>
		AlraLios.Enterprise.Properties Properties { get;}
	}
	/// <summary>
	/// DIID__PubDocumentVariableMapping interface
	/// </summary>
	public interface ISPubDocumentVariableMapping
	{
		string VariableName { get; set; }
		int ProfileID { get; set; }
		string SubreportName { get; set; }
		string MultilingualUniverseCUID { get; set; }
		string MultilingualVariableID { get; set; }

	}
	public interface ISPubDocumentVariableMappings
	{
		AlraLios.Enterprise.PubDocumentVariableMapping this[object index] { get;}
		AlraLios.Enterprise.PubDocumentVariableMapping Add();
		void Delete(object index);
		void Clear();
		int Count { get;}
	}
	public interface ISSchedulingInfo
	{
		bool RightNow { get; set; }
		/// <summary>
		/// Interval counts are short, so each holds at most 32767; the retry settings, server group
		/// and calendar template use int.
		/// </summary>
		short IntervalMinutes { get; set; }
		short IntervalMonths { get; set; }
		short IntervalNthDay { get; set; }
		short IntervalHours { get; set; }
		System.DateTime BeginDate { get; set; }
		System.DateTime EndDate { get; set; }
		CeScheduleFlags Flags { get; set; }
		CeScheduleType Type { get; set; }
		CeGroupChoice ServerGroupChoice { get; set; }
		int RetryInterval { get; set; }
		int RetriesAllowed { get; set; }
		int ServerGroup { get; set; }
		short IntervalDays { get; set; }
		int ScheduleOnBehalfOf { get; set; }
		int CalendarTemplate { get; set; }
		bool RunOnOriginatingCluster { get; set; }

		/// <summary>
		/// All members from here on have only getters: sub-objects such as destinations and
		/// dependencies are reached through them, and Outcome, Status and ErrorMessage report
		/// results rather than take input.
		/// </summary>
		Properties Properties { get;}
		Events Dependencies { get;}
		Events Dependants { get;}
		CalendarDays CalendarRunDays { get;}
		CeTimeZone TimeZone { get;}
		Destination Destination { get;}
		CeScheduleOutcome Outcome { get;}
		CeScheduleStatus Status { get;}
		string ErrorMessage { get;}
		Destination AlertDestination { get;}
		Notifications Notifications { get;}
		ObjectRelativeIDs MultiPassObjects { get;}
		Destinations Destinations { get;}
	}
	/// <summary>
	/// DIID__ScopeBatchScope interface
	/// </summary>
	public interface ISScopeBatchScope
	{
		/// <summary>
		/// A batch scope groups principals, per-recipient profile value sets, recipient infos and
		/// document profile values, and only the artifact flag is settable on it.
		/// </summary>
		bool NeedGenerateArtifacts { get; set; }
		ScopeBatchScopePrincipals Principals { get;}
		DynamicRecipientProfileValuesSet DynamicRecipientProfileValuesSet { get;}
		DynamicRecipientInfos DynamicRecipientInfos { get;}
		ScopeProfileValues DocumentProfileValues { get;}
	}
	/// <summary>
	/// DIID__ScopeBatchScopePrincipals interface
	/// </summary>
	public interface ISScopeBatchScopePrincipals
	{
		/// <summary>
		/// Like ObjectRelativeIDs, principals are held as bare int IDs, so Add returns nothing.
		/// </summary>
		int this[object index] { get;}
		void Add(int ppPrincipalID);
		void Delete(object index);
		void Clear();
		int Count { get;}
	}
	/// <summary>
	/// DIID__ScopeBatchScopes interface
	/// </summary>
	public interface ISScopeBatchScopes
	{
		AlraLios.Enterprise.ScopeBatchScope this[object index] { get;}
		AlraLios.Enterprise.ScopeBatchScope Add();
		void Delete(object index);
		void Clear();
		/// <summary>
		/// A scope can be reached three ways: the indexer, GetScope with the same object key, and
		/// the parameterless Scope property.
		/// </summary>
		ScopeBatchScope GetScope(object index);
		ScopeBatchScope Scope { get;}
		int Count { get;}
	}
	/// <summary>
	/// DIID__ScopeProfileValue interface
	/// </summary>
	public interface ISScopeProfileValue
	{
		string ProfileVariable { get; set; }
		string ProfileValue { get; set; }
		AlraLios.Enterprise.CeTargetType ProfileValueType { get; set; }
		int ProfileValueIndex { get; set; }
		/// <summary>
		/// ProfileValue holds one string, while ProfileValueData exposes a collection of items for
		/// cases that need several.
		/// </summary>
		AlraLios.Enterprise.ScopeProfileValueItems ProfileValueData { get;}
	}
	/// <summary>
	/// DIID__ScopeProfileValues interface
	/// </summary>
	public interface ISScopeProfileValues
	{
		AlraLios.Enterprise.ScopeProfileValue this[object index] { get;}
		AlraLios.Enterprise.ScopeProfileValue Add();
		/// <summary>
		/// A typed int lookup beside the object indexer, as on ISDynamicRecipientInfos.
		/// </summary>
		AlraLios.Enterprise.ScopeProfileValue getProfileValue(int lIndex);
		int Count { get;}
	}
	/// <summary>
	/// DIID__SecurityInfo interface
	/// </summary>
	public interface ISSecurityInfo
	{
		/// <summary>
		/// Single checks take an int ID and return bool, while the plural checks take and return
		/// object rather than typed arrays, so callers must know the runtime shape the implementer
		/// expects and cast the result.
		/// </summary>
		bool CheckAction(int actionID);
		bool CheckRight(int rightID);
		/// <summary>
		/// Each plural check comes in a pair: with useCache, and without it, which leaves the
		/// caching choice to the implementer.
		/// </summary>
		object CheckRights(object rightIds, bool useCache);
		object CheckRights(object rightIds);
		bool CheckSystemRight(int rightID);
		/// <summary>
		/// Custom rights need a kind string besides the ID; the plural form takes the kinds as a
		/// separate object argument.
		/// </summary>
		bool CheckCustomRight(int rightID, string kind);
		object CheckSystemRights(object rightIds, bool useCache);
		object CheckSystemRights(object rightIds);
		object CheckCustomRights(object rightIds, object kinds, bool useCache);
		object CheckCustomRights(object rightIds, object kinds);
		AlraLios.Enterprise.ObjectPrincipals ObjectPrincipals { get;}
		AlraLios.Enterprise.ObjectPrincipal GetAnyPrincipal(int principalID);
		AlraLios.Enterprise.SecurityLimits KnownLimits { get;}
		AlraLios.Enterprise.SecurityRights KnownRights { get;}
		AlraLios.Enterprise.ObjectPrincipals GetObjectPrincipalsEx(CeRightsMode mode);
		AlraLios.Enterprise.ObjectPrincipals NewObjectPrincipals { get;}
	}
	/// <summary>
	/// DIID__SecurityInfo_2 interface
	/// </summary>
	public interface ISSecurityInfo2
	{
		/// <summary>
		/// Unlike ISSecurityInfo.CheckRight, this overload names the target object ID, scope and
		/// type explicitly instead of using the object the info belongs to.
		/// </summary>
		bool CheckRight(int rightID, int objectID, string rightScope, string objectType);
		AlraLios.Enterprise.ExplicitPrincipals ExplicitPrincipals { get;}
		AlraLios.Enterprise.EffectivePrincipals EffectivePrincipals { get;}
	}
	/// <summary>
	/// DIID__SecurityLimit interface
	/// </summary>
	public interface ISSecurityLimit
	{
		int Value { get; set; }
		bool Inherited { get; set; }
		int ID { get;}
		bool UseMaximumValue { get;}
		string Description { get;}
	}
	/// <summary>
	/// DIID__SecurityLimits interface
	/// </summary>
	public interface ISSecurityLimits
	{
		AlraLios.Enterprise.SecurityLimit this[object index] { get;}
		/// <summary>
		/// A limit can be added with a value or by ID alone; Value stays settable afterwards.
		/// </summary>
		AlraLios.Enterprise.SecurityLimit Add(int iD, int value);
		AlraLios.Enterprise.SecurityLimit Add(int iD);
		void Delete(object limitToDelete);
		int Count { get;}
	}
	/// <summary>
	/// DIID__SecurityRight interface
	/// </summary>
	public interface ISSecurityRight
	{
		bool Granted { get; set; }
		int ID { get;}
		bool Owner { get;}
		bool Inherited { get;}
		string Description { get;}
	}
	/// <summary>
	/// DIID__SecurityRights interface
	/// </summary>
	public interface ISSecurityRights
	{
		AlraLios.Enterprise.SecurityRight this[object index] { get;}
		AlraLios.Enterprise.SecurityRight Add(int iD);
		void Delete(object rightToDelete);
		AlraLios.Enterprise.SecurityRight AddSystemRight(int iD);
		/// <summary>
		/// System rights are added by ID alone and custom rights by ID plus a kind string, matching
		/// CheckSystemRight and CheckCustomRight.
		/// </summary>
		AlraLios.Enterprise.SecurityRight AddCustomRight(int iD, string kind);
		int Count { get;}
        /// <summary>
        /// GetItemEx takes the ID as object and an optional kind, giving a lookup path for custom
        /// rights that the single-key indexer lacks.
        /// </summary>
        AlraLios.Enterprise.SecurityRight GetItemEx(object iD, string kind);
        AlraLios.Enterprise.SecurityRight GetItemEx(object iD);
    }
    /// <summary>
	/// DIID__StreamingFile interface
	/// </summary>
	public interface ISStreamingFile
	{
		void OpenFile();
		void CloseFile();
		/// <summary>
		/// NextChunk is a get-only property of type object, so each read calls into the implementer
		/// and the caller must cast the result.
		/// </summary>
		object NextChunk { get;}
	}
	/// <summary>
	/// DIID__StreamingUploadFile interface
	/// </summary>
	public interface ISStreamingUploadFile
	{
        /// <summary>
        /// The content is passed as an untyped object, so its expected runtime type is set by the
        /// implementer, not by this signature.
        /// </summary>
        void PutContent(object pBytes);
    }
	/// <summary>
	/// DIID__URIManager interface
	/// </summary>
	public interface ISURIManager
	{
		string URIFromObject(InfoObject sourceObject);
		/// <summary>
		/// Each lookup from a URI has an overload taking an EnterpriseSession and one without, so
		/// the caller chooses whether to supply the session.
		/// </summary>
		InfoObject ObjectFromURI(string uri, EnterpriseSession pSession);
		InfoObject ObjectFromURI(string uri);
		/// <summary>
		/// Returns only the int ID, for callers that do not need the full InfoObject that
		/// ObjectFromURI returns.
		/// </summary>
		int ObjectIDFromURI(string uri, EnterpriseSession pSession);
		int ObjectIDFromURI(string uri);
	}
}
