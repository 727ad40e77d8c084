/*
 * Declares the COM dual interface for adding, removing and replacing parameter fields, testing
 * value types, reading prompt and subreport parameter fields, and setting current values on a
 * report named by string. Its DispIds fall in two runs, 1 to 4 and 0x32 to 0x35, and late-bound
 * callers depend on each number staying fixed.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.DataDefModel;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("3ae3f2dc-d813-47f7-8184-c365eee5cd45")]
    public interface ISCRParameterFieldController
    {
        [DispId(1)]
        int Add([MarshalAs(UnmanagedType.Interface), In] ParameterField ParameterField);
        [DispId(2)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object ParameterField);
        [DispId(3)]
        void Modify([In, MarshalAs(UnmanagedType.Struct)] object OldParameterField, [MarshalAs(UnmanagedType.Interface), In] ParameterField NewParameterField);
        [DispId(4)]
        bool IsValidType([In] CrFieldValueTypeEnum FieldValueType);
        [DispId(0x32), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        Fields GetPromptParameterFields([Optional, In, MarshalAs(UnmanagedType.Interface)] PropertyBag pPromptProperties);
        [DispId(0x33)]
        void SetCurrentValues([In, MarshalAs(UnmanagedType.BStr)] string ReportName, [MarshalAs(UnmanagedType.BStr), In] string ParameterFieldName, [MarshalAs(UnmanagedType.Interface), In] Values Values);
        [DispId(0x34), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        Fields GetSubreportParameterFields();
        /// <summary>
        /// Takes a single VARIANT value, where SetCurrentValues takes a Values collection.
        /// </summary>
        [DispId(0x35)]
        void SetCurrentValue([MarshalAs(UnmanagedType.BStr), In] string ReportName, [MarshalAs(UnmanagedType.BStr), In] string fieldName, [MarshalAs(UnmanagedType.Struct), In] object Value);
    }
}
