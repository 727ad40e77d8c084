/*
 * Describes the current report page for the client. It picks a scrolling or fixed page type and
 * sends the page's pixel size scaled by zoom, the document view mode, the page HTML and the page
 * number.
 */
using System;

using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
    internal class ReportPageRenderer : IComponentRenderer
    {
		private const string REPORT_PAGE_CONS   = "bobj.crv.newReportPage";
		private const string SCROLLING_REPORT_PAGE_CONS = "bobj.crv.newScrollingReportPage";
        private const string DOCUMENT_VIEW 		= "documentView";
        private const string CONTENT 			= "content";
        private const string PAGE_NUMBER		= "pageNum";
        private const string IS_MISSING_TOTAL_PAGE_COUNT        = "isMissingTPC";
        private const string EXTRA_CSS_FILE_URL = "extraCssFileUrl";

		///<summary>
		/// GetJSONObject
		///</summary>
		///<param name="component">
		/// The ReportPage component to render
		///</param>
		///<returns> the JSON representation of the Report Page component.</returns>
		public JsonObject GetJSONObject(IComponent component)
		{
			if (!(component is ReportPage))
				throw new System.ArgumentException();

			ReportPage reportPage = (ReportPage)component;
			
			if (reportPage == null || reportPage.ViewerContainer == null)
				return null;
			
			ViewerContainer container = reportPage.ViewerContainer;
			ReportAgent rptAgt        = container.ReportAgentBase as ReportAgent;
            
            // Continuous scrolling needs both the container setting and Ajax; if either is off,
            // the fixed page type is used.
            bool scrolling = container.UseContinuousScrolling && container.IsAjaxEnabled();
           
			int curZoom = container.PageZoomFactor;
			// Content size is scaled by the zoom percent and rounded half up. For example, width
			// 850 at zoom 75 gives 637.5, plus 0.5 is 638.0, which truncates to 638.
			int pageWidth  = (int)(rptAgt.ReportContentWidth * curZoom / 100.0 + 0.5); 
			int pageHeight = (int)(rptAgt.ReportContentHeight *  curZoom / 100.0 + 0.5); 
            
			ScriptComponent sc = new ScriptComponent( scrolling ? SCROLLING_REPORT_PAGE_CONS : REPORT_PAGE_CONS );
			
			sc.AddArgument("width",  pageWidth);
			sc.AddArgument("height", pageHeight);

            // A view set through the API takes precedence over the shared default; ToString("G")
            // sends the enum member's name.
            sc.AddArgument(DOCUMENT_VIEW, ((AlraLios.Shared.DocumentViewType)(reportPage.IsDcoumentViewSetByAPI
                                ? reportPage.DocumentView
                                : AlraLios.Shared.SharedUtils.DocumentViewType)).ToString("G"));

            sc.AddArgument(CONTENT, container.PageViewer.GetHTML());
            sc.AddArgument(PAGE_NUMBER, rptAgt.PageRequestContext.PageNumber);
            // The missing-total-page-count flag is always sent as false.
            sc.AddArgument(IS_MISSING_TOTAL_PAGE_COUNT, false);
            sc.AddArgument(EXTRA_CSS_FILE_URL, container.PageViewer.ExtraCssFileUrl);
            
			return sc.toJSON();
		}
    }
}
