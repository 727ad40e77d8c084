/*
 * Produces the design-time HTML of a report page. The container is sized from the report agent's
 * content width and height scaled by the viewer's zoom factor, and the page viewer's HTML is
 * nested inside it. Non-ReportPage input returns null.
 */
using AlraLios.Web.Components;
using System.Web.UI.WebControls;

namespace AlraLios.Web.DesignTimeRender
{
    internal class ReportPageDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
    {
        private readonly string RESOURCE_NAME = "ReportPage.html";
        private readonly string KEY_PAGE_CONTAINER_WIDTH = "{PAGE_CONTAINER_WIDTH}";
        private readonly string KEY_PAGE_CONTAINER_HEIGHT = "{PAGE_CONTAINER_HEIGHT}";
        private readonly string KEY_PAGE_HTML = "{PAGE_HTML}";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML(IViewerComponent component)
        {
            ReportPage reportPage = component as ReportPage;

            // just return if report page is null; nothing to render
            if (reportPage == null)
                return null;

            ViewerContainer viewerContainer = reportPage.ViewerContainer;
            ReportAgent reportSource = viewerContainer.ReportAgentBase as ReportAgent;

            // calculate the width and height of the report page
            int pageZoomFactor = viewerContainer.PageZoomFactor;
            // The zoom factor is a percentage, and adding 0.5 before the int cast rounds positive
            // sizes to the nearest pixel. Example: content width 850 at zoom 75 gives 637.5 + 0.5
            // = 638.0, so 638; width 800 at zoom 100 stays 800.
            int pageWidth = (int)(reportSource.ReportContentWidth * pageZoomFactor / 100.0 + 0.5);
            int pageHeight = (int)(reportSource.ReportContentHeight * pageZoomFactor / 100.0 + 0.5);

            UpdateTemplate(KEY_PAGE_CONTAINER_WIDTH, pageWidth);
            UpdateTemplate(KEY_PAGE_CONTAINER_HEIGHT, pageHeight);
            // The page content comes from the container's page viewer, not from the ReportPage
            // itself.
            UpdateTemplate(KEY_PAGE_HTML, viewerContainer.PageViewer.GetHTML());

            return Template;
        }
    }
}
