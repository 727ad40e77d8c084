using System.Web.UI.WebControls;

using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web
{
    /// <summary>
    /// The members of ViewerGlobal that hand JSON to the client script's constructors.
    /// </summary>
    internal static partial class ViewerGlobal
    {
        /// <summary>
        /// The style as a JSON object of CSS properties, which the client script applies to the
        /// element it builds.
        /// </summary>
        internal static JsonObject GetVisualStyle(Style style)
        {
            JsonObject visualStyle = new JsonObject();
            if (style == null)
                return visualStyle;
            System.Web.UI.CssStyleCollection css = style.GetStyleAttributes(null);
            foreach (string key in css.Keys)
                visualStyle.Set(key, css[key]);
            return visualStyle;
        }

        /// <summary>
        /// The "report is being processed" indicator that a prompting page shows while the report
        /// runs after the values are sent.
        /// </summary>
        internal static ScriptComponent GetReportProcessingUI()
        {
            ScriptComponent ui = new ScriptComponent("bobj.crv.newReportProcessingUI");
            ui.AddArgument("id", "reportProcessingUI");
            return ui;
        }
    }
}
