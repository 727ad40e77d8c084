using System;
using System.Web;
using AlraLios.Shared;
using AlraLios.Web;
using AlraLios.Shared.Json;
using System.Collections;
using AlraLios.Web.Json;

namespace AlraLios.Web
{
    class ParametersHelper
	{
		#region CONSTANTS
		//
		// the string cannot be changed, because XI's run-time (crviewer.dll) uses it,
		// so changing it here break relationship
		private const string PARAM_RANGE_SEPARATOR = "_crRANGE_";
		//
		// the string cannot be changed, because XI's run-time (crviewer.dll) uses it,
		// so changing it here break relationship
		private const string PARAM_NULL = "_crNULL_";

		private const string LOC_TRUE = "Str_True";		// see crperr.m _RPT_TRUE

		private const string LOC_FALSE = "Str_False";	// see crperr.m _RPT_FALSE

		private const string BOOL_SEPARATOR = " - ";
		#endregion

        /// <summary>
        /// Holds only static members, so it is never instantiated.
        /// </summary>
        private ParametersHelper() { }

		public static JsonArray FieldsToJson(ParameterFields fields)
		{
			JsonArray fieldsArr = new JsonArray();
			// A null collection gives an empty array.
			if (fields != null)
			{
				foreach (ParameterField field in fields)
				{
					fieldsArr.Add(Json.JsonParameter.ValueOf(field));
				}
			}
			return fieldsArr;
		}

		public static ParameterFields JsonToFields(JsonArray fieldsArr)
		{
			ParameterFields fields = new ParameterFields();
			if (fieldsArr != null) {
				// Every element must be a JsonObject, or the foreach cast throws. A null array
				// gives an empty collection.
				foreach (JsonObject obj in fieldsArr)
				{
					fields.Add(Json.JsonParameter.ValueOf(obj).ToParameterField());
				}
			}
			return fields;
		}

		public static bool CheckUsage(ParameterFieldUsage2 usage, ParameterFieldUsage2 flag)
		{
			// True only when every bit of flag is set in usage. For example, InUse|ShowOnPanel
			// checked against ShowOnPanel gives true, and a zero flag always gives true.
			return (flag == (usage & flag));
		}

		public static bool IsInUse(IParameterField field)
		{
			if (field != null)
				return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.InUse);
			else return false;
		}

		public static bool IsEditableOnPanel(IParameterField field)
		{
			if (field != null)
				return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.EditableOnPanel);
			else return false;
		}

		public static bool IsShownOnPanel(IParameterField field)
		{
			if (field != null)
				return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.ShowOnPanel);
			else return false;
		}

        public static bool IsDataFetching(IParameterField field)
        {
            if (field != null)
                return CheckUsage(field.ParameterFieldUsage2, ParameterFieldUsage2.DataFetching);
            else return false;
        }

		public static bool IsInteractive(IParameterField field)
		{
			// Interactive means in use and either shown or editable on the panel.
			if (field != null) 
				return IsInUse(field) && (IsShownOnPanel(field) || IsEditableOnPanel(field));
			else return false;
		}

		public static ParameterFields FindInUseParams(ParameterFields parameterFields)
		{
			ParameterFields resultFields = new ParameterFields();

			if (parameterFields == null) return resultFields;

			// key1: report name, value2
			// Value2: key2 = parameter group schema, value2 = ParameterFields within the same parameter group
			Hashtable parameterGroupReportMap = BuildParameterGroupReportMap(parameterFields);
			
			foreach (ParameterField field in parameterFields)
			{
				if (IsInUse(field))
				{
					//get the whole group in case that some parameter being hidden.
					AddParametersInSameGroup(resultFields, field, parameterGroupReportMap);
				}
			}
            
			return resultFields;
		}
		
		/// <summary>
		/// If there is no shared parameter, each group will only contain one parameter
		/// </summary>
		/// <param name="parameterFields"></param>
		/// <returns></returns>
		private static Hashtable BuildParameterGroupReportMap(ParameterFields parameterFields)
		{
			// the parameter group for the parameter is determined by:
			//  parameter reportname, and parameter parampackageschemaname.
			//  key1 is the reportname
			//  key2 is the parameter group schema
			
			Hashtable result = new Hashtable();
			string reportName, paramName, pgSchemaName;
			Hashtable paramGroups;//key = pgchema
			ParameterFields fields;
			
			foreach (ParameterField field in parameterFields)
			{
				// Null report names become "" so that they share a key with the lookup in
				// AddParametersInSameGroup.
				reportName = (field.ReportName == null) ? "" : field.ReportName;
				paramName = field.Name;
				pgSchemaName = GetPGURI(field);
				
				paramGroups = (Hashtable)result[reportName];
				if (paramGroups== null)
				{
					paramGroups = new Hashtable();
					result.Add(reportName, paramGroups);
				}

				// Fields without a group URI get no group entry, though their report key is still
				// created.
				if (pgSchemaName != null)
				{
					fields = (ParameterFields)paramGroups[pgSchemaName];
					if (fields == null)
					{
						fields = new ParameterFields();
						paramGroups.Add(pgSchemaName, fields);
					}
					fields.Add(field);
				}
			}
			return result;
		}

		public static ParameterFields FindParametersInSameGroup(ParameterFields fieldsToPrompt, ParameterFields allFields)
		{
			ParameterFields resultFields = new ParameterFields();

			if (fieldsToPrompt == null) return resultFields;

			// key1: report name, value2
			// Value2: key2 = parameter group schema, value2 = ParameterFields within the same parameter group
			Hashtable parameterGroupReportMap = BuildParameterGroupReportMap(allFields);

			foreach (ParameterField field in fieldsToPrompt)
			{
				//get the whole group in case that some parameter being hidden.
				AddParametersInSameGroup(resultFields, field, parameterGroupReportMap);
			}
			return resultFields;
		}

		private static void AddParametersInSameGroup(ParameterFields resultFields, ParameterField parameterField, Hashtable parameterGroupReportMap)
		{
			string pgSchemaName = GetPGURI(parameterField);
			// An empty group URI counts as no group, so the field is added alone.
			if (pgSchemaName == null || pgSchemaName.Length == 0) 
			{
				resultFields.Add(parameterField);
				return;//no group info for this parameter
			}

			string reportName = (parameterField.ReportName == null) ? "" : parameterField.ReportName;
			Hashtable paramGroups = (Hashtable)parameterGroupReportMap[reportName];
			// A field whose report has no entry in the map adds nothing, not even itself.
			if (paramGroups == null) return;

            ParameterFields groupFields = (ParameterFields)paramGroups[pgSchemaName];

			foreach (ParameterField field in groupFields)
			{
				// Skips fields that are already present, so each group member is added once even
				// when several members of one group are in use.
				if (!resultFields.Contains(field)) resultFields.Add(field);
			}
		}
		private static bool ParametersInSameReport(ParameterField fieldToPrompt, ParameterField field)
		{
			string reportName1 = fieldToPrompt.ReportName;
			string reportName2 = field.ReportName;

			// Null and "" count as the same report, which matches how the group map keys report
			// names.
			if (reportName1 == null && reportName2 == null)
			{
				return true;
			}
			else if (reportName1 == null && reportName2.Length == 0)
			{
				return true;
			}
			else if (reportName2 == null && reportName1.Length == 0)
			{
				return true;
			}
			else if (reportName1 != null && reportName2 != null)
			{
				return reportName1.Equals(reportName2);
			}

			return false;
		}

		private static string GetPGURI(ParameterField field)
		{
			bool isDCP = false;
			string pguri = null;
			if (field.Attributes != null)
			{
				if (field.Attributes.ContainsKey("IsDCP"))
				{
					isDCP = (bool) field.Attributes["IsDCP"];
				}
				
				// The PGURI attribute is read only when IsDCP is true. Both casts throw if an
				// attribute holds another type.
				if (isDCP && field.Attributes.ContainsKey("PGURI"))
				{
					pguri = (string) field.Attributes["PGURI"];
				}
			}
			return pguri;
		}

		public static ParameterFields FindInteractiveParams(ParameterFields fields)
		{
			ParameterFields result = new ParameterFields();

			if (fields != null)
			{
				foreach (ParameterField field in fields)
				{
					if (IsInteractive(field))
					{
						result.Add(field);
					}
				}
			}
			if (fields == null) return result;
			// Widens the result to whole prompt groups, so group members that are not interactive
			// are prompted too.
			return FindParametersInSameGroup(result, fields);
		}

		public static void UpdateValues(ParameterFields fromParamFields, ParameterFields toParamFields)
		{
			if (fromParamFields == null || toParamFields == null)
			{
				return;
			}

			AlraLios.Shared.ParameterField fieldTo = null;
			
			for (int i=0; i < toParamFields.Count; i++)
			{
				// Fields are matched by name and report name. Target fields with no match keep
				// their current values.
				fieldTo = fromParamFields.Find(toParamFields[i].Name, toParamFields[i].ReportName);
				
				if (fieldTo != null)
				{
					toParamFields[i].CurrentValues = fieldTo.CurrentValues;
				}
			}
		}

		public static string ExtractParamName(string paramName, string rptName)
		{
			if (paramName != null && rptName != null && rptName.Length > 0)
			{
				// to extract out the param name from the long string, we search it hard coded pattern
                // ONLY if this parameter is a subreport parameter
				int index = paramName.IndexOf(rptName);
				if (index > -1)
				{
					index += rptName.Length ;
					return paramName.Substring(index);
				}
			}
			return paramName;
		}

        //*************** Utility methods for web session state ****

        internal static ParameterField GetParameterFieldFromJson(JsonObject json)
        {
            return JsonParameter.ValueOf(json).ToParameterField();
        }

		internal static JsonObject GetJsonFromParameterField(IParameterField field)
		{
			return JsonParameter.ValueOf(field);
		}
		
		internal static ParameterFields GetFieldsInSamePromptGroupAndReport(ParameterFields allFields, ParameterField fieldToPrompt)
		{
			ParameterFields result = new ParameterFields();
			string fieldToPromptPGURI = GetPGURI(fieldToPrompt);
			// A field without a group URI is returned alone. Otherwise the result holds only the
			// allFields entries that share its URI and report, so fieldToPrompt is included only
			// if allFields holds it.
			if (fieldToPromptPGURI == null)
			{
				result.Add(fieldToPrompt);
			}
			else {
				string tempPGURI = null;
				foreach (ParameterField field in allFields)
				{
					tempPGURI = GetPGURI(field);
					if (tempPGURI != null)
					{
						if (fieldToPromptPGURI.Equals(tempPGURI) && ParametersInSameReport(fieldToPrompt, field))
						{
							result.Add(field);
						}
					}
				}
			}
			return result;
		}

    }
}
