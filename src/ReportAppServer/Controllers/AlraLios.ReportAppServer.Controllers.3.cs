/*
 * Declares the managed view of a COM report-controller library so .NET code can call into it and
 * decode its dispatch identifiers. The enums give fixed DISPID numbers to event and member names,
 * and those numbers must match the COM side exactly, because IDispatch routes calls and events by
 * number, not by name. The three classes are marked ComImport, so the runtime binds each one to a
 * COM object and sends every extern InternalCall method across the interop boundary. No method has
 * a managed body; all behaviour and validation happen in the COM component. Arguments and results
 * are marshaled as interfaces, BSTR strings or VARIANTs, as their attributes state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace AlraLios.ReportAppServer.Controllers
{
    /// <summary>
    /// FHidden keeps this enum out of type-library browsers, and the Guid gives it a fixed identity
    /// across the COM boundary. Its six values run from 1 to 6 with no gaps, so changing any one
    /// would send a different event to the handler.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("B17DE840-7C1B-11D3-9DAB-00902741EE80")]
    public enum DISPID_ISCRConnectionDirManagerEventsEnum
    {
        DISPID_OnDirectoryStructureChanged = 1,
        DISPID_OnDirectoryItemStructureChanged = 2,
        DISPID_OnConnectionDirectoryFetched = 3,
        DISPID_OnDirectoryItemChildrenFetched = 4,
        DISPID_OnTableFieldsFetched = 5,
        DISPID_OnTablesFetched = 6
    }

    /// <summary>
    /// The first four members are past-tense notifications (1–4) and the next four are their
    /// in-progress counterparts (5–8), always 4 apart: OnAdding is 6, which is OnAdded 2 plus 4,
    /// and OnMoving is 8, which is OnMoved 4 plus 4.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("38397306-F07A-11D3-9DED-00902741EE80")]
    public enum DISPID_ISCRCubeDefControllerEventsEnum
    {
        DISPID_ISCRCubeDefControllerEvents_OnChanged = 1,
        DISPID_ISCRCubeDefControllerEvents_OnAdded = 2,
        DISPID_ISCRCubeDefControllerEvents_OnRemoved = 3,
        DISPID_ISCRCubeDefControllerEvents_OnMoved = 4,
        DISPID_ISCRCubeDefControllerEvents_OnChanging = 5,
        DISPID_ISCRCubeDefControllerEvents_OnAdding = 6,
        DISPID_ISCRCubeDefControllerEvents_OnRemoving = 7,
        DISPID_ISCRCubeDefControllerEvents_OnMoving = 8
    }

    /// <summary>
    /// There are only two DISPIDs here, 1 and 2. Listing Guid before TypeLibType has no effect,
    /// since attribute order does not change their meaning.
    /// </summary>
    [Guid("1A7A7046-51F4-42F5-AA59-38DAE5945AB0")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCRCustomFunctionControllerEventsEnum
    {
        DISPID_ISCRCustomFunctionControllerEvents_OnChanged = 1,
        DISPID_ISCRCustomFunctionControllerEvents_OnChanging = 2
    }

    /// <summary>
    /// This repeats the eight-value layout of the cube-definition enum (1–4 done, 5–8 in progress,
    /// 4 apart) and adds 9 and 10 for the begin and end transaction members.
    /// </summary>
    [Guid("D6E9A210-9BC3-11D3-B2A0-00A0C9C8464C")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCRDataDefControllerEventsEnum
    {
        DISPID_ISCRDataDefControllerEvents_OnChanged = 1,
        DISPID_ISCRDataDefControllerEvents_OnAdded = 2,
        DISPID_ISCRDataDefControllerEvents_OnRemoved = 3,
        DISPID_ISCRDataDefControllerEvents_OnMoved = 4,
        DISPID_ISCRDataDefControllerEvents_OnChanging = 5,
        DISPID_ISCRDataDefControllerEvents_OnAdding = 6,
        DISPID_ISCRDataDefControllerEvents_OnRemoving = 7,
        DISPID_ISCRDataDefControllerEvents_OnMoving = 8,
        DISPID_ISCRDataDefControllerEvents_OnBeginTransaction = 9,
        DISPID_ISCRDataDefControllerEvents_OnEndTransaction = 10
    }

    /// <summary>
    /// It has the same two-value shape as the custom-function enum: OnChanged is 1 and OnChanging
    /// is 2, under its own GUID.
    /// </summary>
    [Guid("F19EA07E-7F41-4434-B9E1-3FF20EEEAC02")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCRPrintOutputControllerEventsEnum
    {
        DISPID_ISCRPrintOutputControllerEvents_OnChanged = 1,
        DISPID_ISCRPrintOutputControllerEvents_OnChanging = 2
    }

    /// <summary>
    /// There are no Moved or Moving members here, so the in-progress values sit 3 after their
    /// counterparts: OnAdding is 5, which is OnAdded 2 plus 3. The transaction members follow at 7
    /// and 8.
    /// </summary>
    [Guid("106FCEA8-11E3-4A34-A445-4D32C243BE35")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCRReportDefController2EventsEnum
    {
        DISPID_ISCRReportDefController2Events_OnChanged = 1,
        DISPID_ISCRReportDefController2Events_OnAdded = 2,
        DISPID_ISCRReportDefController2Events_OnRemoved = 3,
        DISPID_ISCRReportDefController2Events_OnChanging = 4,
        DISPID_ISCRReportDefController2Events_OnAdding = 5,
        DISPID_ISCRReportDefController2Events_OnRemoving = 6,
        DISPID_ISCRReportDefController2Events_OnBeginTransaction = 7,
        DISPID_ISCRReportDefController2Events_OnEndTransaction = 8
    }

    /// <summary>
    /// This enum shares names with the "2" variant above but carries its own GUID and a different
    /// numbering. Here 4 is OnObjectBoundChanged, while in the other enum 4 is OnChanging, so a
    /// DISPID must always be read against the right enum.
    /// </summary>
    [Guid("C03F33C2-6051-47C4-A5AF-A41A123E9323")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCRReportDefControllerEventsEnum
    {
        DISPID_ISCRReportDefControllerEvents_OnChanged = 1,
        DISPID_ISCRReportDefControllerEvents_OnAdded = 2,
        DISPID_ISCRReportDefControllerEvents_OnRemoved = 3,
        DISPID_ISCRReportDefControllerEvents_OnObjectBoundChanged = 4
    }

    /// <summary>
    /// Values 1–6 are contiguous, then the list jumps to 10, leaving 7–9 unused in this enum. Code
    /// that maps DISPIDs by range or array index must not assume the numbers are dense.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("B73E9160-9B10-11D3-8C8E-00A0C9E71919")]
    public enum DISPID_ISCRRowsetControllerEventsEnum
    {
        DISPID_OnRowsetChanged = 1,
        DISPID_OnRowsetBatchChanged = 2,
        DISPID_OnTotallerChanged = 3,
        DISPID_OnCacheStatusChanged = 4,
        DISPID_OnBrowseValuesChanged = 5,
        DISPID_OnSearchResultChanged = 6,
        DISPID_OnCacheStatusChanging = 10
    }

    /// <summary>
    /// These numbers start at 16, and 17 and 18 are missing, so the range runs 16, 19, 20 … 33.
    /// Each name is bound to its exact value, and renumbering one would break dispatch for that
    /// member.
    /// </summary>
    [Guid("6D4E5732-0EB6-4702-BCE2-B1CA23B1C1BF")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISCRSubreportClientDocumentEnum
    {
        DISPID_SubreportClientDocument_UndoManager = 16,
        DISPID_SubreportClientDocument_Name = 19,
        DISPID_SubreportClientDocument_DataDefController = 20,
        DISPID_SubreportClientDocument_DatabaseController = 21,
        DISPID_SubreportClientDocument_RowsetController = 22,
        DISPID_SubreportClientDocument_ReportDefController = 23,
        DISPID_SubreportClientDocument_SearchController = 24,
        DISPID_SubreportClientDocument_PrintOutputController = 25,
        DISPID_SubreportClientDocument_Document = 26,
        DISPID_SubreportClientDocument_ReportOptions = 27,
        DISPID_SubreportClientDocument_ModifyReportOptions = 28,
        DISPID_SubreportClientDocument_SubreportLinks = 29,
        DISPID_SubreportClientDocument_EnableOnDemand = 30,
        DISPID_SubreportClientDocument_IsImported = 31,
        DISPID_SubreportClientDocument_EnableReimport = 32,
        DISPID_SubreportClientDocument_SubreportLocation = 33
    }

    /// <summary>
    /// The numbering skips 4 and 8, where the cube and data-definition enums put Moved and Moving,
    /// and then continues at 11–13. A switch over these values should treat 4 and 8 as undefined.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("60374871-7B8C-11D3-9176-00902741EE7C")]
    public enum DISPID__ISCRDatabaseControllerEventsEnum
    {
        DISPID__ISCRDatabaseControllerEventsOnChanged = 1,
        DISPID__ISCRDatabaseControllerEventsOnAdded = 2,
        DISPID__ISCRDatabaseControllerEventsOnRemoved = 3,
        DISPID__ISCRDatabaseControllerEventsOnChanging = 5,
        DISPID__ISCRDatabaseControllerEventsOnAdding = 6,
        DISPID__ISCRDatabaseControllerEventsOnRemoving = 7,
        DISPID__ISCRDatabaseControllerEventsOnBeginTransaction = 9,
        DISPID__ISCRDatabaseControllerEventsOnEndTransaction = 10,
        DISPID__ISCRDatabaseControllerEventsOnAliasChanged = 11,
        DISPID__ISCRDatabaseControllerEventsOnDataSourceChanging = 12,
        DISPID__ISCRDatabaseControllerEventsOnDataSourceChanged = 13
    }

    /// <summary>
    /// ComImport makes the runtime back this class with a COM object, and ClassInterface None means
    /// no automatic class interface is made, so members are reached through the listed interfaces.
    /// ComSourceInterfaces names the event source interface; the names are separated by null
    /// characters and a double null ends the list. FCanCreate marks this coclass as creatable in
    /// the type library, which the other two classes here do not declare.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
    [ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRCubeDefControllerEvents\0\0")]
    [Guid("1DFCA5BF-F761-4A4C-B1F1-7EB07F7F2423")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CubeDefControllerClass
        : ISCRCubeDefController,
            CubeDefController,
            _ISCRCubeDefControllerEvents_Event
    {
        /// <summary>
        /// This takes any object as a raw IUnknown pointer. FHidden hides it from type-library
        /// browsers, but it can still be called from managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Advise([MarshalAs(UnmanagedType.IUnknown)] object pVal);

        /// <summary>
        /// This matches Advise, with DISPID 3 and the same IUnknown marshaling for its argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Unadvise([MarshalAs(UnmanagedType.IUnknown)] object pVal);

        /// <summary>
        /// The DISPIDs jump from 3 to 6, so 4 and 5 have no member on this class. The data
        /// definition is passed in as an interface pointer, and the bool result comes back from the
        /// COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool Fix(
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.DataDefinition pDataDefinition
        );

        /// <summary>
        /// This predicate and CanUseAsHierarchyLevelField let a caller test a field before passing
        /// it to AddMeasure or to the Add…ByField methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool CanUseAsMeasureField(
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.ISCRField Field
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool CanUseAsHierarchyLevelField(
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.ISCRField Field
        );

        /// <summary>
        /// The summary operation travels as its enum value, so only values defined by
        /// CrSummaryOperationEnum have a defined meaning on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int AddMeasure(
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.ISCRField Field,
            [In] DataDefModel.CrSummaryOperationEnum SummaryOperation
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void RemoveMeasure([In] int Index);

        /// <summary>
        /// COM dispatch has no overloading, so the object form here and the field form below each
        /// need their own name and DISPID (11 and 12).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int AddDimension(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.HierarchyLevel HierarchyLevel
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int AddDimensionByField(
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.ISCRField Field
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void RemoveDimension([In] int Index);

        /// <summary>
        /// The dimension and the level position travel together. AtLevel is a plain int, and any
        /// range check on it happens in the COM component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern int AddHierarchyLevel(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] int AtLevel,
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.HierarchyLevel HierarchyLevel
        );

        /// <summary>
        /// This is the field-based twin of AddHierarchyLevel, with the same Dimension and AtLevel
        /// pair but DISPID 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern int AddHierarchyLevelByField(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] int AtLevel,
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.ISCRField Field
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void RemoveHierarchyLevel(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] int AtLevel
        );

        /// <summary>
        /// NewName is marshaled as a BSTR. The rename methods at DISPIDs 17–19 all follow this
        /// pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void ModifyMeasureName(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Measure Measure,
            [In][MarshalAs(UnmanagedType.BStr)] string NewName
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void ModifyDimensionName(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In][MarshalAs(UnmanagedType.BStr)] string NewName
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void ModifyHierarchyLevelName(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] int AtLevel,
            [In][MarshalAs(UnmanagedType.BStr)] string NewName
        );

        /// <summary>
        /// The flag and the name are sent in one call, so both reach the COM side together.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void ModifyHierarchyLevelAll(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] bool HasLevelAll,
            [In][MarshalAs(UnmanagedType.BStr)] string NewLevelAllName
        );

        /// <summary>
        /// Add and Remove take the same CrDateHierarchyOptionsEnum value.
        /// FindDateTimeHierarchyLevel accepts that same type, so one value can be used to add, find
        /// and remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void AddDimensionDateTimeOptions(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] CubeDefModel.CrDateHierarchyOptionsEnum options
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void RemoveDimensionDateTimeOptions(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] CubeDefModel.CrDateHierarchyOptionsEnum options
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void ModifyMeasureOperation(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Measure Measure,
            [In] DataDefModel.CrSummaryOperationEnum SummaryOperation
        );

        /// <summary>
        /// The Find methods come in pairs, one by object and one by name (24/25, 26/27, 28/30). All
        /// return an int from the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern int FindMeasure(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Measure Measure
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern int FindMeasureByName(
            [In][MarshalAs(UnmanagedType.BStr)] string MeasureName
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int FindDimension(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern int FindDimensionByName(
            [In][MarshalAs(UnmanagedType.BStr)] string DimensionName
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern int FindHierarchyLevel(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.HierarchyLevel HierarchyLevel
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern int FindDateTimeHierarchyLevel(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In] CubeDefModel.CrDateHierarchyOptionsEnum options
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern int FindHierarchyLevelByName(
            [In][MarshalAs(UnmanagedType.Interface)]
            CubeDefModel.Dimension Dimension,
            [In][MarshalAs(UnmanagedType.BStr)] string HieraracyLevelName
        );

        /// <summary>
        /// The return attribute marshals the result BSTR back into a managed string. Note that the
        /// argument order here is operation first, then field, the reverse of AddMeasure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string MakeMeasureDefaultName(
            [In] DataDefModel.CrSummaryOperationEnum SummaryOperation,
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.ISCRField Field
        );

        /// <summary>
        /// This takes the same DataDefinition interface type as Fix.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void MakeDefaultCubeDefinition(
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.DataDefinition DataDefinition
        );
    }

    /// <summary>
    /// Unlike the cube controller, this class carries neither FCanCreate nor FHidden, so the type
    /// library neither marks it creatable nor hides it.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRCustomFunctionControllerEvents\0\0")]
    [Guid("8A3CDC0E-B2A8-41C7-B722-29C76D18A7C6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CustomFunctionControllerClass
        : ISCRCustomFunctionController, CustomFunctionController, _ISCRCustomFunctionControllerEvents_Event
    {
        /// <summary>
        /// The [In] on this parameter only states the default direction for a by-value argument, so
        /// the call marshals the same way as the cube controller's Advise.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Advise([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Unadvise([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);

        /// <summary>
        /// The collection comes back as a COM interface pointer, not a managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DataDefModel.CustomFunctions GetCustomFunctions();

        /// <summary>
        /// MarshalAs Struct on an object parameter sends it as a VARIANT, so OldCustomFunction can
        /// hold any VARIANT-compatible value, and the COM side decides how to read it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Modify(
            [In][MarshalAs(UnmanagedType.Struct)] object OldCustomFunction,
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.CustomFunction NewCustomFunction
        );
    }

    /// <summary>
    /// This class lists no event source interface and has no Advise or Unadvise, so it raises no
    /// events through this binding.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("88E84599-8A62-4166-BA34-34D259E24CA5")]
    public class DataConditionFormulaControllerClass
        : ISCRDataConditionFormulaController, DataConditionFormulaController
    {
        /// <summary>
        /// It is the only member, at DISPID 1. The formula is sent as an interface, and the result
        /// comes back as a BSTR marshaled into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Check(
            [In][MarshalAs(UnmanagedType.Interface)]
            DataDefModel.DataConditionFormula DataConditionFormula
        );
    }
}
