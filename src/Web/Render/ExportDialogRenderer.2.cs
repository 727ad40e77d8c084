/*
 * Describes the export dialog as a client script component, passing a range-support flag that is
 * always true and the dialog's list of available export formats.
 */
using System;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ExportDialogRenderer.
	/// </summary>
	internal class ExportDialogRenderer : IComponentRenderer
	{
		private const String EXPORT_DIALOG_CONS = "bobj.crv.newExportUI";

		#region IComponentRenderer Members

		/// <summary>
		/// Throws ArgumentException for any component that is not an ExportDialog, instead of
		/// returning null.
		/// </summary>
		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is ExportDialog))
			{
				throw new ArgumentException();
			}
			ExportDialog exportDialog = component as ExportDialog;

			ScriptComponent scriptComp = new ScriptComponent(EXPORT_DIALOG_CONS);
			scriptComp.AddArgument("canSupportRange", true);
			scriptComp.AddArgument("availableFormats", exportDialog.GetAvailableExportFormats());
			return scriptComp.toJSON();
		}

		#endregion
	}
}
