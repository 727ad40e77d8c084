/*
 * Builds the design-time HTML of a left panel from the LeftPanel.html template. The tool panel's
 * own design-time HTML and the panel width go in first. Next come display flags for the navigator
 * strip and its three toggle items, then CSS class names that mark the item matching the tool
 * panel's current view, and last the URLs of the three toggle icons. Each value is handed to
 * UpdateTemplate or SetElementDisplay under a brace-wrapped key, and the accumulated Template is
 * returned; a component that is not a LeftPanel yields null before any update.
 */
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender
{
    internal class LeftPanelDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
    {
        /// <summary>
        /// Template resource name given to the base class through GetHTMLResourceName.
        /// </summary>
        private readonly string RESOURCE_NAME = "LeftPanel.html";

        /// <summary>
        /// Display keys for the three navigator items; each is set from its own toggle-button flag
        /// on the LeftPanel.
        /// </summary>
        private readonly string KEY_GROUPTREE_NAVIGATOR_ITEM_DISPLAY = "{GROUP_TREE_NAVIGATOR_ITEM_DISPLAY}";
        private readonly string KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_DISPLAY = "{PARAMETER_PANEL_NAVIGATOR_ITEM_DISPLAY}";
        private readonly string KEY_SEARCH_PANEL_NAVIGATOR_ITEM_DISPLAY = "{SEARCH_PANEL_NAVIGATOR_ITEM_DISPLAY}";
        /// <summary>
        /// Class-name keys for the three navigator items; each receives the base class name, plus
        /// the selected suffix for the item that matches the current view.
        /// </summary>
        private readonly string KEY_GROUP_TREE_NAVIGATOR_ITEM_CLASS_NAME = "{GROUP_TREE_NAVIGATOR_ITEM_CLASS_NAME}";
        private readonly string KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_CLASS_NAME = "{PARAMETER_PANEL_NAVIGATOR_ITEM_CLASS_NAME}";
        private readonly string KEY_SEARCH_NAVIGATOR_ITEM_CLASS_NAME = "{SEARCH_PANEL_NAVIGATOR_ITEM_CLASS_NAME}";

        private readonly string KEY_LEFT_PANEL_WIDTH = "{LEFT_PANEL_WIDTH}";
        private readonly string KEY_PANEL_NAVIGATOR_DISPLAY = "{PANEL_NAVIGATOR_DISPLAY}";
        private readonly string KEY_TOOL_PANEL_HTML = "{TOOL_PANEL_HTML}";
        private readonly string KEY_PARAM_PANEL_TOGGLE_ICON = "{PARAM_PANEL_TOGGLE_ICON}";
        private readonly string KEY_TREE_PANEL_TOGGLE_ICON = "{TREE_PANEL_TOGGLE_ICON}";
        private readonly string KEY_SEARCH_PANEL_TOGGLE_ICON = "{SEARCH_PANEL_TOGGLE_ICON}";

        /// <summary>
        /// Base class shared by every navigator item. SELECTED_CSS_CLASS begins with a space, so
        /// appending it yields two class names, e.g. "designTimePanelNavigatorItem selected".
        /// </summary>
        private readonly string PANEL_NAVIGATOR_ITEM_CSS_CLASS = "designTimePanelNavigatorItem";
        private readonly string SELECTED_CSS_CLASS = " selected";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML(IViewerComponent component)
        {
            LeftPanel leftPanel = component as LeftPanel;

            // just return if leftpanel is null.
            if (leftPanel == null)
                return null;

            // update the tool panel html section correctly
            UpdateTemplate(KEY_TOOL_PANEL_HTML, leftPanel.ToolPanel.GetDesignTimeHTML());
            UpdateTemplate(KEY_LEFT_PANEL_WIDTH, DesignTimeHelper.GetLeftPanelWidth(leftPanel));

            // update the panel navigation display
            SetElementDisplay(KEY_PANEL_NAVIGATOR_DISPLAY, leftPanel.IsDisplayToggleButtons);
            // Each item's flag is applied independently of the strip flag set just above, so an
            // item can be flagged visible while the strip is flagged hidden.
            SetElementDisplay(KEY_GROUPTREE_NAVIGATOR_ITEM_DISPLAY, leftPanel.HasToggleGroupTreeButton);
            SetElementDisplay(KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_DISPLAY, leftPanel.HasToggleParameterPanelButton);
            SetElementDisplay(KEY_SEARCH_PANEL_NAVIGATOR_ITEM_DISPLAY, leftPanel.HasToggleSearchPanelButton);

            // At most one item gets the selected class, because ToolPanelView holds a single
            // value. For example, GroupTree marks only the tree item. A view other than
            // ParameterPanel, GroupTree or Search, such as None, leaves all three items with the
            // plain class.
            string cssClassParamPanelNavItem = PANEL_NAVIGATOR_ITEM_CSS_CLASS;
            if (leftPanel.ToolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel)
                cssClassParamPanelNavItem += SELECTED_CSS_CLASS;

            string cssClassTreePanelNavItem = PANEL_NAVIGATOR_ITEM_CSS_CLASS;
            if (leftPanel.ToolPanel.ToolPanelView == ToolPanelViewType.GroupTree)
                cssClassTreePanelNavItem += SELECTED_CSS_CLASS;

            string cssClassSearchPanelNavItem = PANEL_NAVIGATOR_ITEM_CSS_CLASS;
            if (leftPanel.ToolPanel.ToolPanelView == ToolPanelViewType.Search)
                cssClassSearchPanelNavItem += SELECTED_CSS_CLASS;

            UpdateTemplate(KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_CLASS_NAME, cssClassParamPanelNavItem);
            UpdateTemplate(KEY_GROUP_TREE_NAVIGATOR_ITEM_CLASS_NAME, cssClassTreePanelNavItem);
            UpdateTemplate(KEY_SEARCH_NAVIGATOR_ITEM_CLASS_NAME, cssClassSearchPanelNavItem);

            // The icon folder comes from the viewer's toolbar setting when that string is
            // non-empty, and from the helper's default image path otherwise; all three toggle
            // icons use the same folder.
            string iconFolderPath = null;
            if (component.ViewerContainer.Toolbar.ImagesFolderUrl.Length > 0)
            {
                iconFolderPath = component.ViewerContainer.Toolbar.ImagesFolderUrl;
            }
            else
            {
                iconFolderPath = DesignTimeHelper.CrvImagePath;

            }

            UpdateTemplate(KEY_PARAM_PANEL_TOGGLE_ICON, ViewerGlobal.GetIconUrl(iconFolderPath, "panel_toggle.gif"));
            UpdateTemplate(KEY_TREE_PANEL_TOGGLE_ICON, ViewerGlobal.GetIconUrl(iconFolderPath, "grouptree_toggle.gif"));
            UpdateTemplate(KEY_SEARCH_PANEL_TOGGLE_ICON, ViewerGlobal.GetIconUrl(iconFolderPath, "search_toggle.png"));

            return Template;
        }
    }
}
