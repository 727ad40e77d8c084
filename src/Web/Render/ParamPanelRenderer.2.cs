/*
 * Describes the interactive parameter panel for the client. It sends the tool panel type name, a
 * localized label, and a flag that tells the panel to reset after a new value is applied.
 */
using System;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ParamPanelRenderer.
	/// </summary>
	internal class ParamPanelRenderer : IComponentRenderer 
	{
		private const string PARAM_PANEL_CONS = "bobj.crv.params.newParameterPanel";

		private const string TOOL_PANEL_TYPE = "toolPanelType";
		private const string LABEL = "label";
		private const string IS_RESET_PARAM_PANEL = "isResetParamPanel";

		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is ParamPanel))
			{
				// Throws ArgumentException when the component is not a ParamPanel.
				throw new ArgumentException();
			}
			ParamPanel paramPanel = (ParamPanel) component;
			ScriptComponent scriptComp = new ScriptComponent(PARAM_PANEL_CONS);
			// Sends the enum member's name, "ParameterPanel", as the type string.
			scriptComp.AddArgument(TOOL_PANEL_TYPE, ToolPanelViewType.ParameterPanel.ToString());
			scriptComp.AddArgument(LABEL, ViewerSys.GetString("ID_Tool_Panel_Interactive_Parameters"));
			scriptComp.AddArgument(IS_RESET_PARAM_PANEL, paramPanel.IsNewValueApplied);
			return scriptComp.toJSON();
		}
	}
}
