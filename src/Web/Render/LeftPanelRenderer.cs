/*
 * Describes the left panel for the client: which toggle buttons it shows, whether it is visible,
 * optional toggle icons, and, as its only possible child, the current tool panel.
 */
using System;

using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
    internal class LeftPanelRenderer : IComponentRenderer
    {
        private const string LEFT_PANEL_CONS                = "bobj.crv.newLeftPanel";
        private const string HAS_TOGGLE_GROUPTREE_BUTTON    = "hasToggleGroupTreeButton";
        private const string HAS_TOGGLE_PARAMETER_PANEL_BUTTON = "hasToggleParameterPanelButton";
        private const string HAS_TOGGLE_SEARCH_BUTTON       = "hasToggleSearchButton";
        private const string IS_VISIBLE                     = "isVisible";
        private const string PARAM_ICON_IMAGE               = "paramIconImg";
        private const string TREE_ICON_IMAGE                = "treeIconImg";
        private const string SEARCH_ICON_IMAGE              = "searchIconImg";

        /// <summary>
        /// It returns the JSON representation of the Left Panel component.
        /// </summary>
        /// <param name="component">The LeftPanel component to render</param>
        /// <returns>JSONObject instance</returns>
        public JsonObject GetJSONObject(IComponent component)
        {
            // Any component other than a LeftPanel, including null, throws ArgumentException.
            if (!(component is LeftPanel))
                throw new System.ArgumentException();

            LeftPanel leftPanel = (LeftPanel)component;
            ScriptComponent sc = new ScriptComponent(LEFT_PANEL_CONS);

            sc.AddArgument(HAS_TOGGLE_GROUPTREE_BUTTON, leftPanel.HasToggleGroupTreeButton);
            sc.AddArgument(HAS_TOGGLE_PARAMETER_PANEL_BUTTON, leftPanel.HasToggleParameterPanelButton);
            sc.AddArgument(HAS_TOGGLE_SEARCH_BUTTON, leftPanel.HasToggleSearchPanelButton);
            sc.AddArgument(IS_VISIBLE, leftPanel.IsVisible);
            
            // The folder comes from the toolbar, not the panel, and its Length is read directly,
            // so the toolbar's ImagesFolderUrl must be non-null here; an empty string skips all
            // three icons.
            if (leftPanel.ViewerContainer.Toolbar.ImagesFolderUrl.Length > 0)
            {
                string imagesFolderUrl = leftPanel.ViewerContainer.Toolbar.ImagesFolderUrl;

                // Each icon is sent as an object with a uri and dx and dy offsets of zero.
                JsonObject paramIconImg = new JsonObject();

                paramIconImg.Set("uri", ViewerGlobal.GetIconUrl(imagesFolderUrl, "panel_toggle.gif"));
                paramIconImg.Set("dx", 0);
                paramIconImg.Set("dy", 0);

                sc.AddArgument(PARAM_ICON_IMAGE, paramIconImg);

                JsonObject treeIconImg = new JsonObject();

                treeIconImg.Set("uri", ViewerGlobal.GetIconUrl(imagesFolderUrl, "grouptree_toggle.gif"));
                treeIconImg.Set("dx", 0);
                treeIconImg.Set("dy", 0);

                sc.AddArgument(TREE_ICON_IMAGE, treeIconImg);

                JsonObject searchIconImg = new JsonObject();
                // Unlike the other two icons, the search icon uses a .png file.
                searchIconImg.Set("uri", ViewerGlobal.GetIconUrl(imagesFolderUrl, "search_toggle.png"));
                searchIconImg.Set("dx", 0);
                searchIconImg.Set("dy", 0);

                sc.AddArgument(SEARCH_ICON_IMAGE, searchIconImg);
            }

            // The tool panel is nested only when it exists and is marked as needing rendering;
            // otherwise the left panel is sent with no children.
            if (leftPanel.ToolPanel != null && leftPanel.ToolPanel.NeedsRendering)
            {
                sc.AddChild(leftPanel.ToolPanel.GetJSONObject());
            }
            
            return sc.toJSON();
        }
    }
}
