/*
 * Wraps the design-time HTML of the view's report page in the ReportView.html template; any
 * component that is not a ReportView yields null.
 */
using AlraLios.Web.Components;
using System.Web.UI;

namespace AlraLios.Web.DesignTimeRender {
internal class ReportViewDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer {
  private readonly string RESOURCE_NAME = "ReportView.html";
  private readonly string KEY_REPORT_PAGE_HTML = "{REPORT_PAGE_HTML}";

  protected override string GetHTMLResourceName()
  {
    return RESOURCE_NAME;
  }

  /// <summary>
  /// Returns the HTML representation of ReportView.
  /// </summary>
  public string GetHTML(AlraLios.Web.Components.IViewerComponent component)
  {
    AlraLios.Web.Components.ReportView reportView = component as AlraLios.Web.Components.ReportView;
    if (reportView == null)
      return null;

    UpdateTemplate(KEY_REPORT_PAGE_HTML, reportView.ReportPage.GetDesignTimeHTML());
    return Template;
  }
}
}
