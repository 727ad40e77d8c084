/*
 * Describes the tool panel: its starting view and width, plus group tree and parameter panel
 * children when they need rendering. The report agent's ShowGroupTree setting controls both the
 * starting view and whether the tree is sent.
 */
using System;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ToolPanelRenderer.
	/// </summary>
	internal class ToolPanelRenderer : IComponentRenderer
	{
		private readonly String TOOL_PANEL_CONS = "bobj.crv.newToolPanel";

		private readonly String INITIAL_VIEW_TYPE = "initialViewType";

		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is ToolPanel))
			{
				throw new ArgumentException();
			}
			ToolPanel toolPanel = (ToolPanel) component;;
			ReportAgent reportAgent = null;
			ViewerContainer viewerContainer = toolPanel.ViewerContainer;
			if (viewerContainer != null)
				reportAgent = viewerContainer.ReportAgentBase as ReportAgent;
			// Returns null when there is no container, or when the container's report agent is not
			// a ReportAgent.
			if (reportAgent == null)
				return null;
			ToolPanelViewType toolPanelType = toolPanel.ToolPanelView;
			// A group-tree starting view becomes None when the agent hides the group tree.
			// GroupTree with ShowGroupTree false therefore sends "None".
			if (toolPanelType == ToolPanelViewType.GroupTree && !reportAgent.ShowGroupTree)
			{
				toolPanelType = ToolPanelViewType.None;
			}
			ScriptComponent scriptComp = new ScriptComponent(TOOL_PANEL_CONS);
			scriptComp.AddArgument(INITIAL_VIEW_TYPE, toolPanelType.ToString());
			scriptComp.AddArgument("width", toolPanel.Width.ToString());
			// The group tree child is added only when the agent shows it, so a hidden tree is
			// never sent.
			if (reportAgent.ShowGroupTree)
			{
				if (toolPanel.GroupTree != null && toolPanel.GroupTree.NeedsRendering)
				{
					scriptComp.AddChild(toolPanel.GroupTree.GetJSONObject());
				}
			}
			if (toolPanel.ParamPanel != null && toolPanel.ParamPanel.NeedsRendering)
			{
				scriptComp.AddChild(toolPanel.ParamPanel.GetJSONObject());
			}
			return scriptComp.toJSON();
		}
	}
}
