/*
 * Builds the list of export formats offered to the client as a JSON array of name/value pairs. A
 * bit mask held by the dialog is ANDed with the formats the report agent reports. Each bit that
 * survives adds one entry with a localized display name and a fixed format token. Rendering is
 * done by ExportDialogRenderer.
 */
using System;
using System.Resources;
using AlraLios.Web.Render;
using AlraLios.Shared;
using System.Web.UI;
using AlraLios.Shared.Json;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web;

namespace AlraLios.Web.Components
{
	using AlraLios.Shared;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Each FORMAT_ constant is a single distinct bit, so several formats combine with | into one
	/// int and each one is tested with &amp;.
	/// </summary>
	internal class ExportDialog : ViewerComponentBase
	{
		//Export format bits
		private const int FORMAT_PDF = 1;
		private const int FORMAT_MSEXCEL = 2;
		private const int FORMAT_MSWORD = 4;
		private const int FORMAT_RTF = 8;
		private const int FORMAT_RPT = 16;
		private const int FORMAT_RECORDTOMSEXCEL = 32;
		private const int FORMAT_EDITABLERTF = 64;
		private const int FORMAT_XML = 128;
		private const int FORMAT_RPTR = 256;
		private const int FORMAT_RECORDTOMSEXCEL2007 = 512;
		private const int FORMAT_CSV = 1024;

		/// <summary>
		/// The default has every bit used by the FORMAT_ constants set, so unless a caller narrows
		/// it, only the agent's own list decides what is offered.
		/// </summary>
		private int m_AllowedExportFormats = 268435455;

		public ExportDialog(ViewerContainer container):base(container)
		{

		}

		/// <summary>
		/// descibe what export formats the user can export to. It is a bit masked value
		/// </summary>
		public int AllowedExportFormats
		{
			// Any int is accepted; bits outside the FORMAT_ constants have no effect, since only
			// those bits are ever tested.
			get{return m_AllowedExportFormats;}
			set{m_AllowedExportFormats = value;}
		}

		#region ComponentBase Overrides
		
		protected override IComponentRenderer GetRenderer()
        {
            return new ExportDialogRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
		#endregion

		/// <summary>
		/// Returns null rather than an empty array when the container's agent is not a ReportAgent,
		/// so callers must check for null; an empty array means no format bit survived the mask.
		/// </summary>
		internal JsonArray GetAvailableExportFormats()
		{
			JsonArray formats = new JsonArray();
			ReportAgent reportAgent = this.ViewerContainer.ReportAgentBase as ReportAgent;
			if (reportAgent == null)
				return null;
			// Example: an allowed mask of 3 (PDF|MSExcel) and agent formats of 1026 (MSExcel|CSV)
			// give 2, so only the MSExcel entry is produced.
			int availExportFormats = m_AllowedExportFormats & reportAgent.GetAvailableExportFormats();
			//prepare list in ExportResponse to send back to client side
			AlraLios.Shared.SharedUtils.CurrentControl = this.ViewerContainer.ViewerControl;
            JsonObject format;
			// The native report formats are offered only when no subreport context is active;
			// IsRPTR then picks at most one of the two.
			if (reportAgent.PageRequestContext.SubreportContext == null)
			{
				if ((reportAgent.IsRPTR == false) && (availExportFormats & FORMAT_RPT) != 0)
				{
                    format = new JsonObject();
                    format.Set("name", ViewerSys.GetString("ID_Export_Format_RPT"));
                    format.Set("value", "FenraBex");
                    formats.Add(format);
				}
				if (reportAgent.IsRPTR && (availExportFormats & FORMAT_RPTR) != 0) 
				{
                    format = new JsonObject();
                    format.Set("name", ViewerSys.GetString("ID_Export_Format_RPTR"));
                    format.Set("value", "RPTR");
                    formats.Add(format);
				}
			}
			// Entries appear in the order of these checks, not in bit order, and the client
			// receives them in this order.
			if ((availExportFormats & FORMAT_PDF) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_PDF"));
				format.Set("value", "PDF");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_MSEXCEL) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_MSEXCEL"));
				format.Set("value", "MSExcel");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_RECORDTOMSEXCEL) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_RECORDTOMSEXCEL"));
				format.Set("value", "RecordToMSExcel");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_RECORDTOMSEXCEL2007) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_RECORDTOMSEXCEL2007"));
				format.Set("value", "RecordToMSExcel2007");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_MSWORD) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_MSWORD"));
				format.Set("value", "MSWord");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_EDITABLERTF) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_EDITABLERTF"));
				format.Set("value", "EditableRTF");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_RTF) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_RTF"));
				format.Set("value", "RTF");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_CSV) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_CSV"));
				format.Set("value", "CharacterSeparatedValues");
				formats.Add(format);
			}
			if ((availExportFormats & FORMAT_XML) != 0)
			{
				format = new JsonObject();
				format.Set("name", ViewerSys.GetString("ID_Export_Format_XML"));
				format.Set("value", "XML");
				formats.Add(format);
			}
			
			return formats;
		}
	}
}
