/*
 * Exposes a COM-implemented subreport object to managed code. The class has no managed logic:
 * every member is an extern InternalCall method, so the runtime forwards each call to the COM
 * object and marshals arguments and results according to the attributes. It implements both
 * ISCRSubreport and Subreport, so either interface reaches the same COM instance. Callers read the
 * name, options, controllers or underlying document from it, and ModifyReportOptions passes an
 * options object back.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    /// <summary>
    /// ComImport with this Guid means instances come from COM under that class identifier rather
    /// than from managed construction; ClassInterfaceType.None generates no class interface, so
    /// access goes through the implemented interfaces, and FHidden marks the type as hidden in the
    /// type library.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("C1390BB5-610E-45D5-8149-4C26CC2F1286")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public class SubreportClass : AlraLios.ReportAppServer.Controllers.ISCRSubreport, AlraLios.ReportAppServer.ClientDoc.Subreport
    {
        /// <summary>
        /// Returns a raw IUnknown typed as object, so callers must cast it to a specific interface
        /// before use. The getter and set_UndoManager share dispid 16 because a COM property pair
        /// uses one dispatch id and differs only in invoke kind.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern System.Object get_UndoManager();
        /// <summary>
        /// The argument is sent one way, as an IUnknown pointer; since the parameter is typed as
        /// object, the compiler does not restrict which object is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_UndoManager([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] System.Object pVal);
        /// <summary>
        /// The name arrives as a BSTR, which the marshaler turns into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern System.String get_Name();
        /// <summary>
        /// The options come back as a COM interface pointer inside a managed wrapper;
        /// ModifyReportOptions takes the same type, so an options object can be handed back through
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.ReportOptions get_ReportOptions();
        /// <summary>
        /// The controller getters, dispids 20 through 25, each return a COM interface marshaled as
        /// Interface, so the result wraps the live COM object rather than holding a managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.Controllers.DataDefController get_DataDefController();
        /// <summary>
        /// Same marshaling as the other controller getters, under dispid 21.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.Controllers.DatabaseController get_DatabaseController();
        /// <summary>
        /// Same marshaling as the other controller getters, under dispid 22.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.Controllers.RowsetController get_RowsetController();
        /// <summary>
        /// Unlike the other getters here, this one's declared return type is ReportDefController2,
        /// so callers get that interface directly without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.Controllers.ReportDefController2 get_ReportDefController();
        /// <summary>
        /// Same marshaling as the other controller getters, under dispid 24.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.Controllers.SearchController get_SearchController();
        /// <summary>
        /// Last of the controller getters, dispid 25; dispid 26 after it belongs to get_document.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.Controllers.PrintOutputController get_PrintOutputController();
        /// <summary>
        /// Hidden from type library browsing by FHidden, yet still callable; it returns the
        /// ReportDocument as a wrapped COM interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.ReportDocument get_document();
        /// <summary>
        /// The options object is passed in only, as a COM interface pointer, so it must be a
        /// COM-visible ReportOptions implementation; dispid 28 sits right after get_ReportOptions
        /// at 27.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ModifyReportOptions([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportOptions newOptions);
        /// <summary>
        /// The nine reserved members take and return nothing and are hidden; their dispids rise by
        /// one as the numeric suffix falls, from reserved9 down to reserved1, and late-bound
        /// callers bind by these ids, so changing any of them changes which COM member is reached.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved9();
        /// <summary>
        /// Hidden no-argument member at the next dispid after reserved9.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743821)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved8();
        /// <summary>
        /// Hidden no-argument member, next dispid in the sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743822)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved7();
        /// <summary>
        /// Hidden no-argument member, next dispid in the sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743823)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved6();
        /// <summary>
        /// Hidden no-argument member, next dispid in the sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743824)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved5();
        /// <summary>
        /// Hidden no-argument member, next dispid in the sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743825)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved4();
        /// <summary>
        /// Hidden no-argument member, next dispid in the sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743826)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved3();
        /// <summary>
        /// Hidden no-argument member, next dispid in the sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743827)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved2();
        /// <summary>
        /// Last of the reserved members, with the highest dispid in the class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743828)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void reserved1();
    }
}
