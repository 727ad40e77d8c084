/*
 * Declares managed views of COM objects and the integer constants used with them. Each ComImport
 * class has no managed bodies: every member is extern with InternalCall and the Runtime code type,
 * so the CLR supplies stubs that marshal each call to the COM object whose CLSID is the class's
 * Guid, and `new` on the class creates that object. Three of the classes are collections that pair
 * the COM enumerator shape (Next, Reset, Skip, Clone) with an IEnumerable view through
 * DISPID_NEWENUM, plus Add and Delete. The enums hold only explicit numbers; where one crosses to
 * COM, as CeDayOfWeek does in CalendarDaysClass.Add, its raw integer is what is sent.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM sees this object only
    /// through the interfaces it lists. Every property and method below forwards to the COM object
    /// and keeps no managed state.
    /// </summary>
    [Guid("F2CB7AA1-45CF-4F57-A660-B65F99D7A8C4"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class BatchSecurityItemsClass : ISBatchSecurityItems, BatchSecurityItems, IEnumerable
    {
        /// <summary>
        /// No field backs this, so each read asks the COM object again and can change after Add or
        /// Delete.
        /// </summary>
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The key is object, which is marshaled as a VARIANT, so the COM side alone decides which
        /// key types it accepts.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISBatchSecurityItem this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern bool m_Impl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// TypeLibFunc 0x41 is FHidden (0x40) plus FRestricted (0x1). It hides Next, Reset, Skip
        /// and Clone from type browsers and scripting clients, so managed code normally reaches the
        /// items through GetEnumerator and foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(1)]
        public virtual extern void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out BatchSecurityItem ppActions, out int plNumRet);
        [DispId(2), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [DispId(3), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int NumActions);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BatchSecurityItems Clone();
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT in an
        /// IEnumerator so foreach works. The marshaler is loaded from the CustomMarshalers assembly
        /// named in the attribute string, so that assembly must resolve at run time.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both ids are plain ints passed by value, and Kind is marked optional and sent as a BSTR.
        /// The created item comes back as an interface pointer.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BatchSecurityItem Add([In] int ObjectID, [In] int RightID, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Kind);
        /// <summary>
        /// Delete takes only an int, while the indexer takes an object key, so an item read by a
        /// non-integer key can't be removed by that key here.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In] int Index);
        /// <summary>
        /// Fetch takes and returns nothing, so any effect it has is visible only through later
        /// reads of Count or the indexer.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Fetch();
    }

    /// <summary>
    /// Follows the same collection pattern as BatchSecurityItemsClass, with calendar-day items and
    /// a date-range Add.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("74029C52-0774-4B4C-A65E-1D7FB0B1A0D1"), ComImport]
    public class CalendarDaysClass : ISCalendarDays, CalendarDays, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISCalendarDay this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// This is part of the hidden, restricted enumerator group (TypeLibFunc 0x41); foreach over
        /// GetEnumerator is the managed route.
        /// </summary>
        [TypeLibFunc((short) 0x41), DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out CalendarDay CalendarDay, out int NumberReturned);
        [DispId(2), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumDays);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(4)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CalendarDays Clone();
        /// <summary>
        /// DISPID_NEWENUM again, with IEnumVARIANT converted to IEnumerator by the named custom
        /// marshaler.
        /// </summary>
        [TypeLibFunc((short) 0x41), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Start and end are each split into three ints. The last two parameters carry metadata
        /// defaults that C# fills in at the call site, so a call that omits them sends DayOfWeek 0
        /// (ceDayAll) and WeekOfMonth 0.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CalendarDay Add([In] int StartDay, [In] int StartMonth, [In] int StartYear, [In] int EndDay, [In] int EndMonth, [In] int EndYear, [In] CeDayOfWeek DayOfWeek = CeDayOfWeek.ceDayAll, [In] int WeekOfMonth = 0);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so an int, a
        /// string or an interface can be passed and the COM side decides what it accepts.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object DayToDelete);
    }

    /// <summary>
    /// Each member is a distinct power of two, so members can be combined. For example,
    /// ceActionHidden | ceActionDisabled is 3, and a single flag is tested with (value &amp; flag)
    /// != 0.
    /// </summary>
    public enum CeActionFlags
    {
        ceActionHidden = 1,
        ceActionDisabled = 2,
        ceHTMLAction = 4,
        ceWIN32Action = 8
    }

    /// <summary>
    /// ceAuditOnBoth is 3, which equals ceAuditOnSuccess (1) | ceAuditOnFailure (2). Testing value
    /// &amp; ceAuditOnFailure therefore matches both 2 and 3.
    /// </summary>
    public enum CeAuditOnResult
    {
        ceAuditNone = 0,
        ceAuditOnSuccess = 1,
        ceAuditOnFailure = 2,
        ceAuditOnBoth = 3
    }

    /// <summary>
    /// No member has the value 1, so (CeCopyObject)1 is a valid enum value that has no name.
    /// </summary>
    public enum CeCopyObject
    {
        ceCopySameObject = 0,
        ceCopyNewObjectNewFiles = 2,
        ceCopyNewObjectKeepRUID = 3,
        ceCopyNewObjectNewFilesPromoteInstance = 4,
        ceCopyNewObjectNewFilesKeepFileName = 5
    }

    /// <summary>
    /// Numbering differs from System.DayOfWeek: Sunday is 1 here but 0 there, and 0 here means
    /// every day. Converting adds one, so System.DayOfWeek.Monday (1) + 1 gives 2, which is
    /// ceDayMonday.
    /// </summary>
    public enum CeDayOfWeek
    {
        ceDayAll = 0,
        ceDaySunday = 1,
        ceDayMonday = 2,
        ceDayTuesday = 3,
        ceDayWednesday = 4,
        ceDayThursday = 5,
        ceDayFriday = 6,
        ceDaySaturday = 7
    }

    public enum CeDistributionMode
    {
        ceDistributionModeFilterNone = 1,
        ceDistributionModeFilterExcludeSourceDocuments = 2
    }

    /// <summary>
    /// Every value is negative, meaning the high bit of the 32-bit int is set, which is the failure
    /// range of an HRESULT. They can be compared directly with COMException.ErrorCode. The numbers
    /// form two ascending runs with gaps, such as -2147213809, so a code outside the list casts to
    /// an unnamed value whose ToString is just the number.
    /// </summary>
    public enum CeErrorInfostore
    {
        ceErrorInfostoreUndefined = -2147213824,
        ceErrorInfostoreSecurityViolation = -2147213823,
        ceErrorInfostoreCommit = -2147213822,
        ceErrorInfostoreBadQueryString = -2147213821,
        ceErrorInfostoreMemoryAllocation = -2147213820,
        ceErrorInfostoreObjectNonExistent = -2147213819,
        ceErrorInfostoreObjectName = -2147213818,
        ceErrorInfostoreObjectDuplicateName = -2147213817,
        ceErrorInfostoreObjectCreate = -2147213816,
        ceErrorInfostoreObjectDelete = -2147213815,
        ceErrorInfostoreObjectUpdate = -2147213814,
        ceErrorInfostoreObjectMove = -2147213813,
        ceErrorInfostoreObjectSystem = -2147213812,
        ceErrorInfostoreObjectRetrieve = -2147213811,
        ceErrorInfostoreObjectParent = -2147213810,
        ceErrorInfostoreInstanceSchedule = -2147213807,
        ceErrorInfostoreRightCreate = -2147213806,
        ceErrorInfostoreRightDelete = -2147213805,
        ceErrorInfostoreRightMove = -2147213804,
        ceErrorInfostoreRightInstanceOperation = -2147213803,
        ceErrorInfostoreRightUpdateObject = -2147213802,
        ceErrorInfostoreRightSchedule = -2147213800,
        ceErrorInfostoreGroupUpdate = -2147213799,
        ceErrorInfostoreFavoriteDelete = -2147213798,
        ceErrorInfostoreFavoriteCreate = -2147213797,
        ceErrorInfostoreFavoriteMove = -2147213796,
        ceErrorInfostoreInstancePlugin = -2147213795,
        ceErrorInfostoreThreadTimeout = -2147213794,
        /// <summary>
        /// This starts the second run. It isn't contiguous with the first, so range checks must
        /// cover both runs separately.
        /// </summary>
        ceErrorInfostoreUnknown = -2147210711,
        ceErrorInfostoreObjectImplementation = -2147210709,
        ceErrorInfostorePropertySet = -2147210708,
        ceErrorInfostorePropertyGet = -2147210707,
        ceErrorInfostorePropertyAdd = -2147210706,
        ceErrorInfostoreCreateObject = -2147210705,
        ceErrorInfostorePropertyNotBag = -2147210703,
        ceErrorInfostorePropertyRange = -2147210702,
        ceErrorInfostoreObjectOutside = -2147210701,
        ceErrorInfostoreSecurityPlugin = -2147210700,
        ceErrorInfostorePluginManager = -2147210699,
        ceErrorInfostorePluginValid = -2147210698,
        ceErrorInfostoreCollectionIndex = -2147210697,
        ceErrorInfostoreObjectInternal = -2147210696,
        ceErrorInfostoreCollectionObject = -2147210694,
        ceErrorInfostoreInheritedRemove = -2147210692,
        ceErrorInfostoreSecuritySubsystem = -2147210691,
        ceErrorInfostoreInheritedSet = -2147210690,
        ceErrorInfostorePropertyReadOnly = -2147210689,
        ceErrorInfostoreFileRepository = -2147210688,
        ceErrorInfostoreFileUrl = -2147210686,
        ceErrorInfostoreCollectionManagedProperty = -2147210684,
        ceErrorInfostorePropertyDelete = -2147210683,
        ceErrorInfostoreFileRepositoryDefault = -2147210682,
        ceErrorInfostoreFileCommit = -2147210681,
        ceErrorInfostoreFileOperationType = -2147210680,
        ceErrorInfostoreInitialization = -2147210679,
        ceErrorInfostoreFile = -2147210678,
        ceErrorInfostoreObjectCopy = -2147210677,
        ceErrorInfostorePropertyQuery = -2147210675,
        ceErrorInfostorePropertyNotPresent = -2147210669,
        ceErrorInfostorePropertyName = -2147210668,
        ceErrorInfostorePictureNotSupported = -2147210664,
        ceErrorInfostoreRights = -2147210663,
        ceErrorInfostoreCollectionExistingIndex = -2147210662,
        ceErrorInfostoreFileCommitId = -2147210624,
        ceErrorInfostorePluginCreateDestination = -2147210622,
        ceErrorInfostorePluginCreateDesktop = -2147210621
    }

    /// <summary>
    /// ceGroupFirstAvailable is 0, so default(CeGroupChoice) and an uninitialized field both mean
    /// that member.
    /// </summary>
    public enum CeGroupChoice
    {
        ceGroupFirstAvailable = 0,
        ceGroupPreferred = 1,
        ceGroupSpecified = 2
    }

    /// <summary>
    /// Default is 0. Fallback and CreateIfNotExist are 1 and 2, distinct bits, so they could be
    /// OR-ed to 3, though no member names that value.
    /// </summary>
    public enum CeLocaleOptions
    {
        Default = 0,
        Fallback = 1,
        CreateIfNotExist = 2
    }

    /// <summary>
    /// No member has an explicit value, so they take 0 to 4 in declaration order. Inserting or
    /// reordering a member shifts every later number.
    /// </summary>
    public enum CeLockStatus
    {
        unlocked,
        lockedByThisSession,
        lockedByAnotherSession,
        ancestorLockedByThisSession,
        ancestorLockedByAnotherSession
    }

    /// <summary>
    /// cePrincipalRightsAndLimits is 3, which equals cePrincipalRights (1) | cePrincipalLimits (2).
    /// cePrincipalNoRightsNoLimits is 0, the value with neither bit set.
    /// </summary>
    public enum CePrincipalAttributes
    {
        cePrincipalNoRightsNoLimits = 0,
        cePrincipalRights = 1,
        cePrincipalLimits = 2,
        cePrincipalRightsAndLimits = 3
    }

    /// <summary>
    /// Every nonzero member is a single bit, so members combine with |. cePropFlagReadOnly is
    /// int.MinValue, the sign bit, so any combination that includes it is negative. For example,
    /// ReadOnly | Dirty is -2147483648 + 536870912 = -1610612736, so test bits with &amp; rather
    /// than comparing against zero.
    /// </summary>
    public enum CePropFlags
    {
        cePropFlagEncrypted = 8388608,
        cePropFlagReadOnly = -2147483648,
        cePropFlagDirty = 536870912,
        cePropFlagBag = 134217728,
        cePropFlagNoCopy = 33554432,
        cePropFlagNone = 0,
        cePropFlagBinary = 4194304,
        cePropFlagDeleted = 67108864
    }

    /// <summary>
    /// Every value is zero or negative, in groups: -1 to -10, -10000 to -10010, then -20000 and
    /// -30000. ceActionStop is -10 and ceActionView is -10000, so the two groups don't overlap.
    /// </summary>
    public enum CeReservedActionIDs
    {
        ceActionDefault = 0,
        ceActionDelete = -1,
        ceActionMove = -2,
        ceActionCopy = -3,
        ceActionRename = -4,
        ceActionAlias = -5,
        ceActionAddChild = -6,
        ceActionCreateNew = -7,
        ceActionPause = -8,
        ceActionResume = -9,
        ceActionStop = -10,
        ceActionView = -10000,
        ceActionDesign = -10001,
        ceActionSchedule = -10002,
        ceActionProperties = -10003,
        ceActionModify = -10004,
        ceActionShowAdminPage = -10005,
        ceActionHistory = -10006,
        ceActionShowAdminRightsPage = -10007,
        ceActionViewLatestInstance = -10008,
        ceActionShowAdminLimitsPage = -10009,
        ceActionAlerts = -10010,
        ceActionDownloadPlugin = -20000,
        ceActionDisconnectFromAPS = -30000
    }

    public enum CeRightsMode
    {
        /// <summary>
        /// No member is 0, so default(CeRightsMode) has no name.
        /// </summary>
        CeRightsModeExplicit = 1,
        CeRightsModeAll = 2
    }

    /// <summary>
    /// ceScheduleFlagResume is 0, so default(CeScheduleFlags) is Resume.
    /// </summary>
    public enum CeScheduleFlags
    {
        ceScheduleFlagResume = 0,
        ceScheduleFlagPause = 1
    }

    /// <summary>
    /// Values 2 through 10 are all ceOutcomeFail members. A check of value &gt;=
    /// ceOutcomeFailJobServerPlugin therefore covers every named failure, while 0 and 1 are pending
    /// and success.
    /// </summary>
    public enum CeScheduleOutcome
    {
        ceOutcomePending = 0,
        ceOutcomeSuccess = 1,
        ceOutcomeFailJobServerPlugin = 2,
        ceOutcomeFailJobServer = 3,
        ceOutcomeFailSecurity = 4,
        ceOutcomeFailEndTime = 5,
        ceOutcomeFailSchedule = 6,
        ceOutcomeFailJobServerChild = 7,
        ceOutcomeFailComponentFailed = 8,
        ceOutcomeFailObjectPackageFailed = 9,
        ceOutcomeFailConstraints = 10
    }

    /// <summary>
    /// The declaration order isn't the numeric order. ceStatusRunning is 0, so
    /// default(CeScheduleStatus) reads as Running, and no member uses 2 or 4 to 7.
    /// </summary>
    public enum CeScheduleStatus
    {
        ceStatusPending = 9,
        ceStatusPaused = 8,
        ceStatusRunning = 0,
        ceStatusSuccess = 1,
        ceStatusFailure = 3
    }

    /// <summary>
    /// Members run from 0 to 9 without gaps, so 0 &lt;= value &lt;= 9 covers exactly the named
    /// types.
    /// </summary>
    public enum CeScheduleType
    {
        ceScheduleTypeOnce = 0,
        ceScheduleTypeHourly = 1,
        ceScheduleTypeDaily = 2,
        ceScheduleTypeWeekly = 3,
        ceScheduleTypeMonthly = 4,
        ceScheduleTypeNthDay = 5,
        ceScheduleType1stMonday = 6,
        ceScheduleTypeLastDay = 7,
        ceScheduleTypeCalendar = 8,
        ceScheduleTypeCalendarTemplate = 9
    }

    /// <summary>
    /// Hex and decimal literals are mixed, but the 69 members run without gaps from 0 to 0x44 (68).
    /// </summary>
    public enum CeSecurityCUID
    {
        ceRootFolder_RootFolder = 0,
        ceRootFolder_FavouriteFolder = 1,
        ceRootFolder_Application = 2,
        ceRootFolder_Category = 3,
        ceRootFolder_PersonalCategory = 4,
        ceRootFolder_Inbox = 5,
        ceRootFolder_Dashboard = 6,
        ceRootFolder_SemanticLayers = 7,
        ceRootFolder_Collaboration = 8,
        ceRootFolder_Repository = 9,
        ceRootFolder_ApplicationConfig = 10,
        ceRootFolder_Connection = 11,
        ceRootFolder_Universes = 12,
        ceRootFolder_LOV = 13,
        ceAppConfigObject_AppFoundation_Analysis = 14,
        ceAppConfigObject_AppFoundation_AppFoundation = 15,
        ceAppConfigObject_AppFoundation_Configuration = 0x10,
        ceAppConfigObject_AppFoundation = 0x11,
        ceAppConfigObject_AppFoundation_Rules = 0x12,
        ceAppConfigObject_AppFoundation_ServicesBar = 0x13,
        ceAppConfigObject_CMC = 20,
        ceAppConfigObject_Designer = 0x15,
        ceAppConfigObject_Discussions = 0x16,
        ceAppConfigObject_Eportfolio = 0x17,
        ceAppConfigObject_SBIntelligenceManagement = 0x18,
        ceAppConfigObject_SBPerformanceManagement = 0x19,
        ceAppConfigObject_SBStrategyBuilder = 0x1a,
        ceAppConfigObject_StrategyBuilder = 0x1b,
        ceAppConfigObject_WebiAdministration = 0x1c,
        ceAppConfigObject_WebiAnalysis = 0x1d,
        ceAppConfigObject_WebiInfoview = 30,
        ceAppConfigObject_WebIntelligence = 0x1f,
        ceAppConfigObject_WebiPublications = 0x20,
        ceAppConfigObject_WebiQueryWebPanel = 0x21,
        ceRelation_Category = 0x22,
        ceRelation_ConnUniverseDataConnection = 0x23,
        ceRelation_UniverseCoreUniverse = 0x24,
        ceRelation_WebiUniverse = 0x25,
        ceRootFolder_Temporary_Storage_Folders = 0x26,
        ceSystemObject_CMS = 0x27,
        ceSystemObject_Index = 40,
        ceSystemObject_Relationship = 0x29,
        ceSystemObject_Plugin = 0x2a,
        ceSystemObject_Desktop_Plugin = 0x2b,
        ceSystemObject_Token = 0x2c,
        ceSystemObject_System_Account = 0x2d,
        ceSystemObject_Guest = 0x2e,
        ceSystemObject_SuperUser = 0x2f,
        ceSystemObject_Everyone = 0x30,
        ceSystemObject_Administrators = 0x31,
        ceSystemObject_NewUserSignup = 50,
        ceSystemObject_Folder = 0x33,
        ceSystemObject_Alias = 0x34,
        ceSystemObject_Server = 0x35,
        ceSystemObject_ServerGroup = 0x36,
        ceSystemObject_Favorite = 0x37,
        ceSystemObject_User = 0x38,
        ceSystemObject_UserGroup = 0x39,
        ceSystemObject_Event = 0x3a,
        ceSystemObject_Calendar = 0x3b,
        ceSystemObject_Session = 60,
        ceSystemObject_License_Key = 0x3d,
        ceSystemObject_Inbox = 0x3e,
        ceSystemObject_Category = 0x3f,
        ceSystemObject_Personal_Category = 0x40,
        ceSystemObject_Report = 0x41,
        ceSystemObject_Enterprise_Authentication = 0x42,
        ceAppConfigObject_ReportConvTool = 0x43,
        ceSystemObject_ReportConvToolUserGroup = 0x44
    }

    /// <summary>
    /// Values are neither contiguous nor in declaration order. For example, ceFolderConnections
    /// (0x29) sits between 0x18 and 0x19, and there are gaps such as 0x1e to 0x28, so no range
    /// check matches exactly these folders.
    /// </summary>
    public enum CeSystemFolders
    {
        ceFolderServers = 0x10,
        ceFolderServerGroups = 0x11,
        ceFolderFavoriteFolders = 0x12,
        ceFolderUsers = 0x13,
        ceFolderUserGroups = 20,
        ceFolderEvents = 0x15,
        ceFolderCalendars = 0x16,
        ceFolderRoot = 0x17,
        ceFolderLicenses = 0x18,
        ceFolderConnections = 0x29,
        ceFolderPlugins = 0x19,
        ceFolderAuthenticationPlugins = 0x1a,
        ceFolderDesktopPlugins = 0x1b,
        ceFolderAdministrationPlugins = 0x1c,
        ceFolderDestinationPlugins = 0x1d,
        ceFolderSemanticLayers = 0x5f,
        ceFolderApplications = 0x63,
        ceFolderCorporateCategories = 0x2d,
        ceFolderPersonalCategories = 0x2f,
        ceFolderInboxes = 0x30,
        ceFolderTemporaryObjects = 0x31,
        ceFolderProfiles = 50,
        ceFolderMessages = 0x33,
        ceFolderServices = 0x34,
        ceFolderInstalls = 0x35,
        ceFolderServiceContainers = 0x37,
        ceFolderSecurityTokens = 0x3a,
        ceFolderEnterpriseNodes = 0x3b,
        ceFolderCustomRoles = 0x39,
        ceFolderServiceCategories = 0x3d,
        ceFolderServerIntelligence = 0x3e,
        ceFolderServiceIntelligenceResources = 0x3f
    }

    /// <summary>
    /// The first three are consecutive (0x54f, 0x550, 0x551) and the last stands apart at 0x613.
    /// </summary>
    public enum CeSystemLimits
    {
        ceLimitMaxInstanceAge = 0x54f,
        ceLimitMaxInstanceCount = 0x550,
        ceLimitMaxInstanceCountPerUser = 0x551,
        ceLimitMaxObjectLevelSecurityLimit = 0x613
    }

    /// <summary>
    /// Each Owner member equals its plain counterpart with bit 0x20000000 added. For example,
    /// ceRightEdit is 6 and ceRightOwnerEdit is 0x20000006, so masking with 0x1FFFFFFF turns any
    /// Owner member here into its base right. ceRightSchedule, ceRightPickMachines and
    /// ceRightReplicate have no Owner member.
    /// </summary>
    public enum CeSystemRights
    {
        ceRightAdd = 1,
        ceRightView = 3,
        ceRightViewInstance = 0x41,
        ceRightEdit = 6,
        ceRightModifyRights = 8,
        ceRightSchedule = 0x15,
        ceRightDelete = 0x16,
        ceRightDeleteInstance = 0x26,
        ceRightPickMachines = 0x17,
        ceRightCopy = 0x3d,
        ceRightOwnerCopy = 0x2000003d,
        ceRightReplicate = 0x51,
        ceRightSetDestination = 0x3e,
        ceRightPauseResumeSchedule = 0x42,
        ceRightOwnerAdd = 0x20000001,
        ceRightOwnerEdit = 0x20000006,
        ceRightOwnerViewInstance = 0x20000041,
        ceRightOwnerDeleteInstance = 0x20000026,
        ceRightOwnerSetDestination = 0x2000003e,
        ceRightOwnerPauseResumeSchedule = 0x20000042,
        ceRightOwnerView = 0x20000003,
        ceRightOwnerModifyRights = 0x20000008,
        ceRightOwnerDelete = 0x20000016,
        ceRightSecuredModifyRights = 0x49,
        ceRightOwnerSecuredModifyRights = 0x20000049,
        ceRightReschedule = 0x4b,
        ceRightOwnerReschedule = 0x2000004b,
        ceRightOwnerScheduleOnBehalfOf = 0x2000004c,
        ceRightScheduleOnBehalfOf = 0x4c,
        ceRightEditPassword = 0x27,
        ceRightOwnerEditPassword = 0x20000027
    }

    /// <summary>
    /// No member is 0, so default(CeTargetType) has no name.
    /// </summary>
    public enum CeTargetType
    {
        ceTargetTypeFilterExpression = 1,
        ceTargetTypeValue = 2
    }

    /// <summary>
    /// TypeLibType FHidden | FRestricted marks the whole coclass as hidden from type browsers and
    /// unavailable to scripting clients. It has no collection or enumerator members, only the two
    /// registration calls below.
    /// </summary>
    [Guid("5D6BDF4B-0FF3-4CA4-8EA9-5F5DED36CB3B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FRestricted), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DesktopPluginSecurityClass : ISDesktopPluginSecurity, DesktopPluginSecurity
    {
        /// <summary>
        /// ID is a 16-bit short, so only -32768 to 32767 can be passed; larger values such as the
        /// Owner members of CeSystemRights don't fit. Owner has a metadata default of false that C#
        /// supplies when it is omitted.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddRight([In] CeRole Role, [In] short ID, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In] bool Owner = false);
        /// <summary>
        /// Like AddRight, it takes a short ID and a BSTR description. UseMaxValue defaults to false
        /// when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void AddLimit([In] short ID, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In] bool UseMaxValue = false);
    }

    /// <summary>
    /// Holds delivery settings with no collection behaviour. Cleanup, DeliverPerUser and Name are
    /// read-write, while Empty, UseSystemDefaultOptions and the three sub-collection properties are
    /// read-only, each forwarded to COM on every access.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("F43E1AEE-ADC3-45C4-805D-68D9B78324F3"), ComImport]
    public class DestinationClass : ISDestination, Destination
    {
        public virtual extern bool Cleanup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern bool DeliverPerUser { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Returns an interface pointer from the COM object, not a cached managed object, so two
        /// reads may yield different wrappers.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISDestinationFormats DestinationFormats { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts DestinationPluginArtifacts { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDestinationStaticDocuments DestinationStaticDocuments { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern bool Empty { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern bool UseSystemDefaultOptions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// SetFromPlugin and CopyToPlugin take a DestinationPlugin interface pointer and return
        /// nothing, so their effect shows only through later property reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void SetFromPlugin([In, MarshalAs(UnmanagedType.Interface)] DestinationPlugin Plugin);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopyToPlugin([In, MarshalAs(UnmanagedType.Interface)] DestinationPlugin Plugin);
        /// <summary>
        /// Clear takes no arguments. Empty is read-only, so it can't be set directly; reading it
        /// after Clear shows the state the COM object reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Clear();
    }

    /// <summary>
    /// Same collection shape as the two classes above, with a read-write Cleanup added and items
    /// added by an int document id.
    /// </summary>
    [Guid("75006647-CED9-4382-8070-3CCC4932FC7E"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DestinationFormatsClass : ISDestinationFormats, DestinationFormats, IEnumerable
    {
        public virtual extern bool Cleanup { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDestinationFormat this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// This is in the hidden, restricted enumerator group (TypeLibFunc 0x41); the enumerator
        /// comes from GetEnumerator instead.
        /// </summary>
        [TypeLibFunc((short) 0x41), DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DestinationFormat ppDestinationFormat, out int NumberReturned);
        [DispId(2), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumProps);
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DestinationFormats Clone();
        /// <summary>
        /// DISPID_NEWENUM enumerator, converted from IEnumVARIANT to IEnumerator by the named
        /// custom marshaler.
        /// </summary>
        [TypeLibFunc((short) 0x41), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Only an int docID is sent, and the new format item comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DestinationFormat Add([In] int docID);
        /// <summary>
        /// The argument is marshaled as a VARIANT, so an index or an item reference can be passed
        /// and the COM side decides what it accepts.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object itemToDelete);
    }
}
