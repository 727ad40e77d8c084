// The COM declarations that this part's type-library import names but lacks: coclass interfaces
// (one per XClass), event interfaces with their _Event interfaces and handler delegates (as the
// SinkHelpers call them), and default interfaces (as their classes implement them).
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Joins ISCRCubeDefController with _ISCRCubeDefControllerEvents_Event, so one reference of
    /// this type reaches both the controller's members and its event side. Any object cast to this
    /// type must implement both bases.
    /// </summary>
    public interface CubeDefController : ISCRCubeDefController, _ISCRCubeDefControllerEvents_Event { }
    /// <summary>
    /// Pairs the custom function controller with _ISCRCustomFunctionControllerEvents_Event. The
    /// callbacks for this pair are shaped by _ISCRCustomFunctionControllerEvents further down.
    /// </summary>
    public interface CustomFunctionController : ISCRCustomFunctionController, _ISCRCustomFunctionControllerEvents_Event { }
    /// <summary>
    /// Its only base is ISCRDataConditionFormulaController. Unlike CubeDefController, it adds no
    /// _Event interface.
    /// </summary>
    public interface DataConditionFormulaController : ISCRDataConditionFormulaController { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using AlraLios.ReportAppServer.DataDefModel;

    /// <summary>
    /// Like DataConditionFormulaController, this type has the controller interface as its single
    /// base and no events interface.
    /// </summary>
    public interface ParameterFieldController : ISCRParameterFieldController { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using AlraLios.ReportAppServer.CommonObjectModel;
    using AlraLios.ReportAppServer.ReportDefModel;

    /// <summary>
    /// Pairs ISCRPrintOutputController with _ISCRPrintOutputControllerEvents_Event. Both of its
    /// callbacks carry a single object, and OnChanging adds a reply code and a reply object.
    /// </summary>
    public interface PrintOutputController : ISCRPrintOutputController, _ISCRPrintOutputControllerEvents_Event { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// An options type rather than a controller: ISCRPrintReportOptions is its one base, and it
    /// adds nothing.
    /// </summary>
    public interface PrintReportOptions : ISCRPrintReportOptions { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using AlraLios.ReportAppServer.ReportDefModel;

    /// <summary>
    /// Its single base is ISCRReportAreaController, with no events interface paired in.
    /// </summary>
    public interface ReportAreaController : ISCRReportAreaController { }
    /// <summary>
    /// Pairs the second report definition controller with its own events interface. Its callbacks
    /// use CrReportDefTypeEnum and the Adding/Changing/Removing reply pattern, which the first
    /// controller's callbacks lack.
    /// </summary>
    public interface ReportDefController2 : ISCRReportDefController2, _ISCRReportDefController2Events_Event { }
    /// <summary>
    /// Its events, declared in _ISCRReportDefControllerEvents, use CaReportDefTypeEnum and give
    /// handlers no reply parameters.
    /// </summary>
    public interface ReportDefController : ISCRReportDefController, _ISCRReportDefControllerEvents_Event { }
    /// <summary>
    /// Has exactly the same two bases as ReportDefController, yet C# treats the two as unrelated
    /// types. An object implementing one does not convert to the other unless it implements both,
    /// so casts must name the type the object really implements.
    /// </summary>
    public interface ReportDefControllerDummy : ISCRReportDefController, _ISCRReportDefControllerEvents_Event { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Callback interface for the connection directory manager. None of its methods has a ref or
    /// out parameter, so a sink can only observe these notifications and cannot hand a result back.
    /// </summary>
    public interface _ISCRConnectionDirManagerEvents
    {
        void OnDirectoryStructureChanged(DataDefModel.ConnectionDirectory directory);
        void OnDirectoryItemStructureChanged(DataDefModel.ISCRDirectoryItem directoryItem);
        /// <summary>
        /// The other Fetched callbacks pass an item together with an ISAResultInfo. This one passes
        /// only the ISAResultInfo.
        /// </summary>
        void OnConnectionDirectoryFetched(CommonObjectModel.ISAResultInfo resultInfo);
        void OnDirectoryItemChildrenFetched(DataDefModel.ISCRDirectoryItem directoryItem, CommonObjectModel.ISAResultInfo resultInfo);
        /// <summary>
        /// Passes a DirectoryItems collection rather than a single ISCRDirectoryItem, unlike
        /// OnTablesFetched and OnDirectoryItemChildrenFetched.
        /// </summary>
        void OnTableFieldsFetched(DataDefModel.DirectoryItems fields, CommonObjectModel.ISAResultInfo resultInfo);
        void OnTablesFetched(DataDefModel.ISCRDirectoryItem directoryItem, CommonObjectModel.ISAResultInfo resultInfo);
    }
    /// <summary>
    /// ConnectionDirManager inherits this to expose its event side. It declares no members of its
    /// own.
    /// </summary>
    public interface _ISCRConnectionDirManagerEvents_Event { }
    /// <summary>
    /// Each delegate below copies one _ISCRConnectionDirManagerEvents method's parameter list one
    /// for one. A handler written against a delegate therefore accepts exactly what the matching
    /// sink method receives.
    /// </summary>
    public delegate void _ISCRConnectionDirManagerEvents_OnDirectoryStructureChangedEventHandler(DataDefModel.ConnectionDirectory directory);
    public delegate void _ISCRConnectionDirManagerEvents_OnDirectoryItemStructureChangedEventHandler(DataDefModel.ISCRDirectoryItem directoryItem);
    public delegate void _ISCRConnectionDirManagerEvents_OnConnectionDirectoryFetchedEventHandler(CommonObjectModel.ISAResultInfo resultInfo);
    public delegate void _ISCRConnectionDirManagerEvents_OnDirectoryItemChildrenFetchedEventHandler(DataDefModel.ISCRDirectoryItem directoryItem, CommonObjectModel.ISAResultInfo resultInfo);
    public delegate void _ISCRConnectionDirManagerEvents_OnTableFieldsFetchedEventHandler(DataDefModel.DirectoryItems fields, CommonObjectModel.ISAResultInfo resultInfo);
    public delegate void _ISCRConnectionDirManagerEvents_OnTablesFetchedEventHandler(DataDefModel.ISCRDirectoryItem directoryItem, CommonObjectModel.ISAResultInfo resultInfo);
    /// <summary>
    /// Data definition callbacks come in two kinds. Past-tense notifications carry the item type,
    /// an index and the item. Present-tense ones (OnChanging, OnAdding, OnRemoving, OnMoving) also
    /// take returnCode and returnObject by ref, so the sink can write a reply into them.
    /// </summary>
    public interface _ISCRDataDefControllerEvents
    {
        void OnChanged(CrDataDefTypeEnum dataDefType, int index, object item);
        void OnAdded(CrDataDefTypeEnum dataDefType, int index, object item);
        void OnRemoved(CrDataDefTypeEnum dataDefType, int index, object item);
        /// <summary>
        /// Carries oldIndex and newIndex instead of a single index. A move from position 2 to
        /// position 5 arrives as oldIndex 2 and newIndex 5.
        /// </summary>
        void OnMoved(CrDataDefTypeEnum dataDefType, int oldIndex, int newIndex, object item);
        /// <summary>
        /// Because returnCode and returnObject are ref, the sink sees whatever values the caller
        /// put in and may overwrite them. A sink that leaves them untouched passes the caller's own
        /// values straight back.
        /// </summary>
        void OnChanging(CrDataDefTypeEnum dataDefType, int index, object item, ref int returnCode, ref object returnObject);
        void OnAdding(CrDataDefTypeEnum dataDefType, int index, object item, ref int returnCode, ref object returnObject);
        void OnRemoving(CrDataDefTypeEnum dataDefType, int index, object item, ref int returnCode, ref object returnObject);
        void OnMoving(CrDataDefTypeEnum dataDefType, int oldIndex, int newIndex, object item, ref int returnCode, ref object returnObject);
        /// <summary>
        /// OnBeginTransaction and OnEndTransaction take no arguments. A sink that wants to group
        /// the notifications arriving between them must keep that state itself.
        /// </summary>
        void OnBeginTransaction();
        void OnEndTransaction();
    }
    /// <summary>
    /// DataDefController inherits this to expose its event side.
    /// </summary>
    public interface _ISCRDataDefControllerEvents_Event { }
    /// <summary>
    /// The four past-tense delegates mirror their interface methods exactly, with no reply
    /// parameters.
    /// </summary>
    public delegate void _ISCRDataDefControllerEvents_OnChangedEventHandler(CrDataDefTypeEnum dataDefType, int index, object item);
    public delegate void _ISCRDataDefControllerEvents_OnAddedEventHandler(CrDataDefTypeEnum dataDefType, int index, object item);
    public delegate void _ISCRDataDefControllerEvents_OnRemovedEventHandler(CrDataDefTypeEnum dataDefType, int index, object item);
    public delegate void _ISCRDataDefControllerEvents_OnMovedEventHandler(CrDataDefTypeEnum dataDefType, int oldIndex, int newIndex, object item);
    /// <summary>
    /// The delegate uses out where the interface method uses ref. A C# handler therefore cannot
    /// read the incoming values and must assign both returnCode and returnObject on every path
    /// before it returns.
    /// </summary>
    public delegate void _ISCRDataDefControllerEvents_OnChangingEventHandler(CrDataDefTypeEnum dataDefType, int index, object item, out int returnCode, out object returnObject);
    public delegate void _ISCRDataDefControllerEvents_OnAddingEventHandler(CrDataDefTypeEnum dataDefType, int index, object item, out int returnCode, out object returnObject);
    public delegate void _ISCRDataDefControllerEvents_OnRemovingEventHandler(CrDataDefTypeEnum dataDefType, int index, object item, out int returnCode, out object returnObject);
    public delegate void _ISCRDataDefControllerEvents_OnMovingEventHandler(CrDataDefTypeEnum dataDefType, int oldIndex, int newIndex, object item, out int returnCode, out object returnObject);
    /// <summary>
    /// Parameterless like its interface method. The OnEndTransaction delegate below has the same
    /// shape, so only the delegate type tells the two apart.
    /// </summary>
    public delegate void _ISCRDataDefControllerEvents_OnBeginTransactionEventHandler();
    public delegate void _ISCRDataDefControllerEvents_OnEndTransactionEventHandler();
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.ReportDefModel;

    /// <summary>
    /// Its single base is ISCRConditionFormulaController, and it adds no events interface.
    /// </summary>
    public interface ConditionFormulaController : ISCRConditionFormulaController { }
    /// <summary>
    /// Its single base is ISCRReportSectionController, and it adds no events interface.
    /// </summary>
    public interface ReportSectionController : ISCRReportSectionController { }
    /// <summary>
    /// Report source interface. It takes data in (logon infos, parameter values), answers rendering
    /// requests (pages, exports, totaller, drill, find), each driven by a request context object,
    /// and handles prompting. MarshalAs tells interop how to pass each argument: Interface as an
    /// interface pointer, IDispatch as a dispatch pointer, Struct as a VARIANT, and BStr as a BSTR
    /// string.
    /// </summary>
    public interface ISCRReportSource
    {
        /// <summary>
        /// Takes a ConnectionInfos collection. GetPromptDatabaseLogOnInfos returns that same type,
        /// so its result fits this parameter by type.
        /// </summary>
        void LogOnDatabases([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfos pDatabaseLogOnInfos);
        /// <summary>
        /// Forms the same pairing with GetPromptParameterFields: both use DataDefModel.Fields.
        /// </summary>
        void SetParameterFieldCurrentValues([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Fields pParameterFields);
        /// <summary>
        /// [Optional] marks promptingRequestInfo as optional in the COM metadata.
        /// GetPromptDatabaseLogOnInfos declares its argument the same way.
        /// </summary>
        AlraLios.ReportAppServer.DataDefModel.Fields GetPromptParameterFields([In] [Optional] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo);
        AlraLios.ReportAppServer.DataDefModel.ConnectionInfos GetPromptDatabaseLogOnInfos([In] [Optional] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo);
        void Refresh();
        /// <summary>
        /// DrillMap, DrillGraph and DrillReportPart all return a TotallerNodeID, and each takes its
        /// own request context type.
        /// </summary>
        AlraLios.ReportAppServer.ReportDefModel.TotallerNodeID DrillMap([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.DrillDownRequestContext pDrillDownRequestContext);
        AlraLios.ReportAppServer.ReportDefModel.TotallerNodeID DrillGraph([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.DrillDownRequestContext pDrillDownRequestContext);
        /// <summary>
        /// FindGroup, FindText and GetLastPageNumber return a plain int. The interface gives that
        /// number no further meaning.
        /// </summary>
        int FindGroup([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.FindGroupRequestContext pFindGroupRequestContext);
        int FindText([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.FindTextRequestContext pFindTextRequestContext);
        int GetLastPageNumber([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);
        /// <summary>
        /// GetTotaller, GetPage, Export and GetReportParts return object with no MarshalAs. The
        /// result arrives as whatever the returned VARIANT held, and callers must cast it
        /// themselves.
        /// </summary>
        object GetTotaller([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.TotallerRequestContext pTotallerRequestContext);
        object GetPage([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PageRequestContext pPageRequestContext);
        /// <summary>
        /// Only the export options are required. The request context is marked optional, like the
        /// prompting arguments above.
        /// </summary>
        object Export([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ExportOptions pExportOptions, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);
        object GetReportParts([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportPartRequestContext reportPartContext);
        AlraLios.ReportAppServer.ReportDefModel.TotallerNodeID DrillReportPart([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.DrillReportPartRequestContext pDrillReportPartContext);
        ReportInfo GetReportInfo([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);
        AlraLios.ReportAppServer.ReportDefModel.ReportPartNavigationResult NavigateToReportPart([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportPartNavigationRequestContext pReportPartNavigationContext);
        AlraLios.ReportAppServer.ReportDefModel.ReportPartIDs GetInitialReportPart();
        AlraLios.ReportAppServer.DataDefModel.Alerts GetTriggeredAlerts([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext);
        AlraLios.ReportAppServer.ReportDefModel.ReportPartIDs GetInitialReportPartEx([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportPartRequestContext pPartRequestContext);
        /// <summary>
        /// newReport is marshaled as a VARIANT (UnmanagedType.Struct), so by type it accepts any
        /// value that fits in a VARIANT. The result is the ReportSource coclass type declared
        /// below.
        /// </summary>
        ReportSource NewReportSource([In] [MarshalAs(UnmanagedType.Struct)] object newReport);
        /// <summary>
        /// Takes the factory as a plain IDispatch object, so no compile-time check ties the
        /// argument to a particular interface.
        /// </summary>
        void SetReportSourceFactory([In] [MarshalAs(UnmanagedType.IDispatch)] object pRptSourceFactory);
        /// <summary>
        /// Returns its two results through out parameters marshaled as IDispatch. Callers must
        /// supply variables for both, and both come back typed only as object.
        /// </summary>
        void GetParamPromptingInfo([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo, [MarshalAs(UnmanagedType.IDispatch)] out object promptingUnits, [MarshalAs(UnmanagedType.IDispatch)] out object promptingInfoProvider);
        /// <summary>
        /// Takes resolveUnits as IDispatch and returns two results through out parameters. Their
        /// types, Fields and ConnectionInfos, are the same ones that SetParameterFieldCurrentValues
        /// and LogOnDatabases accept.
        /// </summary>
        void ResolveParamPromptingResult([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo, [In] [MarshalAs(UnmanagedType.IDispatch)] object resolveUnits, [MarshalAs(UnmanagedType.Interface)] out AlraLios.ReportAppServer.DataDefModel.Fields paramFields, [MarshalAs(UnmanagedType.Interface)] out AlraLios.ReportAppServer.DataDefModel.ConnectionInfos databaseLogonInfo);
        /// <summary>
        /// GetParamPromptingInfo2 and GetParamPromptingInfo3 return a PropertyBag instead of out
        /// parameters. The 2 form takes state info, fields and options, while the 3 form takes only
        /// the prompting request.
        /// </summary>
        AlraLios.ReportAppServer.DataDefModel.PropertyBag GetParamPromptingInfo2([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.ReportStateInfo stateInfo, [In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Fields fields, [In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.PropertyBag options);
        string GetExportInfo([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.GetExportInfoRequestContext pGetExportInfoRequestContext);
        AlraLios.ReportAppServer.ReportDefModel.ExportOptionsList GetAvailableExportFormats();
        /// <summary>
        /// The report name travels as a BSTR. GetFields and GetDatabase take the same request
        /// context and name pair, and GetFields adds an int options value.
        /// </summary>
        AlraLios.ReportAppServer.ReportDefModel.ReportDocument GetReportDocument([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext, [In] [MarshalAs(UnmanagedType.BStr)] string spReportName);
        AlraLios.ReportAppServer.DataDefModel.PropertyBag GetParamPromptingInfo3([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PromptingRequestInfo promptingRequestInfo);
        AlraLios.ReportAppServer.DataDefModel.PropertyBag GetFields([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext, [In] [MarshalAs(UnmanagedType.BStr)] string spReportName, [In] int options);
        AlraLios.ReportAppServer.DataDefModel.Database GetDatabase([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.RequestContext pRequestContext, [In] [MarshalAs(UnmanagedType.BStr)] string spReportName);
        void PrintReportWithDialog([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.ReportDefModel.PageRequestContext pPageRequestContext);
    }
    /// <summary>
    /// Coclass type over ISCRReportSource with no events base. It is the type that NewReportSource
    /// returns.
    /// </summary>
    public interface ReportSource : ISCRReportSource { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.DataDefModel;

    /// <summary>
    /// Pairs ISCRConnectionDirManager with the event side whose callbacks
    /// _ISCRConnectionDirManagerEvents declares.
    /// </summary>
    public interface ConnectionDirManager : ISCRConnectionDirManager, _ISCRConnectionDirManagerEvents_Event { }
    /// <summary>
    /// ISCRSubreportClientDocument.DataDefController returns this type. Subreport data definitions
    /// are therefore reached through the same controller and event pair as any other.
    /// </summary>
    public interface DataDefController : ISCRDataDefController, _ISCRDataDefControllerEvents_Event { }
    /// <summary>
    /// Pairs ISCRDatabaseController with the event side shaped by _ISCRDatabaseControllerEvents.
    /// </summary>
    public interface DatabaseController : ISCRDatabaseController, _ISCRDatabaseControllerEvents_Event { }
    public interface FilterController : ISCRFilterController { }
    public interface FormulaFieldController : ISCRFormulaFieldController { }
    /// <summary>
    /// Pairs ISCRRowsetController with the event side shaped by _ISCRRowsetControllerEvents.
    /// </summary>
    public interface RowsetController : ISCRRowsetController, _ISCRRowsetControllerEvents_Event { }
    public interface RowsetCursor : ISCRRowsetCursor { }
    /// <summary>
    /// The same type is handed to sinks in OnSearchResultChanged.
    /// </summary>
    public interface RowsetSearchResult : ISCRRowsetSearchResult { }
    /// <summary>
    /// Running total field controller. Its three methods do not all marshal their field arguments
    /// the same way.
    /// </summary>
    public interface ISCRRunningTotalFieldController
    {
        /// <summary>
        /// Takes the new field as a RunningTotalField interface and returns an int, which the
        /// interface leaves unnamed.
        /// </summary>
        int Add([In] [MarshalAs(UnmanagedType.Interface)] RunningTotalField RunningTotalField);
        /// <summary>
        /// The argument is marshaled as a VARIANT object, so by type it accepts any value, unlike
        /// Add, which requires a RunningTotalField.
        /// </summary>
        void Remove([In] [MarshalAs(UnmanagedType.Struct)] object RunningTotalField);
        /// <summary>
        /// Combines both styles: the field being replaced goes as a VARIANT object, and the
        /// replacement goes as a RunningTotalField interface.
        /// </summary>
        void Modify([In] [MarshalAs(UnmanagedType.Struct)] object OldRunningTotalField, [In] [MarshalAs(UnmanagedType.Interface)] RunningTotalField NewRunningTotalField);
    }
    /// <summary>
    /// Coclass type with ISCRRunningTotalFieldController as its only base.
    /// </summary>
    public interface RunningTotalFieldController : ISCRRunningTotalFieldController { }
}

namespace AlraLios.ReportAppServer.Controllers
{

    /// <summary>
    /// Declares no methods, so a class implementing it has no callbacks to handle.
    /// </summary>
    public interface _ISCRSubreportControllerEvents
    {
    }
    /// <summary>
    /// The _Event side for subreport events. Like the interface above, it declares no members.
    /// </summary>
    public interface _ISCRSubreportControllerEvents_Event { }
    /// <summary>
    /// Custom function callbacks with positional parameter names. OnChanged receives two ints and
    /// an object. OnChanging receives the same three plus a ref int and a ref object that the sink
    /// may overwrite.
    /// </summary>
    public interface _ISCRCustomFunctionControllerEvents
    {
        void OnChanged(int A_1, int A_2, object A_3);
        void OnChanging(int A_1, int A_2, object A_3, ref int A_4, ref object A_5);
    }
    public interface _ISCRCustomFunctionControllerEvents_Event { }
    public delegate void _ISCRCustomFunctionControllerEvents_OnChangedEventHandler(int A_1, int A_2, object A_3);
    /// <summary>
    /// Uses out for A_4 and A_5, so a handler must assign both before it returns.
    /// </summary>
    public delegate void _ISCRCustomFunctionControllerEvents_OnChangingEventHandler(int A_1, int A_2, object A_3, out int A_4, out object A_5);
    /// <summary>
    /// Print output callbacks carry only the affected object, with no type enum or index.
    /// </summary>
    public interface _ISCRPrintOutputControllerEvents
    {
        void OnChanged(object A_1);
        void OnChanging(object A_1, ref int A_2, ref object A_3);
    }
    /// <summary>
    /// PrintOutputController inherits this to expose its event side.
    /// </summary>
    public interface _ISCRPrintOutputControllerEvents_Event { }
    public delegate void _ISCRPrintOutputControllerEvents_OnChangedEventHandler(object A_1);
    /// <summary>
    /// As with the other Changing delegates, out replaces the interface's ref, so the handler must
    /// assign A_2 and A_3.
    /// </summary>
    public delegate void _ISCRPrintOutputControllerEvents_OnChangingEventHandler(object A_1, out int A_2, out object A_3);
    /// <summary>
    /// Follows the data definition shape with CrDatabaseTypeEnum but has no move callbacks. It adds
    /// alias and data source notifications and the same pair of parameterless transaction
    /// callbacks.
    /// </summary>
    public interface _ISCRDatabaseControllerEvents
    {
        void OnChanged(CrDatabaseTypeEnum A_1, int A_2, object A_3);
        void OnAdded(CrDatabaseTypeEnum A_1, int A_2, object A_3);
        void OnRemoved(CrDatabaseTypeEnum A_1, int A_2, object A_3);
        void OnChanging(CrDatabaseTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5);
        void OnAdding(CrDatabaseTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5);
        void OnRemoving(CrDatabaseTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5);
        void OnBeginTransaction();
        void OnEndTransaction();
        /// <summary>
        /// After the type, index and object, this callback carries two extra strings, A_4 and A_5.
        /// </summary>
        void OnAliasChanged(CrDatabaseTypeEnum A_1, int A_2, object A_3, string A_4, string A_5);
        /// <summary>
        /// Starts with two strings instead of a type enum and an index. Like the other
        /// present-tense callbacks, it gives the sink A_4 and A_5 by ref to write into.
        /// </summary>
        void OnDataSourceChanging(string A_1, string A_2, object A_3, ref int A_4, ref object A_5);
        void OnDataSourceChanged(string A_1, string A_2, object A_3);
    }
    /// <summary>
    /// DatabaseController inherits this to expose its event side.
    /// </summary>
    public interface _ISCRDatabaseControllerEvents_Event { }
    public delegate void _ISCRDatabaseControllerEvents_OnChangedEventHandler(CrDatabaseTypeEnum A_1, int A_2, object A_3);
    public delegate void _ISCRDatabaseControllerEvents_OnAddedEventHandler(CrDatabaseTypeEnum A_1, int A_2, object A_3);
    public delegate void _ISCRDatabaseControllerEvents_OnRemovedEventHandler(CrDatabaseTypeEnum A_1, int A_2, object A_3);
    /// <summary>
    /// The Changing, Adding and Removing delegates use out for A_4 and A_5, so each handler must
    /// assign both.
    /// </summary>
    public delegate void _ISCRDatabaseControllerEvents_OnChangingEventHandler(CrDatabaseTypeEnum A_1, int A_2, object A_3, out int A_4, out object A_5);
    public delegate void _ISCRDatabaseControllerEvents_OnAddingEventHandler(CrDatabaseTypeEnum A_1, int A_2, object A_3, out int A_4, out object A_5);
    public delegate void _ISCRDatabaseControllerEvents_OnRemovingEventHandler(CrDatabaseTypeEnum A_1, int A_2, object A_3, out int A_4, out object A_5);
    public delegate void _ISCRDatabaseControllerEvents_OnBeginTransactionEventHandler();
    public delegate void _ISCRDatabaseControllerEvents_OnEndTransactionEventHandler();
    public delegate void _ISCRDatabaseControllerEvents_OnAliasChangedEventHandler(CrDatabaseTypeEnum A_1, int A_2, object A_3, string A_4, string A_5);
    /// <summary>
    /// The data source delegate follows the same out rule for A_4 and A_5.
    /// </summary>
    public delegate void _ISCRDatabaseControllerEvents_OnDataSourceChangingEventHandler(string A_1, string A_2, object A_3, out int A_4, out object A_5);
    public delegate void _ISCRDatabaseControllerEvents_OnDataSourceChangedEventHandler(string A_1, string A_2, object A_3);
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Its single base is ISCRGroupController, and it adds no events interface.
    /// </summary>
    public interface GroupController : ISCRGroupController { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Security;
    using System.Runtime.InteropServices;

    /// <summary>
    /// First report definition callbacks, keyed by CaReportDefTypeEnum. None of them takes a ref
    /// parameter, so sinks cannot reply.
    /// </summary>
    public interface _ISCRReportDefControllerEvents
    {
        void OnChanged(CaReportDefTypeEnum A_1, object A_2);
        void OnAdded(CaReportDefTypeEnum A_1, object A_2);
        /// <summary>
        /// OnRemoved adds a Boolean A_3. System.Boolean is the same type as bool.
        /// </summary>
        void OnRemoved(CaReportDefTypeEnum A_1, object A_2, Boolean A_3);
        /// <summary>
        /// Passes four ints after the type and the object, with no names beyond A_3 to A_6.
        /// </summary>
        void OnObjectBoundChanged(CaReportDefTypeEnum A_1, object A_2, int A_3, int A_4, int A_5, int A_6);
    }
    /// <summary>
    /// ReportDefController and ReportDefControllerDummy both inherit this.
    /// </summary>
    public interface _ISCRReportDefControllerEvents_Event { }
    public delegate void _ISCRReportDefControllerEvents_OnChangedEventHandler(CaReportDefTypeEnum A_1, object A_2);
    public delegate void _ISCRReportDefControllerEvents_OnAddedEventHandler(CaReportDefTypeEnum A_1, object A_2);
    public delegate void _ISCRReportDefControllerEvents_OnRemovedEventHandler(CaReportDefTypeEnum A_1, object A_2, Boolean A_3);
    public delegate void _ISCRReportDefControllerEvents_OnObjectBoundChangedEventHandler(CaReportDefTypeEnum A_1, object A_2, int A_3, int A_4, int A_5, int A_6);
    /// <summary>
    /// Second report definition callbacks, keyed by CrReportDefTypeEnum. Unlike the data definition
    /// events, they carry no index. The present-tense ones take A_3 and A_4 by ref for a reply.
    /// </summary>
    public interface _ISCRReportDefController2Events
    {
        void OnChanged(CrReportDefTypeEnum A_1, object A_2);
        void OnAdded(CrReportDefTypeEnum A_1, object A_2);
        void OnRemoved(CrReportDefTypeEnum A_1, object A_2);
        void OnChanging(CrReportDefTypeEnum A_1, object A_2, ref int A_3, ref object A_4);
        void OnAdding(CrReportDefTypeEnum A_1, object A_2, ref int A_3, ref object A_4);
        void OnRemoving(CrReportDefTypeEnum A_1, object A_2, ref int A_3, ref object A_4);
        void OnBeginTransaction();
        void OnEndTransaction();
    }
    public interface _ISCRReportDefController2Events_Event { }
    public delegate void _ISCRReportDefController2Events_OnChangedEventHandler(CrReportDefTypeEnum A_1, object A_2);
    public delegate void _ISCRReportDefController2Events_OnAddedEventHandler(CrReportDefTypeEnum A_1, object A_2);
    public delegate void _ISCRReportDefController2Events_OnRemovedEventHandler(CrReportDefTypeEnum A_1, object A_2);
    /// <summary>
    /// Adding, Changing and Removing delegates turn A_3 and A_4 into out parameters that each
    /// handler must assign.
    /// </summary>
    public delegate void _ISCRReportDefController2Events_OnChangingEventHandler(CrReportDefTypeEnum A_1, object A_2, out int A_3, out object A_4);
    public delegate void _ISCRReportDefController2Events_OnAddingEventHandler(CrReportDefTypeEnum A_1, object A_2, out int A_3, out object A_4);
    public delegate void _ISCRReportDefController2Events_OnRemovingEventHandler(CrReportDefTypeEnum A_1, object A_2, out int A_3, out object A_4);
    /// <summary>
    /// The two transaction delegates are both parameterless and differ only by type.
    /// </summary>
    public delegate void _ISCRReportDefController2Events_OnBeginTransactionEventHandler();
    public delegate void _ISCRReportDefController2Events_OnEndTransactionEventHandler();
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.CubeDefModel;
    using AlraLios.ReportAppServer.ReportDefModel;

    /// <summary>
    /// Its single base is ISCRReportObjectController, and it adds no events interface.
    /// </summary>
    public interface ReportObjectController : ISCRReportObjectController { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using AlraLios.ReportAppServer.DataDefModel;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Its single base is ISCRResultFieldController, and it adds no events interface.
    /// </summary>
    public interface ResultFieldController : ISCRResultFieldController { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.DataDefModel;

    /// <summary>
    /// Its only base is ISCRRecord, so it exposes exactly ISCRRecord's members under this name.
    /// </summary>
    public interface RowsetCursorRecord : ISCRRecord { }
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.ReportDefModel;
    using AlraLios.ReportAppServer.Controllers;
    using AlraLios.ReportAppServer.DataDefModel;
    using AlraLios.ReportAppServer.CommonObjectModel;
    using AlraLios.ReportAppServer.CubeDefModel;

    /// <summary>
    /// Follows the same eight-callback shape as the data definition events, keyed by
    /// CrCubeDefTypeEnum, but without transaction callbacks.
    /// </summary>
    public interface _ISCRCubeDefControllerEvents
    {
        void OnChanged(CrCubeDefTypeEnum A_1, int A_2, object A_3);
        void OnAdded(CrCubeDefTypeEnum A_1, int A_2, object A_3);
        void OnRemoved(CrCubeDefTypeEnum A_1, int A_2, object A_3);
        /// <summary>
        /// Moves carry two ints, A_2 and A_3, before the object. In OnMoving this shifts the reply
        /// parameters to A_5 and A_6.
        /// </summary>
        void OnMoved(CrCubeDefTypeEnum A_1, int A_2, int A_3, object A_4);
        void OnChanging(CrCubeDefTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5);
        void OnAdding(CrCubeDefTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5);
        void OnRemoving(CrCubeDefTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5);
        void OnMoving(CrCubeDefTypeEnum A_1, int A_2, int A_3, object A_4, ref int A_5, ref object A_6);
    }
    /// <summary>
    /// CubeDefController inherits this to expose its event side.
    /// </summary>
    public interface _ISCRCubeDefControllerEvents_Event { }
    public delegate void _ISCRCubeDefControllerEvents_OnChangedEventHandler(CrCubeDefTypeEnum A_1, int A_2, object A_3);
    public delegate void _ISCRCubeDefControllerEvents_OnAddedEventHandler(CrCubeDefTypeEnum A_1, int A_2, object A_3);
    public delegate void _ISCRCubeDefControllerEvents_OnRemovedEventHandler(CrCubeDefTypeEnum A_1, int A_2, object A_3);
    public delegate void _ISCRCubeDefControllerEvents_OnMovedEventHandler(CrCubeDefTypeEnum A_1, int A_2, int A_3, object A_4);
    /// <summary>
    /// The four present-tense delegates use out for their last two parameters, which every handler
    /// must assign.
    /// </summary>
    public delegate void _ISCRCubeDefControllerEvents_OnChangingEventHandler(CrCubeDefTypeEnum A_1, int A_2, object A_3, out int A_4, out object A_5);
    public delegate void _ISCRCubeDefControllerEvents_OnAddingEventHandler(CrCubeDefTypeEnum A_1, int A_2, object A_3, out int A_4, out object A_5);
    public delegate void _ISCRCubeDefControllerEvents_OnRemovingEventHandler(CrCubeDefTypeEnum A_1, int A_2, object A_3, out int A_4, out object A_5);
    public delegate void _ISCRCubeDefControllerEvents_OnMovingEventHandler(CrCubeDefTypeEnum A_1, int A_2, int A_3, object A_4, out int A_5, out object A_6);
}

namespace AlraLios.ReportAppServer.Controllers
{
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.DataDefModel;

    /// <summary>
    /// Rowset callbacks have no ref parameters at all. That includes OnCacheStatusChanging, so
    /// unlike the other present-tense events, a sink cannot hand back a code or object here.
    /// </summary>
    public interface _ISCRRowsetControllerEvents
    {
        void OnRowsetChanged(CrRowsetChangedEnum A_1, ISCRGroupPath A_2, Rowset A_3);
        void OnRowsetBatchChanged(CrRowsetBatchChangedEnum A_1, Rowset A_2, int A_3);
        void OnTotallerChanged(CrTotallerChangedEnum A_1, TotallerNode A_2);
        void OnCacheStatusChanged(CrCacheStatusChangedEnum A_1, ISCRGroupPath A_2);
        void OnBrowseValuesChanged(CrBrowseValuesChangedEnum A_1, ISCRTable A_2, Fields A_3);
        /// <summary>
        /// Passes a bool A_3 after the RowsetSearchResult.
        /// </summary>
        void OnSearchResultChanged(CrSearchResultChangedEnum A_1, RowsetSearchResult A_2, bool A_3);
        void OnCacheStatusChanging(CrCacheStatusChangedEnum A_1, ISCRGroupPath A_2);
    }
    /// <summary>
    /// RowsetController inherits this to expose its event side.
    /// </summary>
    public interface _ISCRRowsetControllerEvents_Event { }
    public delegate void _ISCRRowsetControllerEvents_OnRowsetChangedEventHandler(CrRowsetChangedEnum A_1, ISCRGroupPath A_2, Rowset A_3);
    public delegate void _ISCRRowsetControllerEvents_OnRowsetBatchChangedEventHandler(CrRowsetBatchChangedEnum A_1, Rowset A_2, int A_3);
    public delegate void _ISCRRowsetControllerEvents_OnTotallerChangedEventHandler(CrTotallerChangedEnum A_1, TotallerNode A_2);
    public delegate void _ISCRRowsetControllerEvents_OnCacheStatusChangedEventHandler(CrCacheStatusChangedEnum A_1, ISCRGroupPath A_2);
    public delegate void _ISCRRowsetControllerEvents_OnBrowseValuesChangedEventHandler(CrBrowseValuesChangedEnum A_1, ISCRTable A_2, Fields A_3);
    public delegate void _ISCRRowsetControllerEvents_OnSearchResultChangedEventHandler(CrSearchResultChangedEnum A_1, RowsetSearchResult A_2, bool A_3);
    /// <summary>
    /// Same signature as the OnCacheStatusChanged delegate, so only the delegate type tells the two
    /// apart.
    /// </summary>
    public delegate void _ISCRRowsetControllerEvents_OnCacheStatusChangingEventHandler(CrCacheStatusChangedEnum A_1, ISCRGroupPath A_2);
}
