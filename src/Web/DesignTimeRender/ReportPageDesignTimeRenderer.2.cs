/*
 * Sizes the page container in the ReportPage.html template to the report content scaled by the
 * viewer's zoom percentage. It then inserts the page markup from the container's page viewer.
 * Components that are not a ReportPage yield null.
 */
using AlraLios.Web.Components;
using System.Web.UI;

namespace AlraLios.Web.DesignTimeRender {
/// <summary>
/// ReportPage design-time renderer.
/// </summary>
internal class ReportPageDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer {
  private readonly string RESOURCE_NAME = "ReportPage.html";
  private readonly string KEY_PAGE_CONTAINER_WIDTH = "{PAGE_CONTAINER_WIDTH}";
  private readonly string KEY_PAGE_CONTAINER_HEIGHT = "{PAGE_CONTAINER_HEIGHT}";
  private readonly string KEY_PAGE_HTML = "{PAGE_HTML}";

  protected override string GetHTMLResourceName()
  {
    return RESOURCE_NAME;
  }

  /// <summary>
  /// Returns the HTML representation of ReportPage.
  /// </summary>
  public string GetHTML(AlraLios.Web.Components.IViewerComponent component)
  {
    AlraLios.Web.Components.ReportPage reportPage = component as AlraLios.Web.Components.ReportPage;
    if (reportPage == null)
      return null;
    
    ViewerContainer viewerContainer = reportPage.ViewerContainer;
    ReportAgent ra = viewerContainer.ReportAgentBase as ReportAgent;
    int zoomFactor = viewerContainer.PageZoomFactor;
    // Example: content 800 by 1000 at zoom 150 gives 1200 by 1500, with +0.5 rounding before the
    // int cast; the int overload writes the bare number without "px".
    int width = (int)(ra.ReportContentWidth * zoomFactor/100 +0.5);
    int height = (int)(ra.ReportContentHeight * zoomFactor/100 +0.5);
    UpdateTemplate(KEY_PAGE_CONTAINER_WIDTH, width);
    UpdateTemplate(KEY_PAGE_CONTAINER_HEIGHT, height);
    UpdateTemplate(KEY_PAGE_HTML, viewerContainer.PageViewer.GetHTML());

    return Template;
  }
}
}
