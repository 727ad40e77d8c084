/*
 * Describes one report page for the client: its zoomed size, its document view mode, the page HTML
 * from the page viewer and an extra stylesheet URL.
 */
using System;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ReportPageRenderer.
	/// </summary>
	internal class ReportPageRenderer : IComponentRenderer
	{
		private const String REPORT_PAGE_CONS = "bobj.crv.newReportPage";

		private const String DOCUMENT_VIEW = "documentView";
		private const String CONTENT = "content";

		private const String EXTRA_CSS_FILE_URL = "extraCssFileUrl";

		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is ReportPage))
			{
				throw new ArgumentException();
			}
			ReportPage reportPage = (ReportPage) component;
			if (reportPage == null || reportPage.ViewerContainer == null)
			{
				return null;
			}

			ViewerContainer viewerContainer = reportPage.ViewerContainer;
			// The report agent is cast with "as" and then used without a null check, so the
			// container is expected to hold a ReportAgent.
			ReportAgent reportAgent = viewerContainer.ReportAgentBase as ReportAgent;
			int curZF = viewerContainer.PageZoomFactor;
			// Scales the content size by the zoom percentage and adds 0.5 before truncating, to
			// round. For example, a width of 800 at zoom 150 gives 1200.
			int width = (int)((reportAgent.ReportContentWidth * curZF) / 100 + 0.5);
			int height = (int)((reportAgent.ReportContentHeight * curZF) / 100 + 0.5);
			
			ScriptComponent scriptComp = new ScriptComponent(REPORT_PAGE_CONS);
			scriptComp.AddArgument("width", width);
			scriptComp.AddArgument("height", height);
			// A document view set through the API takes priority over the shared default. The
			// chosen value is sent as its enum name, using format "G".
			scriptComp.AddArgument(DOCUMENT_VIEW, 
				(reportPage.IsDcoumentViewSetByAPI ? reportPage.DocumentView : SharedUtils.DocumentViewType).ToString("G"));
			scriptComp.AddArgument(CONTENT, viewerContainer.PageViewer.GetHTML());
			scriptComp.AddArgument(EXTRA_CSS_FILE_URL, viewerContainer.PageViewer.ExtraCssFileUrl);
			return scriptComp.toJSON();
		}
	}
}
