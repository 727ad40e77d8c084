/*
 * Builds the viewer's status bar as a "bobj.crv.newStatusbar" script component with two children.
 * The first child is a breadcrumb that gets the component's breadcrumb values as a JSON array. The
 * second is a version indicator that gets the last-refreshed date text.
 */
using System.Collections;

using AlraLios.Web.Components;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Render
{
    /// <summary>
    /// GetJSONObject returns null for any component that is not a Statusbar.
    /// </summary>
    class StatusbarRenderer : IComponentRenderer
    {
        static readonly string CONS_STATUSBAR = "bobj.crv.newStatusbar";
        static readonly string CONS_BREADCRUMB = "bobj.crv.newStatusbarBreadcrumb";
        static readonly string CONS_VERSION_INDICATOR = "bobj.crv.newStatusbarVersionIndicator";

        static readonly string ARGS_ID = "id";
        static readonly string ARGS_VALUES = "values";
        static readonly string ARGS_VALUE = "value";

        public JsonObject GetJSONObject(IComponent component)
        {
            Statusbar statusbarComponent = (component as Statusbar);

            if (statusbarComponent == null) return null;

            ScriptComponent scriptComp = new ScriptComponent(CONS_STATUSBAR);
            // The status bar id is the viewer's UI id plus "_statusbar", for example
            // "v1_statusbar".
            scriptComp.AddArgument(ARGS_ID, statusbarComponent.ViewerContainer.UniqueUIID + "_statusbar");

            // Create everything required by the statusbar right now. Since there are
            // not dependencies, we do not need to call the UpdatexxBehavior functions.
            IList breadcrumbValues = statusbarComponent.GetBreadcrumbValues();
            // The breadcrumb is added before the version indicator, and children keep the order in
            // which they are added.
            scriptComp.AddChild(CreateStatusbarBreadCrumb(breadcrumbValues));

            string refreshedDate = statusbarComponent.GetLastRefreshedDate();
            scriptComp.AddChild(CreateStatusbarVersionIndicator(refreshedDate));

            return scriptComp.toJSON();
        }

        private ScriptComponent CreateStatusbarBreadCrumb(IList values)
        {
            ScriptComponent breadcrumbComponent = new ScriptComponent(CONS_BREADCRUMB);

            // The IList of values is passed to JsonArray whole and sent under the "values"
            // argument.
            JsonArray jArray = new JsonArray(values);
            breadcrumbComponent.AddArgument(ARGS_VALUES, jArray);

            return breadcrumbComponent;
        }

        private ScriptComponent CreateStatusbarVersionIndicator(string text)
        {
            ScriptComponent vsComponent = new ScriptComponent(CONS_VERSION_INDICATOR);

            // The refreshed-date string goes out unchanged under the single "value" argument.
            vsComponent.AddArgument(ARGS_VALUE, text);

            return vsComponent;
        }
    }
}
