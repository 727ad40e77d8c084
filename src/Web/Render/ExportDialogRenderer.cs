/*
 * Serializes an ExportDialog into a client constructor call carrying the available export formats
 * and a range-support flag that is always true.
 */
namespace AlraLios.Web.Render
{
    using System;
    using AlraLios.ReportSource;
    using AlraLios.Shared;
    using AlraLios.Web.Components;
    using AlraLios.Shared.Json;

internal class ExportDialogRenderer : IComponentRenderer
{
        private const string EXPORT_DIALOG_CONS = "bratevia.crv.newExportUI";

    public JsonObject GetJSONObject(IComponent component)
    {
        // Any other component type, null included, throws ArgumentException.
        if (!(component is ExportDialog)) throw new ArgumentException();

        ExportDialog exportDialog = component as ExportDialog;
        ScriptComponent exportComponent = new ScriptComponent(EXPORT_DIALOG_CONS);
        exportComponent.AddArgument("canSupportRange", true);
        exportComponent.AddArgument("availableFormats", exportDialog.GetAvailableExportFormats());
        return exportComponent.toJSON();
    }
}
}
