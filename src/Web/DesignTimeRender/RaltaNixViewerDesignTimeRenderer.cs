/*
 * Builds design-time HTML for the whole viewer from Viewer.html: viewer size and styles, the
 * design-time HTML of the toolbar, left panel, report album and status bar, and layout sizes
 * computed by DesignTimeHelper.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using AlraLios.Web.Components;
using AlraLios.Shared;

namespace AlraLios.Web.DesignTimeRender
{
    internal class RaltaNixViewerDesignTimeRenderer : DesignTimeRendererBase
    {

        private readonly string RESOURCE_NAME = "Viewer.html";

        private readonly string KEY_VIEWER_WIDTH = "{VIEWER_WIDTH}";

        private readonly string KEY_VIEWER_HEIGHT = "{VIEWER_HEIGHT}";

        private readonly string KEY_VIEWER_CUSTOM_STYLES = "{VIEWER_CUSTOM_STYLES}";

        private readonly string KEY_TOOLBAR_HTML = "{TOOLBAR_HTML}";

        private readonly string KEY_LEFT_PANEL_HTML = "{LEFT_PANEL_HTML}";

        private readonly string KEY_REPORT_ALBUM_HTML = "{REPORT_ALBUM_HTML}";

        private readonly string KEY_STATUSBAR_HTML = "{STATUSBAR_HTML}";

        private readonly string KEY_CONTENT_HEIGHT = "{CONTENT_HEIGHT}";

        /// <summary>
        /// Replace this with the width of the Report Album.
        /// Reason: The width of the viewer is not equal to the width of the Report Album.
        /// Example: If viewer width is 400px but the report album width must be wider coz the report page is wider.
        /// </summary>
        private readonly string KEY_REPORT_ALBUM_WIDTH = "{REPORT_ALBUM_WIDTH}";

        private readonly string KEY_REPORT_ALBUM_DISPLAY = "{REPORT_ALBUM_DISPLAY}";

        private readonly string KEY_LEFT_PANEL_WIDTH = "{LEFT_PANEL_WIDTH}";

        private readonly string KEY_LEFT_PANEL_HEIGHT = "{LEFT_PANEL_HEIGHT}";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML(RaltaNixViewer viewer)
        {
            UpdateTemplate(KEY_VIEWER_WIDTH, viewer.Width.ToString());
            UpdateTemplate(KEY_VIEWER_HEIGHT, viewer.Height.ToString());
            UpdateTemplate(KEY_VIEWER_CUSTOM_STYLES, ViewerGlobal.GetVisualStyleInText(viewer.ControlStyle));
            UpdateTemplate(KEY_TOOLBAR_HTML, viewer.Toolbar.GetDesignTimeHTML());
            UpdateTemplate(KEY_LEFT_PANEL_HTML, viewer.LeftPanel.GetDesignTimeHTML());
            UpdateTemplate(KEY_REPORT_ALBUM_HTML, viewer.ReportAlbum.GetDesignTimeHTML());
            UpdateTemplate(KEY_STATUSBAR_HTML, viewer.Statusbar.GetDesignTimeHTML());

            // With DisplayPage false both album sizes come back 0 and the album element gets
            // display "none"; otherwise it gets "block" and the height follows the page size at
            // the zoom factor, or the viewer height minus toolbar, status bar and scrollbar space
            // when a height is set and best fit is off.
            UpdateTemplate(KEY_CONTENT_HEIGHT, DesignTimeHelper.GetReportAlbumHeight(viewer.ReportAlbum));
            UpdateTemplate(KEY_REPORT_ALBUM_WIDTH, DesignTimeHelper.GetReportAlbumWidth(viewer.ReportAlbum));
            SetElementDisplay(KEY_REPORT_ALBUM_DISPLAY, viewer.DisplayPage);

            // Left panel width is the toggle-button column plus the tool panel: buttons shown
            // (35px) and a 200px tool panel give 35 + 200 + 1 = 236px.
            UpdateTemplate(KEY_LEFT_PANEL_WIDTH, DesignTimeHelper.GetLeftPanelWidth(viewer.LeftPanel));
            // When the page is displayed the left panel takes the report album height; otherwise
            // the viewer height minus the status bar and 3px of borders.
            UpdateTemplate(KEY_LEFT_PANEL_HEIGHT, DesignTimeHelper.GetLeftPanelHeight(viewer.LeftPanel));

            return Template;
        }
    }
}
