/*
 * Describes the parameter panel for the client with its tool panel type, a localized label and a
 * reset flag; it adds no child components.
 */
using System;

using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
    internal class ParamPanelRenderer : IComponentRenderer
    {
        private const string PARAM_PANEL_CONS   = "bobj.crv.params.newParameterPanel";
        private const string TOOL_PANEL_TYPE    = "toolPanelType";
        private const string LABEL              = "label";
        private const string IS_RESET_PARAM_PANEL = "isResetParamPanel";

        /// <summary>
        /// It returns the JSON representation of the parameter panel.
        /// </summary>
        /// <param name="component">The ParamPanel component to render.</param>
        /// <returns>JSONObject instance</returns>
        public JsonObject GetJSONObject(IComponent component)
        {
            // Any component other than a ParamPanel, including null, throws ArgumentException.
            if (!(component is ParamPanel))
                throw new System.ArgumentException();

            ParamPanel paramPanel = (ParamPanel)component;
            ScriptComponent sc = new ScriptComponent(PARAM_PANEL_CONS);

            sc.AddArgument(TOOL_PANEL_TYPE, ToolPanelViewType.ParameterPanel.ToString());
            sc.AddArgument(LABEL, ViewerSys.GetString("ID_Tool_Panel_Interactive_Parameters"));
            // The client receives the panel's IsNewValueApplied value under the isResetParamPanel
            // name.
            sc.AddArgument(IS_RESET_PARAM_PANEL, paramPanel.IsNewValueApplied);

            return sc.toJSON();
        }
    }
}
