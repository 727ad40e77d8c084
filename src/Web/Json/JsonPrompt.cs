/*
 * Builds the JSON object that describes one report prompt to the web client. It includes the
 * prompt's id, its value type code and text, its permission flags, any min, max and edit mask, the
 * layout of its LOV columns, the ids of its prerequisite prompts, a parameter name, possibly the
 * first page of LOV values, and its current values. All keys are written by the private
 * constructor, reached only through Create. SetParameterName, SetLOV and SetCurrentValues each add
 * their own keys to the same object. Value lists are built by JsonListOfValues and
 * JsonPromptValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using log4net;

using AlraLios.FenraBex.Clients.CRPrompting;
using AlraLios.FenraBex.Clients.Lov;
using AlraLios.FenraBex.Clients.Prompting.Exceptions;
using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
using AlraLios.FenraBex.Common.Value;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Json
{
  public class JsonPrompt : JsonObject
  {
    public static readonly string LOV = "lov";
    public static readonly string VALUES = "values";
    public static readonly string ID = "id";
    public static readonly string NAME = "name";
    public static readonly string IS_NULL = "isNull";
    public static readonly string FETCH_LOV = "fetchLOV";
    public static readonly string READ_ONLY = "readOnly";

    public static readonly string HIDDEN_LOV_FIELDS = "hiddenLovFields";
    public static readonly string ALLOW_SHOW_HIDDEN_LOV_FIELDS = "allowShowHiddenLovFields";
    public static readonly string LOV_VALUE_INDEX = "lovValueIndex";
    public static readonly string LOV_FIELD_TYPES = "lovFieldTypes";
    public static readonly string IS_HIERARCHY = "isHierarchy";
    public static readonly string ONLY_SELECT_LEAF = "onlySelectLeafNodes";
    public static readonly string DEPENDS_ON = "dependsOn";
    public static readonly string PREREQ_INFO_AVAVILABLE = "prerequisiteInfoAvailable";

    public static readonly string PROMPT_TEXT = "description";
    public static readonly string TYPE = "valueDataType";
    public static readonly string OPTIONAL = "isOptionalPrompt";
    public static readonly string MULTI = "allowMultiValue";
    public static readonly string RANGE = "allowRangeValue";
    public static readonly string CUSTOM = "allowCustomValue";
    public static readonly string NULLABLE = "allowNullValue";
    public static readonly string MAX = "maxValue";
    public static readonly string MIN = "minValue";
    public static readonly string MASK = "editMask";

    public static readonly string TYPE_CURRENCY = "c";
    public static readonly string TYPE_NUMBER = "n";
    public static readonly string TYPE_BOOLEAN = "b";
    public static readonly string TYPE_TIME = "t";
    public static readonly string TYPE_DATE = "d";
    public static readonly string TYPE_DATETIME = "dt";
    public static readonly string TYPE_STRING = "s";
    public static readonly string TYPE_MEMBER = "m";

    private static readonly ILog log = LogManager.GetLogger(typeof(JsonPrompt));

    //
    // static factory method
    //
    public static JsonPrompt Create(IPromptInfo prompt, CultureInfo locale, int lovBatchSize)
    {
        // Each call builds a new object; nothing is cached between prompts.
        return new JsonPrompt(prompt, locale, lovBatchSize);
    }

    #region Construction

    private JsonPrompt(IPromptInfo prompt, CultureInfo locale, int lovBatchSize)
    {
      // prompt ID
      Set(ID, prompt.UUID.ToString());

      // prompt properties    
      Set(TYPE, GetPromptValueTypeJSON(prompt.ValueType));
      Set(PROMPT_TEXT, prompt.PromptText);          
      Set(OPTIONAL, prompt.AllowNoValues);
      Set(MULTI, prompt.AllowMultipleValues);
      Set(RANGE, prompt.AllowRangeValues);
      Set(CUSTOM, prompt.AllowCustomValues);
      Set(NULLABLE, prompt.AllowNullValues);
      Set(READ_ONLY, prompt.ReadOnly);
      
      // LOV
      ILOVInfo_Constants.ILOVMetadata lov = prompt.LOVMetadata;
      Set(IS_HIERARCHY, lov.Hierarchical);
      // The client flag is the inverse of the prompt setting: when hierarchy values are not
      // allowed, only leaf nodes may be selected.
      Set(ONLY_SELECT_LEAF, !prompt.AllowHierarchyValues);

      // min/max/mask values
      IPromptValue_Constants.IDiscrete max = prompt.Max;
      // MAX and MIN are written only when a non-null bound exists, so the client must treat a
      // missing key as no bound.
      if ((max != null) && (!max.Null))
        Set(MAX, ValueConverter.GetIValueString(max));
      IPromptValue_Constants.IDiscrete min = prompt.Min;
      if ((min != null) && (!min.Null))
        Set(MIN, ValueConverter.GetIValueString(min));
      string mask = prompt.EditMask;
      if (mask != null)
        Set(MASK, mask);

      // hidden LOV fields
      JsonArray hiddenFields = new JsonArray();
      JsonArray lovFieldTypes = new JsonArray();
      bool allowShowHiddenFields = false;
      // The column loop records three things: each column's type code, the zero-based position of
      // each column that starts hidden, and whether any column lets the user change its
      // visibility. For example, columns [visible, hidden, hidden] give hiddenFields [1, 2].
      IList<ILOVInfo_Constants.IColumn> lovColumns = lov.GetColumns();
      int displayColumn = 0;
      foreach (ILOVInfo_Constants.IColumn lovColumn in lovColumns)
      {
        lovFieldTypes.Add(GetPromptValueTypeJSON(lovColumn.ValueType));
        if (!lovColumn.InitiallyVisible)
          hiddenFields.Add(displayColumn);
        if (lovColumn.UserAllowedToChangeVisibility)
          allowShowHiddenFields = true;
        displayColumn++;
      }
      // hide 'show hidden fields' option if no fields can be hidden
      if (hiddenFields.Length == 0)
        allowShowHiddenFields = false;
      Set(HIDDEN_LOV_FIELDS, hiddenFields);
      Set(ALLOW_SHOW_HIDDEN_LOV_FIELDS, allowShowHiddenFields);
      Set(LOV_VALUE_INDEX, lov.ValueIndex);
      Set(LOV_FIELD_TYPES, lovFieldTypes);

      // dependencies
      Set(PREREQ_INFO_AVAVILABLE, prompt.IsPrerequisiteInfoAvailable);
      ICollection<IPromptInfo> directPrereqs = prompt.DirectPrerequisitePrompts;
      // DEPENDS_ON is left out entirely when there are no direct prerequisites, rather than
      // written as an empty array.
      if (directPrereqs != null && directPrereqs.Count > 0)
      {
        JsonArray prereqIDs = new JsonArray();
        foreach (IPromptInfo prereq in directPrereqs)
        {
          prereqIDs.Add(prereq.UUID.ToString());
        }
        Set(DEPENDS_ON, prereqIDs);
      }
      // parameter name
      SetParameterName((IPromptInfo_Constants.IParameterPromptInfo)prompt);

      // LOV values
      SetLOV(prompt, locale, lovBatchSize);

      // current value(s)
      SetCurrentValues(prompt, locale);
    }

    private void SetParameterName(IPromptInfo_Constants.IParameterPromptInfo parameterPrompt)
    {
      // The two names are joined with no separator, so ReportName "Sub" and ParameterName "Region"
      // give "SubRegion".
      Set(NAME, parameterPrompt.ReportName + parameterPrompt.ParameterName);
    }

    private void SetLOV(IPromptInfo prompt, CultureInfo locale, int lovBatchSize)
    {
      ILOVInfo_Constants.ILOVMetadata lov = prompt.LOVMetadata;

      // If LOV is available, set client-side flag indicating if it should be fetched.
      ILOVCursor lovFirstBatch = null;
      bool fetchLov = false;
      // Despite its name, this flag is true whenever the LOV type is anything other than
      // NoneExists. The cursor below is requested only when the type is NoneExists.
      bool noFetchLovListHasData = (lov.LOVType != ILOVInfo_Constants.Type.NoneExists);
      bool needPagination = false;
      try
      {
        if (!noFetchLovListHasData)
        {
          LOVDataFetchOptions dataFetchOptions = new LOVDataFetchOptions();
          // A cursor without live data is requested here, just to learn how many rows are already
          // available.
          dataFetchOptions.FetchLiveData = false;
          lovFirstBatch = prompt.GetLOVCursor(dataFetchOptions);
          int totalRows = lovFirstBatch.TotalRowCount;
          if (totalRows <= 0)
          {
            lovFirstBatch = null;
          }
          else
          {
            // For example, 120 rows with a batch size of 50 need pagination, so the client must
            // fetch the rows itself.
            needPagination = totalRows > lovBatchSize;
          }
        }
      }
      catch (PromptingException.FetchLOVException e)
      {
        // Fetch failures are logged and do not stop the prompt JSON from being built.
        log.Error("Unable to fetch LOV", e);
      }
      catch (PromptingException e)
      {
        log.Error("Unable to fetch LOV", e);
      }
      // FETCH_LOV is written only when it is true, as the string "True" from bool.ToString. When
      // fetching is not needed the key is absent.
      fetchLov |= needPagination || noFetchLovListHasData;
      if (fetchLov)
        Set(FETCH_LOV, fetchLov.ToString());

      // Get first page of LOV
      if (lovFirstBatch != null && !needPagination)
      {
        // if the LOV is not too long, send what we have over to client
        JsonListOfValues lovValues = JsonListOfValues.Create(prompt, lovFirstBatch, 0, lovBatchSize, locale);
        Set(LOV, lovValues);
      } // else, client must issue call to get values dynamically
    }

    private void SetCurrentValues(IPromptInfo prompt, CultureInfo locale)
    {
      // add current prompt(s) to JSON
      IPromptValue_Constants.IPromptValueList values = prompt.CurrentValues;
      if (values != null && values.Count > 0)
      {
        // Only the first entry decides the null case. When it is null, IS_NULL is set and VALUES
        // is not written. A null or empty list writes neither key.
        if (values[0].Null)
        {
          Set(IS_NULL, true);
        }
        else
        {
          JsonPromptValues jsonValues = JsonPromptValues.Create(values, prompt.LOVMetadata, locale);
          Set(VALUES, jsonValues);
        }
      }
    }

    /// <summary>
    /// Maps a prompt value type to the short code sent to the client. The same mapping serves the
    /// prompt type and each LOV column type. Any type not listed, including any member type,
    /// returns an empty string.
    /// </summary>
    private static string GetPromptValueTypeJSON(PromptValueType valueType)
    {
      switch (valueType.Value())
      {
        case PromptValueType.V_stringType:
          return TYPE_STRING;
        case PromptValueType.V_dateTimeType:
          return TYPE_DATETIME;
        case PromptValueType.V_dateType:
          return TYPE_DATE;
        case PromptValueType.V_timeType:
          return TYPE_TIME;
        case PromptValueType.V_booleanType:
          return TYPE_BOOLEAN;
        case PromptValueType.V_numberType:
          return TYPE_NUMBER;
        case PromptValueType.V_currencyType:
          return TYPE_CURRENCY;
      }
      return string.Empty;
    }

    #endregion
  }
}
