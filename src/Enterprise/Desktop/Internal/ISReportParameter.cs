/*
 * Declares the COM view of one report parameter: its prompt settings, flags that describe the
 * kinds of values it accepts, and two value collections. CurrentValues and DefaultValues are
 * ISReportParameterValues lists whose items expose single or range views. CreateSingleValue and
 * CreateRangeValue build new value objects, and ISReportParameterValues.Add takes a
 * ReportParameterValue to append one. PromptOnDemandViewing is the only writable property.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [Guid("E43FFF00-55BC-11D3-A5F8-00A0C9A40F1D"), ComImport, TypeLibType((short) 0x1040)]
    public interface ISReportParameter
    {
        /// <summary>
        /// These two methods are declared first, so they take the earliest vtable slots, ahead of
        /// every appended property.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)]
        ReportParameterSingleValue CreateSingleValue();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall)]
        ReportParameterRangeValue CreateRangeValue();
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues CurrentValues { get; }
        AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues DefaultValues { get; }
        bool DisallowEditing { get; }
        object DynamicCascadePromptData { get; }
        string DynamicCascadePromptGroupID { get; }
        string EditMask { get; }
        bool EnableExclusiveGroup { get; }
        bool EnableMultipleValues { get; }
        bool EnableNullValue { get; }
        bool EnableRangeLimit { get; }
        bool EnableShowDescriptionOnly { get; }
        bool EnableSortBasedOnDesc { get; }
        short GroupNumber { get; }
        bool HasDynamicCascadePrompt { get; }
        bool InUse { get; }
        bool IsCurrentValueSet { get; }
        bool IsDataParameter { get; }
        bool IsDefaultValueSet { get; }
        bool IsOptional { get; }
        object MaximumValue { get; }
        object MinimumValue { get; }
        string ParameterName { get; }
        bool PartOfGroup { get; }
        string Prompt { get; }
        /// <summary>
        /// As the only property with a setter, it takes two consecutive vtable slots, getter then
        /// setter, at its place in declaration order.
        /// </summary>
        bool PromptOnDemandViewing { get; set; }
        string ReportName { get; }
        bool SupportsDiscreteValues { get; }
        bool SupportsRangeValues { get; }
        string ValueDisplayString { get; }
        AlraLios.Enterprise.Desktop.CeReportVariableValueType ValueType { get; }
    }
}
