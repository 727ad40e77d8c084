using System;
using System.Globalization;

using AlraLios.FenraBex.Clients.Lov;
using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Json
{
    /// <summary>
    /// A batch of a prompt's list of values for the prompting client: the rows from "start" up to
    /// "end" (not included) as "values", and "total", the number of rows the list holds.
    /// </summary>
    public class JsonListOfValues : JsonObject
    {
        public static readonly string VALUES = "values";
        public static readonly string TOTAL = "total";

        /// <summary>Reads the batch from the prompt's list of values (saved data, or the database).</summary>
        public static JsonListOfValues Create(IPromptInfo prompt, int start, int end, CultureInfo locale, bool useSavedData, JsonArray pathValues)
        {
            LOVDataFetchOptions options = new LOVDataFetchOptions();
            options.FetchLiveData = !useSavedData;
            return Create(prompt, prompt.GetLOVCursor(options), start, end, locale);
        }

        public static JsonListOfValues Create(IPromptInfo prompt, ILOVCursor cursor, int start, int end, CultureInfo locale)
        {
            return new JsonListOfValues(prompt, cursor, start, end, locale);
        }

        private JsonListOfValues(IPromptInfo prompt, ILOVCursor cursor, int start, int end, CultureInfo locale)
        {
            Set(TOTAL, cursor.IsTotalRowCountKnown ? cursor.TotalRowCount : -1);
            Set(VALUES, JsonPromptValues.Create(cursor, prompt.LOVMetadata, start, end, locale));
        }
    }

    /// <summary>How the prompting client shows values: the language's date, time and number formats and the list batch size.</summary>
    public class JsonFormatOptions : JsonObject
    {
        public static JsonFormatOptions Create(CultureInfo locale, int lovBatchSize, bool allowCustomCurrentValues)
        {
            return new JsonFormatOptions(locale, lovBatchSize, allowCustomCurrentValues);
        }

        private JsonFormatOptions(CultureInfo locale, int lovBatchSize, bool allowCustomCurrentValues)
        {
            CultureInfo culture = locale.IsNeutralCulture ? CultureInfo.CreateSpecificCulture(locale.Name) : locale;
            Set("locale", culture.Name);
            Set("dateFormat", culture.DateTimeFormat.ShortDatePattern);
            Set("timeFormat", culture.DateTimeFormat.LongTimePattern);
            Set("decimalSeparator", culture.NumberFormat.NumberDecimalSeparator);
            Set("groupSeparator", culture.NumberFormat.NumberGroupSeparator);
            Set("currencySymbol", culture.NumberFormat.CurrencySymbol);
            Set("lovBatchSize", lovBatchSize);
            Set("allowCustomCurrentValues", allowCustomCurrentValues);
        }
    }
}
