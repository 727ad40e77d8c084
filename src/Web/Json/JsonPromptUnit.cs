/*
 * Converts prompt data to and from JSON for the web client. JsonPromptUnit wraps the prompts of
 * one prompt unit, in their original order, under a shared id, name and cascading flag.
 * JsonPromptValues turns a prompt value list, or a window of LOV cursor rows, into a JSON array.
 * Each discrete value becomes an object with a value, one label per LOV column, an optional
 * ancestor path and an optional hasChildren flag. Each range becomes an object with start and end
 * objects, each carrying an inclusion flag, a value and labels. ToPromptValueList reads these same
 * shapes back into a PromptValueList. Along the way it URL-decodes and trims values and
 * descriptions, and takes each description from the labels array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;

using AlraLios.FenraBex.Clients.CRPrompting;
using AlraLios.FenraBex.Clients.Lov;
using AlraLios.FenraBex.Clients.Prompting.Exceptions;
using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
using AlraLios.FenraBex.Common.Value;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Json
{
  public class JsonPromptUnit : JsonObject
  {
    private static readonly string PROMPTS = "prompts";
    private static readonly string ID = "id";
    private static readonly string NAME = "name";
    private static readonly string CASCADING = "isCascading";

    /// <summary>
    /// Returns null for a null unit or a unit with no prompts, so callers must check for null
    /// rather than expect an empty unit.
    /// </summary>
    public static JsonPromptUnit Create(IPromptInfo_Constants.IPromptUnit promptUnit, CultureInfo locale, int lovBatchSize)
    {
      if (promptUnit == null)
        return null;
      IList<IPromptInfo> prompts = promptUnit.Prompts;
      if (prompts == null || prompts.Count < 1)
        return null;
      return new JsonPromptUnit(promptUnit, locale, lovBatchSize);
    }

    private JsonPromptUnit(IPromptInfo_Constants.IPromptUnit promptUnit, CultureInfo locale, int lovBatchSize)
    {
      JsonArray prompts = new JsonArray();
      string name = promptUnit.PromptText;
      IList<IPromptInfo> promptUnitParameters = promptUnit.Prompts;

      foreach (IPromptInfo parameter in promptUnitParameters)
      {
        // When the unit holds exactly one prompt, the unit's name is replaced by that prompt's own
        // text.
        if (promptUnitParameters.Count == 1)
          name = parameter.PromptText;
        JsonPrompt jsonPrompt = JsonPrompt.Create(parameter, locale, lovBatchSize);
        // other code depends upon the order of the prompts to match the promptUnit.Prompts list
        prompts.Add(jsonPrompt);
      }
      Set(ID, promptUnit.UUID.ToString());
      Set(NAME, name); // might have changed if prompt unit contains a single parameter
      // The flag is true only when the unit's display type is Cascade.
      Set(CASCADING, promptUnit.DisplayType == IPromptInfo_Constants.IPromptUnit_DisplayType.Cascade);
      Set(PROMPTS, prompts);
    }
  }

  public class JsonPromptValues : JsonArray
  {
    /**
     * This class can convert prompt value lists and LOV cursors into JSON arrays.
    */

    public static readonly string START = "start";
    public static readonly string END = "end";
    public static readonly string INC = "inc";
    public static readonly string LABELS = "labels";
    public static readonly string VALUE = "value";
    public static readonly string VALUES = "values";
    public static readonly string PATH = "path"; 
    public static readonly string INDICES = "indices";
    public static readonly string HAS_CHILDREN = "hasChildren";

    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(JsonPromptValues));

    #region Constructors

    //
    // static factory methods
    //
    public static JsonPromptValues Create(IPromptValue_Constants.IPromptValueList values, ILOVInfo_Constants.ILOVMetadata lovMetadata, CultureInfo locale)
    {
      return new JsonPromptValues(values, lovMetadata, locale);
    }

    /// <summary>
    /// Wraps an existing JsonArray by adding each of its elements in order. ToPromptValueList uses
    /// this to read a nested path array.
    /// </summary>
    public static JsonPromptValues Create(JsonArray promptData)
    {
      return new JsonPromptValues(promptData);
    }

    /**
     * A conversion constructor that simply clones the given JsonArray
     */
    private JsonPromptValues(JsonArray promptData)
    {
      for (int i = 0; i < promptData.Length; i++)
        Add(promptData.GetOptional(i));
    }

    /**
     * Converts the given LOV cursor into a JSON array.
     *
     * @param lovCursor - the LOV cursor to be converted
     * @param lovMetadata - LOV info
     * @param startIndex - Index of the first LOV row to be converted
     * @param endIndex- JSON array construction stops before the endIndex.
     *                         Pass zero (or -1) to include everything up to the end of the LOV.
     * @param locale - the locale to use for formatting of the values
    */
    public static JsonPromptValues Create(ILOVCursor lovCursor, ILOVInfo_Constants.ILOVMetadata lovMetadata, int startIndex, int endIndex, CultureInfo locale)
    {
      // A negative start is clamped to 0, so the cursor is read from its first row.
      if (startIndex < 0)
        startIndex = 0; // ILOVCursor begins with index at 0
      return new JsonPromptValues(lovCursor, lovMetadata, startIndex, endIndex, locale);
    }

    /// <summary>
    /// Appends one JSON entry per non-null cursor row, from startIndex up to but not including
    /// endIndex. For example, start 20 and end 40 read rows 20 to 39. An end of zero or less reads
    /// to the end of the LOV. A null cursor leaves the array empty.
    /// </summary>
    private JsonPromptValues(ILOVCursor lovCursor, ILOVInfo_Constants.ILOVMetadata lovMetadata, int startIndex, int endIndex, CultureInfo contentLocale)
    {
      if (lovCursor == null)
        return;
      try
      {
        lovCursor = AdvanceCursor(lovCursor, startIndex);
        while (!lovCursor.EOF)
        {
          int cursorIdx = lovCursor.CurrentRowNumber;
          // break out if beyond endIndex (if not the whole list)
          if (endIndex > 0 && cursorIdx >= endIndex)
          {
            break;
          }

          // get row, which is a discrete or range prompt value
          ILOVInfo_Constants.IRow currRow = lovCursor.CurrentRow;
          if (currRow == null) // we got on the last row
            break;
          IPromptValue value = currRow.ValueFromValueColumn;
          // Rows with a null value add no entry, yet the cursor still advances. The array can
          // therefore have fewer entries than the number of rows read.
          if (value != null && !value.Null)
          {
            bool hasChildren = false;
            // Only hierarchical cursors can report children; for any other cursor hasChildren
            // stays false.
            if (lovCursor is ILOVCursor_Constants.IHierarchical)
              hasChildren = ((ILOVCursor_Constants.IHierarchical)lovCursor).CurrentHasChildren;
            Add(GetPromptValueJSON(value, hasChildren, lovMetadata, contentLocale));
          }
          lovCursor.MoveNext();
        }
      }
      catch (PromptingException e)
      {
        // Entries added before the failure stay in the array, so a partial list can be returned.
        log.Error("Unable to get JSON prompt values", e);
      }
    }
    
    /**
     * Converts the given valueList into JSON
    */
    private JsonPromptValues(IPromptValue_Constants.IPromptValueList values, ILOVInfo_Constants.ILOVMetadata lovMetadata, CultureInfo locale)
    {
      for (int i = 0; i < values.Count; i++)
      {
        IPromptValue value = values[i];
        // Null values pass through GetPromptValueJSON, which returns null for them, and that null
        // is handed to Add.
        Add(GetPromptValueJSON(value, false, lovMetadata, locale));
      }
    }

    /**
     * Transforms a discrete or range LOV value to JSON
     */
    private JsonObject GetPromptValueJSON(IPromptValue value, bool hasChildren, ILOVInfo_Constants.ILOVMetadata lovMetadata, CultureInfo contentLocale)
    {
      // Builds the JSON for one discrete or range value, or returns null when there is no value.
      if ((value == null) || value.Null)
        return null;

      JsonObject result = new JsonObject();
      if (value is IPromptValue_Constants.IRange)
      {
        // ranges have a start, end, and maybe inclusion flags
        IPromptValue_Constants.IRange rangeValue = value as IPromptValue_Constants.IRange;
        IPromptValue_Constants.IDiscrete start = rangeValue.StartValue;
        IPromptValue_Constants.IDiscrete end = rangeValue.EndValue;

        // Some range values have only a start or end
        if (start != null && !start.Null)
        {
          JsonObject startValue = new JsonObject();
          startValue.Set(INC, rangeValue.IncludeStart());
          startValue.Set(VALUE, ValueConverter.GetIValueString(start));
          IPromptValue displayValue = start.DescriptionPromptValue;
          CreateLabels(lovMetadata, contentLocale, startValue, start, displayValue);
          result.Set(START, startValue);
        }
        if (end != null && !end.Null)
        {
          JsonObject endValue = new JsonObject();
          endValue.Set(INC, rangeValue.IncludeEnd());
          endValue.Set(VALUE, ValueConverter.GetIValueString(end));
          IPromptValue displayValue = end.DescriptionPromptValue;
          CreateLabels(lovMetadata, contentLocale, endValue, end, displayValue);
          result.Set(END, endValue);
        }
      }
      else
      {
        IPromptValue_Constants.IDiscrete discreteValue = (IPromptValue_Constants.IDiscrete)value;
        IPromptValue displayValue = value.DescriptionPromptValue;

        // get path
        IList<IPromptValue_Constants.IDiscrete> ancestors = discreteValue.Ancestors;
        // Ancestors are converted recursively through the value-list constructor, so each path
        // entry carries its own value and labels. The indices array is always written empty.
        if (ancestors != null)
        {
          IList<IPromptValue> values = new List<IPromptValue>();
          foreach (IPromptValue_Constants.IDiscrete ancestor in ancestors)
          {
            values.Add(ancestor);
          }
          JsonPromptValues path = Create(new PromptValueList(values), lovMetadata, contentLocale);
          JsonArray indices = new JsonArray();
          JsonObject discretePath = new JsonObject();
          discretePath.Set(INDICES, indices);
          discretePath.Set(VALUES, path);
          result.Set(PATH, discretePath);
        }
        
        // has children
        if (hasChildren)
          result.Set(HAS_CHILDREN, hasChildren);

        // get value
        string s = ValueConverter.GetIValueString(discreteValue);
        result.Set(VALUE, s);

        // get label(s)
        CreateLabels(lovMetadata, contentLocale, result, discreteValue, displayValue);
      }
      return result;
    }

    /// <summary>
    /// Writes a labels array with one entry per LOV column, or a single entry when there is no
    /// metadata. The value column gets the formatted value, and every other column gets the same
    /// formatted description, or an empty string if there is none. For example, 3 columns with
    /// valueIndex 1 give [description, value, description].
    /// </summary>
    private static void CreateLabels(ILOVInfo_Constants.ILOVMetadata lovMetadata, CultureInfo contentLocale, JsonObject valueJson, IPromptValue_Constants.IDiscrete discreteValue, IPromptValue displayValue)
    {
      ArrayList labels = new ArrayList();
      // if the locale is a neutral culture, make it a specific one
      CultureInfo locale = contentLocale;
      if (contentLocale.IsNeutralCulture)
      {
        // Formatting needs a specific culture's conventions, so a neutral culture is swapped for
        // its specific one; for example, "fr" becomes "fr-FR".
        locale = CultureInfo.CreateSpecificCulture(contentLocale.Name);
      }
      int columns = lovMetadata != null ? lovMetadata.GetColumns().Count : 1;
      int valueIndex = lovMetadata != null ? lovMetadata.ValueIndex : 0;
      for (int columnNum = 0; columnNum < columns; columnNum++)
      {
        if (columnNum == valueIndex)
        {
          labels.Add(PromptingUtils.GetFormattedPromptValue(discreteValue, locale));
        }
        else if ((displayValue != null) && !(displayValue.Null))
        {
          // assume that putting all display value columns in one prompt value is ok for now
          labels.Add(PromptingUtils.GetFormattedPromptValue((IPromptValue_Constants.IDiscrete)displayValue, locale));
        }
        else
        {
          labels.Add(string.Empty);
        }
      }
      valueJson.Set(LABELS, new JsonArray(labels));
    }

    protected JsonArray ToJsonArray()
    {
      return this;
    }

    /// <summary>
    /// Merges another instance by appending each of its elements after the existing ones.
    /// </summary>
    public void Add(JsonPromptValues valuesToAdd)
    {
      JsonArray jsonArray = valuesToAdd.ToJsonArray();
      for (int i = 0; i < jsonArray.Length; i++)
        Add(jsonArray[i]);
    }

    /// <summary>
    /// Rebuilds prompt values from JSON in the shape produced above. An object with a VALUE key is
    /// read as a discrete value; any other object is read as a range.
    /// </summary>
    public PromptValueList ToPromptValueList(IPromptInfo prompt)
    {
      try
      {
        // convert value type
        PromptValueType type = prompt.ValueType;
        PromptValueList valueList = new PromptValueList();
        int valueCount = Length;
        ILOVInfo lovInfo = prompt.LOVMetadata;
        for (int count = 0; count < valueCount; count++)
        {
          JsonObject value = GetJsonObjectOptional(count);
          if (value.ContainsKey(VALUE)) // discrete value
          {
            IPromptValue_Constants.IPromptValueList path = null;
            // A path is rebuilt recursively from its nested values array, and each of those
            // entries is decoded the same way.
            if (value.ContainsKey(PATH) && !value.IsNull(PATH))
            {
              JsonObject pathJson = value.GetJsonObject(PATH);
              JsonPromptValues values = new JsonPromptValues(pathJson.GetJsonArray(VALUES));
              path = values.ToPromptValueList(prompt);
            }

            string discreteValue = value.GetString(VALUE);
            // Values arrive URL-encoded, so they are decoded and then trimmed. Note that '+'
            // decodes to a space.
            discreteValue = HttpUtility.UrlDecode(discreteValue).Trim();

            string discreteValueDescription = null;
            if (lovInfo != null && value.ContainsKey(LABELS) && !value.IsNull(LABELS))
            {
              JsonArray labels = value.GetJsonArray(LABELS);
              discreteValueDescription = GetValueDescription(lovInfo, labels);
              if (discreteValueDescription != null)
              {
                discreteValueDescription = HttpUtility.UrlDecode(discreteValueDescription).Trim();
              }
            }
            IPromptValue discretePromptValue = ValueConverter.GetDiscretePromptValue(type, discreteValue, discreteValueDescription, path, prompt.IsMember);
            valueList.Add(discretePromptValue);
          }
          else // range
          {
            FormulaValue start = null, startDesc = null, end = null, endDesc = null;
            bool startInc = false, endInc = false;
            if (value.ContainsKey(START))
            {
              JsonObject startJSON = value.GetJsonObject(START);
              startInc = startJSON.GetBoolean(INC);
              string s = startJSON.GetString(VALUE);
              start = ValueConverter.GetNonMemberFormulaValue(type, s);
              // get description
              if (lovInfo != null && startJSON.ContainsKey(LABELS))
              {
                JsonArray labels = startJSON.GetJsonArray(LABELS);
                string description = GetValueDescription(lovInfo, labels);
                if (description != null)
                {
                  description = HttpUtility.UrlDecode(description).Trim();
                  startDesc = ValueConverter.GetNonMemberFormulaValue(PromptValueType.stringType, description);
                }
              }
            }
            if (value.ContainsKey(END))
            {
              JsonObject endJSON = value.GetJsonObject(END);
              endInc = endJSON.GetBoolean(INC);
              string s = endJSON.GetString(VALUE);
              end = ValueConverter.GetNonMemberFormulaValue(type, s);
              // get description
              if (lovInfo != null && endJSON.ContainsKey(LABELS))
              {
                JsonArray labels = endJSON.GetJsonArray(LABELS);
                string description = GetValueDescription(lovInfo, labels);
                if (description != null)
                {
                  description = HttpUtility.UrlDecode(description).Trim();
                  endDesc = ValueConverter.GetNonMemberFormulaValue(PromptValueType.stringType, description);
                }
              }
            }
            // A range object with neither a start nor an end adds nothing to the list.
            if (start == null && end == null)
              continue;
            // create range value
            valueList.Add(CRPromptValue.Range.FromDiscreteFormulaValues(start, end, startDesc, endDesc, startInc, endInc, prompt.IsMember));
          }
        }
        return valueList;
      }
      catch (Exception e)
      {
        // On any exception the whole list is dropped: an empty list is returned, even if some
        // values had already been converted.
        log.Error("Unable to convert value type to prompt value list", e);
        return new PromptValueList();
      }
    }

    // returns the label of the first string column other than the value column
    private string GetValueDescription(ILOVInfo lovInfo, JsonArray labels)
    {
      // A description is found only if the labels array has an entry at the first qualifying
      // column's position. For example, with columns [string (value), number, string] and
      // ValueIndex 0, it returns labels[2]. If the labels array is too short, later columns cannot
      // match either, so the result is null.
      IList<ILOVInfo_Constants.IColumn> columns = lovInfo.GetColumns();
      for (int count = 0; count < columns.Count; count++)
      {
        if (count == lovInfo.ValueIndex)
          continue;
        ILOVInfo_Constants.IColumn column = columns[count];
        if (column.ValueType == PromptValueType.stringType && labels.Length > count)
        {
          return labels.GetString(count);
        }
      }
      return null;
    }

    private ILOVCursor AdvanceCursor(ILOVCursor lovCursor, int startIndex)
    {
      // Index 0 leaves the cursor where it was given, which assumes it is already on row 0.
      if (startIndex > 0)
        lovCursor.MoveTo(startIndex);
      return lovCursor;
    }

    #endregion
  }
}
