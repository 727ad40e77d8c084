/*
 * Turns a parameter string into a ParameterDiscreteValue or a ParameterRangeValue for a given
 * ParameterField, or returns null when the string cannot be accepted. Parse is the only public
 * entry point. It treats text containing "_crRANGE_" after its first character as a range and
 * splits it with GetRangeParts into an opening bracket, start text, end text and closing bracket.
 * Each piece is converted through ConvertValue according to the field's ParameterValueKind.
 * Bounded or non-null values are then checked by IsValueWithinLimits against the field's
 * MinimumValue and MaximumValue, and NormalizeParameterValues aligns time and currency limits
 * first. Every member is static and holds no state besides the logger, and a null result stands
 * both for malformed text and for an out-of-limit value.
 */
using System;
using log4net;

using AlraLios.Shared;


namespace AlraLios.Web.HtmlReportRender
{

    public class ParameterValueParser
    {
        static string DATE = "Date";
        static string DATETIME = "DateTime";
        static string TIME = "Time";

        /// <summary>
        /// Splitting "Date(2020,1,15)" on these characters gives Date, 2020, 1, 15 and an empty
        /// string after the closing parenthesis, so the date and time converters expect five pieces
        /// and the DateTime converter expects eight.
        /// </summary>
        static char[] DATETIME_DELIMITORS = new char[] { '(', ',', ')' };
        /// <summary>
        /// The separator must sit between the two bounds, and SEPARATOR_LEN (9) is used to step
        /// past it.
        /// </summary>
        static string PARAM_RANGE_SEPARATOR = "_crRANGE_";
        static string PARAM_NULL = "_crNULL_";
        static string PARAM_EMPTY = "_crEMPTY_";
        /// <summary>
        /// Only '[' and '(' yield a lower bound, and only ']' and ')' yield an upper bound; '{' and
        /// '}' still locate the range text but mark that side as unbounded.
        /// </summary>
        static char[] RANGE_PREFIXES = new char[] { '{', '[', '(' };
        static char[] RANGE_SUFFIXES = new char[] { ')', ']', '}' };
        static char[] RANGE_DELIMITORS = new char[1];
        static int SEPARATOR_LEN = PARAM_RANGE_SEPARATOR.Length;

        /// <summary>
        /// Accepts only "Date(y,m,d)". Any other shape throws FormatException, and numbers that
        /// DateTime rejects, such as month 13, throw ArgumentOutOfRangeException.
        /// </summary>
        private static object ConvertDate(string val)
        {
            if (val == null || val.Equals(PARAM_EMPTY))
                return null;

            string[] temp = val.Split(DATETIME_DELIMITORS);

            if (temp.Length == 5 && temp[0].Equals(DATE))
            {
                DateTime date = new DateTime(int.Parse(temp[1]), int.Parse(temp[2]), int.Parse(temp[3]));
                return date;
            }
            else
                throw new FormatException();

        }


        /// <summary>
        /// Expects "DateTime(y,m,d,h,mi,s)", which splits into eight pieces; any other shape throws
        /// FormatException, and impossible values such as hour 24 throw
        /// ArgumentOutOfRangeException, and Parse turns both into null.
        /// </summary>
        private static object ConvertDateTime(string val)
        {
            if (val == null || val.Equals(PARAM_EMPTY))
                return null;

            string[] temp = val.Split(DATETIME_DELIMITORS);

            if (temp.Length == 8 && temp[0].Equals(DATETIME))
            {
                DateTime date = new DateTime(int.Parse(temp[1]), int.Parse(temp[2]), int.Parse(temp[3]),
                    int.Parse(temp[4]), int.Parse(temp[5]), int.Parse(temp[6]));
                return date;
            }
            else
                throw new FormatException();
        }


        private static object ConvertTime(string val)
        {
            if (val == null || val.Equals(PARAM_EMPTY))
                return null;

            string[] temp = val.Split(DATETIME_DELIMITORS);

            if (temp.Length == 5 && temp[0].Equals(TIME))
            {
                // Each parsed time is placed on the fixed date 1899-12-30, so two times differ
                // only in time of day; NormalizeParameterValues moves the field's limits onto the
                // value's date before comparing.
                DateTime time = new DateTime(1899, 12, 30, int.Parse(temp[1]), int.Parse(temp[2]), int.Parse(temp[3]));
                return time;
            }
            else
                throw new FormatException();
        }


        private static object ConvertNumber(string val, IFormatProvider numFormat)
        {
            if (val == null || val.Equals(PARAM_EMPTY))
                return null;

            // The text is parsed with the caller's numFormat, so the decimal separator follows
            // that provider; non-numeric text throws FormatException.
            return double.Parse(val, numFormat);
        }


        private static object ConvertCurrency(string val, IFormatProvider numFormat)
        {
            if (val == null || val.Equals(PARAM_EMPTY))
                return null;

            return decimal.Parse(val, numFormat);
        }


        private static object ConvertBoolean(string val)
        {
            if (val == null || val.Equals(PARAM_EMPTY))
                return null;

            // Only the exact text "-1" gives true; any other non-empty text, including "1" or
            // "true", gives false rather than an error.
            return val.Equals("-1");
        }

        /// <summary>
        /// Null, the empty marker and the null marker all yield null before the kind is examined;
        /// string values and any kind without a case here pass through as the raw text.
        /// </summary>
        private static object ConvertValue(ParameterValue paramValue, ParameterValueKind fType, string val, IFormatProvider numFormat)
        {
            if (val == null || val.Equals(PARAM_EMPTY) || val.Equals(PARAM_NULL))
                return null;

            switch (fType)
            {
                case AlraLios.Shared.ParameterValueKind.DateParameter:
                    return ConvertDate(val);

                case AlraLios.Shared.ParameterValueKind.DateTimeParameter:
                    return ConvertDateTime(val);

                case AlraLios.Shared.ParameterValueKind.TimeParameter:
                    return ConvertTime(val);

                case AlraLios.Shared.ParameterValueKind.NumberParameter:
                    return ConvertNumber(val, numFormat);


                // Currency text comes back as a double here, which is why NormalizeParameterValues
                // turns decimal limits into doubles.
                case AlraLios.Shared.ParameterValueKind.CurrencyParameter:
                    return ConvertNumber(val, numFormat);

                case AlraLios.Shared.ParameterValueKind.BooleanParameter:
                    return ConvertBoolean(val);

                default:
                    return val;

            }
        }

        /// <summary>
        /// When this returns NoBound, Parse does not convert the start text at all.
        /// </summary>
        static private AlraLios.Shared.RangeBoundType GetLowerBoundType(string val)
        {
            switch (val)
            {
                case "[":
                    return RangeBoundType.BoundInclusive;

                case "(":
                    return RangeBoundType.BoundExclusive;

                default:
                    return RangeBoundType.NoBound;
            }
        }

        static private AlraLios.Shared.RangeBoundType GetUpperBoundType(string val)
        {
            switch (val)
            {
                case "]":
                    return RangeBoundType.BoundInclusive;

                case ")":
                    return RangeBoundType.BoundExclusive;

                default:
                    return RangeBoundType.NoBound;
            }
        }

        /// <summary>
        /// The separator must appear after the first character, where the opening bracket sits;
        /// text without it is parsed as one discrete value.
        /// </summary>
        static private bool IsRangeValue(string val)
        {
            return (val != null && val.IndexOf(PARAM_RANGE_SEPARATOR) > 0);
        }

        /// <summary>
        /// Booleans always pass, strings are checked by length, and other values must be
        /// IComparable and lie between the limits inclusive; a value that is not IComparable, such
        /// as null, fails.
        /// </summary>
        static private bool IsValueWithinLimits(ParameterField field, object val)
        {
            if (field.ParameterValueKind == ParameterValueKind.BooleanParameter)
            {
                // no checking required
                return true;
            }

            if (field.ParameterValueKind == ParameterValueKind.StringParameter)
            {
                // For strings, the minimum and maximum are read as lengths; with a minimum of 2
                // and a maximum of 5, "abc" (length 3) passes and "abcdef" (length 6) fails.
                object minLength = field.MinimumValue;
                object maxLength = field.MaximumValue;

                if (minLength != null || maxLength != null)
                {
                    int valLength = ((string)val).Length;
                    return ((minLength == null || (Convert.ToInt32(minLength) <= valLength)) &&
                            (maxLength == null || !(Convert.ToInt32(maxLength) < valLength)));
                }
                else
                    return true;
            }

            if (val is IComparable)
            {
                IComparable min = (IComparable)field.MinimumValue;
                IComparable max = (IComparable)field.MaximumValue;

                NormalizeParameterValues(field, val, ref min, ref max);


                if (min != null || max != null)
                {
                    // Both ends are inclusive: min.CompareTo(val) <= 0 means val >= min, and the
                    // negated test means val <= max; a null limit leaves that side open.
                    return ((min == null || (min.CompareTo(val) <= 0)) &&
                            (max == null || !(max.CompareTo(val) < 0)));
                }
                else
                    return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Rewrites the limits rather than the value. Time limits keep their hour, minute and
        /// second but take the value's date, and decimal currency limits become doubles to match
        /// the double produced by ConvertNumber, since decimal.CompareTo(object) throws for a
        /// non-decimal argument.
        /// </summary>
        static void NormalizeParameterValues(ParameterField field, object val, ref IComparable min, ref IComparable max)
        {
            if (val == null)
                return;

            // Normalize time value to end up in the same date of the value to be checked
            // i.e. 2009/09/04:15:00:00 <= 2009/09/04:14:01:23 <= 2009/09/04:16:00:00 is true
            // when user selects time hh:mm:ss, limit dates should be transformed to the same date
            // of the value to check, only for the purpose of arithmetic computation
            if (field.ParameterValueKind == ParameterValueKind.TimeParameter)
            {
                DateTime argDate = (DateTime)val;

                if (min != null)
                {
                    DateTime minDT = (DateTime)min;
                    minDT = new DateTime(argDate.Year, argDate.Month, argDate.Day, minDT.Hour, minDT.Minute, minDT.Second);
                    min = (IComparable)minDT;
                }
                if (max != null)
                {
                    DateTime maxDT = (DateTime)max;
                    maxDT = new DateTime(argDate.Year, argDate.Month, argDate.Day, maxDT.Hour, maxDT.Minute, maxDT.Second);
                    max = (IComparable)maxDT;
                }
            }
            // cast values to double when comparables are decimals
            if (field.ParameterValueKind == ParameterValueKind.CurrencyParameter) {
                if (min is decimal)
                {
                    min = (IComparable)Convert.ToDouble(min);
                }
                if (max is decimal)
                {
                    max = (IComparable)Convert.ToDouble(max);
                }
            }


        }

        /// <summary>
        /// Returns the opening bracket, start text, end text and closing bracket; for
        /// "[1_crRANGE_5]" the separator is at 2, so maxIndex is 11, the brackets are at 0 and 12,
        /// and the parts are "[", "1", "5" and "]".
        /// </summary>
        static private string[] GetRangeParts(string val)
        {
            try
            {
                string[] itemElements = new string[4];

                int sepIndex = val.IndexOf(PARAM_RANGE_SEPARATOR);
                int maxIndex = sepIndex + SEPARATOR_LEN;
                int minStartBracketIndex = val.IndexOfAny(RANGE_PREFIXES);
                // The last closing bracket is taken, so a ')' that ends a Date(...) end value is
                // not mistaken for the range's end when a closing bracket follows it.
                int maxEndBracketIndex = val.LastIndexOfAny(RANGE_SUFFIXES);

                itemElements[0] = val.Substring(minStartBracketIndex, 1);
                itemElements[1] = val.Substring(minStartBracketIndex + 1, sepIndex - minStartBracketIndex - 1);
                itemElements[2] = val.Substring(maxIndex, maxEndBracketIndex - maxIndex);
                itemElements[3] = val.Substring(maxEndBracketIndex, 1);

                return itemElements;

            }
            catch (ArgumentOutOfRangeException aoore)
            {
                // A missing bracket gives index -1, and a separator before the first bracket gives
                // a negative length; Substring then throws, and the error is rethrown as
                // FormatException so that Parse treats it as bad text.
                log.Error("Unable to get range parts", aoore);
                throw new FormatException();
            }
        }
        /// <summary>
        /// Returns null for malformed text, for a bound outside the field's limits, or for a null
        /// value on a field that disallows nulls; exceptions other than FormatException and
        /// ArgumentOutOfRangeException, such as OverflowException from int.Parse, are not caught
        /// here and reach the caller.
        /// </summary>
        static public ParameterValue Parse(ParameterField field, string val, IFormatProvider numFormat)
        {

            ParameterValueKind papKind = field.ParameterValueKind;
            string[] itemElements;
            ParameterRangeValue paramRange;

            try
            {
                if (IsRangeValue(val))
                {
                    itemElements = GetRangeParts(val);

                    paramRange = new ParameterRangeValue();
                    paramRange.LowerBoundType = GetLowerBoundType(itemElements[0]);
                    // Because an open start is never converted, "{abc_crRANGE_5]" does not fail on
                    // "abc".
                    paramRange.StartValue = paramRange.LowerBoundType == RangeBoundType.NoBound ? null :
                                            ConvertValue(paramRange, papKind, itemElements[1], numFormat);

                    paramRange.UpperBoundType = GetUpperBoundType(itemElements[3]);
                    paramRange.EndValue = paramRange.UpperBoundType == RangeBoundType.NoBound ? null :
                                            ConvertValue(paramRange, papKind, itemElements[2], numFormat);


                    // An open start is accepted only when the field has no minimum, so
                    // "{_crRANGE_5]" is rejected for any field with a minimum set, while a bounded
                    // start must pass IsValueWithinLimits.
                    bool validStart = (paramRange.LowerBoundType == RangeBoundType.NoBound && field.MinimumValue == null) ||
                                    (paramRange.LowerBoundType != RangeBoundType.NoBound && IsValueWithinLimits(field, paramRange.StartValue));
                    if (!validStart)
                    {
                        return null;
                    }

                    // A bounded end given as the null marker converts to null, which fails
                    // IsValueWithinLimits for number, currency and date kinds.
                    bool validEnd = (paramRange.UpperBoundType == RangeBoundType.NoBound && field.MaximumValue == null) ||
                                    (paramRange.UpperBoundType != RangeBoundType.NoBound && IsValueWithinLimits(field, paramRange.EndValue));
                    if (!validEnd)
                    {
                        return null;
                    }

                    return paramRange;
                }
                else
                {
                    ParameterDiscreteValue paramVal = new ParameterDiscreteValue();
                    paramVal.Value = ConvertValue(paramVal, papKind, val, numFormat);

                    // A null value, from empty input or either marker, is kept only when the field
                    // allows nulls; a non-null value must also pass the limits.
                    if ((paramVal.Value == null && field.EnableNullValue) ||
                        (paramVal.Value != null && IsValueWithinLimits(field, paramVal.Value)))
                    {
                        return paramVal;
                    }
                    else
                    {
                        return null;
                    }
                }

            }
            catch (FormatException fe)
            {
                log.Error("Error occurred while parsing parameter value", fe);
                return null;
            }
            catch (ArgumentOutOfRangeException aoore)
            {
                log.Error("Error occurred while parsing parameter value", aoore);
                return null;
            }
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(ParameterValueParser));
    }
}
