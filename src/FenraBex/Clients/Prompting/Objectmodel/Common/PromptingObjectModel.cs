using System;
using System.Collections.Generic;

using AlraLios.FenraBex.Clients.Lov;

namespace AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common
{
    /// <summary>
    /// The kind of value a prompt takes. Instances compare by reference; Value() gives the
    /// V_* number for switch statements.
    /// </summary>
    public sealed class PromptValueType
    {
        public const int V_numberType = 0;
        public const int V_currencyType = 1;
        public const int V_booleanType = 2;
        public const int V_dateType = 3;
        public const int V_stringType = 4;
        public const int V_dateTimeType = 5;
        public const int V_timeType = 6;

        public static readonly PromptValueType numberType = new PromptValueType(V_numberType);
        public static readonly PromptValueType currencyType = new PromptValueType(V_currencyType);
        public static readonly PromptValueType booleanType = new PromptValueType(V_booleanType);
        public static readonly PromptValueType dateType = new PromptValueType(V_dateType);
        public static readonly PromptValueType stringType = new PromptValueType(V_stringType);
        public static readonly PromptValueType dateTimeType = new PromptValueType(V_dateTimeType);
        public static readonly PromptValueType timeType = new PromptValueType(V_timeType);

        private readonly int m_value;

        private PromptValueType(int value)
        {
            m_value = value;
        }

        public int Value()
        {
            return m_value;
        }

        public static PromptValueType FromValue(int value)
        {
            switch (value)
            {
                case V_numberType: return numberType;
                case V_currencyType: return currencyType;
                case V_booleanType: return booleanType;
                case V_dateType: return dateType;
                case V_dateTimeType: return dateTimeType;
                case V_timeType: return timeType;
                default: return stringType;
            }
        }
    }

    /// <summary>A value given for a prompt: a discrete value or a range.</summary>
    public interface IPromptValue
    {
        /// <summary>True for the null value (CRPromptValue.NULL).</summary>
        bool Null { get; }

        /// <summary>The description shown beside the value, or null.</summary>
        IPromptValue DescriptionPromptValue { get; }
    }

    public static class IPromptValue_Constants
    {
        public interface IDiscrete : IPromptValue
        {
            /// <summary>The value itself (number, string, date, ...).</summary>
            object Value { get; }

            /// <summary>The values above this one in a hierarchical list, or null.</summary>
            IList<IDiscrete> Ancestors { get; }
        }

        public interface IRange : IPromptValue
        {
            IDiscrete StartValue { get; }
            IDiscrete EndValue { get; }
            bool IncludeStart();
            bool IncludeEnd();
        }

        public interface IPromptValueList : IList<IPromptValue>
        {
        }
    }

    public class PromptValueList : List<IPromptValue>, IPromptValue_Constants.IPromptValueList
    {
        public PromptValueList()
        {
        }

        public PromptValueList(IList<IPromptValue> values)
            : base(values)
        {
        }
    }

    /// <summary>One question the report asks: its value type, what it allows, its list of values and its current values.</summary>
    public interface IPromptInfo
    {
        Guid UUID { get; }
        string PromptText { get; }
        string ReportName { get; }
        PromptValueType ValueType { get; }
        bool AllowNoValues { get; }
        bool AllowMultipleValues { get; }
        bool AllowRangeValues { get; }
        bool AllowCustomValues { get; }
        bool AllowNullValues { get; }
        bool AllowHierarchyValues { get; }
        bool ReadOnly { get; }
        bool IsMember { get; }
        bool KeepLastValueSelected { get; }
        IPromptValue_Constants.IDiscrete Min { get; }
        IPromptValue_Constants.IDiscrete Max { get; }
        string EditMask { get; }
        ILOVInfo_Constants.ILOVMetadata LOVMetadata { get; }
        bool IsPrerequisiteInfoAvailable { get; }
        ICollection<IPromptInfo> DirectPrerequisitePrompts { get; }
        IPromptValue_Constants.IPromptValueList CurrentValues { get; set; }

        /// <summary>The rows of the prompt's list of values that the options let through.</summary>
        ILOVCursor GetLOVCursor(LOVDataFetchOptions options);
    }

    public static class IPromptInfo_Constants
    {
        public enum IPromptUnit_DisplayType
        {
            Normal = 0,
            Cascade = 1
        }

        /// <summary>Prompts that are asked together (a cascade asks each after the one before).</summary>
        public interface IPromptUnit
        {
            Guid UUID { get; }
            string PromptText { get; }
            IPromptUnit_DisplayType DisplayType { get; }
            IList<IPromptInfo> Prompts { get; }

            /// <summary>The prompt with the given UUID, or null.</summary>
            IPromptInfo GetPrompt(Guid uuid);
        }

        /// <summary>A prompt for a parameter field of a report.</summary>
        public interface IParameterPromptInfo : IPromptInfo
        {
            string ParameterName { get; }
        }
    }
}
