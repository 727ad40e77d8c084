/*
 * Assembles the full viewer preview. The Viewer.html template receives the viewer's size and
 * styles, then the design-time HTML of the toolbar, left panel, report album and status bar. Last
 * come the content, album and left panel sizes computed by DesignTimeHelper. Unlike the component
 * renderers, it takes the viewer itself and has no type check or null result.
 */
using System.Web.UI; 
using System.Web.UI.WebControls;

namespace AlraLios.Web.DesignTimeRender {
  internal class RaltaNixViewerDesignTimeRenderer : DesignTimeRendererBase {
    private readonly string RESOURCE_NAME = "Viewer.html";
    private readonly string KEY_VIEWER_WIDTH = "{VIEWER_WIDTH}";
    private readonly string KEY_VIEWER_HEIGHT = "{VIEWER_HEIGHT}";
    private readonly string KEY_VIEWER_CUSTOM_STYLES = "{VIEWER_CUSTOM_STYLES}";
    private readonly string KEY_TOOLBAR_HTML = "{TOOLBAR_HTML}";
    private readonly string KEY_LEFT_PANEL_HTML = "{LEFT_PANEL_HTML}";
    private readonly string KEY_REPORT_ALBUM_HTML = "{REPORT_ALBUM_HTML}";
    private readonly string KEY_STATUSBAR_HTML = "{STATUSBAR_HTML}";
    private readonly string KEY_CONTENT_HEIGHT = "{CONTENT_HEIGHT}";
    private readonly string KEY_REPORT_ALBUM_WIDTH = "{REPORT_ALBUM_WIDTH}";
    private readonly string KEY_REPORT_ALBUM_DISPLAY = "{REPORT_ALBUM_DISPLAY}";
    private readonly string KEY_LEFT_PANEL_WIDTH = "{LEFT_PANEL_WIDTH}";
    private readonly string KEY_LEFT_PANEL_HEIGHT = "{LEFT_PANEL_HEIGHT}";

    protected override string GetHTMLResourceName()
    {
      return RESOURCE_NAME;
    }

    /// <summary>
    /// Returns the HTML representation of RaltaNixViewer.
    /// </summary>
    public string GetHTML(RaltaNixViewer viewer)
    {
      UpdateTemplate(KEY_VIEWER_WIDTH, viewer.Width.ToString());
      UpdateTemplate(KEY_VIEWER_HEIGHT, viewer.Height.ToString());

      UpdateTemplate(KEY_VIEWER_CUSTOM_STYLES, ViewerGlobal.GetVisualStyleInText(viewer.ControlStyle));

      // Fragments are inserted before the geometry keys are replaced, and Replace fills every
      // occurrence, so any of those keys left inside a fragment is filled here too.
      UpdateTemplate(KEY_TOOLBAR_HTML, viewer.Toolbar.GetDesignTimeHTML());
      UpdateTemplate(KEY_LEFT_PANEL_HTML, viewer.LeftPanel.GetDesignTimeHTML());
      UpdateTemplate(KEY_REPORT_ALBUM_HTML, viewer.ReportAlbum.GetDesignTimeHTML());
      UpdateTemplate(KEY_STATUSBAR_HTML, viewer.Statusbar.GetDesignTimeHTML());

      // Update the content height;
      UpdateTemplate(KEY_CONTENT_HEIGHT, DesignTimeHelper.GetReportAlbumHeight(viewer.ReportAlbum));

      // the width of report album must be updated after updating the content height
      // because the update of width depends on the availability of vertical scrollbar
      // which is determined by the update of height
      UpdateTemplate(KEY_REPORT_ALBUM_WIDTH, DesignTimeHelper.GetReportAlbumWidth(viewer.ReportAlbum));
      // The album is hidden with "none" when the viewer does not display a page; its width is then
      // 0 px anyway.
      SetElementDisplay(KEY_REPORT_ALBUM_DISPLAY, viewer.DisplayPage);

      UpdateTemplate(KEY_LEFT_PANEL_WIDTH, DesignTimeHelper.GetLeftPanelWidth(viewer.LeftPanel));
      // Matches the album height when a page is displayed, otherwise follows the viewer height.
      UpdateTemplate(KEY_LEFT_PANEL_HEIGHT, DesignTimeHelper.GetLeftPanelHeight(viewer.LeftPanel));
      return Template;
    }
  }
}
