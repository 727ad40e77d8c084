/*
 * Turns report prompting state into JSON for a Flex prompting client and applies that client's
 * events back onto the prompts. OnPromptEvent reads the "eventType" key and sends each request to
 * a handler that fetches LOV pages, runs LOV searches, lists database logons, or applies submitted
 * logons. The LOV fetch and search paths share one pattern: temporarily write values onto the live
 * prompt objects so that dependent lists filter correctly, read cursors through GetLOVCursor, then
 * write back the values that SetPromptValues returned. GetPromptData and
 * GetPromptUnitUUIDToPromptDataMap build the initial prompt description, either as one document or
 * as one document per prompt unit. UpdatePromptValuesFromParameters copies report parameter values
 * onto prompts that keep their last selection.
 */
namespace AlraLios.Web
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using AlraLios.Shared;
    using AlraLios.Shared.Json;
    using AlraLios.FenraBex.Clients.Prompting;
    using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
    using AlraLios.FenraBex.Clients.Prompting.Exceptions;
    using AlraLios.FenraBex.Clients.CRPrompting;
    using AlraLios.FenraBex.Clients.Lov;
    using AlraLios.Web.Json;
    using Encoding = System.Text.Encoding;
    using Log4NetHelper = log4net.LogManager;
    using System.Globalization;


    public class FlexParametersHelper
    {
        /// <summary>
        /// Keys read from the incoming event's argument table.
        /// </summary>
        private const String EVENT_TYPE = "eventType";
        private const String EVENT_SET_LOGON_DATA = "setLogonData";
        private const String EVENT_SERVER_ID = "id";
        private const String EVENT_USERNAME = "username";
        private const String EVENT_PASSWORD = "password";
        private const String EVENT_USE_SAVED_DATA = "savedData";
        private const String EVENT_PATH = "path";
        private const String EVENT_PATH_VALUES = "values";

        /// <summary>
        /// Keys written into the JSON responses returned to the client.
        /// </summary>
        private const String RESPONSE_ERROR = "error";
        private const String RESPONSE_LOV = "lovs";
        private const String RESPONSE_SEARCH_RESULTS = "searchResult";
        private const string RESPONSE_REPORT_STATE_INFO = "reportStateInfo";

        /// <summary>
        /// Keys used inside the prompt description and the LOV results; ID is also used for each
        /// prompt entry returned by GetLOVData.
        /// </summary>
        private static readonly String PROMPT_UNITS = "promptUnits";
        private static readonly String LOGON_REQUIRED = "logonRequired";
        private static readonly String CUSTOM_VALUES = "customValues";
        private static readonly String OPTIONS = "options";
        private static readonly String LOGONS = "logons";
        private static readonly String LOV = "lov";
        private static readonly String LOV_ERROR_MESSAGE = "lovErrorMessage";
        private static readonly String ID = "id";

        /// <summary>
        /// Serves as a request key read by OnSearchLOVEvent and as a response flag set to "true"
        /// when an LOV is too large and the client has to search instead of paging.
        /// </summary>
        private static readonly String USE_DELEGATED_SEARCH = "delegatedSearch";

        private static readonly log4net.ILog log = Log4NetHelper.GetLogger(typeof(FlexParametersHelper));

		/// <summary>
		/// All members are static, so the private constructor keeps callers from creating
		/// instances.
		/// </summary>
		private FlexParametersHelper() { }

        /// <summary>
        /// Returns null when any argument is null. Otherwise each logon info becomes one
        /// JsonConnectionInfo formatted with the locale and tagged with id, and the result is
        /// {"logons": [...]}.
        /// </summary>
        public static JsonObject GetLogonData(TableLogOnInfos logonInfos, CultureInfo locale, String id)
        {
            if (locale == null || id == null || logonInfos == null)
                return null;

            // The collection is walked through a non-generic enumerator, so every element is cast
            // to TableLogOnInfo.
            IEnumerator enumerator = logonInfos.GetEnumerator();
            JsonArray logons = new JsonArray();
            while (enumerator.MoveNext())
            {
                TableLogOnInfo info = (TableLogOnInfo)enumerator.Current;
                JsonConnectionInfo jsonInfo = JsonConnectionInfo.Create(info, locale, id);
                logons.Add(jsonInfo);
            }

            // Create response object for the prompting event
            JsonObject response = new JsonObject();
            return response.Set(LOGONS, logons);
        }

        /// <summary>
        /// Builds the full prompt description: shared format options, one JsonPromptUnit for each
        /// unit in order, and a logonRequired flag. A null promptingInfo raises FenraBexException
        /// with a message localized in productLocale, while the content itself is formatted in
        /// contentLocale.
        /// </summary>
        public static JsonObject GetPromptData(IFlexPromptingInfo promptingInfo, CultureInfo contentLocale,
            CultureInfo productLocale, bool useAsyncDBLogonForLOVs, int lovBatchSize)
        {
            if (promptingInfo == null)
                throw new FenraBexException(ViewerSys.GetString(productLocale,
                    "ID_Error_UnableToPrompt"));
            JsonObject response = new JsonObject();
            // The same options object, created with lovBatchSize, is given to every unit. That
            // keeps LOV paging sizes consistent across the response.
            JsonFormatOptions options = JsonFormatOptions.Create(contentLocale, lovBatchSize, true);
            response.Set(OPTIONS, options);

            bool anyLOVLogon = false;

            JsonArray promptUnits = new JsonArray();
            foreach (IPromptInfo_Constants.IPromptUnit unit
                in promptingInfo.PromptUnits)
            {
                // logonRequired becomes true only when useAsyncDBLogonForLOVs is set and some unit
                // has a non-static LOV. Once it is true, HasDynamicLOV is not called for the
                // remaining units. With the flag off it stays false even when dynamic lists exist.
                if (useAsyncDBLogonForLOVs && !anyLOVLogon)
                    anyLOVLogon = HasDynamicLOV(unit);
                JsonPromptUnit jsonUnit = JsonPromptUnit.Create(unit, contentLocale, lovBatchSize);
                promptUnits.Add(jsonUnit);
            }
            response.Set(LOGON_REQUIRED, anyLOVLogon);
            response.Set(PROMPT_UNITS, promptUnits);
            
            return response;
        }

        /// <summary>
        /// Create a Map of prompt unit UUID to prompt data where the prompt data only contains the data corresponding to each prompt within a prompt unit.
        /// Each entry also holds the names of the parameters of the prompts within the prompt unit.
        /// </summary>
        /// <param name="promptingInfo">The prompt info from which to get the prompt data</param>
        /// <param name="contentLocale">Locale to format the prompt content</param>
        public static Hashtable GetPromptUnitUUIDToPromptDataMap(IFlexPromptingInfo promptingInfo, CultureInfo contentLocale, int lovBatchSize)
        {
            // A null promptingInfo gives an empty map rather than an exception, unlike
            // GetPromptData.
            Hashtable map = new Hashtable();
            if (promptingInfo == null)
                return map;
            IList<IPromptInfo_Constants.IPromptUnit> units = promptingInfo.PromptUnits;
            JsonFormatOptions options = JsonFormatOptions.Create(contentLocale, lovBatchSize, true);

            foreach (IPromptInfo_Constants.IPromptUnit unit
                in units)
            {
                // Get prompting info for each prompt unit
                JsonObject jsonPromptUnitInfo = new JsonObject();
                // Every unit's document refers to the same options instance.
                jsonPromptUnitInfo.Set(OPTIONS, options);

                // Each unit's flag is set on its own here, without the async-logon switch that
                // GetPromptData checks.
                bool logonRequired = HasDynamicLOV(unit);
                jsonPromptUnitInfo.Set(LOGON_REQUIRED, logonRequired);

                JsonPromptUnit jsonUnit = JsonPromptUnit.Create(unit, contentLocale, lovBatchSize);
                // The single unit is still wrapped in an array, so each per-unit document has the
                // same shape as GetPromptData output.
                JsonArray promptUnits = new JsonArray();
                promptUnits.Add(jsonUnit);
                jsonPromptUnitInfo.Set(PROMPT_UNITS, promptUnits);

                // Get each parameter name within the prompt unit
                ArrayList parameterNames = new ArrayList();
                IList<IPromptInfo> prompts = unit.Prompts;
                // The foreach casts every prompt to IParameterPromptInfo, so a unit holding any
                // other kind of prompt throws InvalidCastException here.
                foreach (IPromptInfo_Constants.IParameterPromptInfo parameterPromptInfo in prompts)
                {
                    // The key joins report name and parameter name with no separator. For example,
                    // report "Sub1" and parameter "Region" give "Sub1Region".
                    parameterNames.Add(((IPromptInfo)parameterPromptInfo).ReportName + parameterPromptInfo.ParameterName);
                }

                FlexParameterData promptUnitData = new FlexParameterData(parameterNames, jsonPromptUnitInfo);
                // Hashtable.Add throws if two units share a UUID.
                map.Add(unit.UUID, promptUnitData);
            }
            return map;
        }

        /// <summary>
        /// Reports whether every non-static LOV prompt in the unit can open a cursor from saved
        /// data without a new logon. An unknown unit gives false. A unit with only static lists, or
        /// with no prompts, gives true.
        /// </summary>
        public static bool CanUseSavedDataForPrompts(IFlexPromptingInfo promptingInfo, Guid promptUnitID)
        {
            IPromptInfo_Constants.IPromptUnit unit = GetPromptUnit(promptingInfo, promptUnitID);
            if (unit == null)
                return false;

            foreach (IPromptInfo prompt
                in unit.Prompts)
            {
                ILOVInfo_Constants.ILOVMetadata lovInfo = prompt.LOVMetadata;
                if (lovInfo.LOVType != ILOVInfo_Constants.Type.STATIC_LOV)
                {
                    // useSavedData=true sets FetchLiveData to false, and the filter is null, so
                    // only cached data is tried. Because of that, GetLOVCursor's live-to-saved
                    // retry never runs on this path.
                    LOVDataFetchOptions options = GetLOVDataFetchOptions(null, true, false);
                    ILOVCursor cursor = null;
                    try
                    {
                        cursor = GetLOVCursor(prompt, options);
                    }
                    catch (Exception)
                    {
                        cursor = null;
                    }
                    if (cursor == null)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True as soon as one prompt in the unit has an LOV type other than STATIC_LOV. Such a
        /// prompt may need a database logon to fetch its list.
        /// </summary>
        private static bool HasDynamicLOV(IPromptInfo_Constants.IPromptUnit promptUnit)
        {
            foreach (IPromptInfo prompt
                in promptUnit.Prompts)
            {
                ILOVInfo_Constants.ILOVMetadata lovInfo = prompt.LOVMetadata;
                if (lovInfo.LOVType != ILOVInfo_Constants.Type.STATIC_LOV)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns one JSON object for each prompt whose UUID is a key in promptUUIDsToValues,
        /// holding its LOV page and custom values. Prompts not in that map are skipped. Every
        /// prompt value changed along the way is written back before returning. It returns null
        /// when start &gt; end or the unit is not found.
        /// </summary>
        public static JsonArray GetLOVData(IFlexPromptingInfo promptingInfo, Guid promptUnitUUID,
            Hashtable promptUUIDsToValues, Hashtable dependentPromptUUIDsToValues, int start, int end,
            CultureInfo contentLocale, bool useSavedData, JsonArray pathValues)
        {
            if (start > end)
                return null;

            IPromptInfo_Constants.IPromptUnit rootPromptUnit = GetPromptUnit(promptingInfo, promptUnitUUID);
            if (rootPromptUnit == null)
                return null;

            // Set the prompt values for any of the dependent prompts
            Hashtable currentPromptUUIDsToValuesMap = null;
            IList<IPromptInfo> prompts = null;
            // This is true when at least one prompt named in promptUUIDsToValues reports that its
            // prerequisite info is not available. In that case, dependent values are applied
            // across all units and prompts are collected from all units, not just the root unit.
            bool datasourceBindingsAvailable = IsPrerequisiteInfoNotAvailable(promptingInfo, promptUUIDsToValues);
            if (datasourceBindingsAvailable)
            {
                // The returned map holds each touched prompt's previous values. It is what the
                // final SetPromptValues call uses to undo this step.
                currentPromptUUIDsToValuesMap = SetPromptValues(promptingInfo, dependentPromptUUIDsToValues);
                prompts = new List<IPromptInfo>();
                IList<IPromptInfo_Constants.IPromptUnit> units = promptingInfo.PromptUnits;
                foreach (IPromptInfo_Constants.IPromptUnit unit in units)
                {
                    foreach (IPromptInfo promptInfo in unit.Prompts)
                    {
                        prompts.Add(promptInfo);
                    }
                }
            }
            else
            {
                currentPromptUUIDsToValuesMap = SetPromptValues(rootPromptUnit, dependentPromptUUIDsToValues);
                prompts = rootPromptUnit.Prompts;
            }

            JsonArray promptAttributes = new JsonArray();
            foreach (IPromptInfo prompt in prompts)
            {
                Guid id = prompt.UUID;
                if (!promptUUIDsToValues.ContainsKey(id))
                    continue;

                JsonObject promptAttribute = new JsonObject();
                promptAttribute.Set(ID, id.ToString());

                bool promptUseSavedData = useSavedData;
                // Static lists are forced to saved data whatever the request says. Dynamic lists
                // follow useSavedData.
                if (prompt.LOVMetadata.LOVType == ILOVInfo_Constants.Type.STATIC_LOV)  // Static lists are always read from saved data
                {
                    promptUseSavedData = true;
                }

                try
                {
                    // The LOV page is built before the user's selection is applied below, so it
                    // reflects only the dependent values set above.
                    JsonListOfValues jList = JsonListOfValues.Create(prompt, start, end, contentLocale, promptUseSavedData, pathValues);
                    promptAttribute.Set(LOV, jList);

                    // Remember the current values so they can be restored afterwards
                    IPromptValue_Constants.IPromptValueList values = prompt.CurrentValues;
                    // The restore map may already hold an entry for this prompt from the
                    // dependent-value step. That entry is replaced by the values as they stand
                    // now, just before the selection overwrites them.
                    if (currentPromptUUIDsToValuesMap.ContainsKey(id))
                        currentPromptUUIDsToValuesMap.Remove(id);
                    currentPromptUUIDsToValuesMap.Add(id, values);

                    // Set the current prompt values for this prompt according to what the user selected
                    JsonArray promptValues = (JsonArray)promptUUIDsToValues[prompt.UUID];
                    JsonPromptValues jPromptValue = JsonPromptValues.Create(promptValues);
                    // The selection must be on the prompt before GetCustomValues runs, because
                    // that method reads prompt.CurrentValues.
                    prompt.CurrentValues = jPromptValue.ToPromptValueList(prompt);

                    // Retrieve the selected values that are not in the LOV as custom values.
                    IPromptValue_Constants.IPromptValueList customValues = GetCustomValues(promptingInfo, prompt, promptUseSavedData);
                    JsonPromptValues jPromptListValues = JsonPromptValues.Create(customValues, prompt.LOVMetadata, contentLocale);
                    promptAttribute.Set(CUSTOM_VALUES, jPromptListValues);
                }
                catch (PromptingException.ExceededDslLovMaxSizeException)
                {
                    promptAttribute.Set(USE_DELEGATED_SEARCH, "true");
                }
                catch (PromptingException.DslLovException e)
                {
                    promptAttribute.Set(LOV_ERROR_MESSAGE, e.GetLocalizedMessage(SharedUtils.GetClientCulture()));
                }
                // The entry is added even when one of the catches fired, so each requested prompt
                // appears in the result.
                promptAttributes.Add(promptAttribute);
            }

            // Reset the parameter current values
            if (datasourceBindingsAvailable)
            {
                SetPromptValues(promptingInfo, currentPromptUUIDsToValuesMap);
            }
            else
            {
                SetPromptValues(rootPromptUnit, currentPromptUUIDsToValuesMap);
            }
            return promptAttributes;
        }

        /// <summary>
        /// Searches one prompt's LOV for searchString. A null unit, prompt, LOV metadata or column
        /// list returns null. In delegated mode a single contains-search cursor is returned.
        /// Otherwise the sub-search results come first and the full-filter results are appended
        /// after them.
        /// </summary>
        public static JsonObject GetSearchResults(IFlexPromptingInfo promptingInfo, Guid promptUnitUUID,
            Guid promptUUID,string searchString, Hashtable dependentPromptUUIDsToValues,
            CultureInfo contentLocale, bool useSavedData, bool useDelegatedSearch)
        {

            IPromptInfo_Constants.IPromptUnit promptUnit = GetPromptUnit(promptingInfo, promptUnitUUID);
            if (promptUnit == null)
                return null;

            IPromptInfo prompt = promptUnit.GetPrompt(promptUUID);
            if (prompt == null)
                return null;

            ILOVInfo_Constants.ILOVMetadata lovInfo = prompt.LOVMetadata;
            if (lovInfo == null)
                return null;

            IList<ILOVInfo_Constants.IColumn> columns = lovInfo.GetColumns();
            if (columns == null)
                return null;

            // Literal '*' and '?' in the user text are escaped, then the text is wrapped in
            // wildcards. For example, "a*b" becomes "*a\*b*".
            String searchValue = "*" + searchString.Replace("*", "\\*").Replace("?", "\\?") + "*";
            // This may be null when no column is visible or changeable. See getLOVFilter.
            ILOVDataFetchOptions_Constants.ILOVFilterExpression listFilter = getLOVFilter(searchValue, ILOVDataFetchOptions_Constants.FilterType.CONTAINS, columns);
            
            JsonObject jsonResults = new JsonObject();
            if (useDelegatedSearch)
            {
                // Delegated mode sends only the contains filter and marks the fetch options as
                // delegated.
                LOVDataFetchOptions delegatedOptions = GetLOVDataFetchOptions(listFilter, useSavedData, true);
                ILOVCursor delegatedCursor = null;
                try
                {
                    // If either catch fires, delegatedCursor stays null and the response carries
                    // the flag or error message next to whatever JsonPromptValues.Create makes
                    // from a null cursor.
                    delegatedCursor = GetLOVCursor(prompt, delegatedOptions);
                }
                catch (PromptingException.ExceededDslLovMaxSizeException)
                {
                    jsonResults.Set(USE_DELEGATED_SEARCH, "true");
                }
                catch (PromptingException.DslLovException e)
                {
                    jsonResults.Set(LOV_ERROR_MESSAGE, e.GetLocalizedMessage(SharedUtils.GetClientCulture()));
                }

                // Fetch all rows of the cursor
                JsonPromptValues delegatedListValues = JsonPromptValues.Create(delegatedCursor, lovInfo, 0, -1, contentLocale);
                jsonResults.Set(LOV, delegatedListValues);

                return jsonResults;
            }


            // Create a filter for doing a "sub" search, searchString only
            ILOVDataFetchOptions_Constants.ILOVFilterExpression subListFilter =
                getLOVFilter(searchString, ILOVDataFetchOptions_Constants.FilterType.OPERATOR_LIKE, columns);
            // The sub-search filter is wrapped alone in an AND compound.
            IList<ILOVDataFetchOptions_Constants.ILOVFilterExpression> compoundFilters = new List<ILOVDataFetchOptions_Constants.ILOVFilterExpression>();
            compoundFilters.Add(subListFilter);
            ILOVDataFetchOptions_Constants.ILOVFilterExpression combinedFilters = new LOVDataFetchOptions.LOVCompoundFilter(ILOVDataFetchOptions_Constants.CompoundFilterType.AND, compoundFilters);

            // Merge the prompt search filter with the search filter
            IList<ILOVDataFetchOptions_Constants.ILOVFilterExpression> fullFilters = new List<ILOVDataFetchOptions_Constants.ILOVFilterExpression>();
            fullFilters.Add(listFilter);
            fullFilters.Add(combinedFilters);
            // The full filter is a NOT compound over the contains filter and the wrapped
            // sub-search filter. Its results are appended after the sub-search results below.
            ILOVDataFetchOptions_Constants.ILOVFilterExpression fullFilter = new LOVDataFetchOptions.LOVCompoundFilter(ILOVDataFetchOptions_Constants.CompoundFilterType.NOT, fullFilters);

            // Reset the selected values before doing the search. The order of values displayed in the subsearch and
            // full search maybe different based on the search string
            Hashtable currentPromptUUIDsToValuesMap = SetPromptValues(promptUnit, dependentPromptUUIDsToValues);

            // if the source is static list of value, fetch data from cache
            if (((ILOVInfo)prompt.LOVMetadata).LOVType == ILOVInfo_Constants.Type.STATIC_LOV)
            {
                // Static lists always come from saved data, as they do in GetLOVData.
                useSavedData = true;
            }

            // fetch partial search results first
            LOVDataFetchOptions subOptions = GetLOVDataFetchOptions(subListFilter, useSavedData, false); ;
            // The cursor can be null if both the live and the saved fetch fail. Other exceptions
            // from the cursor propagate, and the restore step below is then not reached.
            ILOVCursor subCursor = GetLOVCursor(prompt, subOptions);
            JsonPromptValues subListValues = JsonPromptValues.Create(subCursor, lovInfo, 0, -1, contentLocale);

            LOVDataFetchOptions options = GetLOVDataFetchOptions(fullFilter, useSavedData, false);
            ILOVCursor cursor = GetLOVCursor(prompt, options);
            JsonPromptValues allListValues = JsonPromptValues.Create(cursor, lovInfo, 0, -1, contentLocale);

            // Reset the parameter current values
            SetPromptValues(promptUnit, currentPromptUUIDsToValuesMap);

            //combine full search with partial search
            JsonPromptValues coalescedListValues = null;
            // When both lists exist, the full-search values are added onto the sub-search list. If
            // only one exists, it is used alone. If neither exists, the LOV key is set to null.
            if (subListValues != null)
                coalescedListValues = subListValues;

            if (allListValues != null)
            {
                if (coalescedListValues != null)
                    coalescedListValues.Add(allListValues);
                else coalescedListValues = allListValues;
            }
            jsonResults.Set(LOV, coalescedListValues);

            return jsonResults;
        }

        /// <summary>
        /// Builds one filter of the given type for each column that is initially visible or whose
        /// visibility the user may change, all sharing one string value list. It returns null when
        /// no column qualifies, the single filter when one qualifies, and an OR compound when
        /// several qualify.
        /// </summary>
        private static ILOVDataFetchOptions_Constants.ILOVFilterExpression getLOVFilter(String searchString, ILOVDataFetchOptions_Constants.FilterType type, IList<ILOVInfo_Constants.IColumn> columns)
        {
            IPromptValue searchValue = ValueConverter.GetDiscretePromptValue(PromptValueType.stringType, searchString);
            IPromptValue_Constants.IPromptValueList valueList = new PromptValueList();
            valueList.Add(searchValue);
            IList<ILOVDataFetchOptions_Constants.ILOVFilterExpression> filters = new List<ILOVDataFetchOptions_Constants.ILOVFilterExpression>();
            foreach (ILOVInfo_Constants.IColumn column in columns)
            {
                if (column.InitiallyVisible || column.UserAllowedToChangeVisibility)
                {
                    filters.Add(new LOVDataFetchOptions.LOVFilter(type, column, valueList));
                }
            }
            ILOVDataFetchOptions_Constants.ILOVFilterExpression filter = null;
            if (filters.Count > 1)
            {
                filter = new LOVDataFetchOptions.LOVCompoundFilter(ILOVDataFetchOptions_Constants.CompoundFilterType.OR, filters);
            }
            else if (filters.Count == 1)
            {
                filter = filters[0];
            }
            return filter;
        }

        /// <summary>
        /// Returns true when any prompt whose UUID is a key in promptUUIDsToValues has
        /// IsPrerequisiteInfoAvailable false. It returns false when all have it, or when the map is
        /// empty.
        /// </summary>
        private static bool IsPrerequisiteInfoNotAvailable(IFlexPromptingInfo promptingInfo, Hashtable promptUUIDsToValues)
        {
            // Determine if Datasource bindings are available or not
            // If prompts in promptUUIDsToValues are LOV-bound, then we must get the mainreport/subreport they belong to
            // Search all the prompts (of the prompt unit) whose values we are trying to set
            IList<IPromptInfo_Constants.IPromptUnit> promptUnits = promptingInfo.PromptUnits;
            IDictionaryEnumerator dictionaryEnumerator = promptUUIDsToValues.GetEnumerator();
            while (dictionaryEnumerator.MoveNext())
            {
                DictionaryEntry entry = dictionaryEnumerator.Entry;
                Guid uuid = (Guid)entry.Key;

                IPromptInfo prompt = null;
                // Each UUID is looked up unit by unit. A unit whose GetPrompt throws is skipped,
                // and the first non-null match wins.
                foreach (IPromptInfo_Constants.IPromptUnit unit in promptUnits)
                {
                    try
                    {
                        prompt = unit.GetPrompt(uuid);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (prompt != null)
                    {
                        break;
                    }
                }
                if (!prompt.IsPrerequisiteInfoAvailable)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Applies values to prompts found anywhere in promptingInfo and returns a map of UUID to
        /// each changed prompt's previous values. Passing that map back into this method undoes the
        /// change.
        /// </summary>
        private static Hashtable SetPromptValues(IFlexPromptingInfo promptingInfo, Hashtable promptUUIDsToValues)
        {
            Hashtable previousPromptUUIDsToValues = new Hashtable();
            // setting prompt values for prompts directly from the map of UUIDs to values.
            IList<IPromptInfo_Constants.IPromptUnit> promptUnits = promptingInfo.PromptUnits;
            IDictionaryEnumerator enumerator = promptUUIDsToValues.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DictionaryEntry entry = enumerator.Entry;
                Guid uuid = (Guid)entry.Key;

                IPromptInfo prompt = null;
                // A value can be a JsonArray, as sent by the client, or an IPromptValueList, as
                // returned by an earlier call when restoring. Anything else leaves the prompt
                // unchanged and out of the returned map.
                object values = promptUUIDsToValues[uuid];
                // A unit whose GetPrompt throws is skipped. The first unit that returns a prompt
                // ends the search.
                foreach (IPromptInfo_Constants.IPromptUnit unit in promptUnits)
                {
                    try
                    {
                        prompt = unit.GetPrompt(uuid);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    if (prompt != null)
                    {
                        break;
                    }
                }

                // Set the prompt values for the given prompt in terms of the given values
                IPromptValue_Constants.IPromptValueList valueList = null;
                if (values is JsonArray)
                {
                    JsonPromptValues jValues = JsonPromptValues.Create((JsonArray)values);
                    valueList = jValues.ToPromptValueList(prompt);
                }
                else if (values is IPromptValue_Constants.IPromptValueList)
                {
                    valueList = (IPromptValue_Constants.IPromptValueList)values;
                }
                if (valueList != null)
                {
                    // The old values are captured before they are overwritten. The key is the
                    // prompt's UUID, so the returned map lines up with the input map.
                    previousPromptUUIDsToValues.Add(prompt.UUID, prompt.CurrentValues);
                    prompt.CurrentValues = valueList;
                }
            }
            return previousPromptUUIDsToValues;
        }

        /// <summary>
        /// Does the same as the overload above but is limited to one unit. It walks the unit's
        /// prompts and looks each one up in the map, so UUIDs belonging to other units are ignored.
        /// A missing key gives null from the Hashtable and leaves that prompt untouched.
        /// </summary>
        private static Hashtable SetPromptValues(IPromptInfo_Constants.IPromptUnit promptUnit, Hashtable promptUUIDsToValues)
        {
            Hashtable previousPromptUUIDsToValues = new Hashtable();
            IEnumerator enumerator = promptUnit.Prompts.GetEnumerator();
            while (enumerator.MoveNext())
            {
                IPromptInfo prompt = (IPromptInfo)enumerator.Current;
                object values = promptUUIDsToValues[prompt.UUID];

                // fill in the prompt value list with the json value array
                IPromptValue_Constants.IPromptValueList valueList = null;
                if (values is JsonArray)
                {
                    JsonPromptValues jValues = JsonPromptValues.Create((JsonArray)values);
                    valueList = jValues.ToPromptValueList(prompt);
                }
                else if (values is IPromptValue_Constants.IPromptValueList)
                {
                    valueList = (IPromptValue_Constants.IPromptValueList)values;
                }

                if (valueList != null)
                {
                    previousPromptUUIDsToValues.Add(prompt.UUID, prompt.CurrentValues);
                    prompt.CurrentValues = valueList;
                }
            }
            return previousPromptUUIDsToValues;
        }

        /// <summary>
        /// Linear search by UUID. A null promptingInfo or an unknown id gives null.
        /// </summary>
        private static IPromptInfo_Constants.IPromptUnit GetPromptUnit(IFlexPromptingInfo promptingInfo, Guid id)
        {
            if (promptingInfo == null)
                return null;

            foreach (IPromptInfo_Constants.IPromptUnit unit in promptingInfo.PromptUnits)
            {
               if (unit.UUID.Equals(id)) return unit;
            }
            return null;
        }

        /// <summary>
        /// Returns the prompt's current non-hierarchical values that match no row in its LOV. These
        /// are the selections the user typed in. The prompt's CurrentValues must already hold the
        /// selection.
        /// </summary>
        private static IPromptValue_Constants.IPromptValueList GetCustomValues(IFlexPromptingInfo promptingInfo, IPromptInfo prompt, bool useSavedData)
        {
            // Create the PromptValueList which will hold the custom values
            IPromptValue_Constants.IPromptValueList customValues = new PromptValueList();

            ILOVInfo_Constants.ILOVMetadata lovInfo = prompt.LOVMetadata;
            if (lovInfo.Hierarchical) return customValues; // custom values are not supported for hierarchical LOVs

            IPromptValue_Constants.IPromptValueList currentValues = prompt.CurrentValues;
            if (currentValues != null && currentValues.Count > 0)
            {
                ILOVInfo_Constants.IColumn valueColumn = PromptingUtils.GetValueColumn(prompt);

                IList<ILOVDataFetchOptions_Constants.ILOVFilterExpression> filterList =
                    new List<ILOVDataFetchOptions_Constants.ILOVFilterExpression>();
                // Fetch the row for each value in the current value
                foreach (IPromptValue currentValue in currentValues)
                {
                    if (currentValue.Null)
                    {
                        continue;
                    }

                    IPromptValue_Constants.IPromptValueList filtervalues = new PromptValueList();
                    filtervalues.Add(currentValue);
                    filterList.Add(new LOVDataFetchOptions.LOVFilter(ILOVDataFetchOptions_Constants.FilterType.OPERATOR_EQUAL,
                        valueColumn, filtervalues));
                }

                ILOVCursor cursor = null;
                if (filterList.Count > 0)
                {
                    ILOVDataFetchOptions_Constants.ILOVFilterExpression filter = null;
                    if (filterList.Count > 1)
                        filter = new LOVDataFetchOptions.LOVCompoundFilter(ILOVDataFetchOptions_Constants.CompoundFilterType.OR, filterList);
                    else filter = filterList[0];

                    LOVDataFetchOptions options = GetLOVDataFetchOptions(filter, useSavedData, false);
                    cursor = GetLOVCursor(prompt, options);
                }

                // Figure out which values returned no LOV rows if any. Add those values as
                // custom values if the cursor is null or the total row count is less than the
                // retrieved current values
                try
                {
                    // If the row count is known and at least equal to the number of values, every
                    // value is assumed to be present and no custom values are reported. Otherwise
                    // all current values, null ones included, start as candidates. For example,
                    // values [A, B, C] with a known total of 2 rows start as [A, B, C].
                    if (cursor == null || !cursor.IsTotalRowCountKnown || cursor.TotalRowCount < currentValues.Count)
                    {
                        foreach (IPromptValue currentValue in currentValues)
                            customValues.Add(currentValue);
                    }
                    if (cursor != null && customValues.Count > 0)
                    {
                        // Each row removes at most one matching candidate. Continuing the example,
                        // rows A and C leave [B] as the only custom value.
                        while (!cursor.EOF)
                        {
                            ILOVInfo_Constants.IRow row = cursor.CurrentRow;
                            cursor.MoveNext();
                            for (int j = 0; j < customValues.Count; j++)
                            {
                                IPromptValue value = customValues[j];
                                if (value.Equals(row.ValueFromValueColumn))
                                {
                                    // Found a match, remove the current value
                                    customValues.RemoveAt(j);
                                    break;
                                }
                            }
                        } // while (!cursor.EOF)
                    } // if (cursor != null && customValues.Count > 0)
                }
                catch (PromptingException pe)
                {
                    log.Error("Error occurred while getting custom values", pe);
                }
            }
            return customValues; 
        }

        /// <summary>
        /// Fetches are always case-insensitive. useSavedData is turned into FetchLiveData=false.
        /// </summary>
        private static LOVDataFetchOptions GetLOVDataFetchOptions(
            ILOVDataFetchOptions_Constants.ILOVFilterExpression filter,
            bool useSavedData, bool useDelegatedSearch)
        {
            LOVDataFetchOptions options = new LOVDataFetchOptions();
            options.FilterExpression = filter;
            options.FetchLiveData = !useSavedData;
            options.CaseInsensitive = true;
            options.DelegatedSearch = useDelegatedSearch;
            return options;
        }

        /// <summary>
        /// Returns null for null arguments, or when fetching fails with FetchLOVException. Other
        /// exceptions reach the caller.
        /// </summary>
        private static ILOVCursor GetLOVCursor(IPromptInfo prompt, LOVDataFetchOptions options)
        {
            if (prompt == null || options == null)
                return null;

            try
            {
                return prompt.GetLOVCursor(options);
            }
            catch (PromptingException.FetchLOVException e)
            {
                log.Error("Unable to get LOV cursor", e);

                // retry with saved data if the live fetch failed
                if (options.FetchLiveData)
                {
                    try
                    {
                        options.FetchLiveData = false;
                        return prompt.GetLOVCursor(options);
                    }
                    catch (PromptingException.FetchLOVException e2)
                    {
                        log.Error("Unable to get LOV cursor", e2);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// For each parameter prompt marked KeepLastValueSelected, copies the value of the report
        /// parameter with the same report name and parameter name onto the prompt. Prompts with no
        /// matching parameter keep their values.
        /// </summary>
        public static void UpdatePromptValuesFromParameters(IFlexPromptingInfo promptingInfo, ParameterFields parameterFields)
        {
            if (promptingInfo == null || parameterFields == null)
                return;

            Hashtable reportNameToParamNameMap = GetParameterNameMap(parameterFields);
            IList<IPromptInfo_Constants.IPromptUnit> promptUnits = promptingInfo.PromptUnits;
            foreach (IPromptInfo_Constants.IPromptUnit unit in promptUnits)
            {
                IList<IPromptInfo> prompts = unit.Prompts;
                foreach (IPromptInfo prompt in prompts)
                {
                    if (!prompt.KeepLastValueSelected)
                        continue;

                    if (!(prompt is IPromptInfo_Constants.IParameterPromptInfo))
                    {
                        continue;
                    }
                    Hashtable paramNameMap = (Hashtable)reportNameToParamNameMap[((IPromptInfo)((IPromptInfo_Constants.IParameterPromptInfo)prompt)).ReportName];
                    if (paramNameMap == null)
                    {
                        continue;
                    }
                    IParameterField parameterField = (IParameterField) paramNameMap[((IPromptInfo_Constants.IParameterPromptInfo)prompt).ParameterName];
                    if (parameterField == null)
                    {
                        continue;
                    }
                    IPromptValue_Constants.IPromptValueList values = ValueConverter.GetPromptValues(parameterField);
                    prompt.CurrentValues = values;
                }
            }
        }

        /// <summary>
        /// Groups parameter fields into report name → (parameter name → field). A null report name
        /// is stored under "". Hashtable.Add throws if one report has two fields with the same
        /// name.
        /// </summary>
        private static Hashtable GetParameterNameMap(ParameterFields parameterFields)
        {
            Hashtable reportNameToParamNameMap = new Hashtable();
            foreach (IParameterField parameterField in parameterFields)
            {
                String reportName = parameterField.ReportName == null ? "" : parameterField.ReportName;
                String paramName = parameterField.ParameterFieldName;
                Hashtable paramMap = (Hashtable)reportNameToParamNameMap[reportName];
                if (paramMap == null)
                {
                    paramMap = new Hashtable();
                    reportNameToParamNameMap.Add(reportName, paramMap);
                }
                paramMap.Add(paramName, parameterField);
            }
            return reportNameToParamNameMap;
        }

        /// <summary>
        /// Builds prompting info for every prompt of the agent's current report state, then sends
        /// the event to the overload below, using the agent's preferred viewing locale for content.
        /// </summary>
        public static JsonObject OnPromptEvent(JsonObject argumentTable, ReportAgentBase reportAgent)
		{
            ReportStateInfo reportStateInfo = reportAgent.RequestContext.ReportState;
			IFlexPromptingInfo promptingInfo = ReportSourcePromptingInfo.CreateAll(reportAgent, reportStateInfo, true);
            CultureInfo contentLocale = reportAgent.PreferredViewingLocale;
			return OnPromptEvent(argumentTable, reportStateInfo, promptingInfo, contentLocale);
		}

		/// <summary>
		/// Chooses a handler by exact, case-sensitive eventType. An unknown type returns null.
		/// </summary>
		public static JsonObject OnPromptEvent(JsonObject argumentTable, ReportStateInfo reportStateInfo,
			IFlexPromptingInfo promptingInfo, CultureInfo contentLocale)
        {
            String eventType = (String)argumentTable.GetString(EVENT_TYPE);

            if(eventType.Equals("flexPromptingFetchLOV"))
            {
                return OnFetchLOVEvent(argumentTable, reportStateInfo, promptingInfo, contentLocale);
            }
            else
            if (eventType.Equals("flexPromptingSearchLOV"))
            {
                return OnSearchLOVEvent(argumentTable, reportStateInfo, promptingInfo, contentLocale);
            }
            else
            if (eventType.Equals("flexPromptingFetchLogon"))
            {
                return OnFetchLogonEvent(argumentTable, reportStateInfo, promptingInfo, contentLocale);
            }
            else
            if (eventType.Equals("flexPromptingSetLogon"))
            {
                return OnSetLogonEvent(argumentTable, reportStateInfo, promptingInfo, contentLocale);
            }

            return null;
        }

		/// <summary>
		/// Reads the unit UUID, the page bounds, the saved-data flag and two pairs of parallel
		/// arrays (prompt UUIDs with their values, and dependent UUIDs with their values), then
		/// returns {"lovs": [...]}.
		/// </summary>
		private static JsonObject OnFetchLOVEvent(JsonObject argumentTable, ReportStateInfo reportStateInfo,
			IFlexPromptingInfo promptingInfo, CultureInfo contentLocale)
        {
            String lovId = argumentTable.GetString("lovNetworkUUID");
            Guid lovUUID = new Guid(lovId);
            int start = argumentTable.GetInt("startIndex");
            int end = argumentTable.GetInt("endIndex");
            bool useSavedData = argumentTable.GetBoolean(EVENT_USE_SAVED_DATA);

            JsonArray promptUUIDs = argumentTable.GetJsonArray("promptUUIDs");
            JsonArray promptValues = argumentTable.GetJsonArray("promptValues");
            Hashtable promptMap = JsonArrayToUUIDValuesMap(promptUUIDs, promptValues);

            JsonArray dependentPromptUUIDs = argumentTable.GetJsonArray("dependentPromptUUIDs");
            JsonArray dependentPromptValues = argumentTable.GetJsonArray("dependentPromptValues");
            Hashtable dependentPromptMap = JsonArrayToUUIDValuesMap(dependentPromptUUIDs, dependentPromptValues);

            // The path object and its "values" array are optional. When either is missing,
            // pathValues stays null.
            JsonArray pathValues = null;
            JsonObject path = argumentTable.GetJsonObjectOptional(EVENT_PATH);
            if (path != null && path.ContainsKey(EVENT_PATH_VALUES))
                pathValues = path.GetJsonArrayOptional(EVENT_PATH_VALUES);

            JsonArray results = GetLOVData(promptingInfo, lovUUID, promptMap, dependentPromptMap,
                start, end, contentLocale, useSavedData, pathValues);

            JsonObject response = new JsonObject();
            return response.Set(RESPONSE_LOV, results);
        }

        /// <summary>
        /// Reads the unit and prompt UUIDs, the search text and both flags, then wraps
        /// GetSearchResults in {"searchResult": ...}.
        /// </summary>
        private static JsonObject OnSearchLOVEvent(JsonObject argumentTable, ReportStateInfo reportStateInfo,
            IFlexPromptingInfo promptingInfo, CultureInfo contentLocale)
        {
            String unitId = (String)argumentTable.GetString("lovNetworkUUID");
            Guid unitUUID = new Guid(unitId);
            String promptId = argumentTable.GetString("promptUUID");
            Guid promptUUID = new Guid(promptId);

            bool useSavedData = argumentTable.GetBoolean(EVENT_USE_SAVED_DATA);
            bool useDelegatedSearch = argumentTable.GetBoolean(USE_DELEGATED_SEARCH);
            String searchString = argumentTable.GetString("searchString");

            JsonArray dependentPromptUUIDs = argumentTable.GetJsonArray("dependentPromptUUIDs");
            JsonArray dependentPromptValues = argumentTable.GetJsonArray("dependentPromptValues");
            Hashtable dependentPromptMap = JsonArrayToUUIDValuesMap(dependentPromptUUIDs, dependentPromptValues);

            JsonObject searchResults = GetSearchResults(promptingInfo, unitUUID, promptUUID, searchString, dependentPromptMap, contentLocale, useSavedData, useDelegatedSearch);

            JsonObject response = new JsonObject();
            return response.Set(RESPONSE_SEARCH_RESULTS, searchResults);
        }

		/// <summary>
		/// When the optional savedData flag is set and the unit's dynamic lists can be read from
		/// saved data, it answers {"useSavedData": true} and skips the logon prompt. Otherwise it
		/// returns the list of logons still needed.
		/// </summary>
		private static JsonObject OnFetchLogonEvent(JsonObject argumentTable, ReportStateInfo reportStateInfo,
			IFlexPromptingInfo promptingInfo, CultureInfo contentLocale)
        {
            bool useSavedData = argumentTable.GetBooleanOptional(EVENT_USE_SAVED_DATA);
            if (useSavedData)
            {
                String id = argumentTable.GetString("lovNetworkUUID");
                Guid uuid = new Guid(id);

                //check to see if we can get latest dsn-keyed data without logging on again.
                Boolean canUseSavedData = CanUseSavedDataForPrompts(promptingInfo, uuid);
                if (canUseSavedData)
                {
                    JsonObject opt = new JsonObject();
                    return opt.Set("useSavedData", true);
                }
            }

            return GetLogonData(promptingInfo.GetDatabaseLogonInfosForPrompting(false), SharedUtils.GetClientCulture(), String.Empty);
        }

        private static JsonObject OnSetLogonEvent(JsonObject argumentTable, ReportStateInfo reportStateInfo,
            IFlexPromptingInfo promptingInfo, CultureInfo contentLocale)
        {
            // Each submitted logon gives a server id, a user name, and a password encoded as
            // Base64 UTF-8 text.
            JsonArray logons = argumentTable.GetJsonArray(EVENT_SET_LOGON_DATA);

            TableLogOnInfos dbInfos = promptingInfo.GetDatabaseLogonInfosForPrompting(true);
            TableLogOnInfos newInfos = new TableLogOnInfos();

            IEnumerator enumerator = logons.GetEnumerator();
            while (enumerator.MoveNext())
            {
                JsonObject logon = (JsonObject)enumerator.Current;

                String logonId = logon.GetString(EVENT_SERVER_ID);
                // Submitted entries are matched against the infos from
                // GetDatabaseLogonInfosForPrompting(true). Entries with no matching id are
                // dropped.
                TableLogOnInfo oldInfo = FindConnectionInfo(dbInfos, logonId);
                if (oldInfo == null)
                    continue;

                // The existing info is cloned, then only the user ID and password are replaced.
                TableLogOnInfo newInfo = (TableLogOnInfo)oldInfo.Clone();
                String username = logon.GetString(EVENT_USERNAME);
                String password = logon.GetString(EVENT_PASSWORD);
                String passwordDecrypted = Encoding.UTF8.GetString(Convert.FromBase64String(password));

                newInfo.ConnectionInfo.UserID = username;
                newInfo.ConnectionInfo.Password = passwordDecrypted;

                newInfos.Add(newInfo);
            }
            promptingInfo.SetDatabaseLogonInfosAfterPrompting(newInfos);

            // After the new logons are applied, any logon still required goes back to the client
            // so it can prompt again. When none are left, the response carries the serialized
            // report state instead.
            TableLogOnInfos logonInfos = promptingInfo.GetDatabaseLogonInfosForPrompting(false);
            if (logonInfos.Count > 0)
            {
                return GetLogonData(logonInfos, SharedUtils.GetClientCulture(), String.Empty);
            }

            JsonObject response = new JsonObject();

            JsonReportStateInfo jReportStateInfo = JsonReportStateInfo.Create(promptingInfo.GetReportStateInfo());
            return response.Set(RESPONSE_REPORT_STATE_INFO, jReportStateInfo.ToString());
        }

        /// <summary>
        /// Linear search comparing each info's server ID string, built with an empty id, to
        /// searchId with ordinal, case-sensitive equality. No match, or null infos, gives null.
        /// </summary>
        private static TableLogOnInfo FindConnectionInfo(TableLogOnInfos connectionInfos, String searchId)
        {
            if (connectionInfos == null)
                return null;

            for (int i = 0; i < connectionInfos.Count; i++)
            {
                TableLogOnInfo connectionInfo = connectionInfos[i];
                String id = JsonConnectionInfo.GetServerIDString(connectionInfo, String.Empty);
                if (id.Equals(searchId)) return connectionInfo;
            }

            return null;
        }

        /// <summary>
        /// Pairs keys[i] as a Guid with values[i] as a JSON array. The loop follows keys.Length, so
        /// values needs at least as many entries. If either array is null the map is empty. A
        /// repeated UUID makes Hashtable.Add throw.
        /// </summary>
        private static Hashtable JsonArrayToUUIDValuesMap(JsonArray keys, JsonArray values)
        {
            Hashtable map = new Hashtable();
            if (keys != null && values != null)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    map.Add(new Guid(keys.GetString(i)), values.GetJsonArray(i));
                }
            }
            return map;
        }

        /// <summary>
        /// Read-only pair returned for each unit by GetPromptUnitUUIDToPromptDataMap. It holds the
        /// list of parameter names and the unit's prompt JSON as the references passed in.
        /// </summary>
        public class FlexParameterData
        {
            private readonly IList parameterNames;
            private readonly JsonObject parameterData;

            public FlexParameterData(IList parameterNames, JsonObject parameterData)
            {
                this.parameterNames = parameterNames;
                this.parameterData = parameterData;
            }

            public IList ParameterNames
            {
                get { return parameterNames; }
            }

            public JsonObject ParameterData
            {
                get { return parameterData; }
            }
        }
    }
}
