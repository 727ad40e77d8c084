/*
 * Describes one report view, or tab, with its view state id, label and main-report flag. The
 * view's page is nested as a child only when the view is selected and the page needs rendering.
 */
using System;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ReportViewRenderer.
	/// </summary>
	internal class ReportViewRenderer : IComponentRenderer
	{
		private const string REPORT_VIEW_CONS = "bobj.crv.newReportView";

		private const string VIEW_STATE_ID = "viewStateId";
		private const string LABEL = "label";
		private const string IS_MAIN_REPORT = "isMainReport";

		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is ReportView))
			{
				throw new ArgumentException();
			}
			ReportView reportView = (ReportView) component;;
			if (reportView == null)
			{
				return null;
			}
			ScriptComponent scriptComp = new ScriptComponent(REPORT_VIEW_CONS);
			scriptComp.AddArgument(VIEW_STATE_ID, reportView.ViewID.ToString());
			scriptComp.AddArgument(LABEL, reportView.Label);
			scriptComp.AddArgument(IS_MAIN_REPORT, reportView.isMainReport());
			ReportPage reportPage = reportView.ReportPage;
			// Unselected tabs, and pages that do not need rendering, are sent without page
			// content.
			if ((reportPage != null) && reportPage.NeedsRendering)
			{
				if (reportView.IsSelected)
				{
					scriptComp.AddChild(reportPage.GetJSONObject());
				}
			}

			return scriptComp.toJSON();
		}
	}
}
