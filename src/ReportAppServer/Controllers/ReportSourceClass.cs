/*
 * Declares a managed wrapper for the COM class with the GUID below. Constructing it makes the
 * runtime activate that COM object, and every member is an extern InternalCall method with no
 * managed body, so each call is forwarded to the COM object and the class keeps no managed state
 * of its own. The marshalling attributes on each parameter and return value decide how data
 * crosses the boundary: as COM interface pointers, VARIANTs, BSTRs or IDispatch pointers. Request
 * contexts, connection information and field collections from the ReportDefModel and DataDefModel
 * namespaces go in, and results come back in those same types or as untyped objects.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.ReportDefModel;
    /// <summary>
    /// ComImport with this Guid ties the class to one CLSID, so the GUID must stay exactly as
    /// written or activation will target a different COM class. ClassInterfaceType.None means no
    /// class interface is generated, so COM clients reach the members only through ISCRReportSource
    /// and ReportSource.
    /// </summary>
    [ComImport]
    [Guid("BAD20241-7C6A-4833-A096-BDFBCB3F17EA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportSourceClass : ISCRReportSource, ReportSource
    {
        /// <summary>
        /// Each DispId is the dispatch identifier that late-bound IDispatch callers use, so it must
        /// keep matching the COM type; renumbering breaks those callers. FHidden only hides the
        /// member from type-library browsers. No PreserveSig is set, so a failing HRESULT from any
        /// member surfaces as an exception rather than a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void LogOnDatabases([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfos pDatabaseLogOnInfos);

        /// <summary>
        /// The fields collection crosses as an interface pointer, and there is no return value, so
        /// callers learn of a failure only through an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SetParameterFieldCurrentValues([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Fields pParameterFields);

        /// <summary>
        /// The request info is marked Optional, so callers may leave it out; the result comes back
        /// as a Fields interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.DataDefModel.Fields GetPromptParameterFields([In] [Optional] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo);

        /// <summary>
        /// The return type is the same ConnectionInfos type that LogOnDatabases takes, and the
        /// request info is optional here too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.DataDefModel.ConnectionInfos GetPromptDatabaseLogOnInfos([In] [Optional] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo);

        /// <summary>
        /// Takes no arguments and returns nothing, so everything it changes lives inside the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Refresh();

        /// <summary>
        /// DrillMap, DrillGraph and DrillReportPart all return a TotallerNodeID; the first two
        /// share exactly the same DrillDownRequestContext parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.TotallerNodeID DrillMap([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.DrillDownRequestContext pDrillDownRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.TotallerNodeID DrillGraph([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.DrillDownRequestContext pDrillDownRequestContext);

        /// <summary>
        /// The int result is passed back by value from the COM object, and its meaning is defined
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(8)]
        public virtual extern int FindGroup([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.FindGroupRequestContext pFindGroupRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(9)]
        public virtual extern int FindText([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.FindTextRequestContext pFindTextRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int GetLastPageNumber([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);

        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT, so callers get a plain object and
        /// must check its runtime type before casting. GetPage, Export and GetReportParts return
        /// the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetTotaller([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.TotallerRequestContext pTotallerRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPage([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PageRequestContext pPageRequestContext);

        /// <summary>
        /// Only the export options are required; the request context is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Export([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ExportOptions pExportOptions, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetReportParts([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportPartRequestContext reportPartContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.TotallerNodeID DrillReportPart([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.DrillReportPartRequestContext pDrillReportPartContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportInfo GetReportInfo([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.ReportPartNavigationResult NavigateToReportPart([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportPartNavigationRequestContext pReportPartNavigationContext);

        /// <summary>
        /// Takes no context, whereas GetInitialReportPartEx takes a ReportPartRequestContext; both
        /// return ReportPartIDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.ReportPartIDs GetInitialReportPart();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.DataDefModel.Alerts GetTriggeredAlerts([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.ReportPartIDs GetInitialReportPartEx([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportPartRequestContext pPartRequestContext);

        /// <summary>
        /// The new report is passed as a VARIANT, so any value that marshals to one is accepted at
        /// this boundary. The result is typed as ReportSource, one of the interfaces this class
        /// implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportSource NewReportSource([In] [MarshalAs(UnmanagedType.Struct)] object newReport);

        /// <summary>
        /// The factory is marshalled as IDispatch, so the argument must be an object that can
        /// expose an IDispatch pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(22)]
        public virtual extern void SetReportSourceFactory([In] [MarshalAs(UnmanagedType.IDispatch)] object pRptSourceFactory);

        /// <summary>
        /// Returns its two results through out parameters, each marshalled as IDispatch and
        /// arriving as untyped objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetParamPromptingInfo([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo, [MarshalAs(UnmanagedType.IDispatch)] out object promptingUnits, [MarshalAs(UnmanagedType.IDispatch)] out object promptingInfoProvider);

        /// <summary>
        /// The out parameters are the Fields and ConnectionInfos types that
        /// SetParameterFieldCurrentValues and LogOnDatabases take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(24)]
        public virtual extern void ResolveParamPromptingResult([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo, [In] [MarshalAs(UnmanagedType.IDispatch)] object resolveUnits, [MarshalAs(UnmanagedType.Interface)] out AlraLios.ReportAppServer.DataDefModel.Fields paramFields, [MarshalAs(UnmanagedType.Interface)] out AlraLios.ReportAppServer.DataDefModel.ConnectionInfos databaseLogonInfo);

        /// <summary>
        /// The state, fields and options all go in as interface pointers, and the result comes back
        /// as a PropertyBag, the same return type as GetParamPromptingInfo3 and GetFields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.DataDefModel.PropertyBag GetParamPromptingInfo2([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportStateInfo stateInfo, [In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Fields fields, [In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.PropertyBag options);

        /// <summary>
        /// The BSTR result is converted to a managed string on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetExportInfo([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.GetExportInfoRequestContext pGetExportInfoRequestContext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.ExportOptionsList GetAvailableExportFormats();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.ReportDefModel.ReportDocument GetReportDocument([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext, [In] [MarshalAs(UnmanagedType.BStr)] string spReportName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.DataDefModel.PropertyBag GetParamPromptingInfo3([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo);

        /// <summary>
        /// The options value is a plain int passed by value; which values are meaningful is decided
        /// by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.DataDefModel.PropertyBag GetFields([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext, [In] [MarshalAs(UnmanagedType.BStr)] string spReportName, [In] int options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.ReportAppServer.DataDefModel.Database GetDatabase([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext, [In] [MarshalAs(UnmanagedType.BStr)] string spReportName);

        /// <summary>
        /// Takes the same PageRequestContext type as GetPage and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void PrintReportWithDialog([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PageRequestContext pPageRequestContext);
    }
}
