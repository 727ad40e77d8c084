/*
 * Declares a managed wrapper class for a COM object that is identified by a fixed class id. Every
 * member is extern with InternalCall, so no managed logic runs here. The runtime forwards each
 * call to the underlying COM object, turning strings into BSTRs, objects into VARIANTs and
 * interfaces into COM pointers on the way in, and converting results back on the way out. Public
 * virtual methods form the class-typed surface. The explicit members for ISReportBase,
 * ISInfoObject, ISCategoryContent and ISPublicationInfo are reached only through a reference of
 * that interface type. The class declares no fields, so any state lives in the COM object behind
 * the wrapper.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using AlraLios.Enterprise.Internal;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes the Guid the COM class id, so creating an instance with new
    /// asks COM to create that class rather than running a managed constructor. TypeLibType(2) is
    /// the FCanCreate flag. ClassInterfaceType.None stops the runtime from generating a class
    /// interface, so COM clients see only the listed interfaces. ISReport, Report, ISReportGlobal
    /// and ISDesktopPluginInfo get no explicit members in this class. The compiler therefore
    /// requires their members to be met by the public members declared here.
    /// </summary>
    [Guid("E094F39A-E150-419E-B151-E52AB7333A42")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ReportClass : ISReport, Report, ISReportBase, ISInfoObject, ISCategoryContent, ISPublicationInfo, ISReportGlobal, ISDesktopPluginInfo
    {
        /// <summary>
        /// C# cannot declare a named property that takes arguments, so this parameterized getter
        /// appears as a get_ method marked SpecialName. A caller that omits RequestedPicture passes
        /// the enum's zero value, whichever member that is. The result comes back as a VARIANT and
        /// is turned into whatever managed type its variant type maps to, so check the runtime type
        /// before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(10)]
        [SpecialName()]
        public virtual extern object get_Picture([In()] CePictureState RequestedPicture = default(CePictureState));

        /// <summary>
        /// All three arguments are input only. WindowHandle is a 32-bit int, so any handle passed
        /// must fit that width. Argument is sent as a VARIANT: a null reference becomes an empty
        /// variant, a string becomes a BSTR variant, and an int becomes a 4-byte integer variant.
        /// The managed side checks none of the values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void DoAction([In()] int WindowHandle, [In()] int ActionId, [In()] [MarshalAs(UnmanagedType.Struct)] object Argument);

        /// <summary>
        /// Properties crosses as a VARIANT, converted by its managed type just as Argument is in
        /// DoAction. Nothing comes back except through an exception when the COM call fails. That
        /// is because a failing HRESULT is raised as a managed exception rather than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void QueryProperties([In()] [MarshalAs(UnmanagedType.Struct)] object Properties);

        /// <summary>
        /// The result is marshaled as an IDispatch pointer wrapped in a plain object. Callers
        /// therefore reach its members only by late binding, such as dynamic or reflection, or by
        /// casting to an interface the COM object also supports. A null pointer from COM comes back
        /// as null. InterfaceName is marked optional in the COM signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [SpecialName()]
        public virtual extern object get_PluginInterface([In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] string InterfaceName);

        /// <summary>
        /// TypeLibFunc(65) combines FHidden (64) and FRestricted (1). Type library browsers hide
        /// this method, and the library marks it restricted for macro-style callers. Request
        /// crosses as a raw COM interface pointer, so a null reference passes a null pointer.
        /// SubmitData is copied into a temporary BSTR for the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [TypeLibFunc(((short)(65)))]
        public virtual extern void DoHTMLAction([In()] [MarshalAs(UnmanagedType.Interface)] IWASRequest Request, [In()] int IID, [MarshalAs(UnmanagedType.BStr)] [In()] string SubmitData);

        /// <summary>
        /// This overloads Object.Equals; it does not override it. Overload resolution picks it only
        /// when the argument's static type converts to InfoObject. For example, r.Equals(x) with x
        /// typed as InfoObject calls the COM method. With object o = x, r.Equals(o) binds to the
        /// inherited Object.Equals, which never reaches COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern bool Equals([In()] [MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);

        /// <summary>
        /// A parameterless void call whose only effect is on the COM side. Success is shown only by
        /// the absence of an exception, because a failing HRESULT surfaces as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void Save();

        /// <summary>
        /// As with Save, no value reports the outcome. Code that needs to know whether the call
        /// took effect must catch the exception that a failing HRESULT raises.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void DeleteNow();

        /// <summary>
        /// Takes no argument, so it acts on whatever the COM object itself tracks. This class holds
        /// no field that records a lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void ReleaseLock();

        /// <summary>
        /// The managed string is copied into a BSTR for the length of the call and freed
        /// afterwards. The COM side works only with that temporary copy. A null string passes a
        /// null BSTR. The managed code puts no format on the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern void ApplyDelta([MarshalAs(UnmanagedType.BStr)] [In()] string storedDelta);

        /// <summary>
        /// Another parameterless void COM call. Repeated calls are each forwarded as they are,
        /// because nothing in managed code checks whether an earlier call already ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern void UnlockNow();

        /// <summary>
        /// The returned BSTR is copied into a new managed string, and the marshaler frees the BSTR.
        /// The caller never owns native memory here. A null BSTR comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(43)]
        public virtual extern string Serialize();

        /// <summary>
        /// SerialString goes in as a temporary BSTR. The managed side does not check whether it
        /// came from Serialize; any string is forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern void Deserialize([MarshalAs(UnmanagedType.BStr)] [In()] string SerialString);

        /// <summary>
        /// By default a DateTime return is marshaled from an OLE Automation DATE. DATE carries no
        /// time zone, so the resulting DateTime has Kind Unspecified. Compare it with local or UTC
        /// times only after deciding which one it represents.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern System.DateTime GetUpdateTimeStamp();

        /// <summary>
        /// The bool return is marshaled from a VARIANT_BOOL, where zero maps to false and any
        /// nonzero value maps to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern bool IsNew();

        /// <summary>
        /// A parameterized getter exposed as a get_ method. nDeltaFlags is passed through as a raw
        /// int, because this class defines no flag values. The BSTR result is copied into a managed
        /// string and freed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(47)]
        [SpecialName()]
        public virtual extern string get_DeltaEx([In()] int nDeltaFlags);

        /// <summary>
        /// Takes the same kind of int flags as get_DeltaEx, passed through unchanged. storedDelta
        /// crosses as a temporary BSTR that is freed after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern void ApplyDeltaEx([MarshalAs(UnmanagedType.BStr)] [In()] string storedDelta, [In()] int nDeltaFlags);

        /// <summary>
        /// lLocaleVal is a plain 32-bit int and is not checked in managed code. The text comes back
        /// as a BSTR converted to a managed string, or null for a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(49)]
        [SpecialName()]
        public virtual extern string get_MLTitle([In()] int lLocaleVal);

        /// <summary>
        /// Adds bFallBack, which crosses as a VARIANT_BOOL: true becomes -1 and false becomes 0.
        /// Otherwise it behaves like get_MLTitle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(50)]
        [SpecialName()]
        public virtual extern string get_MLTitleEx([In()] int lLocaleVal, [In()] bool bFallBack);

        /// <summary>
        /// Same shape as get_MLTitle, one int argument and a BSTR result, but it is a separate COM
        /// entry with its own dispatch id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(52)]
        [SpecialName()]
        public virtual extern string get_MLDescription([In()] int lLocaleVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(53)]
        [SpecialName()]
        public virtual extern string get_MLDescriptionEx([In()] int lLocaleVal, [In()] bool bFallBack);

        /// <summary>
        /// The locale goes in as a BSTR and locOptions as the enum's underlying integer. The Files
        /// result is a runtime-callable wrapper over the returned interface pointer, or null for a
        /// null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(56)]
        [SpecialName()]
        public virtual extern Files get_FilesEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrLocale, [In()] CeLocaleOptions locOptions);

        /// <summary>
        /// Only the enum argument crosses. The returned Files wrapper is released when the runtime
        /// frees it, unless a caller releases it earlier with Marshal.ReleaseComObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(57)]
        [SpecialName()]
        public virtual extern Files get_SourceFiles([In()] CeLocaleOptions locOptions);

        /// <summary>
        /// Unlike most void-style calls in this class, this one returns a Files interface. A caller
        /// can therefore inspect the result of the call, which may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(59)]
        public virtual extern Files RemoveFiles([MarshalAs(UnmanagedType.BStr)] [In()] string Locale);

        /// <summary>
        /// The parameterless counterpart of RemoveFiles. It also returns a Files wrapper or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(60)]
        public virtual extern Files RemoveSourceFiles();

        /// <summary>
        /// This and the next two methods take the same lScopeID int. No managed dictionary backs
        /// them, so any storage is on the COM side. Any int, including zero or negative values, is
        /// forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(517)]
        public virtual extern bool GetDeliveryRuleResults([In()] int lScopeID);

        /// <summary>
        /// Value crosses as a VARIANT_BOOL. Both arguments are input only, and nothing comes back
        /// except an exception if the call fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(518)]
        public virtual extern void SetDeliveryRuleResults([In()] int lScopeID, [In()] bool Value);

        /// <summary>
        /// Only the int key is sent, with no check in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(519)]
        public virtual extern void RemoveDeliveryRuleResults([In()] int lScopeID);

        /// <summary>
        /// Public counterpart of the explicit ISReportBase.RefreshProperties declared further down.
        /// The two are separate members. A call on a ReportClass-typed reference binds here, and a
        /// call on an ISReportBase-typed reference binds to the explicit one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743934)]
        public virtual extern void RefreshProperties();

        /// <summary>
        /// Same split as RefreshProperties: this public method serves class-typed calls, and
        /// ISReportBase.QueryRepositoryOptions serves interface-typed calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(177)]
        public virtual extern void QueryRepositoryOptions();

        /// <summary>
        /// Takes the same groupID string type and returns the same ReportParameters type as the
        /// ISReportBase indexer below. It is still a separate member with its own dispatch id. The
        /// result is an interface wrapper or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(233)]
        [SpecialName()]
        public virtual extern ReportParameters get_PromptGroupMembers([MarshalAs(UnmanagedType.BStr)] [In()] string groupID);

        /// <summary>
        /// An explicit implementation, so it is reachable only through a cast, as in
        /// ((ISReportBase)report).ReportParameters. A ReportClass-typed reference does not show it.
        /// </summary>
        extern ReportParameters ISReportBase.ReportParameters
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A read-only string property, so assigning it through ISReportBase does not compile. The
        /// getter copies the returned BSTR into a managed string.
        /// </summary>
        extern string ISReportBase.ReportFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Both accessors forward to COM. The setter's value crosses as a VARIANT_BOOL. Reading
        /// after writing returns whatever the COM object reports, because no managed field caches
        /// the value.
        /// </summary>
        extern bool ISReportBase.EnableThumbnail
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISReportBase.RefreshProperties();
        
        /// <summary>
        /// The setter here lacks the [param: In()] marker the other setters carry. A bool passed by
        /// value is marshaled in only anyway, so the call behaves the same.
        /// </summary>
        extern bool ISReportBase.NeedsLogon
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Get-only. The returned ReportLogons is a wrapper over the COM interface pointer, and
        /// each read performs a new COM call.
        /// </summary>
        extern ReportLogons ISReportBase.ReportLogons
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The setter copies the managed string into a temporary BSTR, and a null string becomes a
        /// null BSTR. The getter copies the returned BSTR into a new string, so changing that
        /// string does not change the COM value.
        /// </summary>
        extern string ISReportBase.RecordFormula
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same accessor shape and string marshaling as RecordFormula, on its own COM property.
        /// </summary>
        extern string ISReportBase.GroupFormula
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern ReportFormatOptions ISReportBase.ReportFormatOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern ReportPrinterOptions ISReportBase.ReportPrinterOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern ProcessingExtensions ISReportBase.ProcessingSecurityExtensions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer in both directions. An integer that no member
        /// names is still passed and returned unchanged.
        /// </summary>
        extern CeGroupChoice ISReportBase.ViewingServerGroupChoice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// An int property set through ISReportBase. No range is enforced in managed code, so zero
        /// or negative values reach COM as they are.
        /// </summary>
        extern int ISReportBase.ViewingServerGroup
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern string ISReportBase.MimeType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        extern ReportAlerts ISReportBase.ReportAlerts
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern bool ISReportBase.EnableRepository
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISReportBase.QueryRepositoryOptions();
        
        extern ReportHyperlinks ISReportBase.ReportHyperlinks
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern CeProcType ISReportBase.ReportAddProcType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern ReportRefreshOptions ISReportBase.ReportRefreshOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern ReportHyperlinkResolves ISReportBase.HyperlinkResolves
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern bool ISReportBase.ViewingUseReportSharingSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISReportBase.ViewingShareReport
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// An int with no managed range check. For example, assigning -1 forwards -1 to COM, and
        /// reading returns whatever COM reports.
        /// </summary>
        extern int ISReportBase.ViewingShareInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISReportBase.ViewingShareHitDbOnRefresh
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISReportBase.ViewingUseLOVCustomSharingSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern int ISReportBase.ViewingLOVShareInterval
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern ObjectRelativeIDs ISReportBase.BusinessViews
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern bool ISReportBase.KeepSavedData
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Get-only, so it cannot be set through ISReportBase. The bool is marshaled from a
        /// VARIANT_BOOL.
        /// </summary>
        extern bool ISReportBase.HasDynamicCascadePrompt
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// An explicit indexer, the C# form of a parameterized COM property. It is reachable only
        /// as ((ISReportBase)report)[groupID]. groupID is passed as a temporary BSTR, and the
        /// result is a wrapper or null.
        /// </summary>
        extern ReportParameters ISReportBase.this[[MarshalAs(UnmanagedType.BStr)] [In()] string groupID]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern bool ISReportBase.UseOldPromptStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern ObjectRelativeIDs ISReportBase.Universes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern ReportXSLTInfo ISReportBase.ReportXMLInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern int ISReportBase.ReportDefaultXMLExportSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern int ISReportBase.ReportSavedXMLExportSelection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Enum and int properties forwarded like the viewing pair above, but on separate COM
        /// properties.
        /// </summary>
        extern CeGroupChoice ISReportBase.ProcessingServerGroupChoice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern int ISReportBase.ProcessingServerGroup
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The same enum-as-integer marshaling again, through its own accessors.
        /// </summary>
        extern CeGroupChoice ISReportBase.CacheServerGroupChoice
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern int ISReportBase.CacheServerGroup
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISReportBase.SchedulingUseReportPageCountSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISReportBase.SchedulingEnableTotalPageCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISReportBase.SchedulingUseReportGenerateCacheSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// An int forwarded unchanged both ways, with no managed check on zero or negative values.
        /// </summary>
        extern int ISReportBase.SchedulingNumPagesToGenerate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only, so its value can only come from the COM object.
        /// </summary>
        extern int ISReportBase.TotalPageCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// TypeLibFunc(64) is FHidden and is set on the getter only, so type library browsers hide
        /// this accessor. It is still callable through ISReportBase.
        /// </summary>
        extern CeReportEngineType ISReportBase.ReportEngineType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            get;
        }
        
        /// <summary>
        /// A read-only bool property, marshaled from a VARIANT_BOOL.
        /// </summary>
        extern bool ISReportBase.IsRPTR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Hidden from type library browsers by TypeLibFunc(64), like ReportEngineType. It is
        /// read-only.
        /// </summary>
        extern bool ISReportBase.DisplayOriginalDBConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            get;
        }
        
        extern bool ISReportBase.DisplayCustomDBConfiguration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            get;
        }
        
        /// <summary>
        /// This and the next two Locales properties are read-only and return interface wrappers, or
        /// null for a null pointer.
        /// </summary>
        extern Locales ISReportBase.VisibleLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern Locales ISReportBase.ProcessedLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern Locales ISReportBase.RunLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The ISInfoObject members from here on are written with the fully qualified interface and
        /// type names. They are reached only through an ISInfoObject-typed reference.
        /// </summary>
        extern AlraLios.Enterprise.Internal.Properties AlraLios.Enterprise.Internal.ISInfoObject.Properties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Together with set_Property below, this forms a parameterized property keyed by PropName.
        /// TypeLibFunc(1) is FRestricted. The returned VARIANT is converted by its variant type.
        /// For example, an integer variant arrives as a boxed int and an empty variant as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [TypeLibFunc(((short)(1)))]
        [SpecialName()]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Property([In()] [MarshalAs(UnmanagedType.BStr)] string PropName);
        
        /// <summary>
        /// vtValue is converted to a VARIANT according to its managed type. For example, passing 5
        /// sends a 4-byte integer variant and passing "x" sends a BSTR variant. PropName crosses as
        /// a temporary BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(1)))]
        [SpecialName()]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.set_Property([In()] [MarshalAs(UnmanagedType.BStr)] string PropName, [In()] [MarshalAs(UnmanagedType.Struct)] object vtValue);
        
        /// <summary>
        /// Read-only, so it cannot be assigned through ISInfoObject.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read and write, forwarded as a plain int with no managed check.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ParentID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Both accessors copy strings across as BSTRs. The setter accepts null and forwards it as
        /// a null BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Title
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Instance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        extern CeLocale AlraLios.Enterprise.Internal.ISInfoObject.Locale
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
        
        extern InfoObjects AlraLios.Enterprise.Internal.ISInfoObject.ParentInfoObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This duplicates the public get_Picture signature. Calls through an ISInfoObject-typed
        /// reference land here, and calls through a class-typed reference land on the public
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName()]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Picture([In()] CePictureState RequestedPicture = default(CePictureState));
        
        /// <summary>
        /// The parameter is named ActionID here but ActionId on the public DoAction. Positional
        /// calls are unaffected. A named argument must use the spelling of whichever declaration
        /// the reference's static type binds to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DoAction([In()] int WindowHandle, [In()] int ActionID, [In()] [MarshalAs(UnmanagedType.Struct)] object Argument);
        
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.Files
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.QueryProperties([In()] [MarshalAs(UnmanagedType.Struct)] object Properties);
        
        extern SchedulingInfo AlraLios.Enterprise.Internal.ISInfoObject.SchedulingInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern ProcessingInfo AlraLios.Enterprise.Internal.ISInfoObject.ProcessingInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern SecurityInfo AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The interface-typed counterpart of the public get_PluginInterface, with the same
        /// IDispatch result handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [SpecialName()]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_PluginInterface([In()] [MarshalAs(UnmanagedType.BStr)] [Optional()] string InterfaceName);
        
        /// <summary>
        /// Hidden and restricted by TypeLibFunc(65), like its public counterpart. Request still
        /// crosses as a raw interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(65)))]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DoHTMLAction([In()] [MarshalAs(UnmanagedType.Interface)] IWASRequest Request, [In()] int IID, [In()] [MarshalAs(UnmanagedType.BStr)] string SubmitData);
        
        /// <summary>
        /// This explicit form is chosen only when the reference is typed as ISInfoObject. Through
        /// that type there is no clash with Object.Equals overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Equals([In()] [MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
        
        /// <summary>
        /// This and the following string properties are read-only. Each read returns a fresh
        /// managed string copied from a BSTR.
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
        /// Read-only, with the int returned as the COM object reports it.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ObjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A string property with a setter, marshaled the same way as Title.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Keyword
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        extern AlraLios.Enterprise.Internal.InfoObject AlraLios.Enterprise.Internal.ISInfoObject.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The interface-typed counterpart of the public Save. A failing HRESULT raises an
        /// exception here too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DeleteNow();
        
        extern Destination AlraLios.Enterprise.Internal.ISInfoObject.SendToDestination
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
        /// Read-only. Each read makes a new COM call, so the value can change between reads without
        /// any managed code running.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsDirty
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A bool property with both accessors, marshaled as a VARIANT_BOOL.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.MarkedAsRead
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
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
        
        extern AlraLios.Enterprise.Internal.IDCollection AlraLios.Enterprise.Internal.ISInfoObject.DeliverToInboxPrincipals
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern SecurityInfo2 AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only string copied from a BSTR. Any value for ApplyDelta must still be supplied by
        /// the caller.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Delta
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Explicit counterpart of the public ApplyDelta. storedDelta crosses as a temporary BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDelta([MarshalAs(UnmanagedType.BStr)] [In()] string storedDelta);
        
        extern LockInfo AlraLios.Enterprise.Internal.ISInfoObject.LockInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.UnlockNow();

        /// <summary>
        /// Explicit counterpart of the public Serialize. The returned BSTR is copied and then freed
        /// by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Serialize();

        /// <summary>
        /// Explicit counterpart of the public Deserialize, reached only through ISInfoObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.Deserialize([MarshalAs(UnmanagedType.BStr)] [In()] string SerialString);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.DateTime AlraLios.Enterprise.Internal.ISInfoObject.GetUpdateTimeStamp();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsNew();

        /// <summary>
        /// Explicit counterpart of get_DeltaEx. The flags int is passed unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_DeltaEx([In()] int nDeltaFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDeltaEx([MarshalAs(UnmanagedType.BStr)] [In()] string storedDelta, [In()] int nDeltaFlags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitle([In()] int lLocaleVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitleEx([In()] int lLocaleVal, [In()] bool bFallBack);
        
        /// <summary>
        /// Returned as a VARIANT. If the variant holds a SAFEARRAY, the marshaler turns it into a
        /// managed array, so check the runtime type before use.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.MLTitleLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescription([In()] int lLocaleVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescriptionEx([In()] int lLocaleVal, [In()] bool bFallBack);
        
        /// <summary>
        /// The same VARIANT handling as MLTitleLocales.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.MLDescriptionLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        extern string AlraLios.Enterprise.Internal.ISInfoObject.FallBackLocale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Explicit counterpart of the public get_FilesEx. The locale goes in as a BSTR and the
        /// options as an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_FilesEx([MarshalAs(UnmanagedType.BStr)] [In()] string bstrLocale, [In()] CeLocaleOptions locOptions);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_SourceFiles([In()] CeLocaleOptions locOptions);
        
        /// <summary>
        /// A read-only VARIANT result converted by its variant type.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.FileLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Explicit counterpart of the public RemoveFiles. It returns a Files wrapper or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveFiles([MarshalAs(UnmanagedType.BStr)] [In()] string Locale);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveSourceFiles();
        
        /// <summary>
        /// Read-only VARIANT. Like the other object-typed results, its managed type depends on what
        /// the COM object puts in the variant.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.PluginIcon
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        extern string AlraLios.Enterprise.Internal.ISInfoObject.CustomizedPluginName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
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
        
        extern AlertNotification AlraLios.Enterprise.Internal.ISInfoObject.AlertNotification
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The two ISCategoryContent properties are read-only interface wrappers, reachable only
        /// through an ISCategoryContent-typed reference.
        /// </summary>
        extern ObjectRelativeIDs AlraLios.Enterprise.Internal.ISCategoryContent.CorporateCategories
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern ObjectRelativeIDs AlraLios.Enterprise.Internal.ISCategoryContent.PersonalCategories
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// From here the ISPublicationInfo members are explicit, reached only through an
        /// ISPublicationInfo-typed reference. Each bool setter sends a VARIANT_BOOL.
        /// </summary>
        extern bool ISPublicationInfo.IsPublicationJob
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISPublicationInfo.IsPublicationGlobalDeliveryRuleJob
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A read and write int with no managed range check. The shown code does not tie it to the
        /// lScopeID arguments of the delivery rule methods.
        /// </summary>
        extern int ISPublicationInfo.ScopeID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern int ISPublicationInfo.MultiPassBursting
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISPublicationInfo.MergedArtifact
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A read-only interface wrapper. Each read makes a new COM call.
        /// </summary>
        extern AlraLios.Enterprise.Internal.ObjectRelativeIDs ISPublicationInfo.ScopeBatchObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern int ISPublicationInfo.ScopeBatchObjectID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern AlraLios.Enterprise.Internal.ObjectRelativeIDs ISPublicationInfo.ScopeBatchDocObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern int ISPublicationInfo.ScopeBatchDocumentID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern AlraLios.Enterprise.Internal.ObjectRelativeIDs ISPublicationInfo.SourceDocObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern int ISPublicationInfo.SourceDocumentID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern int ISPublicationInfo.ArtifactParentID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A string property with a setter. The expression text is forwarded as a BSTR without any
        /// managed parsing or check.
        /// </summary>
        extern string ISPublicationInfo.DeliveryRuleExpression
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A plain int, forwarded unchanged both ways.
        /// </summary>
        extern int ISPublicationInfo.DeliveryRuleOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISPublicationInfo.DeliveryEmptyDocument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISPublicationInfo.DeliverySkipped
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The interface-typed counterpart of the public GetDeliveryRuleResults. Class-typed calls
        /// go to the public method instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISPublicationInfo.GetDeliveryRuleResults([In()] int lScopeID);

        /// <summary>
        /// Explicit counterpart of SetDeliveryRuleResults, with the same VARIANT_BOOL marshaling of
        /// Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPublicationInfo.SetDeliveryRuleResults([In()] int lScopeID, [In()] bool Value);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISPublicationInfo.RemoveDeliveryRuleResults([In()] int lScopeID);
        
        extern bool ISPublicationInfo.PublicationKeepSavedData
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A read-only wrapper over a FormatInfos interface.
        /// </summary>
        extern AlraLios.Enterprise.Internal.FormatInfos ISPublicationInfo.FormatInfos
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern AlraLios.Enterprise.Internal.ScopeBatchScopes ISPublicationInfo.ScopeBatchScopes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern AlraLios.Enterprise.Internal.DynamicRecipientProfileValueMappings ISPublicationInfo.DynamicRecipientProfileValueMappings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern AlraLios.Enterprise.Internal.PubDocumentVariableMappings ISPublicationInfo.PublicationDocumentVariableMappings
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        extern bool ISPublicationInfo.DeliverIfAlertIsTrue
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISPublicationInfo.ShowAllDataForNullProfileValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        extern bool ISPublicationInfo.IsDynamicRecipeintsScopeBatch
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A string property with BSTR copies in both directions. A null value is allowed through
        /// the setter.
        /// </summary>
        extern string ISPublicationInfo.Format
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A public get_ method with no parameters rather than a C# property, so callers write
        /// report.get_PluginProcessingModule(). The BSTR result is copied into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        public virtual extern string get_PluginProcessingModule();

        /// <summary>
        /// Also called as a method. The bool result is marshaled from a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_SupportDeepCopy();

        /// <summary>
        /// Returns a wrapper over the ISEnumFileExtensions interface pointer, or null for a null
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        public virtual extern ISEnumFileExtensions get_FileExtensions();

        /// <summary>
        /// A parameterless get_ method with a BSTR result copied into a new managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName()]
        public virtual extern string get_LocalizedName();
    }
}
