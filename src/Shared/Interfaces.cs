/*
 * Declares contracts for report parameters and their values, report components, rowset providers,
 * cache-key builders and searchable elements, with no implementation. IParameter and
 * IParameterField cover overlapping parameter settings under partly different member names.
 * Parameter values are typed as IParameterDiscreteValue or IParameterRangeValue, both extending
 * IParameterValue, and are gathered in IParameterValues, while IParameters collects parameter
 * fields. Search starts from an ISearchableElement, whose strategy resolves hits to
 * ISearchableTextElement instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AlraLios.Shared
{
    [System.CLSCompliant(true)]
    public interface ICacheKeyBuilder
    {
        string BuildCacheKey();
    }

    public interface IHasSearchableChildren
    {
        List<ISearchableElement> GetSearchableChildren();
    }

    [System.CLSCompliant(true)]
    public interface IParameter
    {
        string Name { get; set; }
        string PromptText { get; set; }
        string ReportName { get; set; }
        string EditMask { get; set; }
        bool AllowCustomValues { get; set; }
        bool AllowMultipleValues { get; set; }
        bool AllowNullValue { get; set; }
        bool IsOptionalPrompt { get; set; }
        ParameterType ReportParameterType { get; set; }
        ParameterValueKind ParameterValueType { get; set; }
        DiscreteOrRangeKind PromptingType { get; set; }
        DefaultValueDisplayType DefaultValueDisplayType { get; set; }
        DefaultValueSortOrder DefaultValueSortOrder { get; set; }
        DefaultValueSortMethod DefaultValueSortMethod { get; set; }
        object MaximumValue { get; set; }
        object MinimumValue { get; set; }
        ParameterValues CurrentValues { get; set; }
        ParameterValues DefaultValues { get; set; }
        ParameterFieldUsage2 ParameterFieldUsage2 { get; set; }
        Hashtable Attributes { get; set; }
    }

    [System.CLSCompliant(true)]
    public interface IParameterDiscreteValue : IParameterValue
    {
        object Value { get; set; }
        object DisplayValue { get; set; }
        /// <summary>
        /// Ancestors is typed with this same interface, so the values in it can carry Ancestors of
        /// their own.
        /// </summary>
        IList<IParameterDiscreteValue> Ancestors { get; set; }
    }

    [System.CLSCompliant(true)]
    public interface IParameterField
    {
        /// <summary>
        /// Unlike IParameter, the name, report name, value kind, null permission, limits, default
        /// values, usage and attributes are get-only here, so this interface offers no way to set
        /// them.
        /// </summary>
        string ParameterFieldName { get; }
        string PromptText { get; set; }
        string ReportName { get; }
        string EditMask { get; set; }
        bool HasCurrentValue { get; }
        bool EnableAllowEditingDefaultValue { get; set; }
        bool EnableAllowMultipleValue { get; set; }
        bool EnableNullValue { get; }
        bool IsOptionalPrompt { get; set; }
        ParameterType ParameterType { get; }
        ParameterValueKind ParameterValueKind { get; }
        DiscreteOrRangeKind DiscreteOrRangeKind { get; set; }
        DefaultValueSortOrder DefaultValueSortOrder { get; set; }
        DefaultValueSortMethod DefaultValueSortMethod { get; set; }
        object MaximumValue { get; }
        object MinimumValue { get; }
        ParameterValues CurrentValues { get; set; }
        ParameterValues DefaultValues { get; }
        ParameterFieldUsage2 ParameterFieldUsage2 { get; }
        Hashtable Attributes { get; }
        object LOVInfo { get; set; }
    }

    [System.CLSCompliant(true)]
    public interface IParameterRangeValue : IParameterValue
    {
        object LowerBound { get; set; }
        object UpperBound { get; set; }
        object DisplayStartValue { get; set; }
        object DisplayEndValue { get; set; }
        /// <summary>
        /// Each bound has its own RangeBoundType, so a range can be inclusive at one end, exclusive
        /// at the other, or open via NoBound.
        /// </summary>
        RangeBoundType UpperBoundType { get; set; }
        RangeBoundType LowerBoundType { get; set; }
    }

    [System.CLSCompliant(true)]
    public interface IParameterValue
    {
        string Description { get; set; }
    }

    [System.CLSCompliant(true)]
    public interface IParameterValues : IList, ICollection, IEnumerable
    {
        /// <summary>
        /// The new indexer hides IList's object indexer with a get-only ParameterValue one; a
        /// caller holding the collection as IList still sees the settable object indexer.
        /// </summary>
        new ParameterValue this[int index] { get; }
        int Add(ParameterValue parameterValue);
        void AddRange(ICollection parameterValues);
        void Insert(int index, ParameterValue parameterValue);
        void InsertRange(int index, ICollection parameterValues);
        bool IsNoValue { get; set; }
        ParameterDiscreteValue AddValue(object value);
        ParameterDiscreteValue AddValue(object value, object displayValue);
        ParameterRangeValue AddRangeValue(object lowerBound, object upperBound, RangeBoundType lowerBoundType, RangeBoundType upperBoundType);
        ParameterRangeValue AddRangeValue(object lowerBound, object upperBound, object displayStartValue, object displayEndValue, RangeBoundType lowerBoundType, RangeBoundType upperBoundType);
    }

    [System.CLSCompliant(true)]
    public interface IParameters : IList, ICollection, IEnumerable
    {
        new ParameterField this[int index] { get; }
        /// <summary>
        /// Besides position, fields are looked up by name alone or by name and subreportName; the
        /// Add overloads taking a value kind and prompting kind return a ParameterField, the longer
        /// one also taking a reportName.
        /// </summary>
        ParameterField this[string name] { get; }
        ParameterField this[string name, string subreportName] { get; }
        int Add(ParameterField parameterField);
        ParameterField Add(string name, ParameterValueKind valueType, DiscreteOrRangeKind promptingType);
        ParameterField Add(string name, ParameterValueKind valueType, DiscreteOrRangeKind promptingType, string reportName);
    }

    [System.CLSCompliant(true)]
    public interface IReportComponent
    {
        string WebServiceUrl { get; set; }
        IReportSource ReportSource { get; set; }
        string ToUri();
        NameValuePairs GetExtraData();
        void SetExtraData(NameValuePairs collection);
        /// <summary>
        /// bUriUpdated is an out parameter, so every implementation must assign it before
        /// returning.
        /// </summary>
        void UpdateDataWithResponse(ResponseContext response, out bool bUriUpdated);
    }

    [System.CLSCompliant(true)]
    public interface IReportSourceRowsetProvider
    {
        /// <summary>
        /// Dispose is declared directly rather than through IDisposable, so a using statement on
        /// this interface type does not compile and callers must call Dispose explicitly.
        /// </summary>
        void Dispose();
        AlraLios.ReportAppServer.DataDefModel.ISCRCursor CreateRowsetCursor(
            RequestContext requestContext,
            AlraLios.ReportAppServer.DataDefModel.GroupPath groupPath,
            AlraLios.ReportAppServer.DataDefModel.RowsetMetaData rowsetMetaData,
            int batchSize,
            int numBatchesToCache);
    }

    public interface ISearchableElement
    {
        AlraLios.Shared.Search.ISearchStrategy GetSearchStrategy();
    }

    public interface ISearchableTextElement : ISearchableElement
    {
        bool Highlight { get; set; }
        string getObjectText();
    }
}
