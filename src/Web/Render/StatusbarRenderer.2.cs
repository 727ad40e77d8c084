/*
 * Describes the status bar as a script component with two children in fixed order: a breadcrumb
 * built from the status bar's breadcrumb values, then a version indicator showing the
 * last-refreshed text. A component of another type returns null instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for StatusbarRenderer.
	/// </summary>
	internal class StatusbarRenderer : IComponentRenderer
	{
		static readonly String CONS_STATUSBAR         = "bobj.crv.newStatusbar";
		static readonly String CONS_BREADCRUMB = "bobj.crv.newStatusbarBreadcrumb";
		static readonly String CONS_VERSION_INDICATOR = "bobj.crv.newStatusbarVersionIndicator";

		static readonly String ARGS_ID = "id";
		static readonly String ARGS_VALUES = "values";
		static readonly String ARGS_VALUE = "value";

		#region IComponentRenderer Members

		public JsonObject GetJSONObject(IComponent component)
		{
			Statusbar statusbar = component as Statusbar;
			if (statusbar == null)
				return null;

			ScriptComponent scriptComp = new ScriptComponent(CONS_STATUSBAR);
			// The id is the container's unique UI id plus "_statusbar", for example
			// "v1_statusbar".
			scriptComp.AddArgument(ARGS_ID, statusbar.ViewerContainer.UniqueUIID + "_statusbar");

			// bread crumb
			IList arrayValues = statusbar.GetBreadcrumbValues();
			scriptComp.AddChild(CreateStatusbarBreadCrumb(arrayValues));
			
			// version indicator
			String lastRefreshed = statusbar.GetLastRefreshedDate();
			scriptComp.AddChild(CreateStatusbarVersionIndicator(lastRefreshed));

			return scriptComp.toJSON();
		}

		ScriptComponent CreateStatusbarBreadCrumb( IList values )
		{
			ScriptComponent scriptComp = new ScriptComponent(CONS_BREADCRUMB);

			// Wraps the breadcrumb list in a JsonArray and passes it as the "values" argument.
			JsonArray jsonValues = new JsonArray(values);
			scriptComp.AddArgument(ARGS_VALUES, jsonValues);

			return scriptComp;
		}

		/// <summary>
		/// Passes the last-refreshed text unchanged as the indicator's single "value" argument.
		/// </summary>
		ScriptComponent CreateStatusbarVersionIndicator( String text )
		{
			ScriptComponent scriptComp = new ScriptComponent(CONS_VERSION_INDICATOR);

			scriptComp.AddArgument(ARGS_VALUE, text);

			return scriptComp;
		}

		#endregion
	}
}
