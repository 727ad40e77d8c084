/*
 * Wraps a COM calendar object so managed code can create it with new and call it like a class,
 * while every member is an extern InternalCall stub with no managed body. Strings cross as BSTRs,
 * object values as VARIANTs, bool as VARIANT_BOOL and interface-typed values as COM interface
 * pointers, each converted by the interop marshaler at the call. Calendar members take dates as
 * separate day, month and year ints and work on days and their group IDs. The other members cover
 * the common info-object operations: properties, locking, deltas, serialization, localized text
 * and files. Which body a call reaches depends only on the static type of the reference:
 * CalendarClass reaches the public virtual members, while ISCalendarBase or ISInfoObject reaches
 * the explicit ones.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// COM-imported runtime-callable wrapper: the CLR creates the object from the Guid below and
    /// forwards every extern member to the COM object, so none of these members has a managed body.
    /// The Guid must stay exactly as written, or activation binds to a different class or fails.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.ClassInterface((short)0)]
    [global::System.Runtime.InteropServices.TypeLibType((short)2)]
    [global::System.Runtime.InteropServices.Guid("7338E0ED-8179-4030-8847-4A8B159D48AA")]
    public class CalendarClass : ISCalendar, Calendar, ISCalendarBase, AlraLios.Enterprise.Internal.ISDesktopPlugin, AlraLios.Enterprise.Internal.ISInfoObject
    {
        /// <summary>
        /// Each DispId must match the dispatch identifier the COM class publishes for that member,
        /// because late-bound callers invoke by number, not by name. Renumbering one silently
        /// routes calls to a different member.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = (AlraLios.Enterprise.Internal.CePictureState)0);
        /// <summary>
        /// WindowHandle crosses as a 32-bit int and Argument as a VARIANT. ActionId is passed
        /// through unchecked, so whatever the COM object does with an unknown value is what the
        /// caller gets.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoAction([In] int WindowHandle, [In] int ActionId, [In][MarshalAs(UnmanagedType.Struct)] object Argument);
        /// <summary>
        /// Because Properties is typed object and marshaled as a VARIANT, any argument compiles. A
        /// value the marshaler cannot turn into a VARIANT fails at the call rather than at build
        /// time.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryProperties([In][MarshalAs(UnmanagedType.Struct)] object Properties);
        /// <summary>
        /// The result is an IDispatch pointer wrapped as object, so callers use it late-bound, for
        /// example through dynamic, or cast it to a known interface. [Optional] lets InterfaceName
        /// be left out of the call.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_PluginInterface([In][Optional][MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        /// <summary>
        /// TypeLibFunc 65 combines the restricted flag (1) with the hidden flag (64), which hides
        /// this member in type-library browsers. It stays callable from C#. IID here is an int
        /// parameter, not a Guid.
        /// </summary>
        [DispId(18)]
        [TypeLibFunc((short)65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoHTMLAction([In][MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In][MarshalAs(UnmanagedType.BStr)] string SubmitData);
        /// <summary>
        /// This overload sits beside the inherited Object.Equals(object). An argument statically
        /// typed as InfoObject binds here and calls into COM, while an argument typed as object
        /// binds to Object.Equals and never reaches the COM object.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Equals([In][MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
        /// <summary>
        /// Save and DeleteNow return nothing. A failing HRESULT from the COM side surfaces as an
        /// exception, usually a COMException, thrown by the interop layer at the call.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteNow();
        /// <summary>
        /// ReleaseLock (DispId 35) and UnlockNow (DispId 42) are distinct COM entries. Swapping a
        /// call to one for a call to the other changes which COM member runs.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseLock();
        /// <summary>
        /// Takes the delta as one BSTR. ApplyDeltaEx is the sibling that also passes an int flags
        /// value.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplyDelta([In][MarshalAs(UnmanagedType.BStr)] string storedDelta);
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockNow();
        /// <summary>
        /// Serialize returns the serialized form as a single BSTR, and Deserialize takes a single
        /// BSTR back. A round trip therefore moves one managed string each way.
        /// </summary>
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In][MarshalAs(UnmanagedType.BStr)] string SerialString);
        /// <summary>
        /// DateTime uses the default COM marshaling as an OLE Automation DATE, which carries no
        /// time zone. The value arrives with DateTimeKind.Unspecified, so treat it as neither UTC
        /// nor local without further knowledge.
        /// </summary>
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DateTime GetUpdateTimeStamp();
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsNew();
        /// <summary>
        /// A COM property that takes an argument cannot be a C# property, so it appears as a get_
        /// method. nDeltaFlags is passed through as a plain int.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DeltaEx([In] int nDeltaFlags);
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplyDeltaEx([In][MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
        /// <summary>
        /// lLocaleVal is a numeric locale value. get_MLTitleEx takes the same value plus bFallBack,
        /// sent as a VARIANT_BOOL.
        /// </summary>
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLTitle([In] int lLocaleVal);
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// Mirrors the title pair: an int locale for get_MLDescription, and the same locale plus
        /// bFallBack for get_MLDescriptionEx.
        /// </summary>
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLDescription([In] int lLocaleVal);
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// Here the locale is a BSTR, while the ML title and description getters take an int. The
        /// two member families expect locales in different forms.
        /// </summary>
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files get_FilesEx([In][MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        /// <summary>
        /// Takes only locOptions. Unlike get_FilesEx, it has no locale string argument.
        /// </summary>
        [DispId(57)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        /// <summary>
        /// The removal returns a Files interface rather than void, so the caller receives a
        /// collection from the call. RemoveSourceFiles follows the same shape with no argument.
        /// </summary>
        [DispId(59)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files RemoveFiles([In][MarshalAs(UnmanagedType.BStr)] string Locale);
        [DispId(60)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files RemoveSourceFiles();
        /// <summary>
        /// The date is three ints in day, month, year order. Since all three are int, a transposed
        /// call still compiles: (3, 5, y) and (5, 3, y) are both accepted but name different days.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RunDay([In] int inDay, [In] int inMonth, [In] int inYear);
        /// <summary>
        /// Six ints: the start date, then the end date, each in day, month, year order. A misplaced
        /// argument compiles silently, just as it does for RunDay.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int inStartDay, [In] int inStartMonth, [In] int inStartYear, [In] int inEndDay, [In] int inEndMonth, [In] int inEndYear);
        /// <summary>
        /// GroupID lacks the [In] attribute the other int parameters carry. For a by-value int that
        /// makes no difference to marshaling.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveGroup(int GroupID);
        /// <summary>
        /// Takes the same day, month, year triple as RunDay. A CalendarClass reference reaches this
        /// method, while an ISCalendarBase reference reaches the three-argument indexer instead.
        /// </summary>
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GroupIDs get_GroupIDs([In] int inDay, [In] int inMonth, [In] int inYear);
        /// <summary>
        /// get_GroupDescriptions and MoreThanOneDay each take a single GroupID as an int and pass
        /// it on unchanged.
        /// </summary>
        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GroupDescriptions get_GroupDescriptions([In] int GroupID);
        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool MoreThanOneDay([In] int GroupID);

        /// <summary>
        /// From here on, the explicit interface implementations give each interface its own vtable
        /// slots. Calls through an ISCalendarBase or ISInfoObject reference land here instead of on
        /// the public virtual members above.
        /// </summary>
        extern BusinessCalendarDays ISCalendarBase.Days
        {
            // Days has no public counterpart on CalendarClass. Reading it requires casting the
            // object to ISCalendarBase first.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Same parameters and order as the public RunDay, but reachable only through an
        /// ISCalendarBase reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISCalendarBase.RunDay([In] int inDay, [In] int inMonth, [In] int inYear);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISCalendarBase.Remove([In] int inStartDay, [In] int inStartMonth, [In] int inStartYear, [In] int inEndDay, [In] int inEndMonth, [In] int inEndYear);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISCalendarBase.RemoveGroup(int GroupID);

        /// <summary>
        /// This is an indexed property in COM terms and is exposed to C# as a three-argument
        /// indexer. It is only reachable through an ISCalendarBase reference.
        /// </summary>
        extern GroupIDs ISCalendarBase.this[[In] int inDay, [In] int inMonth, [In] int inYear]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISCalendarBase.MoreThanOneDay([In] int GroupID);

        /// <summary>
        /// These members have no DispId and are only reachable through early-bound vtable calls on
        /// the interface that declares them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.InfoObject get_InfoObject();

        /// <summary>
        /// bNewObject tells the plugin whether the commit creates the object or updates an existing
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForCommit(bool bNewObject);
        /// <summary>
        /// newObject plays the same role for initialization. DefaultImplementation is the
        /// InfoObject this plugin builds on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In][MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject DefaultImplementation, [In] bool newObject);

        /// <summary>
        /// Properties, like many ISInfoObject members below, has no public counterpart. Code
        /// holding a CalendarClass must cast to ISInfoObject to read it.
        /// </summary>
        extern AlraLios.Enterprise.Internal.Properties AlraLios.Enterprise.Internal.ISInfoObject.Properties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// TypeLibFunc 1 marks the property accessors as restricted in the type library. They stay
        /// callable from C#, but the flag must be kept to match the COM declaration.
        /// </summary>
        [TypeLibFunc((short)1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Property([In][MarshalAs(UnmanagedType.BStr)] string PropName);
        /// <summary>
        /// PropName selects the property by name, and vtValue goes out as a VARIANT whose type
        /// follows the runtime type of the managed value. Passing an int or a string therefore
        /// writes different VARIANT types.
        /// </summary>
        [TypeLibFunc((short)1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.set_Property([In][MarshalAs(UnmanagedType.BStr)] string PropName, [In][MarshalAs(UnmanagedType.Struct)] object vtValue);
        /// <summary>
        /// ID is get-only. Among the ISInfoObject properties, only ParentID, Title, Description,
        /// Keyword and MarkedAsRead have setters.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ParentID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Title and Description read and write BSTRs with no locale argument. The ML getters are
        /// the ones that take an explicit locale.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Title
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Instance is a get-only bool, read from the COM object on each access with no managed
        /// caching.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Instance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern AlraLios.Enterprise.Internal.CeLocale AlraLios.Enterprise.Internal.ISInfoObject.Locale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        extern AlraLios.Enterprise.Internal.Actions AlraLios.Enterprise.Internal.ISInfoObject.Actions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern AlraLios.Enterprise.Internal.InfoObjects AlraLios.Enterprise.Internal.ISInfoObject.ParentInfoObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// C# ignores default values on explicit interface implementations, because callers bind to
        /// the ISInfoObject declaration. What an omitted RequestedPicture becomes is decided by
        /// that declaration, not by the 0 written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = (AlraLios.Enterprise.Internal.CePictureState)0);
        /// <summary>
        /// This explicit DoAction names its parameter ActionID, while the public one uses ActionId.
        /// Named-argument calls must use the spelling of whichever member the reference binds to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DoAction([In] int WindowHandle, [In] int ActionID, [In][MarshalAs(UnmanagedType.Struct)] object Argument);
        /// <summary>
        /// Files takes no locale. get_FilesEx and get_SourceFiles are the locale-aware ways to
        /// reach file collections.
        /// </summary>
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.Files
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.QueryProperties([In][MarshalAs(UnmanagedType.Struct)] object Properties);
        /// <summary>
        /// SchedulingInfo, ProcessingInfo and SecurityInfo each return a runtime-callable wrapper
        /// around a COM interface. The COM reference it holds is released when the wrapper is
        /// finalized or passed to Marshal.ReleaseComObject.
        /// </summary>
        extern AlraLios.Enterprise.Internal.SchedulingInfo AlraLios.Enterprise.Internal.ISInfoObject.SchedulingInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern AlraLios.Enterprise.Internal.ProcessingInfo AlraLios.Enterprise.Internal.ISInfoObject.ProcessingInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern AlraLios.Enterprise.Internal.SecurityInfo AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// As with defaults, [Optional] on an explicit implementation does not let callers omit the
        /// argument. Whether InterfaceName may be left out through an ISInfoObject reference
        /// depends on the interface declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_PluginInterface([In][Optional][MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        /// <summary>
        /// Carries the same restricted-and-hidden flags (65) as the public DoHTMLAction.
        /// </summary>
        [TypeLibFunc((short)65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DoHTMLAction([In][MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In][MarshalAs(UnmanagedType.BStr)] string SubmitData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Equals([In][MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
        /// <summary>
        /// CUID, GUID, RUID and ParentCUID are separate COM getters returning BSTRs. The wrapper
        /// neither parses nor checks their format, so string comparisons see exactly what the COM
        /// object returns.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.CUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.GUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.RUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentCUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// ObjectType comes back as a plain int with no conversion in the wrapper.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ObjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Keyword reads and writes a BSTR in both directions, like Title.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Keyword
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Parent returns a single InfoObject, while ParentInfoObjects above returns a collection.
        /// </summary>
        extern AlraLios.Enterprise.Internal.InfoObject AlraLios.Enterprise.Internal.ISInfoObject.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This Save and the public Save are separate extern entries. Any difference in what they
        /// do lies with the COM object, not with this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DeleteNow();
        extern AlraLios.Enterprise.Internal.Destination AlraLios.Enterprise.Internal.ISInfoObject.SendToDestination
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Kind
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// IsDirty is get-only and nothing in the wrapper tracks edits, so the flag always comes
        /// straight from the COM object.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsDirty
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// MarkedAsRead can be written as well as read, and each access is a separate COM call.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.MarkedAsRead
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Locked, LockStatus and LockInfo are three independent reads with no shared managed
        /// state. Values read one after another can disagree if the lock changes between the calls.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Locked
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ReleaseLock();
        extern AlraLios.Enterprise.Internal.CeLockStatus AlraLios.Enterprise.Internal.ISInfoObject.LockStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// DeliverToInboxPrincipals returns an IDCollection interface, wrapped the same way as the
        /// other interface-typed getters.
        /// </summary>
        extern AlraLios.Enterprise.Internal.IDCollection AlraLios.Enterprise.Internal.ISInfoObject.DeliverToInboxPrincipals
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// SecurityInfo2 is a different getter with a different return type than SecurityInfo
        /// above; reading one does not read the other.
        /// </summary>
        extern AlraLios.Enterprise.Internal.SecurityInfo2 AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Delta takes no argument, while get_DeltaEx takes nDeltaFlags. Both return a BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Delta
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDelta([In][MarshalAs(UnmanagedType.BStr)] string storedDelta);
        extern AlraLios.Enterprise.Internal.LockInfo AlraLios.Enterprise.Internal.ISInfoObject.LockInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.UnlockNow();
        /// <summary>
        /// Serialize and Deserialize here are the ISInfoObject entries, reached only through an
        /// interface reference. They are separate from the public methods of the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Serialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.Deserialize([In][MarshalAs(UnmanagedType.BStr)] string SerialString);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern DateTime AlraLios.Enterprise.Internal.ISInfoObject.GetUpdateTimeStamp();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsNew();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_DeltaEx([In] int nDeltaFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDeltaEx([In][MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitle([In] int lLocaleVal);
        /// <summary>
        /// bFallBack crosses as a VARIANT_BOOL, as in the public get_MLTitleEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// MLTitleLocales, MLDescriptionLocales, FileLocales and PluginIcon return VARIANTs, so
        /// callers must inspect the runtime type of the returned object before casting it.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.MLTitleLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescription([In] int lLocaleVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
        extern object AlraLios.Enterprise.Internal.ISInfoObject.MLDescriptionLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// FallBackLocale returns a BSTR, while the ML getters take the locale as an int.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.FallBackLocale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Takes the locale as a string plus locOptions, matching the public get_FilesEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_FilesEx([In][MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        extern object AlraLios.Enterprise.Internal.ISInfoObject.FileLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// Like the public RemoveFiles, it returns the Files collection instead of void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveFiles([In][MarshalAs(UnmanagedType.BStr)] string Locale);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveSourceFiles();
        extern object AlraLios.Enterprise.Internal.ISInfoObject.PluginIcon
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// CustomizedPluginName is a plain BSTR getter with no locale argument.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.CustomizedPluginName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// ParentKind and SpecificKind are separate getters from Kind above, so reading one does
        /// not fetch the others.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentKind
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificKind
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// ParentProgID and SpecificProgID are likewise separate BSTR reads from ProgID.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// AlertNotification returns a runtime-callable wrapper that keeps its COM object
        /// referenced until it is released, like the other interface-typed getters.
        /// </summary>
        extern AlraLios.Enterprise.Internal.AlertNotification AlraLios.Enterprise.Internal.ISInfoObject.AlertNotification
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
