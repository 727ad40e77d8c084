/*
 * Converts report parameters between a desktop ReportParameters collection, which is indexed from
 * 1, and a ParameterFields list, which is indexed from 0. PopulateParameterFields clears the list
 * and builds one ParameterField per report parameter, copying its settings and turning its stored
 * value strings into typed objects through SetReportParameterValuesToParameterField and
 * StringToParameterValueObject. MergeFromParameterFields goes the other way: it pairs items by
 * position and, where names match, rewrites the report parameter's current values as strings
 * through ParameterValueObjectToString. Both directions use a '.' decimal separator, no group
 * separator, and the Date(...), DateTime(...) and Time(...) text forms. Report parameters and
 * value collections read from the desktop side are disposed after use.
 */
namespace AlraLios.Enterprise.WebControls
{
    using AlraLios.Enterprise.Desktop;
    using AlraLios.Shared;
    using System;
    using System.Globalization;

    internal class ReportParametersUtils
    {
        private const string DATE = "Date";
        private const string DATE_FORMAT = "'Date'(yyyy,M,d)";
        private const string DATETIME = "DateTime";
        private const string DATETIME_FORMAT = "'DateTime'(yyyy,M,d,H,m,s)";
        private const int MAX_STRINGS = 6;
        private const string NEUTRAL_DECIMAL_SEPARATOR = ".";
        private const string NEUTRAL_GROUP_SEPARATOR = "";
        private const string TIME = "Time";
        private const string TIME_FORMAT = "'Time'(H,m,s)";

        /// <summary>
        /// Writes the current values held in paramFields back into rptParams, matching items by
        /// position rather than by name. With three report parameters, i runs 1 to 3 and reads
        /// paramFields[0] to paramFields[2]. So paramFields must hold at least rptParams.Count
        /// entries, in the same order.
        /// </summary>
        internal static void MergeFromParameterFields(ParameterFields paramFields, AlraLios.Enterprise.Desktop.ReportParameters rptParams)
        {
            if (paramFields == null)
            {
                throw new ArgumentNullException("paramFields", "paramFields must not be null");
            }
            if (rptParams == null)
            {
                throw new ArgumentNullException("rptParams", "rptParams must not be null");
            }
            for (int i = 1; i <= rptParams.Count; i++)
            {
                ReportParameter reportParameter;
                // Each report parameter fetched by the indexer is disposed once its merge
                // finishes, including when the merge throws.
                using (reportParameter = rptParams[i])
                {
                    // The -1 converts the 1-based report index into the 0-based field index.
                    ParameterField field = paramFields[i - 1];
                    MergeToReportParameterFromParameterField(field, reportParameter);
                }
            }
        }

        /// <summary>
        /// Replaces the contents of paramFields with one new field per report parameter, in the
        /// order rptParams enumerates them.
        /// </summary>
        internal static void PopulateParameterFields(AlraLios.Enterprise.Desktop.ReportParameters rptParams, ParameterFields paramFields)
        {
            if (rptParams == null)
            {
                throw new ArgumentNullException("rptParams", "rptParams must not be null");
            }
            if (paramFields == null)
            {
                throw new ArgumentNullException("paramFields", "paramFields must not be null");
            }
            // Cleared first so that calling this again on the same list does not leave earlier
            // fields beside the new ones.
            paramFields.Clear();
            foreach (ReportParameter reportParameter in rptParams)
            {
                using (reportParameter)
                {
                    ParameterField field = new ParameterField();
                    PopulateParameterField(reportParameter, field);
                    paramFields.Add(field);
                }
            }
        }

        /// <summary>
        /// Copies the metadata of one report parameter onto a field, then converts both its current
        /// and its default value collections using the parameter's ValueType.
        /// </summary>
        private static void PopulateParameterField(ReportParameter rptParam, ParameterField paramField)
        {
            if (rptParam == null)
            {
                throw new ArgumentNullException("rptParams", "rptParams must not be null");
            }
            if (paramField == null)
            {
                throw new ArgumentNullException("paramField", "paramField must not be null");
            }
            paramField.ParameterFieldName = rptParam.ParameterName;
            paramField.PromptText = rptParam.Prompt;
            paramField.ReportName = rptParam.ReportName;
            paramField.EditMask = rptParam.EditMask;
            paramField.HasCurrentValue = rptParam.IsCurrentValueSet;
            paramField.EnableAllowMultipleValue = rptParam.EnableMultipleValues;
            paramField.EnableNullValue = rptParam.EnableNullValue;
            // Inverted, because the report side stores a "disallow" flag while the field stores an
            // "allow" flag.
            paramField.EnableAllowEditingDefaultValue = !rptParam.DisallowEditing;
            // A value type not listed here leaves ParameterValueKind as it already was on the
            // field.
            switch (rptParam.ValueType)
            {
                case CeReportVariableValueType.ceRVNumber:
                    paramField.ParameterValueKind = ParameterValueKind.NumberParameter;
                    break;

                case CeReportVariableValueType.ceRVString:
                    paramField.ParameterValueKind = ParameterValueKind.StringParameter;
                    break;

                case CeReportVariableValueType.ceRVDate:
                    paramField.ParameterValueKind = ParameterValueKind.DateParameter;
                    break;

                case CeReportVariableValueType.ceRVDateTime:
                    paramField.ParameterValueKind = ParameterValueKind.DateTimeParameter;
                    break;

                case CeReportVariableValueType.ceRVTime:
                    paramField.ParameterValueKind = ParameterValueKind.TimeParameter;
                    break;

                case CeReportVariableValueType.ceRVBoolean:
                    paramField.ParameterValueKind = ParameterValueKind.BooleanParameter;
                    break;

                case CeReportVariableValueType.ceRVCurrency:
                    paramField.ParameterValueKind = ParameterValueKind.CurrencyParameter;
                    break;
            }
            paramField.ParameterType = AlraLios.Shared.ParameterType.ReportParameter;
            // If the parameter supports neither discrete nor range values, DiscreteOrRangeKind is
            // left unchanged.
            if (rptParam.SupportsDiscreteValues && rptParam.SupportsRangeValues)
            {
                paramField.DiscreteOrRangeKind = AlraLios.Shared.DiscreteOrRangeKind.DiscreteAndRangeValue;
            }
            else if (rptParam.SupportsDiscreteValues)
            {
                paramField.DiscreteOrRangeKind = AlraLios.Shared.DiscreteOrRangeKind.DiscreteValue;
            }
            else if (rptParam.SupportsRangeValues)
            {
                paramField.DiscreteOrRangeKind = AlraLios.Shared.DiscreteOrRangeKind.RangeValue;
            }
            // Minimum and maximum are copied only when the range limit is enabled; otherwise the
            // field keeps its own values.
            if (rptParam.EnableRangeLimit)
            {
                paramField.MinimumValue = rptParam.MinimumValue;
                paramField.MaximumValue = rptParam.MaximumValue;
            }
            // Only the description-based sort is set here; when the flag is false, the field's
            // sort method is not touched.
            if (rptParam.EnableSortBasedOnDesc)
            {
                paramField.DefaultValueSortMethod = AlraLios.Shared.DefaultValueSortMethod.BasedOnDescription;
            }
            paramField.DefaultValueDisplayType = rptParam.EnableShowDescriptionOnly ? AlraLios.Shared.DefaultValueDisplayType.Description : AlraLios.Shared.DefaultValueDisplayType.DescriptionAndValue;
            // The collection is disposed in finally so it is released even if parsing a value
            // throws. A null collection still fails inside the callee with ArgumentNullException.
            ReportParameterValues currentValues = rptParam.CurrentValues;
            try
            {
                SetReportParameterValuesToParameterField(currentValues, paramField.CurrentValues, rptParam.ValueType);
            }
            finally
            {
                if (currentValues != null)
                {
                    currentValues.Dispose();
                }
            }
            ReportParameterValues defaultValues = rptParam.DefaultValues;
            try
            {
                SetReportParameterValuesToParameterField(defaultValues, paramField.DefaultValues, rptParam.ValueType);
            }
            finally
            {
                if (defaultValues != null)
                {
                    defaultValues.Dispose();
                }
            }
        }

        /// <summary>
        /// Clears the target and then adds one entry per report value. Single values become
        /// discrete values, range values become range values with mapped bound types, and null
        /// values become a discrete value holding null. A value that matches none of these three
        /// checks is dropped.
        /// </summary>
        private static void SetReportParameterValuesToParameterField(ReportParameterValues rptParamValues, ParameterValues paramFieldValues, CeReportVariableValueType valueType)
        {
            if (rptParamValues == null)
            {
                throw new ArgumentNullException("rptParamValues", "rptParamValues must not be null");
            }
            if (paramFieldValues == null)
            {
                throw new ArgumentNullException("paramFieldValues", "paramFieldValues must not be null");
            }
            paramFieldValues.Clear();
            foreach (ReportParameterValue value2 in rptParamValues)
            {
                using (value2)
                {
                    ParameterDiscreteValue v;
                    // Single values are checked first, so a single value marked null becomes a
                    // discrete null here and never reaches the IsNull branch below.
                    if (value2.IsSingleValue)
                    {
                        ReportParameterValue reportParameterValue;
                        v = new ParameterDiscreteValue();
                        if (value2.IsNull)
                        {
                            v.Value = null;
                        }
                        else
                        {
                            reportParameterValue = value2;
                            v.Value = StringToParameterValueObject(((ReportParameterSingleValue) reportParameterValue).Value, valueType);
                        }
                        paramFieldValues.Add(v);
                    }
                    else if (value2.IsRangeValue)
                    {
                        ReportParameterSingleValue fromValue;
                        ParameterRangeValue range;
                        ReportParameterSingleValue toValue;
                        ReportParameterValue reportParameterValue = value2;
                        ReportParameterRangeValue rBounds = (ReportParameterRangeValue) reportParameterValue;
                        range = new ParameterRangeValue();
                        // Maps the two flags to a bound type. When HasNoLowerBound is false and
                        // IncludesLowerBound is false, the bound is exclusive. When
                        // HasNoLowerBound is true, the bound is NoBound whatever
                        // IncludesLowerBound says. When HasNoLowerBound is false and
                        // IncludesLowerBound is true, the bound is inclusive.
                        if (!rBounds.HasNoLowerBound && !rBounds.IncludesLowerBound)
                        {
                            range.LowerBoundType = RangeBoundType.BoundExclusive;
                        }
                        else if (rBounds.HasNoLowerBound)
                        {
                            range.LowerBoundType = RangeBoundType.NoBound;
                        }
                        else if (rBounds.IncludesLowerBound)
                        {
                            range.LowerBoundType = RangeBoundType.BoundInclusive;
                        }
                        // The upper bound uses the same mapping as the lower bound.
                        if (!rBounds.HasNoUpperBound && !rBounds.IncludesUpperBound)
                        {
                            range.UpperBoundType = RangeBoundType.BoundExclusive;
                        }
                        else if (rBounds.HasNoUpperBound)
                        {
                            range.UpperBoundType = RangeBoundType.NoBound;
                        }
                        else if (rBounds.IncludesUpperBound)
                        {
                            range.UpperBoundType = RangeBoundType.BoundInclusive;
                        }
                        // The FromValue object is fetched and parsed only for a bounded end; an
                        // open end gets a null StartValue.
                        if (range.LowerBoundType != RangeBoundType.NoBound)
                        {
                            using (fromValue = ((ReportParameterRangeValue)reportParameterValue).FromValue)
                            {
                                range.StartValue = StringToParameterValueObject(fromValue.Value, valueType);
                            }
                        }
                        else
                        {
                            range.StartValue = null;
                        }
                        // The same applies to the upper end: ToValue is fetched only for a bounded
                        // end, and an open end gets a null EndValue.
                        if (range.UpperBoundType != RangeBoundType.NoBound)
                        {
                            using (toValue = ((ReportParameterRangeValue)reportParameterValue).ToValue)
                            {
                                range.EndValue = StringToParameterValueObject(toValue.Value, valueType);
                            }
                        }
                        else
                        {
                            range.EndValue = null;
                        }
                        paramFieldValues.Add(range);
                    }
                    else if (value2.IsNull)
                    {
                        v = new ParameterDiscreteValue();
                        v.Value = null;
                        paramFieldValues.Add(v);
                    }
                }
            }
        }

        /// <summary>
        /// Parses a stored parameter string into a typed object. Boolean strings become bool,
        /// number and currency strings become double, and the three date kinds become DateTime. Any
        /// other type returns the string unchanged. bool.Parse and double.Parse throw on text they
        /// cannot read, and a null sIn throws for every listed type.
        /// </summary>
        internal static object StringToParameterValueObject(string sIn, CeReportVariableValueType valueType)
        {
            switch (valueType)
            {
                case CeReportVariableValueType.ceRVBoolean:
                    return bool.Parse(sIn);

                case CeReportVariableValueType.ceRVNumber:
                case CeReportVariableValueType.ceRVCurrency:
                {
                    // Fixed separators make the result independent of the current culture:
                    // "1234.5" parses to 1234.5 under any locale.
                    NumberFormatInfo provider = new NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";
                    provider.NumberGroupSeparator = "";
                    return double.Parse(sIn, provider);
                }
                case CeReportVariableValueType.ceRVDate:
                {
                    string sTrim = sIn.Trim();
                    // Text without the expected prefix is returned as the original, untrimmed
                    // string, so callers can receive a string rather than a DateTime.
                    if (!sTrim.StartsWith("Date"))
                    {
                        return sIn;
                    }
                    // The format has a quoted literal Date, followed by unpadded numbers in
                    // parentheses. "DateTime" also starts with "Date", so a DateTime-form string
                    // passes the prefix check here but fails ParseExact with FormatException.
                    return DateTime.ParseExact(sTrim, "'Date'(yyyy,M,d)", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
                }
                case CeReportVariableValueType.ceRVDateTime:
                {
                    string sTrim = sIn.Trim();
                    if (!sTrim.StartsWith("DateTime"))
                    {
                        return sIn;
                    }
                    return DateTime.ParseExact(sTrim, "'DateTime'(yyyy,M,d,H,m,s)", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
                }
                case CeReportVariableValueType.ceRVTime:
                {
                    string sTrim = sIn.Trim();
                    if (!sTrim.StartsWith("Time"))
                    {
                        return sIn;
                    }
                    // NoCurrentDateDefault makes the parsed time carry the date of
                    // DateTime.MinValue instead of today's date.
                    return DateTime.ParseExact(sTrim, "'Time'(H,m,s)", CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault);
                }
            }
            return sIn;
        }

        /// <summary>
        /// Replaces the report parameter's current values with the field's current values, but only
        /// when the two names are equal; on a mismatch, nothing is changed and no error is raised.
        /// </summary>
        private static void MergeToReportParameterFromParameterField(ParameterField paramField, ReportParameter rptParam)
        {
            if (paramField == null)
            {
                throw new ArgumentNullException("paramField", "paramField must not be null");
            }
            if (rptParam == null)
            {
                throw new ArgumentNullException("rptParam", "rptParam must not be null");
            }
            if (paramField.ParameterFieldName == rptParam.ParameterName)
            {
                using (ReportParameterValues values = rptParam.CurrentValues)
                {
                    // Cleared first so that the report parameter ends up with exactly the field's
                    // values and not with earlier values added to them.
                    values.Clear();
                    foreach (ParameterValue value2 in paramField.CurrentValues)
                    {
                        // Only discrete and range values are written; a value of any other kind is
                        // skipped.
                        if (value2.Kind == AlraLios.Shared.DiscreteOrRangeKind.DiscreteValue)
                        {
                            ReportParameterSingleValue singleValue = rptParam.CreateSingleValue();
                            ParameterDiscreteValue value3 = (ParameterDiscreteValue) value2;
                            // A null discrete value is recorded as IsNull rather than passed to
                            // ParameterValueObjectToString, which would fail on null in every
                            // branch.
                            if (value3.Value == null)
                            {
                                singleValue.IsNull = true;
                            }
                            else
                            {
                                singleValue.Value = ParameterValueObjectToString(value3.Value, paramField.ParameterValueKind);
                            }
                            values.Add(singleValue);
                        }
                        else if (value2.Kind == AlraLios.Shared.DiscreteOrRangeKind.RangeValue)
                        {
                            ReportParameterRangeValue value4 = rptParam.CreateRangeValue();
                            ParameterRangeValue value5 = (ParameterRangeValue) value2;
                            // This is the reverse of the mapping used when reading. For example,
                            // BoundExclusive gives HasNo false and Includes false, and NoBound
                            // gives HasNo true and Includes false.
                            value4.HasNoLowerBound = value5.LowerBoundType == RangeBoundType.NoBound;
                            value4.HasNoUpperBound = value5.UpperBoundType == RangeBoundType.NoBound;
                            value4.IncludesLowerBound = value5.LowerBoundType == RangeBoundType.BoundInclusive;
                            value4.IncludesUpperBound = value5.UpperBoundType == RangeBoundType.BoundInclusive;
                            // Open ends get no value. A bounded end with a null StartValue or
                            // EndValue throws in the conversion for date and number kinds.
                            if (!value4.HasNoLowerBound)
                            {
                                value4.FromValue.Value = ParameterValueObjectToString(value5.StartValue, paramField.ParameterValueKind);
                            }
                            if (!value4.HasNoUpperBound)
                            {
                                value4.ToValue.Value = ParameterValueObjectToString(value5.EndValue, paramField.ParameterValueKind);
                            }
                            values.Add(value4);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formats a typed value back into the string forms that StringToParameterValueObject
        /// reads. The date and number kinds unbox directly, so a value of any other runtime type,
        /// such as a boxed int for a number kind, throws InvalidCastException. Other kinds use
        /// ToString, so true becomes "True", which bool.Parse reads back.
        /// </summary>
        private static string ParameterValueObjectToString(object paramValue, ParameterValueKind valueKind)
        {
            string str = string.Empty;
            switch (valueKind)
            {
                case ParameterValueKind.DateParameter:
                {
                    DateTime dtDate = (DateTime) paramValue;
                    return dtDate.ToString("'Date'(yyyy,M,d)", CultureInfo.InvariantCulture);
                }
                case ParameterValueKind.DateTimeParameter:
                {
                    DateTime dt = (DateTime) paramValue;
                    return dt.ToString("'DateTime'(yyyy,M,d,H,m,s)", CultureInfo.InvariantCulture);
                }
                case ParameterValueKind.TimeParameter:
                {
                    DateTime time = (DateTime) paramValue;
                    return time.ToString("'Time'(H,m,s)");
                }
                case ParameterValueKind.NumberParameter:
                case ParameterValueKind.CurrencyParameter:
                {
                    // The same separators used when parsing, so 1234.5 becomes "1234.5" with no
                    // grouping whatever the locale.
                    NumberFormatInfo provider = new NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";
                    provider.NumberGroupSeparator = "";
                    double num = (double) paramValue;
                    return num.ToString(provider);
                }
            }
            return paramValue.ToString();
        }
    }
}
