/*
 * Renders the report album preview. The main report view's design-time HTML goes into
 * ReportAlbum.html together with the album width, the view height and a display flag. A drill-down
 * tab bar fragment is spliced in only when the album shows its drill-down tab. Components that are
 * not a ReportAlbum yield null.
 */
using System.Web.UI;
using System.Web.UI.WebControls; 
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender {
internal class ReportAlbumDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer {
  private readonly string RESOURCE_NAME = "ReportAlbum.html";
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

  public string GetHTML(AlraLios.Web.Components.IViewerComponent component)
  {
    AlraLios.Web.Components.ReportAlbum reportAlbum = component as AlraLios.Web.Components.ReportAlbum;
    if (reportAlbum == null)
      return null;

    UpdateTemplate(KEY_REPORT_VIEW_HTML, GetMainReportView(reportAlbum).GetDesignTimeHTML());
    UpdateTemplate(KEY_ALBUM_WIDTH, DesignTimeHelper.GetReportAlbumWidth(reportAlbum));
    // The view height leaves room for the tab bar when it is shown.
    UpdateTemplate(KEY_REPORT_VIEW_HEIGHT, DesignTimeHelper.GetReportViewHeight(reportAlbum));
    SetElementDisplay(KEY_REPORT_ALBUM_DISPLAY, reportAlbum.ViewerContainer.DisplayPage);
    UpdateReportAlbumTabBar(reportAlbum);
    return Template;
  }

  /// <summary>
  /// The constructor has already filled the image folder key, but only in the main template. The
  /// tab bar fragment is inserted raw, so the title and image folder keys are replaced after
  /// insertion to reach any copies inside it.
  /// </summary>
  private void UpdateReportAlbumTabBar(ReportAlbum reportAlbum)
  {
    if (reportAlbum.DisplayDrilldownTab)
    {
      UpdateTemplate(KEY_REPORT_ALBUM_TAB_BAR, DesignTimeHelper.ReadHtmlResource(TABBAR_RESOURCE_NAME));      
      UpdateTemplate(KEY_MAIN_REPORT_TITLE, GetMainReportView(reportAlbum).Label);
      UpdateTemplate(KEY_DHTMLLIB_IMAGE_FOLDER, DesignTimeHelper.DhtmlLibImagePath);     
    }
    else
    {
      // Removes the placeholder so no raw key is left in the output.
      UpdateTemplate(KEY_REPORT_ALBUM_TAB_BAR, string.Empty);
    }
  }

  /// <summary>
  /// Gets the main ReportView by calling the ReportAlbum.GetMainReportView() method.
  /// </summary>
  private ReportView GetMainReportView(ReportAlbum album)
  {
    // A null album gives a null view.
    if (album != null) {
        return album.GetMainReportView();
    }
    return null;
  }
}
}
