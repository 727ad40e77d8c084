/*
 * Fills the LeftPanel.html template for the design-time preview. It embeds the tool panel's own
 * design-time HTML, sets the panel width from DesignTimeHelper and shows or hides the navigator
 * strip and each toggle button. It marks the navigator item of the active tool panel view as
 * selected and points the toggle icons at an images folder. Returns null when given anything other
 * than a LeftPanel.
 */
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender {
internal class LeftPanelDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer {
  private readonly string RESOURCE_NAME = "LeftPanel.html";
  private readonly string KEY_GROUPTREE_NAVIGATOR_ITEM_DISPLAY = "{GROUP_TREE_NAVIGATOR_ITEM_DISPLAY}";
  private readonly string KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_DISPLAY = "{PARAMETER_PANEL_NAVIGATOR_ITEM_DISPLAY}";
  private readonly string KEY_GROUP_TREE_NAVIGATOR_ITEM_CLASS_NAME = "{GROUP_TREE_NAVIGATOR_ITEM_CLASS_NAME}";
  private readonly string KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_CLASS_NAME = "{PARAMETER_PANEL_NAVIGATOR_ITEM_CLASS_NAME}";
  private readonly string KEY_LEFT_PANEL_WIDTH = "{LEFT_PANEL_WIDTH}";
  private readonly string KEY_PANEL_NAVIGATOR_DISPLAY = "{PANEL_NAVIGATOR_DISPLAY}";
  private readonly string KEY_TOOL_PANEL_HTML = "{TOOL_PANEL_HTML}";
  private readonly string KEY_PARAM_PANEL_TOGGLE_ICON = "{PARAM_PANEL_TOGGLE_ICON}";
  private readonly string KEY_TREE_PANEL_TOGGLE_ICON = "{TREE_PANEL_TOGGLE_ICON}";
  private readonly string PANEL_NAVIGATOR_ITEM_CSS_CLASS = "designTimePanelNavigatorItem";
  private readonly string SELECTED_CSS_CLASS = " selected";


  protected override string GetHTMLResourceName()
  {
    return RESOURCE_NAME;
  }

  public string GetHTML(AlraLios.Web.Components.IViewerComponent component)
  {
    AlraLios.Web.Components.LeftPanel leftPanel = component as AlraLios.Web.Components.LeftPanel;
    if (leftPanel == null)
      return null;

    UpdateTemplate(KEY_TOOL_PANEL_HTML, leftPanel.ToolPanel.GetDesignTimeHTML());
    // The Unit overload is used, so the width carries "px", e.g. "236px".
    UpdateTemplate(KEY_LEFT_PANEL_WIDTH, DesignTimeHelper.GetLeftPanelWidth(leftPanel));

    SetElementDisplay(KEY_PANEL_NAVIGATOR_DISPLAY, leftPanel.IsDisplayToggleButtons);
    SetElementDisplay(KEY_GROUPTREE_NAVIGATOR_ITEM_DISPLAY, leftPanel.HasToggleGroupTreeButton);
    SetElementDisplay(KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_DISPLAY, leftPanel.HasToggleParameterPanelButton);

    // Example: with the parameter panel view active this becomes "designTimePanelNavigatorItem
    // selected" while the group tree item keeps the plain class; with view None neither item is
    // selected.
    string parameterPanelClass = PANEL_NAVIGATOR_ITEM_CSS_CLASS;
    if (leftPanel.ToolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel)
      parameterPanelClass += SELECTED_CSS_CLASS;
    UpdateTemplate(KEY_PARAMETER_PANEL_NAVIGATOR_ITEM_CLASS_NAME, parameterPanelClass);

    string groupTreeClass = PANEL_NAVIGATOR_ITEM_CSS_CLASS;
    if (leftPanel.ToolPanel.ToolPanelView == ToolPanelViewType.GroupTree)
      groupTreeClass += SELECTED_CSS_CLASS;
    UpdateTemplate(KEY_GROUP_TREE_NAVIGATOR_ITEM_CLASS_NAME, groupTreeClass);

    string toolbarIconsUrl = null;
    // Icons come from the toolbar's images folder when one is set, so the toggle buttons match
    // custom toolbar icons; otherwise the default viewer images folder is used.
    if (component.ViewerContainer.Toolbar.ImagesFolderUrl.Length > 0) {
      toolbarIconsUrl = component.ViewerContainer.Toolbar.ImagesFolderUrl;
    } else {
      toolbarIconsUrl = DesignTimeHelper.CrvImagePath;
    }
    UpdateTemplate(KEY_PARAM_PANEL_TOGGLE_ICON, ViewerGlobal.GetIconUrl(toolbarIconsUrl, "panel_toggle.gif"));
    UpdateTemplate(KEY_TREE_PANEL_TOGGLE_ICON, ViewerGlobal.GetIconUrl(toolbarIconsUrl, "grouptree_toggle.gif"));

    return Template;
  }
}
}
