/*
 * Fills the ReportAlbum.html template for design time. It inserts the main report view's
 * design-time HTML, the album width, the report view height and a display flag tied to the viewer
 * container's DisplayPage setting, then the drilldown tab bar section. GetMainReportView supplies
 * both the nested view HTML and the tab title, and non-ReportAlbum input returns null.
 */
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender
{
    /// <summary>
    /// Renders a report album as HTML for design time support.
    /// Only the main report is rendered; the drilldown tab bar shows the main report's title.
    /// </summary>
    internal class ReportAlbumDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
    {
        private readonly string RESOURCE_NAME = "ReportAlbum.html";
        /// <summary>
        /// Second template, read only when the drilldown tab is shown and inserted whole into the
        /// album template.
        /// </summary>
        private readonly string TABBAR_RESOURCE_NAME = "ReportAlbumTabBar.html";

        private readonly string KEY_MAIN_REPORT_TITLE = "{MAIN_REPORT_TITLE}";
        private readonly string KEY_REPORT_VIEW_HTML = "{REPORT_VIEW_HTML}";
        private readonly string KEY_ALBUM_WIDTH = "{ALBUM_WIDTH}";
        private readonly string KEY_REPORT_VIEW_HEIGHT = "{REPORT_VIEW_HEIGHT}";
        private readonly string KEY_REPORT_ALBUM_TAB_BAR = "{REPORT_ALBUM_TAB_BAR}";
        private readonly string KEY_REPORT_ALBUM_DISPLAY = "{REPORT_ALBUM_DISPLAY}";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML( IViewerComponent component )
        {
            ReportAlbum reportAlbum = component as ReportAlbum;

            // just return if report album is null, nothing to render.
            if (reportAlbum == null)
                return null;

            // The report view renders its own design-time HTML, which is nested into this
            // template.
            UpdateTemplate(KEY_REPORT_VIEW_HTML, GetMainReportView(reportAlbum).GetDesignTimeHTML());
            UpdateTemplate(KEY_ALBUM_WIDTH, DesignTimeHelper.GetReportAlbumWidth(reportAlbum));
            UpdateTemplate(KEY_REPORT_VIEW_HEIGHT, DesignTimeHelper.GetReportViewHeight(reportAlbum));
            SetElementDisplay(KEY_REPORT_ALBUM_DISPLAY, reportAlbum.ViewerContainer.DisplayPage);
            UpdateReportAlbumTabBar(reportAlbum);

            return Template;
        }

        /// <summary>
        /// Order matters here. The tab bar markup is inserted first, and only then are the title
        /// and image folder keys updated, so those keys are applied after the tab bar text is in
        /// the template. When the tab is hidden, the section becomes an empty string.
        /// </summary>
        private void UpdateReportAlbumTabBar(ReportAlbum reportAlbum)
        {
            // update the tab bar bit
            if (reportAlbum.DisplayDrilldownTab)
            {
                UpdateTemplate(KEY_REPORT_ALBUM_TAB_BAR, DesignTimeHelper.ReadHtmlResource(TABBAR_RESOURCE_NAME));
                UpdateTemplate(KEY_MAIN_REPORT_TITLE, GetMainReportView(reportAlbum).Label);
                UpdateTemplate(KEY_DHTMLLIB_IMAGE_FOLDER, DesignTimeHelper.DhtmlLibImagePath);
            }
            else
            {
                UpdateTemplate(KEY_REPORT_ALBUM_TAB_BAR, "");
            }
        }

        /// <summary>
        /// Null-tolerant lookup: a null album gives null instead of calling into it.
        /// </summary>
        private ReportView GetMainReportView(ReportAlbum album)
        {
            if (album != null)
            {
                return album.GetMainReportView();
            }

            return null;
        }
    }
}
