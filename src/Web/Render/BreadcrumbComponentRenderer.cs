/*
 * Turns a BreadcrumbComponent into a JSON script component naming the client constructor and its
 * arguments: an element id, the breadcrumb items and a visibility flag.
 */
namespace AlraLios.Web.Render
{
    using System.Collections.Generic;
    using AlraLios.Shared.Json;
    using AlraLios.Web;
    using AlraLios.Web.Components;
    using AlraLios.Shared;

internal class BreadcrumbComponentRenderer : IComponentRenderer
{
        private static readonly string CONS_BREADCRUMB = "bratevia.crv.newReportBreadcrumb";
        private static readonly string ARGS_VALUES = "values";

    public JsonObject GetJSONObject(IComponent component)
    {
        BreadcrumbComponent breadcrumb = component as BreadcrumbComponent;
        // Other component types yield null rather than an exception.
        if (breadcrumb == null) return null;

        ScriptComponent breadcrumbscript = new ScriptComponent(CONS_BREADCRUMB);
        breadcrumbscript.AddArgument("id", breadcrumb.ViewerContainer.UniqueUIID + "rptbreadcrumb");

        JsonArray breadcrumbitems = new JsonArray();
        IList<BreadcrumbItem> breadcrumbValues = breadcrumb.BreadcrumbValues;
        // Each item serializes itself; an empty list still sends an empty values array.
        foreach (BreadcrumbItem item in breadcrumbValues)
        {
            breadcrumbitems.Add(item.toJSON());
        }
        breadcrumbscript.AddArgument(ARGS_VALUES, breadcrumbitems);
        breadcrumbscript.AddArgument("isVisible", breadcrumb.NeedsRendering);
        
        return breadcrumbscript.toJSON();
    }
}
}
