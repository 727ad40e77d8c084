using System;
using AlraLios;
using AlraLios.Shared.Json;
using AlraLios.Web;
using AlraLios.Web.Components;


namespace AlraLios.Web.Render
{
    /// <summary>
    /// This class handles server-end rendering of toolpanel components.
    /// </summary>
    class ToolPanelRenderer : IComponentRenderer
    { 
        private readonly string TOOL_PANEL_CONS = "bobj.crv.newToolPanel";
        private readonly string INITIAL_VIEW_TYPE = "initialViewType";

        /// <summary>
        /// Returns the JSON object for beginning the rending of the component.
        /// </summary>
        /// <returns></returns>
        public JsonObject GetJSONObject(Components.IComponent component)
        {
            // Null or a non-ToolPanel component throws ArgumentException.
            if (!(component is ToolPanel)) throw new ArgumentException();
            ToolPanel toolPanel = (ToolPanel)component;

            // Check if the context is not null.
            ReportAgent context = null;
            ViewerContainer container = toolPanel.ViewerContainer;
            if (container != null)
                context = container.ReportAgentBase as ReportAgent;
            // Without a container, or when the agent is not a ReportAgent, nothing is rendered and
            // null is returned.
            if (context == null)
            {
                return null;
            }

            ToolPanelViewType toolPanelView = toolPanel.ToolPanelView;
            // Check document properties and if display is turned off turn off the group tree
            if (toolPanelView == ToolPanelViewType.GroupTree && !context.ShowGroupTree)
            {
                toolPanelView = ToolPanelViewType.None;
            }

            ScriptComponent scriptComp = new ScriptComponent(TOOL_PANEL_CONS);

            // The view type is sent as the enum member name, e.g. "GroupTree".
            scriptComp.AddArgument(INITIAL_VIEW_TYPE, toolPanelView.ToString());
            scriptComp.AddArgument("width", toolPanel.Width.ToString());

            // Each child panel is sent only when present and flagged as needing rendering, in the
            // order tree, parameters, search.
            if (context.ShowGroupTree && toolPanel.GroupTree!= null && toolPanel.GroupTree.NeedsRendering)
            {
                //Add the group tree
                scriptComp.AddChild(toolPanel.GroupTree.GetJSONObject());
            }

            if (toolPanel.ParamPanel != null && toolPanel.ParamPanel.NeedsRendering)
            {
                //Add the parameter panel
                scriptComp.AddChild(toolPanel.ParamPanel.GetJSONObject());
            }
           
            if (toolPanel.SearchPanel != null && toolPanel.SearchPanel.NeedsRendering)
            {
                //Add the search panel
                scriptComp.AddChild(toolPanel.SearchPanel.GetJSONObject());
            }

            return scriptComp.toJSON();

        }

    }
}
