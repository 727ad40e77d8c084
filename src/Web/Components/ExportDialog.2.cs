/*
 * Builds the list of export formats the export dialog offers, as a JSON array of objects that each
 * hold a localized display name and a fixed format token. The list holds only formats whose bit is
 * set both in AllowedExportFormats and in the flags the container's ReportAgent reports as
 * available. The two report-file formats chosen by IsRPTR are offered only when no subreport is
 * shown. Rendering goes through ExportDialogRenderer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Shared;
using AlraLios.Web.Render;
using AlraLios.Web.Globalization;
using AlraLios.Web.ResourceManager;
using AlraLios.Shared.Json;


namespace AlraLios.Web.Components
{
    internal class ExportDialog : ViewerComponentBase
    {
        /// <summary>
        /// Bitmask of formats this dialog may offer, ANDed with the agent's flags in
        /// GetAvailableExportFormats; the default has the low 28 bits set, so nothing in that range
        /// is filtered out until bits are cleared.
        /// </summary>
        private int m_AllowedExportFormats = 0x0FFFFFFF;

        public ExportDialog(ViewerContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Read each time GetAvailableExportFormats runs, so a change takes effect on the next
        /// call; a value of 0 yields an empty array.
        /// </summary>
        public int AllowedExportFormats
        {
            get { return m_AllowedExportFormats; }
            set { m_AllowedExportFormats = value; }
        }

        #region Ajax - html functions
        protected override AlraLios.Web.Render.IComponentRenderer GetRenderer()
        {
            return new AlraLios.Web.Render.ExportDialogRenderer();
        }

        protected override AlraLios.Web.DesignTimeRender.IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        /// <summary>
        /// Returns null, not an empty array, when the container's agent is not a ReportAgent, so
        /// callers must check for null; otherwise entries are appended in the fixed order of the
        /// checks below.
        /// </summary>
        internal JsonArray GetAvailableExportFormats()
        {
            var formatList = new AlraLios.Shared.Json.JsonArray();

            ReportAgent ra = this.ViewerContainer.ReportAgentBase as ReportAgent;
            if (ra == null)
                return null;

            // Example: if only the PDF and CSV bits are allowed here and the agent offers PDF, XML
            // and CSV, avaliflags keeps PDF and CSV, and the array gets the PDF entry then the CSV
            // entry.
            int avaliflags = this.AllowedExportFormats & ra.GetAvailableExportFormats();


            #region avaliblity
            JsonObject formatObj;
            // IsRPTR picks at most one of these two formats, so they never appear together.
            if (ra.PageRequestContext.SubreportContext == null)
            {
                if (!ra.IsRPTR && (avaliflags & (int)ReportExportFormat.crEFPfReport)!=0)
                {
                    formatObj = new JsonObject();
                    formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_RPT"));
                    // The "value" token does not depend on language; only "name" is localized
                    // through ViewerSys.
                    formatObj.Set("value", "FenraBex");
                    formatList.Add(formatObj);
                }
                if (ra.IsRPTR && (avaliflags & (int)ReportExportFormat.crEFPfReportTemplate)!=0)
                {
                    formatObj = new JsonObject();
                    formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_RPTR"));
                    formatObj.Set("value", "RPTR");
                    formatList.Add(formatObj);                    
                }
            }
            // The formats from here on are independent of the subreport check and appear whenever
            // their bit survives the AND above.
            if ((avaliflags & (int)ReportExportFormat.crEFPortableDocFormat)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_PDF"));
                formatObj.Set("value", "PDF");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFPageMSExcel2007)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_PAGETOMSEXCEL2007"));
                formatObj.Set("value", "PageToMSExcel2007");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFEditableMSExcel)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_MSEXCEL"));
                formatObj.Set("value", "MSExcel");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFRecordMSExcel2007)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_RECORDTOMSEXCEL2007"));
                formatObj.Set("value", "RecordToMSExcel2007");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFRecordMSExcel)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_RECORDTOMSEXCEL"));
                formatObj.Set("value", "RecordToMSExcel");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFEditableWord)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_MSWORD"));
                formatObj.Set("value", "MSWord");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFEditableRTF)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_EDITABLERTF"));
                formatObj.Set("value", "EditableRTF");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFRichText)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_RTF"));
                formatObj.Set("value", "RTF");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFCharacterSeparatedValues)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_CSV"));
                formatObj.Set("value", "CharacterSeparatedValues");
                formatList.Add(formatObj);
            }
            if ((avaliflags & (int)ReportExportFormat.crEFExtensibleMarkupLanguage)!=0)
            {
                formatObj = new JsonObject();
                formatObj.Set("name", ViewerSys.GetString("ID_Export_Format_XML"));
                formatObj.Set("value", "XML");
                formatList.Add(formatObj);
            }

            #endregion

            return formatList;
        }


    }

}
