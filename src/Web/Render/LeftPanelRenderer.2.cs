/*
 * Builds the script description of the left panel: two toggle-button flags, icon settings when an
 * images folder is set, and the tool panel's own JSON when it needs rendering.
 */
using System;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for LeftPanelRenderer.
	/// </summary>
	internal class LeftPanelRenderer : IComponentRenderer
	{
		private const string LEFT_PANEL_CONS = "bobj.crv.newLeftPanel";
		private const string HAS_TOGGLE_GROUPTREE_BUTTON = "hasToggleGroupTreeButton";
		private const string HAS_TOGGLE_PARAMETER_PANEL_BUTTON = "hasToggleParameterPanelButton";
		private const string PARAM_ICON_IMAGE = "paramIconImg";
		private const string TREE_ICON_IMAGE = "treeIconImg";

		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is LeftPanel))
			{
				throw new ArgumentException();
			}
			LeftPanel leftPanel = (LeftPanel) component;;
			ScriptComponent scriptComp = new ScriptComponent(LEFT_PANEL_CONS);
			scriptComp.AddArgument(HAS_TOGGLE_GROUPTREE_BUTTON, leftPanel.HasToggleGroupTreeButton);
			scriptComp.AddArgument(HAS_TOGGLE_PARAMETER_PANEL_BUTTON, leftPanel.HasToggleParameterPanelButton);
			// Icon arguments are sent only when the toolbar's images folder URL is non-empty, and
			// both icons use zero offsets. Length is read directly, so the URL is expected to be
			// non-null here.
			if (leftPanel.ViewerContainer.Toolbar.ImagesFolderUrl.Length > 0)
			{
				String imagesFolderUrl = leftPanel.ViewerContainer.Toolbar.ImagesFolderUrl;
				JsonObject jsonParamIcon = new JsonObject();
				jsonParamIcon.Set("uri", ViewerGlobal.GetIconUrl(imagesFolderUrl, "panel_toggle.gif"));
				jsonParamIcon.Set("dx", 0);
				jsonParamIcon.Set("dy", 0);
				scriptComp.AddArgument(PARAM_ICON_IMAGE, jsonParamIcon);

				JsonObject jsonTreeIcon = new JsonObject();
				jsonTreeIcon.Set("uri", ViewerGlobal.GetIconUrl(imagesFolderUrl, "grouptree_toggle.gif"));
				jsonTreeIcon.Set("dx", 0);
				jsonTreeIcon.Set("dy", 0);
				scriptComp.AddArgument(TREE_ICON_IMAGE, jsonTreeIcon);
			}
			// The tool panel is rendered through its own GetJSONObject and added as the only
			// child. When it is missing or does not need rendering, the panel is sent without
			// children.
			if (leftPanel.ToolPanel != null && leftPanel.ToolPanel.NeedsRendering)
			{
				scriptComp.AddChild(leftPanel.ToolPanel.GetJSONObject());
			}
			return scriptComp.toJSON();
		}
	}
}
