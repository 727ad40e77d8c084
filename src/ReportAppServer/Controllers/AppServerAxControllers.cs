/*
 * Declares four COM-imported dual interfaces through which managed code drives report-server
 * controllers for a cube definition, custom functions, data condition formulas and a data
 * definition. None of them is implemented here: the runtime binds each one to a COM object through
 * its Guid and marshals every call, sending strings as BSTR and model objects as interface
 * pointers. The data-definition interface also hands out further controllers as read-only
 * properties, so callers reach those controllers through it.
 */
using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.CubeDefModel;

namespace AlraLios.ReportAppServer.Controllers {
    /// <summary>
    /// The Guid is the interface identifier used when a COM object is cast to this type, so
    /// changing it makes that cast fail. Because the interface is imported and dual, the order in
    /// which members are declared fixes their vtable slots, so members must not be reordered,
    /// inserted or removed unless the COM side changes to match.
    /// </summary>
    [Guid("7B2A926E-B7E6-11D3-9DCF-00902741EE80")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    [ComImport]
    public interface ISCRCubeDefController {
        
        /// <summary>
        /// The argument is marshaled as a raw IUnknown pointer, so any COM-visible object can be
        /// passed. DispId values are the numbers that late-bound IDispatch callers use; this
        /// interface uses 2, 3 and 6 to 32, leaving 1, 4 and 5 unused.
        /// </summary>
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Advise([MarshalAs(UnmanagedType.IUnknown)] object pVal);

        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Unadvise([MarshalAs(UnmanagedType.IUnknown)] object pVal);

        /// <summary>
        /// A bool return on a COM interface crosses as VARIANT_BOOL by default and is converted to
        /// a managed bool on the way back.
        /// </summary>
        [DispId(6)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        bool Fix([In, MarshalAs(UnmanagedType.Interface)] DataDefinition pDataDefinition);

        [DispId(7)]
        bool CanUseAsMeasureField([In, MarshalAs(UnmanagedType.Interface)] ISCRField Field);

        [DispId(8)]
        bool CanUseAsHierarchyLevelField([In, MarshalAs(UnmanagedType.Interface)] ISCRField Field);

        [DispId(9)]
        int AddMeasure([In, MarshalAs(UnmanagedType.Interface)] ISCRField Field, [In] CrSummaryOperationEnum SummaryOperation);

        [DispId(10)]
        void RemoveMeasure([In] int Index);

        [DispId(11)]
        int AddDimension([In, MarshalAs(UnmanagedType.Interface)] HierarchyLevel HierarchyLevel);

        [DispId(12)]
        int AddDimensionByField([In, MarshalAs(UnmanagedType.Interface)] ISCRField Field);

        [DispId(13)]
        void RemoveDimension([In] int Index);

        /// <summary>
        /// The dimension, level position and level object all travel as separate arguments, so the
        /// int position is sent exactly as given, with no managed-side range check.
        /// </summary>
        [DispId(14)]
        int AddHierarchyLevel([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] int AtLevel, [In, MarshalAs(UnmanagedType.Interface)] HierarchyLevel HierarchyLevel);

        [DispId(15)]
        int AddHierarchyLevelByField([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] int AtLevel, [In, MarshalAs(UnmanagedType.Interface)] ISCRField Field);

        [DispId(16)]
        void RemoveHierarchyLevel([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] int AtLevel);

        [DispId(17)]
        void ModifyMeasureName([In, MarshalAs(UnmanagedType.Interface)] Measure Measure, [In, MarshalAs(UnmanagedType.BStr)] string NewName);

        [DispId(18)]
        void ModifyDimensionName([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In, MarshalAs(UnmanagedType.BStr)] string NewName);

        [DispId(19)]
        void ModifyHierarchyLevelName([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] int AtLevel, [In, MarshalAs(UnmanagedType.BStr)] string NewName);

        [DispId(20)]
        void ModifyHierarchyLevelAll([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] bool HasLevelAll, [In, MarshalAs(UnmanagedType.BStr)] string NewLevelAllName);

        [DispId(21)]
        void AddDimensionDateTimeOptions([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] CrDateHierarchyOptionsEnum options);

        [DispId(22)]
        void RemoveDimensionDateTimeOptions([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] CrDateHierarchyOptionsEnum options);

        [DispId(23)]
        void ModifyMeasureOperation([In, MarshalAs(UnmanagedType.Interface)] Measure Measure, [In] CrSummaryOperationEnum SummaryOperation);

        [DispId(24)]
        int FindMeasure([In, MarshalAs(UnmanagedType.Interface)] Measure Measure);

        [DispId(25)]
        int FindMeasureByName([In, MarshalAs(UnmanagedType.BStr)] string MeasureName);

        [DispId(26)]
        int FindDimension([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension);

        [DispId(27)]
        int FindDimensionByName([In, MarshalAs(UnmanagedType.BStr)] string DimensionName);

        [DispId(28)]
        int FindHierarchyLevel([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In, MarshalAs(UnmanagedType.Interface)] HierarchyLevel HierarchyLevel);

        [DispId(29)]
        int FindDateTimeHierarchyLevel([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In] CrDateHierarchyOptionsEnum options);

        [DispId(30)]
        int FindHierarchyLevelByName([In, MarshalAs(UnmanagedType.Interface)] Dimension Dimension, [In, MarshalAs(UnmanagedType.BStr)] string HieraracyLevelName);

        /// <summary>
        /// Marking the return as BStr lets the marshaler copy the native string into a managed
        /// string and free the BSTR, so the caller never has to release it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(31)]
        string MakeMeasureDefaultName([In] CrSummaryOperationEnum SummaryOperation, [In, MarshalAs(UnmanagedType.Interface)] ISCRField Field);

        [DispId(32)]
        void MakeDefaultCubeDefinition([In, MarshalAs(UnmanagedType.Interface)] DataDefinition DataDefinition);
    }

    /// <summary>
    /// Unlike the cube-definition interface, this type carries no FHidden flag, so it stays visible
    /// to type-library browsers even though its Advise and Unadvise members are hidden.
    /// </summary>
    [Guid("AF27B067-EE49-4320-8021-7B86D71B5F25")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ISCRCustomFunctionController {
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Advise([In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(3)]
        void Unadvise([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomFunctions GetCustomFunctions();

        /// <summary>
        /// UnmanagedType.Struct sends the first argument as a VARIANT, so any value the marshaler
        /// can wrap is accepted there, while the replacement must be a CustomFunction interface
        /// pointer.
        /// </summary>
        [DispId(7)]
        void Modify([In, MarshalAs(UnmanagedType.Struct)] object OldCustomFunction, [In, MarshalAs(UnmanagedType.Interface)] CustomFunction NewCustomFunction);
    }

    /// <summary>
    /// This single-member interface takes a formula object and returns its result as a
    /// BSTR-marshaled string.
    /// </summary>
    [ComImport()]
    [Guid("21AF7429-F0D0-4035-8B98-60A68D30E22D")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ISCRDataConditionFormulaController
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Check([MarshalAs(UnmanagedType.Interface), In] DataConditionFormula DataConditionFormula);
    }

    /// <summary>
    /// The dispatch numbers here are in hex: 0x64 is 100, 0x65 is 101, 0x6e is 110, 0x6f is 111 and
    /// 0x70 is 112, while the transaction pair uses 4 and 5.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("534CDDD6-B414-49B8-B695-13D3BE5A0DC4")]
    public interface ISCRDataDefController
    {
        [DispId(0x6e)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x6f)]
        void Unadvise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);

        /// <summary>
        /// Both transaction members take no arguments and return nothing, so a failure on the COM
        /// side can reach the caller only as an exception raised from its HRESULT.
        /// </summary>
        [DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void BeginTransaction();

        [DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void EndTransaction();

        /// <summary>
        /// The flag is passed by value as VARIANT_BOOL; the same parameter name also appears on
        /// UpdateData.
        /// </summary>
        [DispId(0x64), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ResetData([In] bool bClientOnly);

        [DispId(0x65), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void UpdateData([MarshalAs(UnmanagedType.Interface), In] DataDefinition pDataDefinition, [In] bool bClientOnly);

        /// <summary>
        /// The formula text is sent as a BSTR and the match comes back as an ISCRField interface
        /// pointer.
        /// </summary>
        [DispId(0x70)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISCRField FindFieldByFormulaForm([MarshalAs(UnmanagedType.BStr), In] string bsFormulaForm);

        /// <summary>The data definition and the sub-controllers that change it.</summary>
        DataDefinition DataDefinition { get; }
        /// <summary>
        /// These getters carry no DispId, so vtable calls through the dual interface reach them
        /// only by their declared position.
        /// </summary>
        DatabaseController DatabaseController { get; }
        GroupController GroupController { get; }
        FormulaFieldController FormulaFieldController { get; }
        ParameterFieldController ParameterFieldController { get; }
        /// <summary>
        /// Three properties share the FilterController type and are told apart only by which getter
        /// the caller uses.
        /// </summary>
        FilterController RecordFilterController { get; }
        FilterController GroupFilterController { get; }
        FilterController SavedDataFilterController { get; }
        ResultFieldController ResultFieldController { get; }
        RunningTotalFieldController RunningTotalFieldController { get; }
    }
}
