/*
 * Describes one report view for the client, using the same scrolling rule as the report page to
 * choose the view type. Only in scrolling mode and with a report page present does it add paging
 * state: group path, page counts, the page to show at top, and cache and zoom settings. Only a
 * selected view whose page needs rendering nests that page as a child.
 */
using System;

using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
    internal class ReportViewRenderer : IComponentRenderer
    {
        private const string REPORT_VIEW_CONS   = "bobj.crv.newReportView";
        private const string SCROLLING_REPORT_VIEW_CONS = "bobj.crv.newScrollingReportView";
        private const string VIEW_STATE_ID      = "viewStateId";
        private const string LABEL              = "label";
        private const string IS_MAIN_REPORT     = "isMainReport";
        private const string PRINT_LAYOUT       = "printLayout";

        private const string GROUP_NAME_PATH        = "groupNamePath";
        private const string LAST_PAGE_NUMBER       = "lastPageNumber";
        private const string LAST_PAGE_NUMBER_KNOWN = "isLastPageNumberKnown";
        private const string PAGE_AT_TOP            = "pageDisplayedAtTop";
        private const string CLEAR_CACHE            = "isClearCachedPages";
        private const string SEPARATE_PAGES         = "separatePages";
        private const string ZOOM_LEVEL             = "zoomLevel";

		/// <summary>
        /// It returns the JSON representation of the report view component.
        /// </summary>
        /// <param name="component">The ReportView component to render.</param>
        /// <returns>JSONObject instance</returns>
        public JsonObject GetJSONObject(IComponent component)
        {
            // Any component other than a ReportView, including null, throws ArgumentException.
            if (!(component is ReportView))
				throw new System.ArgumentException();

            ReportView selectedView = (ReportView)component;
            if (selectedView == null)
                return null;
            
			ViewerContainer container = selectedView.ViewerContainer;

            bool scrolling = container.UseContinuousScrolling && container.IsAjaxEnabled();
            ScriptComponent sc = new ScriptComponent( scrolling ? SCROLLING_REPORT_VIEW_CONS : REPORT_VIEW_CONS );
            
            sc.AddArgument(VIEW_STATE_ID, selectedView.ViewID.ToString());
            sc.AddArgument(LABEL, selectedView.Label);
            sc.AddArgument(IS_MAIN_REPORT, selectedView.isMainReport());

            ReportPage reportPage = selectedView.ReportPage;
            if (scrolling && reportPage != null)
            {
                // The agent is used without a null check in this branch, so ReportAgentBase must
                // be a ReportAgent whenever scrolling is on.
                ReportAgent rptAgt = container.ReportAgentBase as ReportAgent;

                TotallerNodeID viewContext = rptAgt.PageRequestContext.ViewContext;
                // With no view context, the group name path is sent as an empty string.
                string currentGroupNamePath = viewContext == null ? string.Empty : viewContext.GroupNamePath;
                int currentPageNumber = rptAgt.PageRequestContext.PageNumber;
                int curZoom = container.PageZoomFactor;
                DocumentViewType pageView = reportPage.IsDcoumentViewSetByAPI ? reportPage.DocumentView : SharedUtils.DocumentViewType;

                sc.AddArgument(GROUP_NAME_PATH, currentGroupNamePath);
                // printLayout is true only for DocumentViewType.PrintLayout; the view is chosen as
                // in ReportPageRenderer, with an API-set view taking precedence over the shared
                // default.
                sc.AddArgument(PRINT_LAYOUT, (pageView == DocumentViewType.PrintLayout));
                sc.AddArgument(LAST_PAGE_NUMBER, rptAgt.MaxLastPageNumberKnown);
                sc.AddArgument(LAST_PAGE_NUMBER_KNOWN, rptAgt.IsLastPageNumberKnown());
                // -1 is sent when the view should not show the current page at top; otherwise the
                // requested page number is sent.
                sc.AddArgument(PAGE_AT_TOP, selectedView.DisplayCurrentPageAtTop ? currentPageNumber : -1);
                sc.AddArgument(CLEAR_CACHE, selectedView.ClearCachedPages);
                sc.AddArgument(SEPARATE_PAGES, container.SeparatePages);
                sc.AddArgument(ZOOM_LEVEL, curZoom);
            }
            // The page child is added only for the selected view, and only when its page needs
            // rendering, so other views carry no page content.
            if (reportPage != null && reportPage.NeedsRendering && selectedView.IsSelected)
            {
                sc.AddChild(reportPage.GetJSONObject());
            }
            return sc.toJSON();
        }
    }
}
