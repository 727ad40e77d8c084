/*
 * Wraps a report view's design-time markup around the design-time HTML of its report page, and
 * returns null for any component that is not a ReportView.
 */
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender
{
    internal class ReportViewDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
    {
        private readonly string RESOURCE_NAME = "ReportView.html";
        private readonly string KEY_REPORT_PAGE_HTML = "{REPORT_PAGE_HTML}";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML( IViewerComponent component )
        {
            ReportView reportView = component as ReportView;

            // just return if report view is null; nothing to render
            if( reportView == null )
                return null;

            // Rendering descends one level: the report page produces its own design-time HTML,
            // which is nested here.
            UpdateTemplate( KEY_REPORT_PAGE_HTML, reportView.ReportPage.GetDesignTimeHTML() );

            return Template;
        }
    }
}
