/*
 * Renders the tool panel template for design time. The child section holds the HTML of whichever
 * child matches the current view; width, a localized header title and a display flag follow.
 * GetToolPanelHeaderTitle maps the same view values to string-resource IDs, and non-ToolPanel
 * input returns null.
 */
using AlraLios.Web.Components;
namespace AlraLios.Web.DesignTimeRender
{

    internal class ToolPanelDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
    {
        private readonly string RESOURCE_NAME = "ToolPanel.html";

        private readonly string KEY_CHILD_PANEL_HTML = "{CHILD_HTML}";
        private readonly string KEY_TOOL_PANEL_TITLE = "{TOOL_PANEL_TITLE}";
        private readonly string KEY_TOOL_PANEL_WIDTH = "{TOOL_PANEL_WIDTH}";
        private readonly string KEY_TOOL_PANEL_DISPLAY = "{TOOL_PANEL_DISPLAY}";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML(IViewerComponent component)
        {
            ToolPanel toolPanel = component as ToolPanel;

            // just return if tool panel is null; nothing to render
            if( toolPanel == null )
                return null;

            // render the child panel for the current view; the parameter panel
            // has no design time asset, so its section stays empty.
            if (toolPanel.ToolPanelView == ToolPanelViewType.GroupTree)
                UpdateTemplate(KEY_CHILD_PANEL_HTML, toolPanel.GroupTree != null ? toolPanel.GroupTree.GetDesignTimeHTML() : "");
            else if (toolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel)
                UpdateTemplate(KEY_CHILD_PANEL_HTML, "");
            else
                UpdateTemplate(KEY_CHILD_PANEL_HTML, toolPanel.SearchPanel != null ? toolPanel.SearchPanel.GetDesignTimeHTML() : "");

            UpdateTemplate( KEY_TOOL_PANEL_WIDTH, toolPanel.Width.ToString() );
            UpdateTemplate( KEY_TOOL_PANEL_TITLE, GetToolPanelHeaderTitle( toolPanel ) );
            // Only a None view hides the panel. Because None falls into the search branch above,
            // its child section may still hold search panel HTML, but it is not displayed.
            SetElementDisplay( KEY_TOOL_PANEL_DISPLAY, !(toolPanel.ToolPanelView == ToolPanelViewType.None) );

            return Template;
        }

        /// <summary>
        /// Maps the view to a localized title through ViewerSys.GetString; None, or any view not
        /// listed, gives an empty title.
        /// </summary>
        private string GetToolPanelHeaderTitle( ToolPanel toolPanel )
        {
            if( toolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel )
                return ViewerSys.GetString( "ID_Tool_Panel_Interactive_Parameters" );
            else if( toolPanel.ToolPanelView == ToolPanelViewType.GroupTree )
                return ViewerSys.GetString( "ID_Tool_Panel_Group_Tree" );
            else if (toolPanel.ToolPanelView == ToolPanelViewType.Search)
                return ViewerSys.GetString("ID_Search");
            else
                return string.Empty;
        }
    }
}
