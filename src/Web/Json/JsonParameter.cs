/*
 * Converts report parameter fields to and from a JSON object form for the web layer, keeping every
 * property as a key on the object itself, since JsonParameter is a JsonObject. One ValueOf
 * overload reads an IParameterField through typed setters that turn values, ranges, bounds and
 * dates into JSON. The other overload copies keys from an existing JsonObject as they are.
 * ToParameterField rebuilds a ParameterField from those keys. Every value conversion in either
 * direction branches on the stored value type, so the type key must be set before values, defaults
 * or min/max are written or read.
 */
using AlraLios.Shared.Json;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace AlraLios.Web.Json
{
  /// <summary>
  /// A JsonObject whose keys describe one parameter field. Typed getters and setters wrap the keys,
  /// and private helpers convert between parameter value objects and JSON.
  /// </summary>
  public class JsonParameter : JsonObject
  {
    private const string PASSWORD = "password";
    private static readonly string CURRENCY = JsonPrompt.TYPE_CURRENCY;
    private static readonly string NUMBER = JsonPrompt.TYPE_NUMBER;
    private static readonly string BOOLEAN = JsonPrompt.TYPE_BOOLEAN;
    private static readonly string TIME = JsonPrompt.TYPE_TIME;
    private static readonly string DATE = JsonPrompt.TYPE_DATE;
    private static readonly string DATETIME = JsonPrompt.TYPE_DATETIME;
    private static readonly string STRING = JsonPrompt.TYPE_STRING;
    private static readonly string MEMBER = JsonPrompt.TYPE_MEMBER;
    /// <summary>
    /// Keys of the JSON object that holds a date or time part by part. The month under "m" is
    /// zero-based, so month 3 is written as 2 and read back as 3.
    /// </summary>
    private const string KEY_DATE = "d";
    private const string KEY_MONTH = "m";
    private const string KEY_YEAR = "y";
    private const string KEY_HOURS = "h";
    private const string KEY_MINUTES = "min";
    private const string KEY_SECONDS = "s";
    private const string KEY_MILLISECONDS = "ms";

    /// <summary>
    /// Key names of the parameter's own properties. Values and Default_Value share the same key
    /// text, but they sit at different levels: one on the parameter, the other inside each discrete
    /// value object.
    /// </summary>
    private static readonly string Name = "paramName";
    private static readonly string ReportName = "reportName";
    private static readonly string Values = "value";
    private static readonly string DefaultValues = "defaultValues";
    private static readonly string ShowOnPanel = "isShowOnPanel";
    private static readonly string Editable = "isEditable";
    private static readonly string DataFetching = "isDataFetching";
    private static readonly string Usage = "usage";
    private static readonly string LowerBoundType = "lowerBoundType";
    private static readonly string UpperBoundType = "upperBoundType";
    private static readonly string BeginValue = "beginValue";
    private static readonly string BeginDisplay = "beginDisplay";
    private static readonly string EndValue = "endValue";
    private static readonly string EndDisplay = "endDisplay";
    private static readonly string AllowDiscreteValue = "allowDiscreteValue";
    private static readonly string FieldAttributes = "attributes";
    private static readonly string DefaultDisplayType = "defaultDisplayType";

    /// <summary>
    /// Keys used inside a single discrete value object, next to the optional ancestors array.
    /// </summary>
    private static readonly string Default_Value = "value";
    private static readonly string Default_DisplayValue = "displayValue";
    private static readonly string Default_Desc = "desc";
    private static readonly string InUse = "isInUse";
    private static readonly string Ancestors = "ancestors";

    /// <summary>
    /// These keys reuse the JsonPrompt constants, so both classes read and write the same JSON for
    /// these properties.
    /// </summary>
    private static readonly string AllowNullValue = JsonPrompt.NULLABLE;
    private static readonly string Description = JsonPrompt.PROMPT_TEXT;
    private static readonly string ValueType = JsonPrompt.TYPE;
    private static readonly string Is_OptionalPrompt = JsonPrompt.OPTIONAL;
    private static readonly string AllowRangeValue = JsonPrompt.RANGE;
    private static readonly string MinValue = JsonPrompt.MIN;
    private static readonly string MaxValue = JsonPrompt.MAX;
    private static readonly string AllowCustomValues = JsonPrompt.CUSTOM;
    private static readonly string AllowMultiValue = JsonPrompt.MULTI;
    private static readonly string EditMask = JsonPrompt.MASK;

    /// <summary>
    /// Private, so instances come only from the ValueOf factories.
    /// </summary>
    private JsonParameter()
    {

    }

    /// <summary>
    /// Builds the JSON form of a field. A null field gives an object with no keys. The setters run
    /// in a fixed order: SetValueType comes before SetValues, SetMaximumValue, SetMinimumValue and
    /// SetDefaultValues, because their conversions call GetValueType. Writing values first would
    /// convert them against a missing type.
    /// </summary>
    public static JsonParameter ValueOf(AlraLios.Shared.IParameterField field)
    {
      JsonParameter jparam = new JsonParameter();
      if (field != null)
      {
        bool isEditable = ParametersHelper.IsEditableOnPanel(field);

        string reportName = field.ReportName;
        // The stored name joins the report name and the field name, for example report "R1" and
        // field "p" give "R1p". ToParameterField splits them again with
        // ParametersHelper.ExtractParamName.
        string uniqueParaName = (reportName == null) ? field.ParameterFieldName : (reportName + field.ParameterFieldName);

        jparam.SetName(uniqueParaName);

        jparam.SetReportName(reportName);
        jparam.SetDescription(field.PromptText);
        jparam.SetValueType(field.ParameterValueKind);
        //convert parameter value to json
        jparam.SetValues(field.CurrentValues);
        jparam.SetEditMask(field.EditMask);
        jparam.SetAllowCustomValues(field.EnableAllowEditingDefaultValue);
        jparam.SetAllowMultiValue(field.EnableAllowMultipleValue);
        jparam.SetValueRangeKind(field.DiscreteOrRangeKind);
        jparam.SetEditable(isEditable);
        jparam.SetShownOnPanel(ParametersHelper.IsShownOnPanel(field));
        jparam.SetUsage(field.ParameterFieldUsage2);
        jparam.SetDataFetching(ParametersHelper.IsDataFetching(field));
        jparam.SetAttributes(field.Attributes);
        jparam.SetMaximumValue(field.MaximumValue);
        jparam.SetMinimumValue(field.MinimumValue);
        jparam.SetIsOptionalPrompt(field.IsOptionalPrompt);
        jparam.SetAllowNullValue(field.EnableNullValue);
        jparam.SetDefaultValues(field.DefaultValues);
        jparam.SetIsInUse(ParametersHelper.IsInUse(field));

        // Only the concrete ParameterField exposes DefaultValueDisplayType. Other implementations
        // leave the key unset, so the getter falls back to displayValue.
        if (field is AlraLios.Shared.ParameterField)
        {
          jparam.SetDefaultValueDisplayType(((AlraLios.Shared.ParameterField)field).DefaultValueDisplayType);
        }

      }
      return jparam;
    }

    /// <summary>
    /// Copies a subset of keys from an already serialized parameter without converting values, so
    /// dates and ranges stay in their JSON shape. ShowOnPanel, DataFetching and InUse are not
    /// copied. The flags and ints pass through the typed optional getters of obj.
    /// </summary>
    public static JsonParameter ValueOf(AlraLios.Shared.Json.JsonObject obj)
    {
      JsonParameter jparam = new JsonParameter();
      jparam.Set(Name, obj.GetOptional(Name));
      jparam.Set(ReportName, obj.GetOptional(ReportName));
      jparam.Set(Description, obj.GetOptional(Description));
      jparam.Set(ValueType, obj.GetStringOptional(ValueType));
      jparam.Set(Values, obj.GetOptional(Values));
      jparam.Set(DefaultValues, obj.GetOptional(DefaultValues));
      jparam.Set(EditMask, obj.GetOptional(EditMask));
      jparam.Set(AllowCustomValues, obj.GetBooleanOptional(AllowCustomValues));
      jparam.Set(AllowMultiValue, obj.GetBooleanOptional(AllowMultiValue));
      jparam.Set(AllowDiscreteValue, obj.GetBooleanOptional(AllowDiscreteValue));
      jparam.Set(AllowRangeValue, obj.GetBooleanOptional(AllowRangeValue));
      jparam.Set(Editable, obj.GetBooleanOptional(Editable));
      jparam.Set(Usage, obj.GetIntOptional(Usage));
      jparam.Set(FieldAttributes, obj.GetJsonObjectOptional(FieldAttributes));
      jparam.Set(MaxValue, obj.GetOptional(MaxValue));
      jparam.Set(MinValue, obj.GetOptional(MinValue));
      // Passes displayValue as the second argument for a missing display-type key, the same
      // fallback GetDefaultValueDisplayType uses.
      jparam.Set(DefaultDisplayType, obj.GetIntOptional(DefaultDisplayType, (int)AlraLios.Shared.DefaultValueDisplayType.displayValue));
      jparam.Set(Is_OptionalPrompt, obj.GetBooleanOptional(Is_OptionalPrompt));
      jparam.Set(AllowNullValue, obj.GetBooleanOptional(AllowNullValue));

      return jparam;
    }

    public string GetName()
    {
      // Returns null when the key is absent, through GetParameterString.
      return GetParameterString(Name);
    }

    public void SetName(String name)
    {
      Set(Name, name);
    }

    public bool IsShownOnPanel()
    {
      return GetBooleanOptional(ShowOnPanel);
    }

    public void SetShownOnPanel(bool isShownOnPanel)
    {
      Set(ShowOnPanel, isShownOnPanel);
    }

    public bool IsEditable()
    {
      return GetBooleanOptional(Editable);
    }

    public void SetEditable(bool isEditable)
    {
      Set(Editable, isEditable);
    }

    public string GetReportName()
    {
      return GetParameterString(ReportName);
    }

    public void SetReportName(String name)
    {
      Set(ReportName, name);
    }

    public string GetDescription()
    {
      return GetParameterString(Description);
    }

    public void SetDescription(String desc)
    {
      Set(Description, desc);
    }

    public AlraLios.Shared.ParameterValueKind GetValueType()
    {
      // Maps the stored type string back to a ParameterValueKind. Any string that matches none of
      // the type constants gives StringParameter.
      return StringToValueType(GetString(ValueType));
    }

    public void SetValueType(AlraLios.Shared.ParameterValueKind type)
    {
      Set(ValueType, ValueTypeTostring(type));
    }

    public AlraLios.Shared.ParameterValues GetValues()
    {
      // Only a JsonArray is read as values. A missing key, a null, or any other stored shape gives
      // null rather than an empty collection.
      object val = GetOptional(Values);
      if (val is AlraLios.Shared.Json.JsonArray)
      {
        return JsonToParameterValues((AlraLios.Shared.Json.JsonArray)val);
      }
      return null;
    }

    public void SetDefaultValueDisplayType(AlraLios.Shared.DefaultValueDisplayType type)
    {
      Set(DefaultDisplayType, (int)type);
    }

    public AlraLios.Shared.DefaultValueDisplayType GetDefaultValueDisplayType()
    {
      // A missing or null key reads as displayValue, matching the fallback used in
      // ValueOf(JsonObject).
      if (!IsNull(DefaultDisplayType))
      {
        int value = GetInt(DefaultDisplayType);
        return (AlraLios.Shared.DefaultValueDisplayType)value;
      }
      return AlraLios.Shared.DefaultValueDisplayType.displayValue;
    }

    public void SetMaximumValue(object mValue)
    {
      // Needs the value type set first: a string type stores the bound as given, while the other
      // types go through ConvertToJson.
      Set(MaxValue, ConvertMinMaxToJson(mValue));
    }

    public object GetMaximumValue()
    {
      // A missing key and an explicit JSON Null both mean "no bound" and return null.
      object value = GetOptional(MaxValue);
      if (value != null && !(value is AlraLios.Shared.Json.Null))
      {
        return ConvertMinMaxToParameterValue(value);
      }

      return null;
    }

    public void SetMinimumValue(object mValue)
    {
      Set(MinValue, ConvertMinMaxToJson(mValue));
    }

    public object GetMinimumValue()
    {
      object value = GetOptional(MinValue);
      if (value != null && !(value is AlraLios.Shared.Json.Null))
      {
        return ConvertMinMaxToParameterValue(value);
      }

      return null;
    }

    public void SetValues(AlraLios.Shared.ParameterValues vals)
    {
      // Turns a null collection, or an empty one not flagged IsNoValue, into a null key. An empty
      // collection with IsNoValue becomes an empty array, which GetValues reads back with
      // IsNoValue set.
      Set(Values, ParameterValuesToJson(vals));
    }

    public AlraLios.Shared.ParameterValues GetDefaultValues()
    {

      // Returns null unless the key holds a JsonArray. An empty array gives an empty collection
      // without the IsNoValue flag.
      object val = GetOptional(DefaultValues);
      if (val is AlraLios.Shared.Json.JsonArray)
      {
        return JsonToParameterDefaultValues((AlraLios.Shared.Json.JsonArray)val);
      }
      else
        return null;

    }

    public void SetDefaultValues(AlraLios.Shared.ParameterValues vals)
    {
      // The number of defaults written is capped by SharedUtils.MaxParameterDefaultValues; see
      // ParameterDefaultValuesToJson.
      Set(DefaultValues, ParameterDefaultValuesToJson(vals));
    }

    public string GetEditMask()
    {
      return GetParameterString(EditMask);
    }

    public void SetEditMask(String mask)
    {
      Set(EditMask, mask);
    }

    //Allow option to set custom values
    public bool IsAllowCustomValues()
    {
      return GetBooleanOptional(AllowCustomValues);
    }

    public void SetAllowCustomValues(bool isAllowCustom)
    {
      Set(AllowCustomValues, isAllowCustom);
    }

    public bool IsAllowMultiValue()
    {
      return GetBooleanOptional(AllowMultiValue);
    }

    public bool IsAllowNullValue()
    {
      return GetBooleanOptional(AllowNullValue);
    }

    public void SetAllowMultiValue(bool isAllowMulti)
    {
      Set(AllowMultiValue, isAllowMulti);
    }

    public void SetAllowNullValue(bool isAllowNullValue)
    {
      Set(AllowNullValue, isAllowNullValue);
    }

    public void SetIsOptionalPrompt(bool isOptionalPrompt)
    {
      Set(Is_OptionalPrompt, isOptionalPrompt);
    }

    public bool IsOptionalPrompt()
    {
      return GetBooleanOptional(Is_OptionalPrompt);
    }

    public bool IsDataFetching()
    {
      return GetBooleanOptional(DataFetching);
    }

    public void SetDataFetching(bool isDataFetching)
    {
      Set(DataFetching, isDataFetching);
    }
    public bool IsInUse()
    {
      // Asks for true when the key is absent, so a parameter built by ValueOf(JsonObject), which
      // does not copy this key, counts as in use.
      return GetBooleanOptional(InUse, true);
    }

    public void SetIsInUse(bool isInUse)
    {
      Set(InUse, isInUse);
    }

    public void SetAttributes(System.Collections.Hashtable attributes)
    {
      // A null table leaves any existing attributes key as it was.
      if (attributes != null)
      {
        JsonObject jobj = new JsonObject(attributes);
        Set(FieldAttributes, jobj);
      }
    }

    public System.Collections.Hashtable GetAttributes()
    {
      // Always returns a table, never null. A failed read or a missing key gives it empty.
      Hashtable hTable = new Hashtable();
      JsonObject json = null;
      try
      {
        json = GetJsonObject(FieldAttributes);
      }
      catch (ArgumentOutOfRangeException aoorex)
      {
        log.Error("Unable to get attributes", aoorex);
        return hTable;
      }
      if (json == null)
        return hTable;

      object val = null;
      foreach (string key in json.Keys)
      {
        val = json.GetOptional(key);
        // Entries whose value is JSON Null are left out, so the table holds only real values.
        if (val != null && !(val is AlraLios.Shared.Json.Null))
        {
          hTable.Add(key, val);
        }
      }
      return hTable;
    }

    public AlraLios.Shared.ParameterFieldUsage2 GetUsage()
    {
      // The stored int is cast back to the enum without a range check. A missing key gives
      // whatever GetIntOptional returns for it.
      int val = GetIntOptional(Usage);
      return (AlraLios.Shared.ParameterFieldUsage2)val;
    }

    public void SetUsage(AlraLios.Shared.ParameterFieldUsage2 usageFlag)
    {
      Set(Usage, (int)usageFlag);
    }

    public void SetAllowRangeValue(bool isAllowRangeValue)
    {
      Set(AllowRangeValue, isAllowRangeValue);
    }

    public bool IsAllowRangeValue()
    {
      return GetBooleanOptional(AllowRangeValue);
    }

    public void SetAllowDiscreteValue(bool isAllowDiscreteValue)
    {
      Set(AllowDiscreteValue, isAllowDiscreteValue);
    }

    public bool IsAllowDiscreteValue()
    {
      return GetBooleanOptional(AllowDiscreteValue);
    }

    /// <summary>
    /// Splits the kind into the two flags. A value outside the three known kinds returns early, so
    /// both flags keep their earlier values.
    /// </summary>
    public void SetValueRangeKind(AlraLios.Shared.DiscreteOrRangeKind rangeKind)
    {
      bool allowRangeValue = false;
      bool allowDiscreteValue = false;
      switch (rangeKind)
      {
        case AlraLios.Shared.DiscreteOrRangeKind.DiscreteValue:
          allowDiscreteValue = true;
          break;
        case AlraLios.Shared.DiscreteOrRangeKind.RangeValue:
          allowRangeValue = true;
          break;
        case AlraLios.Shared.DiscreteOrRangeKind.DiscreteAndRangeValue:
          allowRangeValue = true;
          allowDiscreteValue = true;
          break;
        default:
          return;
      }
      SetAllowRangeValue(allowRangeValue);
      SetAllowDiscreteValue(allowDiscreteValue);
    }

    public AlraLios.Shared.DiscreteOrRangeKind GetValueRangeKind()
    {
      // Reverses SetValueRangeKind. When neither flag is set, for example on a fresh object, the
      // result is DiscreteValue.
      bool allowRangeValue = GetBooleanOptional(AllowRangeValue);
      bool allowDiscreteValue = GetBooleanOptional(AllowDiscreteValue);
      if (allowDiscreteValue && allowRangeValue)
      {
        return AlraLios.Shared.DiscreteOrRangeKind.DiscreteAndRangeValue;
      }
      else if (allowDiscreteValue)
      {
        return AlraLios.Shared.DiscreteOrRangeKind.DiscreteValue;
      }
      else if (allowRangeValue)
      {
        return AlraLios.Shared.DiscreteOrRangeKind.RangeValue;
      }
      return AlraLios.Shared.DiscreteOrRangeKind.DiscreteValue;
    }

    /// <summary>
    /// Unlike ParameterValuesToJson, this always returns an array: a null collection gives an empty
    /// one. A negative maximum means no cap. With a maximum of 2 and three values, the counter
    /// reaches 1 and 2 while adding, then reaches 3, which exceeds 2, so the array returns with two
    /// entries. A maximum of 0 gives an empty array.
    /// </summary>
    private object ParameterDefaultValuesToJson(AlraLios.Shared.ParameterValues fieldValues)
    {
      JsonArray arr = new JsonArray();
      int maxValues = AlraLios.Shared.SharedUtils.MaxParameterDefaultValues;
      if (fieldValues != null)
      {
        int numValuesProcessed = 0;
        foreach (AlraLios.Shared.ParameterValue value in fieldValues)
        {
          if (maxValues >= 0 && ++numValuesProcessed > maxValues)
          {
            return arr;
          }
          arr.Add(ParameterValueToJson(value));
        }
      }
      return arr;
    }

    private object ParameterValuesToJson(AlraLios.Shared.ParameterValues fieldValues)
    {
      if (fieldValues == null || (fieldValues.Count == 0 && !fieldValues.IsNoValue))
      {
        return null;
      }
      else
      {
        JsonArray arr = new JsonArray();
        object val;
        // Each element becomes a JsonObject, or null when ParameterValueToJson cannot convert it.
        // Nulls stay in the array, so its length matches the collection.
        foreach (AlraLios.Shared.ParameterValue param in fieldValues)
        {
          val = ParameterValueToJson(param);
          arr.Add(val);
        }
        return arr;
      }
    }

    private object ParameterValueToJson(AlraLios.Shared.ParameterValue value)
    {
      // Range values are tested first. A value that is neither a range nor a discrete value
      // converts to null.
      if (value is AlraLios.Shared.ParameterRangeValue)
      {
        return ParameterRangeValueToJson((AlraLios.Shared.ParameterRangeValue)value);
      }
      else if (value is AlraLios.Shared.ParameterDiscreteValue)
      {
        return ParameterDiscreteValueToJson((AlraLios.Shared.ParameterDiscreteValue)value);
      }
      return null;
    }

    private object ParameterRangeValueToJson(AlraLios.Shared.ParameterRangeValue value)
    {
      if (value != null)
      {
        JsonObject json = new JsonObject();
        AlraLios.Shared.RangeBoundType lowerType = value.LowerBoundType;
        AlraLios.Shared.RangeBoundType upperType = value.UpperBoundType;
        // Bound types are stored as their int values. JsonToParameterValue relies on both keys
        // being present to recognise a range.
        json.Set(LowerBoundType, (int)lowerType);
        json.Set(UpperBoundType, (int)upperType);
        object sValue = value.StartValue;
        object eValue = value.EndValue;
        object dsValue = value.DisplayStartValue;
        object deValue = value.DisplayEndValue;

        // An open side (NoBound) writes no value or display keys. On reading, that side's value is
        // left unset and its display value converts from a missing key to null.
        if (!AlraLios.Shared.RangeBoundType.NoBound.Equals(lowerType))
        {
          json.Set(BeginValue, ConvertToJson(sValue));
          json.Set(BeginDisplay, ConvertToJson(dsValue));
        }

        if (!AlraLios.Shared.RangeBoundType.NoBound.Equals(upperType))
        {
          json.Set(EndValue, ConvertToJson(eValue));
          json.Set(EndDisplay, ConvertToJson(deValue));
        }
        return json;
      }
      return null;
    }

    private object ParameterDiscreteValueToJson(AlraLios.Shared.ParameterDiscreteValue iValue)
    {
      // A discrete value with a null Value becomes a null array element, not an object.
      if (iValue.Value == null)
      {
        return null;
      }
      else
      {
        JsonObject value = new JsonObject();
        value.Set(Default_Value, ConvertToJson(iValue.Value));
        value.Set(Default_DisplayValue, ConvertToJson(iValue.DisplayValue));
        value.Set(Default_Desc, iValue.Description);
        // Ancestors are written as an array of each ancestor's raw Value, not through
        // ConvertToJson. Only the values are kept, so display values and descriptions of ancestors
        // do not survive the trip.
        System.Collections.Generic.IList<AlraLios.Shared.ParameterDiscreteValue> lstOfAncestors = iValue.Ancestors;
        if (lstOfAncestors != null && lstOfAncestors.Count > 0)
        {
          JsonArray arr = new JsonArray();
          for (int i = 0; i < lstOfAncestors.Count; i++)
          {
            AlraLios.Shared.ParameterDiscreteValue ancestor = lstOfAncestors[i];
            arr.Add(ancestor.Value);
          }
          value.Set(Ancestors, arr);
        }
        return value;
      }
    }
    /// <summary>
    /// A null bound stays null rather than becoming JSON Null. For a string type the value is
    /// returned unchanged. Otherwise ConvertToJson decides, so a date bound that is not a DateTime
    /// becomes JSON Null.
    /// </summary>
    private object ConvertMinMaxToJson(object value)
    {
      if (value != null)
      {
        if (GetValueType() == AlraLios.Shared.ParameterValueKind.StringParameter)
        {
          return value;
        }
        else
        {
          return ConvertToJson(value);
        }
      }
      return null;
    }

    /// <summary>
    /// The result depends on the stored value type. Plain kinds pass through unchanged. Date,
    /// date-time and time kinds need a DateTime, which is split into parts. Anything else,
    /// including a null value, a date kind holding a non-DateTime, or an unknown kind, becomes a
    /// JSON Null instance.
    /// </summary>
    private object ConvertToJson(object value)
    {
      if (value != null)
      {
        switch (GetValueType())
        {
          case AlraLios.Shared.ParameterValueKind.Any:
          case AlraLios.Shared.ParameterValueKind.NumberParameter:
          case AlraLios.Shared.ParameterValueKind.CurrencyParameter:
          case AlraLios.Shared.ParameterValueKind.BooleanParameter:
          case AlraLios.Shared.ParameterValueKind.StringParameter:
            return value;
          case AlraLios.Shared.ParameterValueKind.DateParameter:
          case AlraLios.Shared.ParameterValueKind.DateTimeParameter:
          case AlraLios.Shared.ParameterValueKind.TimeParameter:
            if (value is DateTime)
            {
              DateTime dt = (DateTime)value;
              JsonObject json = new JsonObject();
              json.Set(KEY_DATE, dt.Day);
              // DateTime months run from 1 to 12, but the stored month is zero-based, so 1 is
              // subtracted here and added back in ConvertToParameterValue.
              json.Set(KEY_MONTH, dt.Month - 1);
              json.Set(KEY_YEAR, dt.Year);
              json.Set(KEY_HOURS, dt.Hour);
              json.Set(KEY_MINUTES, dt.Minute);
              json.Set(KEY_SECONDS, dt.Second);
              json.Set(KEY_MILLISECONDS, dt.Millisecond);
              return json;
            }
            break;
        }
      }
      return new AlraLios.Shared.Json.Null();
    }

    private string GetParameterString(String paramName)
    {
      // Passes null as the fallback, so a missing key reads as null rather than throwing.
      return GetStringOptional(paramName, null);
    }

    /**
    * Each element could be a string or a json object
    * 
    */
    private AlraLios.Shared.ParameterValues JsonToParameterValues(AlraLios.Shared.Json.JsonArray jsonVals)
    {
      // An empty array sets IsNoValue instead of leaving the collection empty, which lets
      // "explicitly no value" be told apart from "not set". A null argument returns an empty
      // collection without the flag.
      AlraLios.Shared.ParameterValues values = new AlraLios.Shared.ParameterValues();
      if (jsonVals != null)
      {
        if (jsonVals.Length == 0)
        {
          values.IsNoValue = true;
        }
        else
        {
          foreach (object val in jsonVals)
          {
            values.Add(JsonToParameterValue(val));
          }
        }
      }
      return values;
    }

    private AlraLios.Shared.ParameterValues JsonToParameterDefaultValues(AlraLios.Shared.Json.JsonArray jsonVals)
    {
      // Unlike JsonToParameterValues, an empty array gives an empty collection with no IsNoValue
      // flag.
      AlraLios.Shared.ParameterValues values = new AlraLios.Shared.ParameterValues();
      if (jsonVals != null)
      {
        foreach (object val in jsonVals)
        {
          AlraLios.Shared.ParameterValue param = JsonToParameterValue(val);
          values.Add(param);
        }
      }
      return values;
    }

    private AlraLios.Shared.ParameterValue JsonToParameterValue(object val)
    {
      JsonObject jsonVal = null;
      if (val is JsonObject)
        jsonVal = (JsonObject)val;
      // An element counts as a range only if it is a JsonObject with both bound-type keys present
      // and non-null. Everything else, including plain strings, numbers and objects holding only
      // "value", is read as a discrete value.
      if (jsonVal != null && !jsonVal.IsNull(LowerBoundType) && !jsonVal.IsNull(UpperBoundType))
      {
        return JsonToParameterRangeValue(jsonVal);
      }
      else
      {
        return JsonToParameterDiscreteValue(val); //there is no need to check  of jsonval is null over here
      }
    }

    private AlraLios.Shared.ParameterRangeValue JsonToParameterRangeValue(AlraLios.Shared.Json.JsonObject jsonVal)
    {
      AlraLios.Shared.ParameterRangeValue rangeValue = new AlraLios.Shared.ParameterRangeValue();
      // The ints are cast straight to RangeBoundType, mirroring the int form written by
      // ParameterRangeValueToJson.
      int lowerBoundType = jsonVal.GetIntOptional(LowerBoundType);
      rangeValue.LowerBoundType = (AlraLios.Shared.RangeBoundType)lowerBoundType;

      int upperBoundType = jsonVal.GetIntOptional(UpperBoundType);
      rangeValue.UpperBoundType = (AlraLios.Shared.RangeBoundType)upperBoundType;

      object val_Begi = jsonVal.GetOptional(BeginValue);
      // A begin value may arrive wrapped as a discrete-style object; its inner "value" is taken.
      // For example, {"value": 5} yields 5 for a number type.
      if (val_Begi is AlraLios.Shared.Json.JsonObject && ((AlraLios.Shared.Json.JsonObject)val_Begi).ContainsKey(Default_Value))
      {
        val_Begi = ((AlraLios.Shared.Json.JsonObject)val_Begi).GetOptional(Default_Value);
      }
      // StartValue is assigned only when something was stored, so an open lower bound keeps the
      // default of a new ParameterRangeValue. Display values, by contrast, are always assigned,
      // possibly null.
      if (val_Begi != null)
      {
        rangeValue.StartValue = ConvertToParameterValue(val_Begi);
      }

      object valDispBeg = jsonVal.GetOptional(BeginDisplay);
      rangeValue.DisplayStartValue = ConvertToParameterValue(valDispBeg);


      object val_End = jsonVal.GetOptional(EndValue);
      // Same unwrapping as the begin value, for the end value.
      if (val_End is AlraLios.Shared.Json.JsonObject && ((AlraLios.Shared.Json.JsonObject)val_End).ContainsKey(Default_Value))
      {
        val_End = ((AlraLios.Shared.Json.JsonObject)val_End).GetOptional(Default_Value);
      }
      if (val_End != null)
      {
        rangeValue.EndValue = ConvertToParameterValue(val_End);
      }

      object valDispEnd = jsonVal.GetOptional(EndDisplay);
      rangeValue.DisplayEndValue = ConvertToParameterValue(valDispEnd);

      return rangeValue;
    }

    private AlraLios.Shared.ParameterDiscreteValue JsonToParameterDiscreteValue(object val)
    {
      AlraLios.Shared.ParameterDiscreteValue pValue = new AlraLios.Shared.ParameterDiscreteValue();

      object dValue = null;
      // An object with a "value" key carries the display value, description and ancestors next to
      // the value. Any other input, such as a bare string or number, is converted as the value
      // itself, with no display value or description.
      if (val is AlraLios.Shared.Json.JsonObject && ((AlraLios.Shared.Json.JsonObject)val).ContainsKey(Default_Value))
      {
        AlraLios.Shared.Json.JsonObject val_Param = (AlraLios.Shared.Json.JsonObject)val;
        object _val = val_Param.GetOptional(Default_Value);
        dValue = ConvertToParameterValue(_val);

        object displayValue = val_Param.GetOptional(Default_DisplayValue);
        pValue.DisplayValue = ConvertToParameterValue(displayValue);

        if (val_Param.ContainsKey(Default_Desc))
        {
          // Read only when the key exists, so a missing description keeps the default of a new
          // ParameterDiscreteValue.
          pValue.Description = val_Param.GetString(Default_Desc);
        }
        // A failure while reading ancestors is logged and skipped, so the value, display value and
        // description already read are kept.
        try
        {
          AlraLios.Shared.Json.JsonArray ancestorlist = val_Param.GetJsonArray(Ancestors);
          if (ancestorlist != null && ancestorlist.Length > 0)
          {
            System.Collections.Generic.IList<AlraLios.Shared.ParameterDiscreteValue> ancestors = new System.Collections.Generic.List<AlraLios.Shared.ParameterDiscreteValue>();
            for (int i = 0; i < ancestorlist.Length; i++)
            {
              AlraLios.Shared.ParameterDiscreteValue ancestor = new AlraLios.Shared.ParameterDiscreteValue();
              // Ancestors written as raw values are converted here by the parameter's value type,
              // so date ancestors come back as DateTime only if stored as a date object or JSON
              // text.
              ancestor.Value = ConvertToParameterValue(ancestorlist[i]);
              ancestors.Add(ancestor);
            }
            pValue.Ancestors = ancestors;
          }
        }
        catch (Exception ex)
        {
          log.Error("Unable to set the ancestors", ex);
        }

      }
      else
      {
        dValue = ConvertToParameterValue(val);
      }

      // A null conversion leaves Value at the default of a new ParameterDiscreteValue rather than
      // setting it to null.
      if (dValue != null)
      {
        pValue.Value = dValue;
      }
      return pValue;
    }

    /// <summary>
    /// Mirror of ConvertMinMaxToJson: a string-type bound is returned as stored, others go through
    /// ConvertToParameterValue.
    /// </summary>
    private object ConvertMinMaxToParameterValue(object val)
    {
      if (val != null)
      {
        if (GetValueType() == AlraLios.Shared.ParameterValueKind.StringParameter)
        {
          return val;
        }
        else
        {
          return ConvertToParameterValue(val);
        }
      }
      return null;

    }

    /// <summary>
    /// Reverses ConvertToJson by value type. Plain kinds return the input unchanged. Date kinds
    /// accept a date object, or a string holding its JSON text. A string that fails to parse is
    /// logged and gives null, as does any other input shape, a null or JSON Null input, or an
    /// unknown kind.
    /// </summary>
    private object ConvertToParameterValue(object val)
    {
      // JSON Null is compared by reference to the shared JsonObject.Null instance.
      if (val != null && val != JsonObject.Null)
      {
        switch (GetValueType())
        {
          case AlraLios.Shared.ParameterValueKind.Any:
          case AlraLios.Shared.ParameterValueKind.NumberParameter:
          case AlraLios.Shared.ParameterValueKind.CurrencyParameter:
          case AlraLios.Shared.ParameterValueKind.BooleanParameter:
          case AlraLios.Shared.ParameterValueKind.StringParameter:
            return val;
          case AlraLios.Shared.ParameterValueKind.DateParameter:
          case AlraLios.Shared.ParameterValueKind.DateTimeParameter:
            if (val != null)
            {
              AlraLios.Shared.Json.JsonObject json = null;
              if (val is string)
              {
                try
                {
                  json = new AlraLios.Shared.Json.JsonObject((string)val);
                }
                catch (Exception ex)
                {
                  log.Error("Error while converting to parameter value", ex);
                }

              }
              else if (val is AlraLios.Shared.Json.JsonObject)
              {
                json = (AlraLios.Shared.Json.JsonObject)val;
              }
              if (json != null)
              {
                // The month is shifted back to 1-based. An out-of-range part, such as a missing
                // key that reads as 0 for the day, lets the DateTime constructor throw; this path
                // does not catch it.
                DateTime dt = new DateTime(json.GetIntOptional(KEY_YEAR), //year
                        json.GetIntOptional(KEY_MONTH) + 1,//month
                        json.GetIntOptional(KEY_DATE),//date
                        json.GetIntOptional(KEY_HOURS),//hours
                        json.GetIntOptional(KEY_MINUTES),//minutes
                        json.GetIntOptional(KEY_SECONDS),//seconds
                        json.GetIntOptional(KEY_MILLISECONDS) //milli seconds
                        );
                return dt;
              }
            }
            break;
          case AlraLios.Shared.ParameterValueKind.TimeParameter:
            if (val != null)
            {
              AlraLios.Shared.Json.JsonObject json = null;
              if (val is string)
              {
                try
                {
                  json = new AlraLios.Shared.Json.JsonObject((string)val);
                }
                catch (Exception ex)
                {
                  log.Error("Error while converting to parameter value", ex);
                }

              }
              else if (val is AlraLios.Shared.Json.JsonObject)
              {
                json = (AlraLios.Shared.Json.JsonObject)val;
              }
              if (json != null)
              {
                // Time values keep only hours, minutes and seconds on a fixed base day taken from
                // the code. Milliseconds written by ConvertToJson are dropped.
                DateTime dt = new DateTime(1899, 1, 1,
                        json.GetIntOptional(KEY_HOURS),//hours
                        json.GetIntOptional(KEY_MINUTES),//minutes
                        json.GetIntOptional(KEY_SECONDS)//seconds

                        );
                return dt;
              }
            }
            break;
        }
      }
      return null;
    }

    private static string ValueTypeTostring(AlraLios.Shared.ParameterValueKind fType)
    {
      // Kinds without a case are written as an empty string, which reads back as StringParameter
      // unless it matches one of the type constants.
      switch (fType)
      {
        case AlraLios.Shared.ParameterValueKind.StringParameter:
          return STRING;
        case AlraLios.Shared.ParameterValueKind.DateTimeParameter:
          return DATETIME;
        case AlraLios.Shared.ParameterValueKind.DateParameter:
          return DATE;
        case AlraLios.Shared.ParameterValueKind.TimeParameter:
          return TIME;
        case AlraLios.Shared.ParameterValueKind.BooleanParameter:
          return BOOLEAN;
        case AlraLios.Shared.ParameterValueKind.NumberParameter:
          return NUMBER;
        case AlraLios.Shared.ParameterValueKind.CurrencyParameter:
          return CURRENCY;
        case AlraLios.Shared.ParameterValueKind.Any:
          return MEMBER;
        default:
          return "";
      }
    }

    private static AlraLios.Shared.ParameterValueKind StringToValueType(string sType)
    {
      // Checked in order, so the first matching constant wins. Unrecognised or null input falls
      // back to StringParameter.
      if (STRING.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.StringParameter;
      if (DATETIME.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.DateTimeParameter;
      if (DATE.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.DateParameter;
      if (TIME.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.TimeParameter;
      if (BOOLEAN.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.BooleanParameter;
      if (NUMBER.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.NumberParameter;
      if (CURRENCY.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.CurrencyParameter;
      if (MEMBER.Equals(sType))
        return AlraLios.Shared.ParameterValueKind.Any;
      return AlraLios.Shared.ParameterValueKind.StringParameter;
    }

    /// <summary>
    /// Rebuilds a field from the stored keys. ShowOnPanel, Editable, DataFetching and InUse are not
    /// mapped back onto the field. GetValues and GetDefaultValues read the stored type, so a
    /// missing type converts values as strings.
    /// </summary>
    public AlraLios.Shared.ParameterField ToParameterField()
    {
      AlraLios.Shared.ParameterField param = new AlraLios.Shared.ParameterField();
      string reportName = GetReportName();
      // Reverses the joined name built in ValueOf(IParameterField), using the stored report name.
      param.ParameterFieldName = ParametersHelper.ExtractParamName(GetName(), reportName);
      param.ReportName = reportName;
      param.PromptText = GetDescription();
      param.CurrentValues = GetValues();
      param.DefaultValues = GetDefaultValues();
      param.EditMask = GetEditMask();
      param.EnableAllowEditingDefaultValue = IsAllowCustomValues();
      param.EnableAllowMultipleValue = IsAllowMultiValue();
      param.DiscreteOrRangeKind = GetValueRangeKind();
      param.ParameterValueKind = GetValueType();
      param.ParameterFieldUsage2 = GetUsage();
      param.Attributes = GetAttributes();
      param.MaximumValue = GetMaximumValue();
      param.MinimumValue = GetMinimumValue();
      param.IsOptionalPrompt = IsOptionalPrompt();
      param.DefaultValueDisplayType = GetDefaultValueDisplayType();
      param.EnableNullValue = IsAllowNullValue();
      return param;
    }

    /// <summary>
    /// Shared logger for the attribute, ancestor and date conversion failures that are caught
    /// instead of rethrown.
    /// </summary>
    private static readonly log4net.ILog log =
      log4net.LogManager.GetLogger(typeof(JsonParameter));


  }
}
