/*
 * Converts report parameter fields to and from JSON, filters them by usage flags and gathers the
 * fields that share a parameter group. FieldsToJson and GetJsonFromParameterField build a
 * JsonParameter from each field through its setters. JsonToFields and GetParameterFieldFromJson
 * copy a fixed set of keys from an incoming JsonObject into a fresh JsonParameter, then read them
 * back through its getters in ToParameterField. Every value-bearing setter reads the stored value
 * type, so the type must be set before values, default values and min/max. The grouping methods
 * first build a map from report name to group URI to fields, then use it to add each selected
 * field's group peers.
 */
using System;
using AlraLios.Shared.Json;
using AlraLios.Shared;
using System.Collections;

namespace AlraLios.Web
{
	/// <summary>
	/// This is an internal helper class to handle Converting objects to/from parameter field.
	/// The logic of this code may be move to other classes if the need comes up.
	/// </summary>
	internal class ParametersHelper
	{

		/// <summary>
		/// We use our own separator to define parameter range values
		/// This is only used as a separator, do not localize it:
		/// </summary>
		private const string PARAM_RANGE_SEPARATOR = "_crRANGE_";

		/// <summary>
		/// This string represents a NULL value for a parameter field's value
		/// This is only used as a representation of a null value, do not localize it:
		/// </summary>
		private const string PARAM_NULL = "_crNULL_";
		
		/// <summary>
		/// We need to convert boolean value into strings before passing up
		/// This is the value of boolean value TRUE
		/// </summary>
		private const string LOC_TRUE = "Str_True";
		/// <summary>
		/// This is the value of boolean value FALSE
		/// </summary>
		private const string LOC_FALSE = "Str_False";

		/// <summary>
		/// when we localize boolean values, we'll need to combine the result in such format:
		/// TRUE - Vrai, for localiztion purpose, we use a separator
		/// except in French and Spanish, in which the separator is empty
		/// This is just a separator, do not localize it:
		/// </summary>
		private const string BOOL_SEPARATOR = " - ";

		/// <summary>
		/// Ctor
		/// </summary>
		private ParametersHelper ()
		{
			//prevent from instantiation
		}

		/// <summary>
		/// Convert ParameterFields to a JsonArray
		/// </summary>
		/// <param name="fields">ParameterFields</param>
		/// <returns> JsonArray</returns>
    public static JsonArray FieldsToJson(ParameterFields fields)
    {
      // A null collection gives an empty array rather than null, and each field becomes one JSON
      // object in the collection's own order.
      JsonArray arr = new JsonArray();
      if (fields != null)
      {
        foreach (ParameterField field in fields)
        {
          arr.Add(JsonParameter.ValueOf(field));
        }
      }
      return arr;
    }

		/// <summary>
		/// Convert the input jsonArray to parameterField
		/// </summary>
		/// <param name="fieldsArr">jsonArray</param>
		/// <returns>ParameterFields</returns>
		public static ParameterFields JsonToFields (JsonArray fieldsArr)
		{
			// The foreach casts each array element to JsonObject, so any element of another type
			// throws InvalidCastException; a null array gives an empty collection.
			ParameterFields fields = new ParameterFields();

			if (fieldsArr != null)
			{
				foreach (JsonObject json in fieldsArr)
				{
          fields.Add(JsonParameter.ValueOf(json).ToParameterField());
				}
			}

			return fields;
		}

		/// <summary>
		/// Helper method to check if a flag is on in a given usage.
		/// </summary>
		/// <param name="usage">usage</param>
		/// <param name="flag">flag</param>
		/// <returns> true or false</returns>
    public static bool CheckUsage(ParameterFieldUsage2 usage, ParameterFieldUsage2 flag)
		{
			// True only when every bit of flag is also set in usage; for example, usage
			// InUse|ShowOnPanel checked against ShowOnPanel keeps ShowOnPanel after the mask and
			// matches. A flag with no bits set always matches.
			return flag == (usage & flag);
		}

		/// <summary>
		/// Check if a parameter field is in use.
		/// </summary>
		/// <param name="field">field</param>
		/// <returns>true or false</returns>
		public static bool IsInUse(IParameterField field)
		{
			// The usage predicates return false for a null field instead of throwing.
			if (field != null)
			{
				return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.InUse);
			}
			return false;
		}

		/// <summary>
		/// Reports the EditableOnPanel bit; JsonParameter.ValueOf stores this result under
		/// isEditable.
		/// </summary>
		public static bool IsEditableOnPanel(IParameterField field)
		{
			if (field != null)
			{
				return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.EditableOnPanel);
			}
			return false;
		}

		/// <summary>
		/// Reports the ShowOnPanel bit, stored by JsonParameter.ValueOf under isShowOnPanel.
		/// </summary>
		public static bool IsShownOnPanel(IParameterField field)
		{
			if (field != null)
			{
				return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.ShowOnPanel);
			}
			return false;
		}

		/// <summary>
		/// Reports the DataFetching bit, stored by JsonParameter.ValueOf under isDataFetching.
		/// </summary>
		public static bool IsDataFetching(IParameterField field)
		{
			if (field != null)
			{
				return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.DataFetching);
			}
			return false;
		}

		/// <summary>
		/// A field is interactive only when it is in use and is also shown or editable on the
		/// panel; a field that is shown but not in use gives false.
		/// </summary>
		public static bool IsInteractive(IParameterField field)
		{
			if (field != null)
			{
				return IsInUse(field) && (IsShownOnPanel(field) || IsEditableOnPanel(field));
			}
			return false;
		}

		/// <summary>
		/// Find all parameters in use
		/// </summary>
		/// <param name="parameterFields">parameterFields</param>
		/// <returns>parameterFields in use</returns>
		public static ParameterFields FindInUseParams(ParameterFields parameterFields)
		{
			// A null input gives an empty collection, so callers can iterate the result without
			// checking it.
			ParameterFields inUseFields = new ParameterFields();
			if (parameterFields == null)
				return inUseFields;
      
			// The map is built once from the full list, so a field that is not itself in use is
			// still returned when it shares a report and group URI with one that is.
			Hashtable parameterGroupReportMap = BuildParameterGroupReportMap(parameterFields);
			foreach (ParameterField field in parameterFields)
      {
        if (IsInUse(field))
        {
					AddParametersInSameGroup(inUseFields, field, parameterGroupReportMap);
        }
      }

			return inUseFields;
		}

		/// <summary>
		/// Construct a hash table that maps report name, parameter group uri, and parameter fields.
		/// The structure of the map is: Hashtable(key=reportName, value=Hashtable(key=parameterGroupURI, value=ParameterFields))
		/// </summary>
		/// <param name="parameterFields">parameterFields</param>
		/// <returns>hashtable</returns>
		private static Hashtable BuildParameterGroupReportMap(ParameterFields parameterFields)
		{
			// Two-level map: the outer key is the report name, with null stored as an empty
			// string, and the inner map goes from group URI to the fields carrying it, in input
			// order.
			Hashtable parameterGroupReportMap = new Hashtable();
      string reportName, parameterName, parameterGroupURI;
			
			foreach (ParameterField field in parameterFields)
			{
				//get the report name for the map's key
        reportName = (field.ReportName == null) ? "" : field.ReportName;
				//get parameter name
				parameterName = field.Name;
				//get parameter's group URI
        parameterGroupURI = GetPGURI(field);				

				// check if there exists a secondary map of this report, if not, create one
        Hashtable secondaryMap = (Hashtable)parameterGroupReportMap[reportName];
				// An inner map is created for every report seen, even one whose fields have no
				// group URI, so AddParametersInSameGroup finds a map for any report in the list.
				if (secondaryMap == null)
				{
					secondaryMap = new Hashtable();
          parameterGroupReportMap.Add(reportName,secondaryMap);
				}

        // Fields without a group URI are left out of the inner map; only fields that GetPGURI
        // reports as DCP with a PGURI attribute are grouped. An empty URI string is still stored
        // under an empty key.
        if (parameterGroupURI != null)
        {
          //check if there'd already an element in the inner map with the PGURI as key
          ParameterFields paramFields = (ParameterFields)secondaryMap[parameterGroupURI];
          if (paramFields == null)
          {
            paramFields = new ParameterFields();
            secondaryMap.Add(parameterGroupURI, paramFields);
          }
          paramFields.Add(field);
        }


			}
			// The inner ParameterFields instances are shared with the returned map, and
			// AddParametersInSameGroup reads them without copying.
			return parameterGroupReportMap;
		}

		/// <summary>
		/// Given a parameterField, find other parameterFields in the same parameter group
		/// </summary>
		/// <param name="fieldsToPrompt">fieldsToPrompt</param>
		/// <param name="allFields">allFields</param>
		/// <returns>ParameterFields</returns>
		public static ParameterFields FindParametersInSameGroup(ParameterFields fieldsToPrompt, ParameterFields allFields)
		{
			// A null prompt list gives an empty collection. The group map is built from allFields,
			// so peers are looked up in the full list and not only among the fields to prompt.
			ParameterFields resultFields = new ParameterFields();
			if (fieldsToPrompt == null)
				return resultFields;

			Hashtable parameterGroupReportMap = BuildParameterGroupReportMap(allFields);
			foreach (ParameterField field in fieldsToPrompt)
			{
				// Fields are handled in prompt order, so the result keeps each field's first
				// appearance and peers follow the field that pulled them in.
				AddParametersInSameGroup(resultFields, field, parameterGroupReportMap);
			}

			return resultFields;
		}

		/// <summary>
		/// Add all parameterFields contained in the same group
		/// if it's not of DCP/no PGURI, then add itself
		/// </summary>
		/// <param name="resultFields">resultFields</param>
		/// <param name="parameterField">parameterField</param>
		/// <param name="parameterGroupReportMap">parameterGroupReportMap</param>
    private static void AddParametersInSameGroup(ParameterFields resultFields, ParameterField parameterField, Hashtable parameterGroupReportMap)
		{
			// A null or empty URI means the field is not grouped, and it is added on its own with
			// no duplicate check.
			string parameterGroup = GetPGURI(parameterField);
			if (parameterGroup == null || parameterGroup.Length == 0)
			{
				resultFields.Add(parameterField);
				return;	//this is not a dcp parameter
			}

			// Null report names are normalised to an empty string here, matching the key used when
			// the map was built.
			string reportName = (parameterField.ReportName == null) ? "" : parameterField.ReportName;
      Hashtable parameterGroupMap = (Hashtable)parameterGroupReportMap[reportName];
			// A report missing from the map adds nothing, not even the field itself.
			if (parameterGroupMap == null)
				return;

			//get the fields that in the same group as parameterField
			ParameterFields fields = (ParameterFields)parameterGroupMap[parameterGroup];
      // Peers are taken from the map in the order they appeared in the list the map was built
      // from.
      foreach (ParameterField field in fields)
      {
        // Contains keeps a peer from being added twice when several fields of the same group are
        // processed.
        if (!resultFields.Contains(field))
          resultFields.Add(field);
      }
		}
    
    /// <summary>
    /// Treats null and empty report names as the same report. Two nulls, or one null and one empty,
    /// give true; two non-null names are compared with ordinal equality, so "" against "" is also
    /// true.
    /// </summary>
    private static bool ParametersInSameReport(ParameterField fieldToPrompt, ParameterField field)
		{
			string reportToPrompt = fieldToPrompt.ReportName;
			string fieldReportName = field.ReportName;
			if (reportToPrompt == null && fieldReportName == null)
			{
				return true;
			}
			else if (reportToPrompt == null && fieldReportName.Length == 0)
	{
		return true;
	}
			else if (fieldReportName == null && reportToPrompt.Length == 0)
			{
				return true;
			}
      else if(reportToPrompt != null && fieldReportName != null)
      {
        return reportToPrompt.Equals(fieldReportName);
      }
  
      return false;
		}

		/// <summary>
		/// Find the ParameterGroupURI
		/// </summary>
		/// <param name="field">field</param>
		/// <returns>string of ParameterGroupURI</returns>
    private static string GetPGURI(ParameterField field)
		{      
			// The group URI is returned only when the IsDCP attribute is present and true;
			// otherwise the result is null even if a PGURI attribute exists.
			bool isDCP = false;
			string parameterGroup = null;
      
			if (field.Attributes != null)
      {
        if (field.Attributes.ContainsKey("IsDCP"))
        {
          // The direct cast needs the stored value to be a boolean; any other type throws
          // InvalidCastException.
          isDCP = (bool)field.Attributes["IsDCP"];
        }

        if (isDCP && field.Attributes.ContainsKey("PGURI"))
        {
          // The cast needs a string value; a stored null gives a null URI.
          parameterGroup = (string)field.Attributes["PGURI"];
        }
      }

			return parameterGroup;
		}

		/// <summary>
		/// Get all parameterFields that has a panel and is editable
		/// </summary>
		/// <param name="fields">fields</param>
		/// <returns>editable and "pop-up-able" fields</returns>
		public static ParameterFields FindInteractiveParams(ParameterFields fields)
		{
			// Keeps the fields that pass IsInteractive, in their original order; a null input
			// gives an empty collection.
			ParameterFields resultFields = new ParameterFields();
			if (fields != null)
			{
				foreach (ParameterField field in fields)
				{
					if (IsInteractive(field))
					{
						resultFields.Add(field);
					}
				}
			}
			return resultFields;
		}

		/// <summary>
		/// Update the current values of parameterFields passing back from the server layer
		/// </summary>
		/// <param name="fromParamFields">fromParamFields</param>
		/// <param name="toParamFields">toParamFields</param>
		public static void UpdateValues(ParameterFields fromParamFields, ParameterFields toParamFields)
		{
			// Nothing happens when either collection is null, and the target collection keeps its
			// size and order.
			if ((fromParamFields == null) || (toParamFields == null))
			{
				return;
			}
			ParameterField updatedField = null;
			for (int i = 0; i < toParamFields.Count; i++)
			{
				// Matching is by both parameter name and report name, so fields with the same name
				// in different reports are updated separately; targets with no match keep their
				// values.
				updatedField = fromParamFields.Find(toParamFields[i].Name, toParamFields[i].ReportName );
				if(updatedField != null)
				{
					// only update the current values
					toParamFields[i].CurrentValues = updatedField.CurrentValues;
				}
			}
		}

		/// <summary>
		/// Extract the parameter from full qualified name using ReportName
		/// </summary>
		/// <param name="paramName">paramName</param>
		/// <param name="rptName">rptName</param>
		/// <returns>parameter name only</returns>
		public static string ExtractParamName(String paramName, String rptName)
		{
			// The report name is stripped only when it is non-empty and found in the qualified
			// name; otherwise the name is returned unchanged, null included.
			if (paramName != null && rptName != null && rptName.Length > 0)
				{
					// IndexOf finds the first occurrence anywhere in the string, and everything
					// after it is kept; for example, "Sub1Region" with report "Sub1" gives index 0
					// + 4 and returns "Region".
					int index = paramName.IndexOf(rptName);
					if (index > -1)
					{
						index = index + rptName.Length;
						return paramName.Substring(index);
					}
				}
			return paramName;
		}


		/// <summary>
		/// Convert the jsonObject to ParameterField
		/// <param name="json">json</param>
		/// <returns>converted parameterField</returns>
		/// </summary>
    internal static ParameterField GetParameterFieldFromJson(JsonObject json)
		{
			// Used when a single field arrives as JSON; known keys are copied first, then
			// converted.
			return JsonParameter.ValueOf(json).ToParameterField();
		}

		/// <summary>
		/// Convert a parameterField to a jsonObject
		/// <param name="field">field</param>
		/// <returns>converted jsonObject</returns>
		/// </summary>
		internal static JsonObject GetJsonFromParameterField(IParameterField field)
		{
      // The JSON name of a field that has a report name is the report name followed by the field
      // name.
      return JsonParameter.ValueOf(field);
		}

    /// <summary>
    /// JsonObject subclass that holds one parameter field as JSON keys, with typed getters and
    /// setters and static converters for values, ranges, dates and min/max. Only the two ValueOf
    /// methods create instances.
    /// </summary>
    private class JsonParameter:JsonObject
		{    
      /// <summary>
      /// Short codes stored under valueDataType; StringToValueType and ValueTypeTostring map them
      /// to and from ParameterValueKind.
      /// </summary>
      private static readonly string CURRENCY="c";
      private static readonly string NUMBER="n";
      private static readonly string BOOLEAN="b";
      private static readonly string TIME="t";
      private static readonly string DATE="d";
      private static readonly string DATETIME="dt";
      private static readonly string STRING="s";
      /// <summary>
      /// JSON key names for the field-level properties. Values and Default_Value share the text
      /// "value", but Values is used on the field object and Default_Value inside each discrete
      /// value object.
      /// </summary>
      private static readonly string Name="paramName";
			private static readonly string ReportName="reportName";
      private static readonly string Values="value";
      private static readonly string DefaultValues="defaultValues";
      private static readonly string Editable="isEditable";
      private static readonly string DataFetching="isDataFetching";
      private static readonly string Usage = "usage";
      private static readonly string LowerBoundType="lowerBoundType";
      private static readonly string UpperBoundType="upperBoundType";
      private static readonly string BeginValue="beginValue";
      private static readonly string EndValue="endValue";
      private static readonly string AllowDiscreteValue="allowDiscreteValue";
      private static readonly string FieldAttributes="attributes";
      private static readonly string DefaultDisplayType="defaultDisplayType";
      private static readonly string Default_Value="value";
      private static readonly string Default_Desc="desc";
      private static readonly string IsInUse="isInUse";
      private static readonly string IsShowOnPanel="isShowOnPanel";
      private static readonly string AllowNullValue="allowNullValue";
      
		  private static readonly string Description="description";
			private static readonly string ValueType="valueDataType";
      private static readonly string Is_OptionalPrompt="isOptionalPrompt";
      private static readonly string AllowRangeValue="allowRangeValue";
      private static readonly string MinValue="minValue";
      private static readonly string MaxValue="maxValue";
      private static readonly string AllowCustomValues="allowCustomValue";
      private static readonly string AllowMultiValue="allowMultiValue";
      private static readonly string EditMask="editMask";
			private const string PASSWORD = "password";

      private JsonParameter(){}

			/// <summary>
			/// Keys of the date object read back by ConvertToParameterValue; ConvertToJson writes
			/// the same key texts, some as literals.
			/// </summary>
			private const string KEY_DATE="d";
			private const string KEY_MONTH="m";
			private const string KEY_YEAR="y";
			private const string KEY_HOURS="h";
			private const string KEY_MINUTES="min";
			private const string KEY_SECONDS="s";
			private const string KEY_MILLISECONDS="ms";
			
      /// <summary>
      /// Logs conversion failures that are caught and turned into empty or null results.
      /// </summary>
      private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(JsonParameter));

      /// <summary>
      /// A null field gives an empty JsonParameter, with no keys set.
      /// </summary>
      public static JsonParameter ValueOf(IParameterField field)
      {
        JsonParameter json = new JsonParameter();
        if(field != null)
        {
          bool isEditable = ParametersHelper.IsEditableOnPanel((IParameterField)field);
          string reportName = field.ReportName;
          // The report name becomes a prefix of the name; ToParameterField strips it again through
          // ExtractParamName.
          string name = (reportName == null) ? field.ParameterFieldName : reportName + field.ParameterFieldName;
          json.SetName(name);
          json.SetReportName(reportName);
          json.SetDescription(field.PromptText);
          // The value type is stored before values, min/max and defaults, because those setters
          // read it back through GetValueType to choose how to convert.
          json.SetValueType(field.ParameterValueKind);
          json.SetValues(field.CurrentValues);
          json.SetEditMask(field.EditMask);
          json.SetAllowCustomValues(field.EnableAllowEditingDefaultValue);
          json.SetAllowMultiValue(field.EnableAllowMultipleValue);
          json.SetValueRangeKind(field.DiscreteOrRangeKind);
          json.SetEditable(isEditable);
          json.SetUsage(field.ParameterFieldUsage2);
          json.SetDataFetching(ParametersHelper.IsDataFetching(field));
          json.SetAttributes(field.Attributes);
          json.SetMaximumValue(field.MaximumValue);
          json.SetMinimumValue(field.MinimumValue);
					json.SetIsOptionalPrompt(field.IsOptionalPrompt);
          json.SetAllowNullValue(field.EnableNullValue);
          json.SetDefaultValues(field.DefaultValues);
          json.SetIsInUse(ParametersHelper.IsInUse(field));
          json.SetIsShowOnPanel(ParametersHelper.IsShownOnPanel(field));
          // The default display type exists only on the concrete ParameterField, so other
          // IParameterField implementations leave the key unset.
          if (field is ParameterField)
          {
            json.SetDefaultValueDisplayType(((ParameterField) field).DefaultValueDisplayType);
          }
        }
        
        return json;
      }
      
      /// <summary>
      /// Copies only the keys listed here, so keys such as isInUse, isShowOnPanel and
      /// isDataFetching sent by the client are dropped. Value types are not checked at this point;
      /// conversion happens in the getters.
      /// </summary>
      public static JsonParameter ValueOf(JsonObject obj)
      {
        JsonParameter json = new JsonParameter();
        json.Set(Name,obj.GetOptional(Name));
        json.Set(ReportName, obj.GetOptional(ReportName));
        json.Set(Description,obj.GetOptional(Description));
        json.Set(ValueType, obj.GetStringOptional(ValueType));
        json.Set(Values, obj.GetOptional(Values));
        json.Set(DefaultValues, obj.GetOptional(DefaultValues));
				json.Set(EditMask,obj.GetOptional(EditMask));
				json.Set(AllowCustomValues,obj.GetBooleanOptional(AllowCustomValues));
        json.Set(AllowMultiValue,obj.GetBooleanOptional(AllowMultiValue));
        json.Set(AllowDiscreteValue,obj.GetBooleanOptional(AllowDiscreteValue));
        json.Set(AllowRangeValue,obj.GetBooleanOptional(AllowRangeValue));
				json.Set(Editable,obj.GetBooleanOptional(Editable));
				// Usage is kept as an integer bit set and cast back to ParameterFieldUsage2 in
				// GetUsage.
				json.Set(Usage,obj.GetIntOptional(Usage));
        
        json.Set(FieldAttributes,obj.GetJsonObjectOptional(FieldAttributes));
        json.Set(MaxValue,obj.GetOptional(MaxValue));
        json.Set(MinValue,obj.GetOptional(MinValue));
        // A missing display type is filled in as Description, the same fallback
        // GetDefaultValueDisplayType uses.
        json.Set(DefaultDisplayType,obj.GetIntOptional(DefaultDisplayType,(int)DefaultValueDisplayType.Description));
        json.Set(Is_OptionalPrompt, obj.GetBooleanOptional(Is_OptionalPrompt));
        json.Set(AllowNullValue, obj.GetBooleanOptional(AllowNullValue));
        
        return json;
      }

      public string GetName()
      {
        // A missing name gives null, not an exception.
        return GetParameterString(Name);
      }
      public void SetName(string name)
      {
        Set(Name,name);

      }
      public bool IsEditable()
      {
        return GetBooleanOptional(Editable);
      }
      public void SetEditable(bool isEditable)
      {
        Set(Editable,(bool)isEditable);
      }

      public string GetReportName()
      {
        return GetParameterString(ReportName);
      }
      public void SetReportName(string name)
      {
        Set(ReportName,name);      
      }

      public string GetDescription()
		  {
			  return GetParameterString(Description);
		  }
		  public void SetDescription(string desc)
		  {
			  Set(Description,desc);
		  }

		  /// <summary>
		  /// Unknown or missing type codes fall back to StringParameter through StringToValueType.
		  /// </summary>
		  public ParameterValueKind GetValueType()
		  {
			  return StringToValueType(GetString(ValueType));
		  }
		  public void SetValueType(ParameterValueKind type)
		  {
			  Set(ValueType, ValueTypeTostring(type));
		  }

		  /// <summary>
		  /// Returns null when the key is missing or not an array; an empty array comes back as an
		  /// empty collection marked IsNoValue.
		  /// </summary>
		  public ParameterValues GetValues()
		  {
        object vals=GetOptional(Values);
        if(vals is JsonArray)
        {
          return JsonToParameterValues((JsonArray)vals, GetValueType());
        }
        return null;
		  }
      public void SetDefaultValueDisplayType(DefaultValueDisplayType type)
      {
        Set(DefaultDisplayType, (int) type);
      }

      /// <summary>
      /// A missing or JSON null display type gives Description.
      /// </summary>
      public DefaultValueDisplayType GetDefaultValueDisplayType()
      {
        if (!IsNull(DefaultDisplayType))
        {
          int defValDisplayType = GetInt(DefaultDisplayType);
          return ((DefaultValueDisplayType)defValDisplayType);
        }
        else
          return DefaultValueDisplayType.Description;
      }

      /// <summary>
      /// Conversion depends on the value type already stored; with it unset, GetValueType falls
      /// back to string and the value is stored as is.
      /// </summary>
      public void SetMaximumValue(object mValue)
		  {
        Set(MaxValue, ConvertMinMaxToJson(mValue, GetValueType()));
		  }
			public object GetMaximumValue()
			{
        object json = GetOptional(MaxValue);
        // Both a missing key and a JSON null give a null maximum.
        if (json != null && !(json is AlraLios.Shared.Json.Null))
        {
          return ConvertMinMaxToParameterValue(json, GetValueType());
        }
				return null;
			}
			public void SetMinimumValue(object mValue)
			{
				Set(MinValue, ConvertMinMaxToJson(mValue, GetValueType()));
			}
			public object GetMinimumValue()
      {
        object json = GetOptional(MinValue);
        if (json != null && !(json is AlraLios.Shared.Json.Null))
        {
          return ConvertMinMaxToParameterValue(json, GetValueType());
        }
				return null;
			}
      
		  /// <summary>
		  /// The value type must already be set, since each value is converted by kind; null values
		  /// remove the key's content by storing null.
		  /// </summary>
		  public void SetValues(ParameterValues vals)
		  {
        Set(Values,ParameterValuesToJson(vals, GetValueType()));
      }
      /// <summary>
      /// Default values are read without the IsNoValue marking used for current values, so an empty
      /// array gives an empty collection only.
      /// </summary>
      public ParameterValues GetDefaultValues()
		  {
        object vals=GetOptional(DefaultValues);
        if(vals is JsonArray)
        {
          return JsonToParameterDefaultValues((JsonArray)vals, GetValueType());
        }
        return null;
        
		  }
      public void SetDefaultValues(ParameterValues vals)
		  {
        Set(DefaultValues,ParameterDefaultValuesToJson(vals, GetValueType()));
      }

		  public string GetEditMask()
		  {
			  return GetParameterString(EditMask);
		  }
		  public void SetEditMask(string mask)
		  {
			  Set(EditMask,mask);
		  }

		  public bool IsAllowCustomValues()
		  {
			  return GetBooleanOptional(AllowCustomValues);
		  }

		  public void SetAllowCustomValues(bool isAllowCustom)
		  {
			  Set(AllowCustomValues,(bool)isAllowCustom);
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
        Set(AllowMultiValue,(bool)isAllowMulti);
      }

      public void SetAllowNullValue(bool isAllowNullValue)
      {
        Set(AllowNullValue, (bool)isAllowNullValue);
      }

      public void SetIsInUse(bool isInUse)
      {
        Set(IsInUse, (bool)isInUse);
      }

      public void SetIsShowOnPanel(bool isShow)
      {
        Set(IsShowOnPanel, (bool)isShow);
      }

	    public void SetIsOptionalPrompt(bool isOptionalPrompt)
	    {
		    Set(Is_OptionalPrompt, (bool)isOptionalPrompt);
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
        Set(DataFetching, (bool)isDataFetching);
      }

		  /// <summary>
		  /// A null table leaves any existing attributes key untouched.
		  /// </summary>
		  public void SetAttributes(Hashtable attributes)
		  {
			  if (attributes != null)
			  {
          JsonObject attributObj=new JsonObject((IDictionary)attributes);
          Set(FieldAttributes, attributObj);
				}
			}
			
		  /// <summary>
		  /// Always returns a table, never null: a failed or missing read gives an empty one.
		  /// </summary>
		  public Hashtable GetAttributes()
		  {
				Hashtable attributesObj = new Hashtable();
        JsonObject jsonObj = null;
        try
        {
          // An ArgumentOutOfRangeException from the read is logged and turns into an empty table
          // instead of failing the whole conversion.
          jsonObj = GetJsonObject(FieldAttributes);         
        }
        catch (ArgumentOutOfRangeException ex)
        {
          log.Error("Unable to get attributes" ,ex);
          return attributesObj;
        }
        if (jsonObj == null) return attributesObj;
        object obj;
        foreach(string key in jsonObj.Keys)        
				{
          obj = jsonObj.GetOptional(key);
          // JSON nulls are skipped so they don't turn into entries; the other values are kept as
          // the raw JSON values, which GetPGURI later casts.
          if(obj != null && !(obj is AlraLios.Shared.Json.Null))
          {
            attributesObj.Add(key,(object)obj);
          }
				}
				return attributesObj;
			}

		  /// <summary>
		  /// The stored integer is cast straight to the flags enum, so unknown bits pass through
		  /// unchanged.
		  /// </summary>
		  public ParameterFieldUsage2 GetUsage()
		  {
			  int val = GetIntOptional(Usage);
			  return (ParameterFieldUsage2)val ;
		  }

      public void SetUsage(ParameterFieldUsage2 usageFlag)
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
      /// Maps the kind onto the two flags; an unlisted kind returns early and leaves both flags
      /// unset.
      /// </summary>
      public void SetValueRangeKind(DiscreteOrRangeKind rangeKind)
      {
        bool allowRangeValue = false;
        bool allowDiscreteValue = false;
        switch (rangeKind)
        {
          case DiscreteOrRangeKind.DiscreteValue:
            allowDiscreteValue = true;
            break;
          case DiscreteOrRangeKind.RangeValue:
            allowRangeValue = true;
            break;
          case DiscreteOrRangeKind.DiscreteAndRangeValue:
            allowRangeValue = true;
            allowDiscreteValue = true;
            break;
          default:
            return;
        }

        SetAllowRangeValue(allowRangeValue);
        SetAllowDiscreteValue(allowDiscreteValue);
      }

		  /// <summary>
		  /// Both flags give DiscreteAndRangeValue; if neither is set the result falls back to
		  /// DiscreteValue.
		  /// </summary>
		  public DiscreteOrRangeKind GetValueRangeKind()
      {
        bool allowRangeValue = GetBooleanOptional(AllowRangeValue);
        bool allowDiscreteValue = GetBooleanOptional(AllowDiscreteValue);
        if (allowDiscreteValue && allowRangeValue)
        {
          return DiscreteOrRangeKind.DiscreteAndRangeValue;
        }
				else if (allowDiscreteValue)
				{
					return DiscreteOrRangeKind.DiscreteValue;
				}
				else if  (allowRangeValue )
				{
					return DiscreteOrRangeKind.RangeValue;
        }
				return DiscreteOrRangeKind.DiscreteValue;
		  }

      /// <summary>
      /// Construct an JsonValues from ParameterValues
      /// </summary>
      /// <param name="fieldValues">fieldValues</param>
      /// <returns>JsonValues</returns>
      private static object ParameterDefaultValuesToJson(ParameterValues fieldValues, ParameterValueKind valueType)
      {
       
        // Returns an array in every case, empty when the input is null.
        JsonArray arr = new JsonArray();
        int max = SharedUtils.MaxParameterDefaultValues;
        if(fieldValues != null)
        {
          int i=0;
          foreach (ParameterValue val in fieldValues)
          {
            //the infor server only allows maxParameterDefaultValues time of default values
            if (max >= 0 && ++i > max)
              return arr;
            arr.Add(ParameterValueToJson(val,valueType));
          }
        }			
        return arr;
      }
      
      private static object ParameterValuesToJson(ParameterValues fieldValues, ParameterValueKind valueType)
      {
        // With && binding tighter than ||, this returns null for a null collection or for an empty
        // one not marked IsNoValue; an empty IsNoValue collection becomes an empty array, which
        // JsonToParameterValues turns back into IsNoValue.
        if (fieldValues == null || fieldValues.Count == 0 && !fieldValues.IsNoValue)
          return null;

        JsonArray arr = new JsonArray();

        foreach (ParameterValue val in fieldValues)
        {
          object json = ParameterValueToJson(val,valueType);
          // Values that convert to null, such as discrete values with no Value or unknown
          // subtypes, are left out of the array.
          if (json != null)
          {
            arr.Add(json);
          }
        }

        return arr;
      }

			/// <summary>
			/// Covert a ParameterValue to JSONObject
			/// </summary>
			/// <param name="value">value</param>
      /// <param name="valueType">valueType</param>
			/// <returns>value converted</returns>
      private static object ParameterValueToJson(ParameterValue value, ParameterValueKind valueType)
      {
        // Range values are checked first; any other subtype that is neither range nor discrete
        // gives null.
        if(value is ParameterRangeValue)
        {
          return ParameterRangeValueToJson((ParameterRangeValue)value, valueType);
        }
        if(value is ParameterDiscreteValue)
        {
          return ParameterDiscreteValueToJson((ParameterDiscreteValue)value, valueType);
        }
        return null;
      }

      /// <summary>
			/// Convert a ParameterRangeValue object to Json format
			/// </summary>
			/// <param name="value">value</param>
      /// <param name="valueType">valueType</param>
			/// <returns>Jason obj</returns>
      private static object ParameterRangeValueToJson(ParameterRangeValue value, ParameterValueKind valueType)
      {
        if (value != null)
        {
          JsonObject json = new JsonObject();
          RangeBoundType lowerBoundType = value.LowerBoundType;
          RangeBoundType upperBoundType = value.UpperBoundType;
          // Bound types are stored as integers, and their presence is what JsonToParameterValue
          // uses to tell a range from a discrete value.
          json.Set(LowerBoundType, (int)lowerBoundType);
          json.Set(UpperBoundType, (int)upperBoundType);

          object startValue = value.StartValue;
          object endValue = value.EndValue;

          // Begin and end are written only for bounded sides, so an open side has no key and keeps
          // the range's default when read back.
          if (!RangeBoundType.NoBound.Equals(lowerBoundType))
          {
            json.Set(BeginValue, ConvertToJson(startValue, valueType));
          }
          if (!RangeBoundType.NoBound.Equals(upperBoundType))
          {
            json.Set(EndValue, ConvertToJson(endValue, valueType));
          }
          return json;
        }
        return null;
      }
      /// <summary>
			/// Convert a ParameterDiscreteValue object to Json format
			/// </summary>
			/// <param name="value">value</param>
      /// <param name="valueType">valueType</param>
			/// <returns>Jason obj</returns>
      private static object ParameterDiscreteValueToJson(ParameterDiscreteValue value, ParameterValueKind valueType)
		  {
				// A discrete value with a null Value gives null and is then dropped by
				// ParameterValuesToJson, though not by ParameterDefaultValuesToJson, which adds it
				// as is.
				if (value.Value == null)
				{
					return null;
        }
        else
        {
          JsonObject json = new JsonObject();
          json.Set(Default_Value, ConvertToJson(value.Value, valueType));
          json.Set(Default_Desc, value.Description);
          return json;
        }
      }
      
			/// <summary>
			/// Convert object of max/min to Json object
			/// </summary>
			/// <param name="value">value</param>
      /// <param name="valueType">valueType</param>
			/// <returns>a converted object</returns>
			private static object ConvertMinMaxToJson(object value, ParameterValueKind valueType)
			{
				if (value != null)
				{
					// String min/max values are stored unchanged; other kinds go through
					// ConvertToJson, so a non-DateTime date bound becomes a JSON null.
					if (valueType == ParameterValueKind.StringParameter)
					{
						return value;
					}
					else
					{
            return ConvertToJson(value, valueType); ;
					}
				}
				return null;
			}

			/// <summary>
			/// Convert object to Json object
			/// </summary>
			/// <param name="value">value</param>
			/// <param name="valueType">valueType</param>
			/// <returns>a converted object</returns>
			private static object ConvertToJson(object value, ParameterValueKind valueType)
			{
				if (value != null)
				{

					// Scalar kinds pass through as they are; date and time kinds need a DateTime,
					// and anything else, null included, ends as a JSON Null object.
					switch (valueType)
					{
						case ParameterValueKind.BooleanParameter:
						case ParameterValueKind.CurrencyParameter:
						case ParameterValueKind.NumberParameter:
            case ParameterValueKind.StringParameter:
							return value;

						case ParameterValueKind.DateParameter:
						case ParameterValueKind.DateTimeParameter:
            case ParameterValueKind.TimeParameter:
							if (value is DateTime)
							{
								/* Json accepts month and hours differently compared to Javascript/CS Date convention.
								 * E.g. 
								 * JSON: 15th January 2007 at 10:00:30.500 is represented as 
								 * { "y": 2007, "m": 0, "d": 15, "h":10, "min":0, "s":30, "ms":500 }
								 * 
								 * Js and CS representation is
                 * new Date(2007,0,15,10,0,30,500)
                 */

								DateTime dateValue = (DateTime)value;

								JsonObject jsonObj = new JsonObject();
								jsonObj.Set("d", dateValue.Day);
								// The month is stored zero-based, so March (3) is written as 2;
								// ConvertToParameterValue adds the 1 back.
								jsonObj.Set("m", dateValue.Month - 1);
								jsonObj.Set("y", dateValue.Year);
								jsonObj.Set("h", dateValue.Hour);
								jsonObj.Set(KEY_MINUTES, dateValue.Minute);
								jsonObj.Set("s", dateValue.Second);
								jsonObj.Set(KEY_MILLISECONDS, dateValue.Millisecond);
								// Time parameters get the full date object too, but reading them
								// back uses only hours, minutes and seconds.
								return jsonObj;
							}
							break;
						default:
							break;
					}
				}
        // A Null object, unlike a C# null, makes the key present with a JSON null value.
        return new Null();
			}

      private string GetParameterString(string paramName)
      {
      	// Missing keys give null through the default argument.
      	return GetStringOptional(paramName, null);
      }
    
      private static ParameterValues JsonToParameterValues(JsonArray jsonVals, ParameterValueKind valueType)
      {
        ParameterValues vals = new ParameterValues();
        if(jsonVals != null)
        {
          // An empty array stands for an explicit "no value" and sets IsNoValue instead of leaving
          // the collection empty and unmarked.
          if (jsonVals.Length == 0)
          {
            vals.IsNoValue = true;
          }
          else
          {
            foreach (object val in jsonVals)
            {
              vals.Add(JsonToParameterValue(val, valueType));
            }
          }
        }
        return vals;
      }
        
      private static ParameterValues JsonToParameterDefaultValues(JsonArray jsonVals, ParameterValueKind valueType)
		  {
        ParameterValues vals = new ParameterValues();
        if(jsonVals != null)
        {
          // Each element becomes a range or discrete value by JsonToParameterValue; null entries
          // are not filtered out.
          foreach (object val in jsonVals)
          {
            ParameterValue value = JsonToParameterValue(val,valueType);
            vals.Add(value);
          }
        }
			  return vals;
		  }
      
      private static ParameterValue JsonToParameterValue(object val, ParameterValueKind valueType)
		  {
        JsonObject jsonObj = null;
        if(val is JsonObject)
        {
          jsonObj=(JsonObject)val;
        }
        // An element counts as a range only when it is an object with both bound-type keys present
        // and non-null; anything else, including a bare scalar, is read as discrete.
        if (jsonObj!=null && !jsonObj.IsNull(LowerBoundType) && !jsonObj.IsNull(UpperBoundType))
        {
          return JsonToParameterRangeValue(val,valueType);
        }
        else
        {
          return JsonToParameterDiscreteValue(val,valueType);
        }
		  }

      private static ParameterRangeValue JsonToParameterRangeValue(object val, ParameterValueKind valueType)
		  {
        ParameterRangeValue rangeValue = new ParameterRangeValue();
        JsonObject jsonObj = (JsonObject) val;
        // The integers are cast straight back to RangeBoundType, the reverse of
        // ParameterRangeValueToJson.
        int lowerBoundType = jsonObj.GetIntOptional(LowerBoundType);
        rangeValue.LowerBoundType=(RangeBoundType) lowerBoundType;

			  int upperBoundType = jsonObj.GetIntOptional(UpperBoundType);
        rangeValue.UpperBoundType = (RangeBoundType) upperBoundType;

        object beginVal=ConvertToParameterValue(jsonObj.GetOptional(BeginValue),valueType);
				// Start and end are assigned only when conversion succeeded, so a missing or
				// unparseable bound keeps the range's default.
				if (beginVal != null)
				{
					rangeValue.StartValue=beginVal;
				}
 				object endVal=ConvertToParameterValue(jsonObj.GetOptional(EndValue),valueType);
				if (endVal != null)
				{
					rangeValue.EndValue=endVal;
				}
        return rangeValue;
		  }
      private static ParameterDiscreteValue JsonToParameterDiscreteValue(object val, ParameterValueKind valueType)
      {
        ParameterDiscreteValue value =new ParameterDiscreteValue();

		  	object objVal = null;
				// If the object is JsonObject then it could be of the form:
				// a) { "desc" : "descTxt1", "value" : "value1" }
				// b) { "value" : "value2" }
				if (val is JsonObject && ((JsonObject)val).ContainsKey(Default_Value))
        {
          // The "value" entry is converted by the field's kind, and "desc" is copied only when
          // present.
          JsonObject jsonObj = (JsonObject) val;
          object valObj = jsonObj.GetOptional(Default_Value);
          objVal = ConvertToParameterValue(valObj, valueType);

          if (jsonObj.ContainsKey(Default_Desc))
          {
            value.Description = jsonObj.GetString(Default_Desc);
          }
        }
        else
        {
          // A bare scalar, or an object without a "value" key, is converted as a whole; for scalar
          // kinds that object is returned unchanged.
          objVal = ConvertToParameterValue(val,valueType);
        }

        // A failed conversion leaves Value at the discrete value's default instead of assigning
        // null.
        if (objVal != null)
        {
          value.Value = objVal;
        }
        return value;
      }

			/// <summary>
			/// Convert Json object to object of max/min
			/// </summary>
			/// <param name="val">val</param>
      /// <param name="valueType">valueType</param>
			/// <returns>a converted object</returns>
			private static object ConvertMinMaxToParameterValue(object val, ParameterValueKind valueType)
			{
				if (val != null)
				{
					// String bounds are returned as stored; other kinds are decoded like values.
					if (valueType == ParameterValueKind.StringParameter)
					{
						return val;
					}
					else
					{
            return ConvertToParameterValue(val,valueType);
					}
				}
				return null;
			}
      
			/// <summary>
			/// Convert Json object to object 
			/// </summary>
			/// <param name="val">val</param>
      /// <param name="valueType">valueType</param>
			/// <returns>a converted object</returns>
			private static object ConvertToParameterValue(object val, ParameterValueKind valueType)
			{
				// Both a C# null and the shared JsonObject.Null give null; scalar kinds return the
				// JSON value as it is, and unknown kinds give null.
				if (val != null && val != JsonObject.Null)
				{
					switch (valueType)
					{
						case ParameterValueKind.BooleanParameter:
						case ParameterValueKind.CurrencyParameter:
						case ParameterValueKind.NumberParameter:
						case ParameterValueKind.StringParameter:
							return val;
              
						case ParameterValueKind.DateParameter:
						case ParameterValueKind.DateTimeParameter:
							if (val != null)
							{
								JsonObject jsonObj = null;
								// Dates may arrive as JSON text or as an already-parsed object;
								// text that fails to parse is logged and the method returns null.
								if (val is String)
								{
									try
									{
										jsonObj = new JsonObject((String)val);
									}
									catch (Exception e)
									{
										log.Error("Error while converting to parameter value", e);
									}
								}
								else if (val is JsonObject)
								{
									jsonObj = (JsonObject)val;
								}
								if (jsonObj != null)
								{
									/* Json accepts month and hours differently compared to Javascript Date convention.
									 * E.g. 
									 * JSON: 15th January 2007 at 10:00:30.500 is represented as 
									 * { "y": 2007, "m": 0, "d": 15, "h":10, "min":0, "s":30, "ms":500 }
									 * Javascript representation is
									 * new Date(2007,0,15,10,0,30,500)
									 */
									int y = jsonObj.GetIntOptional(KEY_YEAR);
									// The zero-based month is turned back into DateTime's
									// one-based month, so m 11 gives December; the DateTime
									// constructor throws if any component is out of range.
									int m = jsonObj.GetIntOptional(KEY_MONTH) + 1;
									int d = jsonObj.GetIntOptional(KEY_DATE);
									int h = jsonObj.GetIntOptional(KEY_HOURS);
									int min = jsonObj.GetIntOptional(KEY_MINUTES);
									int s = jsonObj.GetIntOptional(KEY_SECONDS);
									int ms = jsonObj.GetIntOptional(KEY_MILLISECONDS);
									DateTime dateValue = new DateTime(y,m, d, h, min, s, ms );
									return dateValue;
								}
							}
							break;
						case ParameterValueKind.TimeParameter:
							if (val != null)
							{
								/* Json accepts hours as time differently compared to Javascript Date convention.
								 * E.g. 
								 * JSON: 10:00:30 is represented as 
								 * { "h":10, "min":0, "s":30 }
								 * 
								 * Javascript representation is
                 * new Date(1899,00,01,10:0,30)
                 */
								JsonObject jsonObj = null;
								// Time values take the same string-or-object input as dates, with
								// the same logging on a parse failure.
								if (val is String)
								{
									try
									{
										jsonObj = new JsonObject((String)val);
									}
									catch (Exception e)
									{
										log.Error("Error while converting to parameter value", e);

									}
								}
								else if (val is JsonObject)
								{
									jsonObj = (JsonObject)val;
								}
								if (jsonObj != null)
								{
									int h = jsonObj.GetIntOptional(KEY_HOURS);
									int min = jsonObj.GetIntOptional(KEY_MINUTES);
									int s = jsonObj.GetIntOptional(KEY_SECONDS);
                  // Only hours, minutes and seconds are read, set on 1899-01-01; milliseconds
                  // written by ConvertToJson are dropped.
                  DateTime dateValue = new DateTime(1899, 01,01, h, min, s);
                  return dateValue;
								}
							}
							
							break;
						default:
							break;
					}
				}
				return null;
			}

      /// <summary>
      /// Maps a kind to its short code; kinds not listed return an empty string, which
      /// StringToValueType reads back as StringParameter.
      /// </summary>
      private static string ValueTypeTostring(ParameterValueKind fType)
		  {
			  switch (fType)
        {
          case ParameterValueKind.StringParameter :
					{
            return STRING;
					}
          case ParameterValueKind.DateTimeParameter :
					{
            return DATETIME;
					}
          case ParameterValueKind.DateParameter:
					{
            return DATE;
					}
          case ParameterValueKind.TimeParameter:
					{
            return TIME;
					}
          case ParameterValueKind.BooleanParameter:
					{
            return BOOLEAN;
					}
          case ParameterValueKind.NumberParameter:
					{
            return NUMBER;
					}
          case ParameterValueKind.CurrencyParameter:
					{
            return CURRENCY;
					}
        }
        return "";
      }

      /// <summary>
      /// Exact, case-sensitive comparison against the codes; null, empty or unknown text gives
      /// StringParameter.
      /// </summary>
      private static ParameterValueKind StringToValueType(string sType)
		  {
        if (STRING.Equals(sType)) return ParameterValueKind.StringParameter;
        if (DATETIME.Equals(sType)) return ParameterValueKind.DateTimeParameter;
        if (DATE.Equals(sType)) return ParameterValueKind.DateParameter;
        if (TIME.Equals(sType)) return ParameterValueKind.TimeParameter;
        if (BOOLEAN.Equals(sType)) return ParameterValueKind.BooleanParameter;
        if (NUMBER.Equals(sType)) return ParameterValueKind.NumberParameter;
        if (CURRENCY.Equals(sType)) return ParameterValueKind.CurrencyParameter;
        return ParameterValueKind.StringParameter;
      }
      /// <summary>
      /// Builds a new ParameterField from the stored keys. The value type is already stored, so the
      /// value getters can run in any order here.
      /// </summary>
      public ParameterField ToParameterField()
		  {
        ParameterField field=new ParameterField();
				string reportName=GetReportName();
				// Removes the report-name prefix that ValueOf(IParameterField) added, so the field
				// name returns to its bare form.
				field.ParameterFieldName = ParametersHelper.ExtractParamName(GetName(), reportName);
        field.ReportName=reportName;
        field.PromptText=GetDescription();
        field.CurrentValues = GetValues();
        field.DefaultValues=GetDefaultValues();
        field.EditMask=GetEditMask();
        field.EnableAllowEditingDefaultValue=IsAllowCustomValues();
        field.EnableAllowMultipleValue=IsAllowMultiValue();
        field.DiscreteOrRangeKind=GetValueRangeKind();
        field.ParameterValueKind = GetValueType();
        field.ParameterFieldUsage2 = GetUsage();
        // Attributes come back as raw JSON values with JSON nulls removed, which GetPGURI then
        // reads with direct casts.
        field.Attributes=GetAttributes();
        field.MaximumValue = GetMaximumValue();
        field.MinimumValue = GetMinimumValue();
        field.IsOptionalPrompt = IsOptionalPrompt();
        field.DefaultValueDisplayType=GetDefaultValueDisplayType();
        field.EnableNullValue=IsAllowNullValue();
        return field;       
      }
		}
	}
}
