/*
 * Converts between a report's parameter fields and the prompting object model. GetPromptUnits
 * reads the report source's parameter fields and takes current values from the report state when
 * it has some, or else from the field. It wraps each field in a ParameterPromptInfo inside its own
 * one-prompt PromptUnit. ParameterPromptInfo builds its list of values from the field's discrete
 * default values, and turns current values into CRPromptValue objects through ValueConverter. Once
 * the prompts are answered, UpdateParameterFieldValuesFromPromptUnits writes each prompt's
 * CurrentValues back into the matching field through ValueConverter.GetParameterValue.
 * ValueConverter also writes values as invariant text and reads them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using AlraLios.FenraBex.Clients.Lov;
using AlraLios.FenraBex.Clients.Prompting.Exceptions;
using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
using AlraLios.FenraBex.Common.Value;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Common.Value
{
    /// <summary>A typed value of a formula or prompt: a number, currency, boolean, date, date-time, time or text.</summary>
    public class FormulaValue
    {
        /// <summary>
        /// Type tag and raw object are stored as given; nothing checks that the object matches the
        /// tag (GetNonMemberFormulaValue pairs numberType with a double, currencyType with a
        /// decimal).
        /// </summary>
        private readonly PromptValueType m_Type;
        private readonly object m_Value;

        /// <summary>
        /// No validation: a null value is accepted, and a Discrete built on it reports Null.
        /// </summary>
        public FormulaValue(PromptValueType type, object value)
        {
            m_Type = type;
            m_Value = value;
        }

        public PromptValueType Type
        {
            get { return m_Type; }
        }

        public object Value
        {
            get { return m_Value; }
        }
    }
}

namespace AlraLios.FenraBex.Clients.CRPrompting
{
    /// <summary>What the Flex prompting of the web viewer reads and changes: the prompt units and the database logons.</summary>
    public interface IFlexPromptingInfo
    {
        IList<IPromptInfo_Constants.IPromptUnit> PromptUnits { get; }
        TableLogOnInfos GetDatabaseLogonInfosForPrompting(bool usePreviousResult);
        void SetDatabaseLogonInfosAfterPrompting(TableLogOnInfos promptLogons);
        ReportStateInfo GetReportStateInfo();
    }

    /// <summary>The prompt values of the report engine's prompting: discrete values, ranges and NULL.</summary>
    public abstract class CRPromptValue : IPromptValue
    {
        /// <summary>The null value a prompt that allows null takes.</summary>
        public static readonly IPromptValue NULL = new Discrete(null, null, null, false);

        /// <summary>
        /// Each subclass decides what null means: a Discrete with no value, or a Range with neither
        /// bound.
        /// </summary>
        public abstract bool Null { get; }
        public abstract IPromptValue DescriptionPromptValue { get; }

        /// <summary>
        /// A single value with an optional description and optional ancestors; the wrapped
        /// FormulaValue supplies both the raw value and its type.
        /// </summary>
        public class Discrete : CRPromptValue, IPromptValue_Constants.IDiscrete
        {
            private readonly FormulaValue m_Value;
            private readonly FormulaValue m_Description;
            private readonly IList<IPromptValue_Constants.IDiscrete> m_Ancestors;
            private readonly bool m_IsMember;

            public Discrete(FormulaValue value, FormulaValue description, IList<IPromptValue_Constants.IDiscrete> ancestors, bool isMember)
            {
                m_Value = value;
                m_Description = description;
                m_Ancestors = ancestors;
                m_IsMember = isMember;
            }

            public override bool Null
            {
                // Covers both ways of having no value: no FormulaValue at all (as in NULL), or a
                // FormulaValue wrapping null.
                get { return m_Value == null || m_Value.Value == null; }
            }

            public object Value
            {
                // Returns null instead of throwing when no FormulaValue was given.
                get { return m_Value == null ? null : m_Value.Value; }
            }

            public PromptValueType Type
            {
                // Falls back to stringType without a FormulaValue, the same default
                // PromptValueType.FromValue uses.
                get { return m_Value == null ? PromptValueType.stringType : m_Value.Type; }
            }

            public override IPromptValue DescriptionPromptValue
            {
                // Wraps the description in a new Discrete on every read, with no description,
                // ancestors or member flag of its own; Equals compares by value, so two reads
                // still compare equal.
                get { return m_Description == null ? null : new Discrete(m_Description, null, null, false); }
            }

            public IList<IPromptValue_Constants.IDiscrete> Ancestors
            {
                get { return m_Ancestors; }
            }

            /// <summary>
            /// Equality looks only at the raw value; type, description and ancestors are ignored.
            /// </summary>
            public override bool Equals(object obj)
            {
                Discrete other = obj as Discrete;
                if (other == null)
                    return false;
                // Any two null values are equal whatever their types; a null value never equals a
                // non-null one.
                if (Null || other.Null)
                    return Null == other.Null;
                // Uses the raw object's Equals, so a double 5.0 and a decimal 5 are not equal even
                // though both mean five.
                return Value.Equals(other.Value);
            }

            public override int GetHashCode()
            {
                // Consistent with Equals: every null value hashes to 0, others hash as their raw
                // value.
                return Null ? 0 : Value.GetHashCode();
            }
        }

        /// <summary>
        /// A range of two optional Discrete bounds; a missing bound is an open side.
        /// </summary>
        public class Range : CRPromptValue, IPromptValue_Constants.IRange
        {
            private readonly Discrete m_Start;
            private readonly Discrete m_End;
            private readonly bool m_IncludeStart;
            private readonly bool m_IncludeEnd;

            /// <summary>
            /// Private, so ranges are only built through FromDiscreteFormulaValues.
            /// </summary>
            private Range(Discrete start, Discrete end, bool includeStart, bool includeEnd)
            {
                m_Start = start;
                m_End = end;
                m_IncludeStart = includeStart;
                m_IncludeEnd = includeEnd;
            }

            /// <summary>A range from its bounds; a null bound leaves that side open.</summary>
            public static Range FromDiscreteFormulaValues(FormulaValue start, FormulaValue end, FormulaValue startDescription,
                FormulaValue endDescription, bool includeStart, bool includeEnd, bool isMember)
            {
                // Each present bound becomes a Discrete with its own description and the shared
                // member flag, but no ancestors. With start 10, end null and includeStart true,
                // the range is "10 and above" and EndValue is null.
                return new Range(start == null ? null : new Discrete(start, startDescription, null, isMember),
                    end == null ? null : new Discrete(end, endDescription, null, isMember), includeStart, includeEnd);
            }

            public override bool Null
            {
                // Null only when both sides are open; a range with a single bound is not null.
                get { return m_Start == null && m_End == null; }
            }

            public override IPromptValue DescriptionPromptValue
            {
                // Descriptions live on the bounds, not on the range.
                get { return null; }
            }

            public IPromptValue_Constants.IDiscrete StartValue { get { return m_Start; } }
            public IPromptValue_Constants.IDiscrete EndValue { get { return m_End; } }
            public bool IncludeStart() { return m_IncludeStart; }
            public bool IncludeEnd() { return m_IncludeEnd; }
        }
    }

    /// <summary>Turns prompt values to and from text and the report's parameter values.</summary>
    public static class ValueConverter
    {
        /// <summary>The value as the client script sends and reads it: invariant text, dates as ISO 8601.</summary>
        public static string GetIValueString(IPromptValue_Constants.IDiscrete value)
        {
            // A missing or null value becomes the empty string.
            if (value == null || value.Null)
                return String.Empty;
            object v = value.Value;
            // The "s" pattern gives yyyy-MM-ddTHH:mm:ss with no fraction and no offset, so
            // sub-second parts are dropped; DateTime.Parse reads it back.
            if (v is DateTime)
                return ((DateTime)v).ToString("s", CultureInfo.InvariantCulture);
            // The "c" format is the culture-independent [-][d.]hh:mm:ss[.fffffff], which
            // TimeSpan.Parse with the invariant culture reads back.
            if (v is TimeSpan)
                return ((TimeSpan)v).ToString("c", CultureInfo.InvariantCulture);
            // Written explicitly because bool.ToString gives "True"/"False"; Boolean.Parse reads
            // either case.
            if (v is bool)
                return ((bool)v) ? "true" : "false";
            // Numbers, decimals and strings use the invariant culture, so 1234.5 becomes "1234.5"
            // whatever the server's culture.
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads text in the form GetIValueString writes as a value of the type.</summary>
        public static FormulaValue GetNonMemberFormulaValue(PromptValueType type, string text)
        {
            // Null text gives a null FormulaValue, so a Discrete built from it reports Null.
            if (text == null)
                return null;
            // Switches on the int from Value(), because PromptValueType is a class and cannot be
            // switched on.
            switch (type.Value())
            {
                case PromptValueType.V_numberType:
                    // Numbers become doubles and currency becomes decimals; invalid text makes
                    // Parse throw FormatException, which is not caught here.
                    return new FormulaValue(type, Double.Parse(text, CultureInfo.InvariantCulture));
                case PromptValueType.V_currencyType:
                    return new FormulaValue(type, Decimal.Parse(text, CultureInfo.InvariantCulture));
                case PromptValueType.V_booleanType:
                    return new FormulaValue(type, Boolean.Parse(text));
                case PromptValueType.V_dateType:
                // Date and date-time share a parser, so a date-only prompt holds a DateTime whose
                // time part is whatever the text gave (midnight for text without a time).
                case PromptValueType.V_dateTimeType:
                    return new FormulaValue(type, DateTime.Parse(text, CultureInfo.InvariantCulture));
                case PromptValueType.V_timeType:
                    return new FormulaValue(type, TimeSpan.Parse(text, CultureInfo.InvariantCulture));
                // String, and any type not listed, keep the text as it is.
                default:
                    return new FormulaValue(type, text);
            }
        }

        public static IPromptValue GetDiscretePromptValue(PromptValueType type, string text)
        {
            // Shorthand with no description, no ancestors and not a member.
            return GetDiscretePromptValue(type, text, null, null, false);
        }

        public static IPromptValue GetDiscretePromptValue(PromptValueType type, string text, string description,
            IPromptValue_Constants.IPromptValueList path, bool isMember)
        {
            // Ancestors stay null when no path is given, the "or null" case of
            // IDiscrete.Ancestors.
            List<IPromptValue_Constants.IDiscrete> ancestors = null;
            if (path != null)
            {
                ancestors = new List<IPromptValue_Constants.IDiscrete>();
                // Every path entry must be a discrete value; a range in the path fails the cast
                // with InvalidCastException.
                foreach (IPromptValue ancestor in path)
                    ancestors.Add((IPromptValue_Constants.IDiscrete)ancestor);
            }
            // The description is always stored as a string-typed value, whatever the prompt's
            // type.
            return new CRPromptValue.Discrete(GetNonMemberFormulaValue(type, text),
                description == null ? null : new FormulaValue(PromptValueType.stringType, description), ancestors, isMember);
        }

        /// <summary>
        /// Any kind not listed, MemberParameter included, maps to stringType.
        /// </summary>
        internal static PromptValueType GetPromptValueType(ParameterValueKind kind)
        {
            switch (kind)
            {
                case ParameterValueKind.NumberParameter: return PromptValueType.numberType;
                case ParameterValueKind.CurrencyParameter: return PromptValueType.currencyType;
                case ParameterValueKind.BooleanParameter: return PromptValueType.booleanType;
                case ParameterValueKind.DateParameter: return PromptValueType.dateType;
                case ParameterValueKind.DateTimeParameter: return PromptValueType.dateTimeType;
                case ParameterValueKind.TimeParameter: return PromptValueType.timeType;
                default: return PromptValueType.stringType;
            }
        }

        private static FormulaValue ToFormulaValue(PromptValueType type, object value)
        {
            // A null raw value gives no FormulaValue at all rather than one wrapping null;
            // Discrete treats both as Null.
            return value == null ? null : new FormulaValue(type, value);
        }

        internal static IPromptValue GetPromptValue(PromptValueType type, ParameterValue value, bool isMember)
        {
            // Ranges are tested first; anything else is cast to ParameterDiscreteValue, and any
            // other ParameterValue subclass throws InvalidCastException.
            ParameterRangeValue range = value as ParameterRangeValue;
            if (range != null)
                return CRPromptValue.Range.FromDiscreteFormulaValues(
                    range.LowerBoundType == RangeBoundType.NoBound ? null : ToFormulaValue(type, range.StartValue),
                    range.UpperBoundType == RangeBoundType.NoBound ? null : ToFormulaValue(type, range.EndValue),
                    ToFormulaValue(PromptValueType.stringType, range.DisplayStartValue),
                    ToFormulaValue(PromptValueType.stringType, range.DisplayEndValue),
                    range.LowerBoundType == RangeBoundType.BoundInclusive, range.UpperBoundType == RangeBoundType.BoundInclusive, isMember);
            // The discrete description is kept as a string-typed value; Ancestors is always null
            // here.
            ParameterDiscreteValue discrete = (ParameterDiscreteValue)value;
            return new CRPromptValue.Discrete(ToFormulaValue(type, discrete.Value),
                discrete.Description == null ? null : new FormulaValue(PromptValueType.stringType, discrete.Description), null, isMember);
        }

        /// <summary>The current values of a parameter field as prompt values.</summary>
        public static IPromptValue_Constants.IPromptValueList GetPromptValues(IParameterField field)
        {
            // Returns an empty list, never null, when the field is not a ParameterField or has no
            // current values.
            PromptValueList list = new PromptValueList();
            ParameterField parameterField = field as ParameterField;
            if (parameterField == null || parameterField.CurrentValues == null)
                return list;
            // The type and member flag come from the field's value kind, once for all of its
            // values.
            PromptValueType type = GetPromptValueType(parameterField.ParameterValueKind);
            foreach (ParameterValue value in parameterField.CurrentValues)
                list.Add(GetPromptValue(type, value, parameterField.ParameterValueKind == ParameterValueKind.MemberParameter));
            return list;
        }

        /// <summary>A prompt value as a parameter value of the report.</summary>
        internal static ParameterValue GetParameterValue(IPromptValue value)
        {
            // Inverse of GetPromptValue. For a range with start 10 included and no end,
            // LowerBoundType becomes BoundInclusive with StartValue 10, and UpperBoundType becomes
            // NoBound with EndValue left unset.
            IPromptValue_Constants.IRange range = value as IPromptValue_Constants.IRange;
            if (range != null)
            {
                ParameterRangeValue rangeValue = new ParameterRangeValue();
                // A missing bound and a bound that holds a null value both become NoBound,
                // matching GetPromptValue, which turns NoBound into a missing bound.
                if (range.StartValue != null && !range.StartValue.Null)
                {
                    rangeValue.StartValue = range.StartValue.Value;
                    rangeValue.LowerBoundType = range.IncludeStart() ? RangeBoundType.BoundInclusive : RangeBoundType.BoundExclusive;
                }
                else
                    rangeValue.LowerBoundType = RangeBoundType.NoBound;
                if (range.EndValue != null && !range.EndValue.Null)
                {
                    rangeValue.EndValue = range.EndValue.Value;
                    rangeValue.UpperBoundType = range.IncludeEnd() ? RangeBoundType.BoundInclusive : RangeBoundType.BoundExclusive;
                }
                else
                    rangeValue.UpperBoundType = RangeBoundType.NoBound;
                return rangeValue;
            }
            // Anything that is not a range must be discrete; NULL becomes a discrete value of
            // null.
            IPromptValue_Constants.IDiscrete discrete = (IPromptValue_Constants.IDiscrete)value;
            ParameterDiscreteValue discreteValue = new ParameterDiscreteValue();
            discreteValue.Value = discrete.Null ? null : discrete.Value;
            // A description is copied only when present and not null, written as invariant text.
            IPromptValue_Constants.IDiscrete description = discrete.DescriptionPromptValue as IPromptValue_Constants.IDiscrete;
            if (description != null && !description.Null)
                discreteValue.Description = Convert.ToString(description.Value, CultureInfo.InvariantCulture);
            return discreteValue;
        }
    }

    /// <summary>Builds the prompting object model from the parameter fields of a report source, and back.</summary>
    public static class PromptingUtils
    {
        /// <summary>
        /// One prompt unit for each parameter field the request asks for: all, the ones without a
        /// current value, or the ones shown on the viewer's parameter panel.
        /// </summary>
        public static IList<IPromptInfo_Constants.IPromptUnit> GetPromptUnits(IReportSource reportSource, PromptingRequestInfo promptingRequestInfo)
        {
            // A fresh ReportStateInfo stands in when the request carries none, so ReportState is
            // never null below.
            RequestContext context = new RequestContext();
            context.ReportState = promptingRequestInfo.ReportStateInfo == null ? new ReportStateInfo() : promptingRequestInfo.ReportStateInfo;
            ParameterFields fields = reportSource.GetPromptParameterFields(context);
            // Report state may hold no parameter info; stateField is then null for every field.
            ParameterFields stateFields = context.ReportState.ParameterFieldInfo;
            List<IPromptInfo_Constants.IPromptUnit> units = new List<IPromptInfo_Constants.IPromptUnit>();
            if (fields == null)
                return units;
            foreach (ParameterField field in fields)
            {
                ParameterField stateField = stateFields == null ? null : stateFields.Find(field.Name, field.ReportName);
                // State values win only when the state has at least one value; an empty state list
                // falls back to the field's own values.
                ParameterValues current = stateField != null && stateField.CurrentValues != null && stateField.CurrentValues.Count > 0
                    ? stateField.CurrentValues : field.CurrentValues;
                bool hasCurrent = current != null && current.Count > 0;
                // WithoutCurrentValueOnly skips every field that already has a value from either
                // source.
                if (promptingRequestInfo.WithoutCurrentValueOnly && hasCurrent)
                    continue;
                // ShowOnPanelOnly keeps only fields with the ShowOnPanel bit set in their usage
                // flags.
                if (promptingRequestInfo.ShowOnPanelOnly && (field.ParameterFieldUsage2 & ParameterFieldUsage2.ShowOnPanel) == 0)
                    continue;
                // Every field gets its own Normal unit; no cascading units are built here.
                units.Add(new PromptUnit(new ParameterPromptInfo(field, current)));
            }
            return units;
        }

        /// <summary>The report application server's report source as the viewers' IReportSource.</summary>
        public static IReportSource EromReportSourceToDotNetReportSource(AlraLios.ReportAppServer.Controllers.ReportSource eromReportSource)
        {
            return AlraLios.ReportSource.ReportSourceFactoryBase.CreateFactory(null).CreateReportSource(eromReportSource, null, false, false);
        }

        /// <summary>The value as the user reads it, in the given language.</summary>
        public static string GetFormattedPromptValue(IPromptValue_Constants.IDiscrete value, CultureInfo locale)
        {
            if (value == null || value.Null)
                return String.Empty;
            object v = value.Value;
            // Midnight values use the short date pattern "d" and others the general "G" with time,
            // so a date-only value shows no time.
            if (v is DateTime)
                return ((DateTime)v).ToString(((DateTime)v).TimeOfDay == TimeSpan.Zero ? "d" : "G", locale);
            // Other formattable values use their general format in the locale, so 1234.5 shows as
            // "1234,5" under a culture with a decimal comma.
            if (v is IFormattable)
                return ((IFormattable)v).ToString(null, locale);
            // Values that are not formattable ignore the locale.
            return v.ToString();
        }

        /// <summary>The column of the prompt's list of values that holds the value.</summary>
        public static ILOVInfo_Constants.IColumn GetValueColumn(IPromptInfo prompt)
        {
            // Expects LOVMetadata to be set and ValueIndex to be in range; for ParameterPromptInfo
            // this is column 0, "value".
            ILOVInfo_Constants.ILOVMetadata lov = prompt.LOVMetadata;
            return lov.GetColumns()[lov.ValueIndex];
        }

        /// <summary>Puts the values of the resolved prompt units into the parameter fields they prompt for.</summary>
        public static void UpdateParameterFieldValuesFromPromptUnits(ParameterFields fields, IList<IPromptInfo_Constants.IPromptUnit> units)
        {
            // Does nothing when either argument is null.
            if (fields == null || units == null)
                return;
            foreach (IPromptInfo_Constants.IPromptUnit unit in units)
            {
                foreach (IPromptInfo prompt in unit.Prompts)
                {
                    IPromptInfo_Constants.IParameterPromptInfo parameterPrompt = prompt as IPromptInfo_Constants.IParameterPromptInfo;
                    // Prompts that are not for a parameter, or whose CurrentValues is null, leave
                    // their field untouched; an empty list does clear the field.
                    if (parameterPrompt == null || prompt.CurrentValues == null)
                        continue;
                    // Fields are matched by parameter name and report name; a prompt with no
                    // matching field is skipped.
                    ParameterField field = fields.Find(parameterPrompt.ParameterName, parameterPrompt.ReportName);
                    if (field == null)
                        continue;
                    // A new collection replaces the field's values as a whole rather than merging
                    // into them.
                    ParameterValues values = new ParameterValues();
                    foreach (IPromptValue value in prompt.CurrentValues)
                        values.Add(ValueConverter.GetParameterValue(value));
                    field.CurrentValues = values;
                }
            }
        }
    }

    /// <summary>A prompt unit that asks for one parameter.</summary>
    internal class PromptUnit : IPromptInfo_Constants.IPromptUnit
    {
        /// <summary>
        /// A new UUID for each instance, so units rebuilt by another GetPromptUnits call get
        /// different UUIDs.
        /// </summary>
        private readonly Guid m_UUID = Guid.NewGuid();
        private readonly List<IPromptInfo> m_Prompts = new List<IPromptInfo>();

        internal PromptUnit(IPromptInfo prompt)
        {
            // The unit always holds exactly one prompt, which PromptText reads from.
            m_Prompts.Add(prompt);
        }

        public Guid UUID { get { return m_UUID; } }
        public string PromptText { get { return m_Prompts[0].PromptText; } }
        public IPromptInfo_Constants.IPromptUnit_DisplayType DisplayType { get { return IPromptInfo_Constants.IPromptUnit_DisplayType.Normal; } }
        public IList<IPromptInfo> Prompts { get { return m_Prompts; } }

        public IPromptInfo GetPrompt(Guid uuid)
        {
            // Linear search; returns null when no prompt has the UUID.
            foreach (IPromptInfo prompt in m_Prompts)
                if (prompt.UUID == uuid)
                    return prompt;
            return null;
        }
    }

    /// <summary>The prompt for a parameter field; its list of values is the field's default values.</summary>
    internal class ParameterPromptInfo : IPromptInfo_Constants.IParameterPromptInfo, ILOVInfo_Constants.ILOVMetadata
    {
        /// <summary>
        /// Like PromptUnit, a new UUID for each instance.
        /// </summary>
        private readonly Guid m_UUID = Guid.NewGuid();
        private readonly ParameterField m_Field;
        private readonly PromptValueType m_Type;
        /// <summary>
        /// Column order matters: index 0 is the value (ValueIndex) and index 1 the description, and
        /// LOVRow.GetValue compares against index 0 by reference.
        /// </summary>
        private readonly List<ILOVInfo_Constants.IColumn> m_Columns = new List<ILOVInfo_Constants.IColumn>();
        private readonly List<LOVRow> m_Rows = new List<LOVRow>();
        private IPromptValue_Constants.IPromptValueList m_CurrentValues;

        internal ParameterPromptInfo(ParameterField field, ParameterValues currentValues)
        {
            m_Field = field;
            // The prompt type is fixed once from the field's value kind and used for defaults,
            // current values, Min and Max.
            m_Type = ValueConverter.GetPromptValueType(field.ParameterValueKind);
            m_Columns.Add(new LOVColumn("value", m_Type, true));
            m_Columns.Add(new LOVColumn("description", PromptValueType.stringType, false));
            if (field.DefaultValues != null)
            {
                foreach (ParameterValue value in field.DefaultValues)
                {
                    // Only discrete default values become list rows; range defaults are left out.
                    ParameterDiscreteValue discrete = value as ParameterDiscreteValue;
                    if (discrete != null)
                        m_Rows.Add(new LOVRow(this, (IPromptValue_Constants.IDiscrete)ValueConverter.GetPromptValue(m_Type, discrete, IsMember)));
                }
            }
            // Current values are converted once here; later changes to the field are not seen, and
            // the setter replaces the list as a whole.
            m_CurrentValues = new PromptValueList();
            if (currentValues != null)
                foreach (ParameterValue value in currentValues)
                    m_CurrentValues.Add(ValueConverter.GetPromptValue(m_Type, value, IsMember));
        }

        public Guid UUID { get { return m_UUID; } }
        public string PromptText { get { return m_Field.PromptText; } }
        /// <summary>
        /// Never returns null: a field without a report name gives the empty string.
        /// </summary>
        public string ReportName { get { return m_Field.ReportName == null ? String.Empty : m_Field.ReportName; } }
        public string ParameterName { get { return m_Field.ParameterFieldName; } }
        public PromptValueType ValueType { get { return m_Type; } }
        public bool AllowNoValues { get { return m_Field.IsOptionalPrompt; } }
        public bool AllowMultipleValues { get { return m_Field.EnableAllowMultipleValue; } }
        /// <summary>
        /// Ranges are allowed for every kind but DiscreteValue.
        /// </summary>
        public bool AllowRangeValues { get { return m_Field.DiscreteOrRangeKind != DiscreteOrRangeKind.DiscreteValue; } }
        public bool AllowCustomValues { get { return m_Field.EnableAllowEditingDefaultValue; } }
        public bool AllowNullValues { get { return m_Field.EnableNullValue; } }
        public bool AllowHierarchyValues { get { return false; } }
        /// <summary>
        /// Read-only only when the field is shown on the panel but not editable there; a field not
        /// shown on the panel is never read-only.
        /// </summary>
        public bool ReadOnly { get { return (m_Field.ParameterFieldUsage2 & ParameterFieldUsage2.EditableOnPanel) == 0 && (m_Field.ParameterFieldUsage2 & ParameterFieldUsage2.ShowOnPanel) != 0; } }
        public bool IsMember { get { return m_Field.ParameterValueKind == ParameterValueKind.MemberParameter; } }
        public bool KeepLastValueSelected { get { return true; } }
        public string EditMask { get { return m_Field.EditMask; } }
        public bool IsPrerequisiteInfoAvailable { get { return true; } }
        public ICollection<IPromptInfo> DirectPrerequisitePrompts { get { return null; } }
        public ILOVInfo_Constants.ILOVMetadata LOVMetadata { get { return this; } }

        public IPromptValue_Constants.IDiscrete Min
        {
            // Builds a new Discrete of the prompt's type on each read; null when the field sets no
            // minimum (Max works the same way).
            get { return m_Field.MinimumValue == null ? null : new CRPromptValue.Discrete(new FormulaValue(m_Type, m_Field.MinimumValue), null, null, false); }
        }

        public IPromptValue_Constants.IDiscrete Max
        {
            get { return m_Field.MaximumValue == null ? null : new CRPromptValue.Discrete(new FormulaValue(m_Type, m_Field.MaximumValue), null, null, false); }
        }

        public IPromptValue_Constants.IPromptValueList CurrentValues
        {
            get { return m_CurrentValues; }
            set { m_CurrentValues = value; }
        }

        public ILOVCursor GetLOVCursor(LOVDataFetchOptions options)
        {
            // With no options or no filter expression every row passes; the cursor gets a new
            // list, so each call filters independently.
            List<LOVRow> rows = new List<LOVRow>();
            foreach (LOVRow row in m_Rows)
                if (options == null || options.FilterExpression == null || options.FilterExpression.Matches(row, options.CaseInsensitive))
                    rows.Add(row);
            return new LOVCursor(rows);
        }

        // The list of values: the default values of the field, stored in the report.
        public ILOVInfo_Constants.Type LOVType { get { return m_Rows.Count == 0 ? ILOVInfo_Constants.Type.NoneExists : ILOVInfo_Constants.Type.STATIC_LOV; } }
        public bool Hierarchical { get { return false; } }
        /// <summary>
        /// Matches m_Columns, where the value column comes first.
        /// </summary>
        public int ValueIndex { get { return 0; } }
        public IList<ILOVInfo_Constants.IColumn> GetColumns() { return m_Columns; }

        internal class LOVColumn : ILOVInfo_Constants.IColumn
        {
            private readonly string m_Name;
            private readonly PromptValueType m_Type;
            private readonly bool m_Visible;

            internal LOVColumn(string name, PromptValueType type, bool visible)
            {
                m_Name = name;
                m_Type = type;
                m_Visible = visible;
            }

            public string Name { get { return m_Name; } }
            public PromptValueType ValueType { get { return m_Type; } }
            public bool InitiallyVisible { get { return m_Visible; } }
            public bool UserAllowedToChangeVisibility { get { return true; } }
        }

        internal class LOVRow : ILOVInfo_Constants.IRow
        {
            private readonly ParameterPromptInfo m_Prompt;
            private readonly IPromptValue_Constants.IDiscrete m_Value;

            internal LOVRow(ParameterPromptInfo prompt, IPromptValue_Constants.IDiscrete value)
            {
                m_Prompt = prompt;
                m_Value = value;
            }

            public IPromptValue ValueFromValueColumn { get { return m_Value; } }

            public IPromptValue GetValue(ILOVInfo_Constants.IColumn column)
            {
                // Compared by reference to this prompt's own value column; any other column
                // object, even one with the same name, gets the description.
                if (column == m_Prompt.m_Columns[0])
                    return m_Value;
                IPromptValue description = m_Value.DescriptionPromptValue;
                // A row without a description gives CRPromptValue.NULL rather than null.
                return description == null ? CRPromptValue.NULL : description;
            }
        }

        internal class LOVCursor : ILOVCursor
        {
            private readonly List<LOVRow> m_Rows;
            /// <summary>
            /// Starts on the first row; with no rows the cursor is at EOF at once.
            /// </summary>
            private int m_Current = 0;

            internal LOVCursor(List<LOVRow> rows)
            {
                m_Rows = rows;
            }

            public bool IsTotalRowCountKnown { get { return true; } }
            public int TotalRowCount { get { return m_Rows.Count; } }
            public bool EOF { get { return m_Current >= m_Rows.Count; } }
            public int CurrentRowNumber { get { return m_Current; } }
            /// <summary>
            /// Null past the last row instead of throwing.
            /// </summary>
            public ILOVInfo_Constants.IRow CurrentRow { get { return EOF ? null : m_Rows[m_Current]; } }
            public void MoveNext() { m_Current++; }
            /// <summary>
            /// Sets the position without checks; any number at or past TotalRowCount reads as EOF.
            /// </summary>
            public void MoveTo(int rowNumber) { m_Current = rowNumber; }
        }
    }
}
