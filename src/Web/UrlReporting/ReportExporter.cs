/*
 * Exports a report and sends it as the HTTP response, either as a download or shown inline.
 * Callers set ExportOptions, ExportAsAttachment and, if needed, SubreportContext and
 * TotallerNodeID before the control renders. Render narrows the agent's page request context to
 * those values, asks the agent for the export stream and passes it to WriteToResponse.
 * GetExportFormatType turns a format name into an ExportFormatType, and GetContentType picks the
 * MIME type and file extension for the headers.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;

using AlraLios.Shared;

namespace AlraLios.Web.UrlReporting
{
    /// <summary>
    /// The "export" command of URL reporting: a viewer without a page of its own that answers the
    /// request with the report (or the subreport or group named in the URL) in the format asked
    /// for. The page viewer's export button answers through the same WriteToResponse.
    /// </summary>
    internal class ReportExporter : RaltaNixViewerBase
    {
        /// <summary>Name of the file the browser saves an export as, before its extension.</summary>
        internal const string ExportFileName = "report";

        /// <summary>
        /// Must be set before Render runs; it goes to the agent's Export, and its format picks the
        /// response's content type.
        /// </summary>
        private ExportOptions m_ExportOptions = null;
        /// <summary>
        /// True sends "attachment", so the browser offers to save the file; false sends "inline",
        /// so the browser may show it in the window.
        /// </summary>
        private bool m_ExportAsAttachment = true;
        private SubreportContext m_SubreportContext = null;
        private TotallerNodeID m_TotallerNodeID = null;

        protected override ReportAgentBase CreateReportAgent()
        {
            return new ReportAgent();
        }

        internal ExportOptions ExportOptions
        {
            get { return m_ExportOptions; }
            set { m_ExportOptions = value; }
        }

        internal bool ExportAsAttachment
        {
            get { return m_ExportAsAttachment; }
            set { m_ExportAsAttachment = value; }
        }

        internal SubreportContext SubreportContext
        {
            get { return m_SubreportContext; }
            set { m_SubreportContext = value; }
        }

        internal TotallerNodeID TotallerNodeID
        {
            get { return m_TotallerNodeID; }
            set { m_TotallerNodeID = value; }
        }

        internal void RefreshReport()
        {
            ((ReportAgent)ReportAgent).Refresh();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            ReportAgent agent = (ReportAgent)ReportAgent;
            // With no agent or no report source, the response gets the localized message,
            // HTML-encoded, instead of an export.
            if (agent == null || agent.ReportSource == null)
            {
                writer.Write(HttpUtility.HtmlEncode(ViewerSys.GetString(ViewerSys.ID_NoReportSource)));
                return;
            }
            // A subreport context replaces the agent's only when its name is non-empty; otherwise
            // the agent's own context is left as it is.
            if (m_SubreportContext != null && m_SubreportContext.SubreportName != null && m_SubreportContext.SubreportName.Length > 0)
                agent.PageRequestContext.SubreportContext = m_SubreportContext;
            // In the same way, the group path is applied only when it has at least one element.
            if (m_TotallerNodeID != null && m_TotallerNodeID.GroupPath != null && m_TotallerNodeID.GroupPath.Length > 0)
                agent.PageRequestContext.ViewContext = m_TotallerNodeID;
            // WriteToResponse takes the stream and disposes of it after copying.
            Stream stream = agent.Export(m_ExportOptions);
            WriteToResponse(Context.Response, stream, m_ExportOptions.ExportFormatType, m_ExportAsAttachment, ExportFileName);
        }

        /// <summary>The format named by the viewer's export dialog ("PDF", "MSWord", ...).</summary>
        internal static ExportFormatType GetExportFormatType(string name)
        {
            // Names are matched case-sensitively; an unknown name, or null, falls to default and
            // throws an ArgumentException with the localized message.
            switch (name)
            {
                case "FenraBex": return ExportFormatType.RaltaNix;
                case "RPTR": return ExportFormatType.RPTR;
                case "PDF": return ExportFormatType.PortableDocFormat;
                case "MSExcel": return ExportFormatType.Excel;
                case "RecordToMSExcel": return ExportFormatType.ExcelRecord;
                case "RecordToMSExcel2007": return ExportFormatType.ExcelWorkbook;
                case "MSWord": return ExportFormatType.WordForWindows;
                case "EditableRTF": return ExportFormatType.EditableRTF;
                case "RTF": return ExportFormatType.RichText;
                case "CharacterSeparatedValues": return ExportFormatType.CharacterSeparatedValues;
                case "XML": return ExportFormatType.Xml;
                default:
                    throw new ArgumentException(String.Format(ViewerSys.GetString("ID_InvalidFormat"), name));
            }
        }

        /// <summary>
        /// Formats with no case of their own, ExportFormatType.RaltaNix among them, fall to the
        /// default and are sent as a binary ".rpt" file.
        /// </summary>
        private static string GetContentType(ExportFormatType format, out string extension)
        {
            switch (format)
            {
                case ExportFormatType.PortableDocFormat: extension = ".pdf"; return "application/pdf";
                case ExportFormatType.Excel:
                case ExportFormatType.ExcelRecord: extension = ".xls"; return "application/vnd.ms-excel";
                case ExportFormatType.ExcelWorkbook: extension = ".xlsx"; return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                case ExportFormatType.WordForWindows: extension = ".doc"; return "application/msword";
                case ExportFormatType.RichText:
                case ExportFormatType.EditableRTF: extension = ".rtf"; return "application/rtf";
                case ExportFormatType.CharacterSeparatedValues: extension = ".csv"; return "text/csv";
                case ExportFormatType.TabSeperatedText:
                case ExportFormatType.Text: extension = ".txt"; return "text/plain";
                case ExportFormatType.Xml: extension = ".xml"; return "text/xml";
                case ExportFormatType.HTML32:
                case ExportFormatType.HTML40: extension = ".htm"; return "text/html";
                case ExportFormatType.RPTR: extension = ".rptr"; return "application/octet-stream";
                default: extension = ".rpt"; return "application/octet-stream";
            }
        }

        /// <summary>Answers the request with the exported report and ends it.</summary>
        internal static void WriteToResponse(HttpResponse response, Stream stream, ExportFormatType format, bool asAttachment, string fileName)
        {
            string extension;
            // Clear drops anything already buffered for the response, so only the file's bytes are
            // sent.
            response.Clear();
            response.ContentType = GetContentType(format, out extension);
            // With the defaults and PortableDocFormat this gives "attachment;
            // filename=report.pdf".
            response.AddHeader("Content-Disposition", (asAttachment ? "attachment" : "inline") + "; filename=" + fileName + extension);
            // The copy holds at most 8192 bytes at a time, and a Read that returns 0 marks the end
            // of the stream.
            byte[] buffer = new byte[8192];
            int read;
            // The using disposes of the stream once it is copied, even when a write throws.
            using (stream)
            {
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    response.OutputStream.Write(buffer, 0, read);
            }
            // End flushes the output and ends the request by aborting the thread, so code after
            // this call in the caller does not run.
            response.End();
        }
    }
}
