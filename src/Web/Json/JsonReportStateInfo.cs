/*
 * Converts a report's viewer state (parameter values, table logon details, record and view-time
 * selection formulas, interactive sort settings) to and from a JSON object stored under five short
 * keys. Three Create factories build an instance from a ReportStateInfo, from another JSON object,
 * or from a JSON string, and each returns null for null input. The ReportStateInfo path turns
 * object-valued fields into XML strings, and getReportStateInfo reverses the same encodings key by
 * key. Both directions must keep using these constants and encodings, or state will not
 * round-trip.
 */
using System;

using AlraLios.Shared;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Json
{
    public class JsonReportStateInfo : JsonObject
    {
        /// <summary>
        /// These key names are written into the JSON and are the only link between the writing
        /// constructor and getReportStateInfo, so renaming one makes state stored under the old
        /// name unreadable.
        /// </summary>
        private static string LOGON_INFO = "logOnInfo";
        private static string PROMPTING_INFO = "prptInfo";
        private static string SELECTION_FORMULA = "slnFmla";
        private static string VIEWTIME_SELECTION_FORMULA = "vtSlnFmla";
        private static string INTERACTIVE_SORT_INFO = "iSortInfo";

        /// <summary>
        /// Create a JsonReportStateInfo from a ReportStateInfo
        /// </summary>
        /// <param name="reportStateInfo">Source ReportStateInfo</param>
        /// <returns>JsonReportStateInfo</returns>
        public static JsonReportStateInfo Create(ReportStateInfo reportStateInfo)
        {
            if (reportStateInfo == null)
                return null;

            return new JsonReportStateInfo(reportStateInfo);
        }

        /// <summary>
        /// Create a JsonReportStateInfo from a source StateInfo object.
        /// </summary>
        /// <param name="sourceStateInfo">Source StateInfo with data to copy.</param>
        /// <returns>JsonReportStateInfo</returns>
        public static JsonReportStateInfo Create(JsonObject sourceStateInfo)
        {
            if (sourceStateInfo == null)
                return null;

            // Lists all five state keys, so the new object is built from the source with exactly
            // the keys this class reads back.
            string[] sArray = new string[] { 
                INTERACTIVE_SORT_INFO, 
                PROMPTING_INFO, 
                LOGON_INFO,
                SELECTION_FORMULA,
                VIEWTIME_SELECTION_FORMULA
            };
            return new JsonReportStateInfo(sourceStateInfo, sArray);
        }

        /// <summary>
        /// Create a JsonReportStateInfo from a JSON string
        /// </summary>
        /// <param name="jsonString">JSON string</param>
        /// <returns>JsonReportStateInfo</returns>
        public static JsonReportStateInfo Create(string jsonString)
        {
            if (jsonString == null)
                return null;

            return new JsonReportStateInfo(jsonString);
        }

        private JsonReportStateInfo(JsonObject sourceStateInfo, String[] s)
            : base (sourceStateInfo, s)
        {
        }
        private JsonReportStateInfo(String jsonString)
            :base (jsonString)
        {
        }

        /// <summary>
        /// Fills the JSON object field by field. A field is written only when the source value is
        /// non-null and, for strings and serialized XML, non-empty, so a missing key later means
        /// the ReportStateInfo default is kept.
        /// </summary>
        private JsonReportStateInfo(ReportStateInfo reportStateInfo)
        {
            // parameters
            ParameterFields paramFields = reportStateInfo.ParameterFieldInfo;
            if (paramFields != null)
            {
                //We don't need default values anymore. In order to minimize the XML, we
                // should always clear up the default values.
                foreach (ParameterField pf in paramFields)
                {
                    // This clears DefaultValues on the ParameterField objects reached through the
                    // source state's ParameterFieldInfo, so those parameter objects lose their
                    // defaults too, not just the JSON output.
                    pf.DefaultValues = null;
                }
                // serialize to xml
                string xmlString = ViewerGlobal.SerializeObjectToXML(paramFields);
                if (xmlString != null && xmlString.Length != 0)
                    Set(PROMPTING_INFO, xmlString);
            }
            // logOn information
            TableLogOnInfos logOnInfo = reportStateInfo.LogOnInfo;
            if (logOnInfo != null)
            {
                // serialize to xml
                string xmlLogOnInfo = ViewerGlobal.SerializeObjectToXML(logOnInfo);
                if (xmlLogOnInfo != null && xmlLogOnInfo.Length != 0)
                    Set(LOGON_INFO, Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xmlLogOnInfo)));
            }
            String selectionFormula = reportStateInfo.RecordSelectionFormula;
            // Formulas are stored as raw strings with no XML step, and an empty formula is treated
            // like a missing one and is not written.
            if (selectionFormula != null && selectionFormula.Length != 0) {
                Set(SELECTION_FORMULA, selectionFormula);
            }

            String viewTimeSelectionFormula = reportStateInfo.ViewTimeSelectionFormula;
            if (viewTimeSelectionFormula != null && viewTimeSelectionFormula.Length != 0) {
                Set(VIEWTIME_SELECTION_FORMULA, viewTimeSelectionFormula);
            }

            SortInfos interactiveSortInfo = reportStateInfo.InteractiveSortInfo;
            if (interactiveSortInfo != null)
            {
                // serialize to xml
                string xmlSortInfo = ViewerGlobal.SerializeObjectToXML(interactiveSortInfo);
                if (xmlSortInfo != null && xmlSortInfo.Length != 0)
                    Set(INTERACTIVE_SORT_INFO, xmlSortInfo);
            }
        }

        /// <summary>
        /// Create a ReportStateInfo from this JsonReportStateInfo's data.
        /// </summary>
        /// <returns>ReportStateInfo</returns>
        public ReportStateInfo getReportStateInfo()
        {
            // create empty ReportStateInfo
            ReportStateInfo reportStateInfo = new ReportStateInfo();

            // selection formula
            string selectionFormula = GetStringOptional(SELECTION_FORMULA, null);
            // Each key is read on its own, and a field keeps its fresh ReportStateInfo value
            // whenever its key yields null, so a partly filled JSON object gives a partly filled
            // state.
            if (selectionFormula != null)
            {
                reportStateInfo.RecordSelectionFormula = selectionFormula;
            }

            string viewTimeSelectionFormula = GetStringOptional(VIEWTIME_SELECTION_FORMULA, null);
            if (viewTimeSelectionFormula != null)
            {
                reportStateInfo.ViewTimeSelectionFormula = viewTimeSelectionFormula;
            }

            // logOnInfo
            String logonDecodedString = GetStringOptional(LOGON_INFO);

            if (logonDecodedString != null)
            {
                // Reverses the writer's encoding from Base64 to bytes and then from UTF-8 bytes to
                // XML; Convert.FromBase64String throws FormatException if the stored value is not
                // valid Base64.
                string xmlLogOnInfo  = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(logonDecodedString));
                // convert to ReportSource-defined type
                object rptSourceLogOnInfo = ViewerGlobal.DeserializeObjectFromXML(xmlLogOnInfo, typeof(TableLogOnInfos));
                // A null deserialization result leaves LogOnInfo unset rather than assigning null;
                // the prompting and sort blocks below follow the same rule.
                if (rptSourceLogOnInfo != null)
                    reportStateInfo.LogOnInfo = (TableLogOnInfos)rptSourceLogOnInfo;
            }
            String xmlPromptingInfo = GetStringOptional(PROMPTING_INFO);
            if (xmlPromptingInfo != null)
            {
                // convert to ReportSource-defined type
                object rptSourcePromptingInfo = ViewerGlobal.DeserializeObjectFromXML(xmlPromptingInfo, typeof(ParameterFields));
                if (rptSourcePromptingInfo != null)
                    reportStateInfo.ParameterFieldInfo = (ParameterFields)rptSourcePromptingInfo;
            }
            // Sort info is read as plain XML with no Base64 step, matching how the constructor
            // wrote it.
            string xmlSortInfo = GetStringOptional(INTERACTIVE_SORT_INFO);
            if (xmlSortInfo != null)
            {
                // convert to ReportSource-defined type
                object rptSourceSortInfo = ViewerGlobal.DeserializeObjectFromXML(xmlSortInfo, typeof(SortInfos));
                if (rptSourceSortInfo != null)
                    reportStateInfo.InteractiveSortInfo = (SortInfos)rptSourceSortInfo;
            }

            return reportStateInfo;
        }
    }
}
