using System;	
using AlraLios.Web.Components; 

namespace AlraLios.Web.DesignTimeRender
{	
	/// <summary>
	/// This class is responsible for rendering the Tool panel in design time.
	/// </summary>
	internal class ToolPanelDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
	{
		private readonly string RESOURCE_NAME = "ToolPanel.html";

		private readonly string KEY_CHILD_PANEL_HTML = "{CHILD_HTML}";
		private readonly string KEY_TOOL_PANEL_TITLE = "{TOOL_PANEL_TITLE}";
		private readonly string KEY_TOOL_PANEL_WIDTH = "{TOOL_PANEL_WIDTH}";
		private readonly string KEY_TOOL_PANEL_DISPLAY = "{TOOL_PANEL_DISPLAY}";

		override protected string GetHTMLResourceName()
		{
			return RESOURCE_NAME;
		}

		/// <summary>
		/// Fills the template based on the properties of the ToolPanel object
		/// </summary>
		/// <param name="component">ToolPanel object whose properties is going to be used to decide the contents of the template</param>
		/// <returns>The string with all template keys filled.</returns>
		public string GetHTML(IViewerComponent component) 
		{
			ToolPanel toolPanel = component as ToolPanel; 
			if (toolPanel == null)
				return null; 
			
			// Only the group tree view supplies child markup, and only if a GroupTree exists; the
			// parameter panel and other views leave the child area empty.
			if (toolPanel.ToolPanelView == ToolPanelViewType.GroupTree)
				UpdateTemplate(KEY_CHILD_PANEL_HTML, (toolPanel.GroupTree != null) ? toolPanel.GroupTree.GetDesignTimeHTML() : ""); 
			else if(toolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel)			
				UpdateTemplate(KEY_CHILD_PANEL_HTML, ""); 
			else
				UpdateTemplate(KEY_CHILD_PANEL_HTML, "");
			UpdateTemplate(KEY_TOOL_PANEL_WIDTH, toolPanel.Width.ToString());
			UpdateTemplate(KEY_TOOL_PANEL_TITLE, GetToolPanelHeaderTitle(toolPanel)); 
			// The whole panel is hidden when the view is None, and in that case the title comes
			// out empty.
			SetElementDisplay(KEY_TOOL_PANEL_DISPLAY, (toolPanel.ToolPanelView != ToolPanelViewType.None));
			return Template; 
		}

		/// <summary>
		/// This method decides the header title of the tool panel depending on the ToolPanelView Type.
		/// </summary>
		/// <param name="toolPanel">The tool panel object</param>
		/// <returns>The string contatining the title to display on the header of the tool panel</returns>
		private string GetToolPanelHeaderTitle(ToolPanel toolPanel)
		{
			// Titles are looked up from string resources by ID, so they follow the viewer's
			// localized strings.
			if (toolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel)
				return ViewerSys.GetString("ID_Tool_Panel_Interactive_Parameters"); 
			else if (toolPanel.ToolPanelView == ToolPanelViewType.GroupTree)
				return ViewerSys.GetString("ID_Tool_Panel_Group_Tree"); 
			else
				return string.Empty; 
		}
	}
}
