/*
 * Fills the status bar template with a display flag taken from the component's Display setting and
 * an empty refreshed date, so no date text appears at design time. Any component that is not a
 * Statusbar returns null without touching the template.
 */
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender
{
    internal class StatusbarDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
    {
        private readonly string KEY_REFRESHED_DATE = "{REFRESHED_DATE}";
        private readonly string KEY_STATUSBAR_DISPLAY = "{STATUSBAR_DISPLAY}";
        private readonly string SPACE = " ";

        private readonly string RESOURCE_NAME = "Statusbar.html";
    
        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML( IViewerComponent component )
        {
            Statusbar statusbar = component as Statusbar;

            // just return if statusbar is null; nothing to render
            if( statusbar == null )
                return null;

            SetElementDisplay(KEY_STATUSBAR_DISPLAY, statusbar.Display);
            UpdateTemplate(KEY_REFRESHED_DATE, string.Empty);

            return Template;
        }
    }
}
