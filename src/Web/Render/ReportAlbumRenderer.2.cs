/*
 * Describes the report album with its starting tab index and drilldown-tab flag. Each report view
 * that needs rendering is added as a child, in list order.
 */
using System;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ReportAlbumRenderer.
	/// </summary>
	internal class ReportAlbumRenderer : IComponentRenderer
	{
		private const string REPORT_ALBUM_CONST = "bobj.crv.newReportAlbum";

		private const string INIT_TAB_IDX = "initTabIdx";
		private const string DISPLAY_DRILLDOWN_TAB = "displayDrilldownTab";

		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is ReportAlbum))
			{
				throw new ArgumentException();
			}
			ReportAlbum reportAlbum = (ReportAlbum) component;;
			if (reportAlbum == null)
			{
				return null;
			}

			ScriptComponent scriptComp = new ScriptComponent(REPORT_ALBUM_CONST);
			scriptComp.AddArgument(INIT_TAB_IDX, reportAlbum.CurrentViewIndex);
			// The drilldown tab is shown only when the container displays the page and the album
			// also enables the tab.
			scriptComp.AddArgument(DISPLAY_DRILLDOWN_TAB, reportAlbum.ViewerContainer.DisplayPage && reportAlbum.DisplayDrilldownTab);

			// Children are added only when there is an active view whose page is displayed.
			// Entries that are not ReportView instances, or that do not need rendering, are
			// skipped.
			if (reportAlbum.ActiveView != null && reportAlbum.ActiveView.ReportPage.DisplayPage)
			{
				for (int i = 0; i < reportAlbum.ReportViews.Count; i++)
				{
					ReportView view = reportAlbum.ReportViews[i] as ReportView;
					if (view != null && view.NeedsRendering)
					{
						scriptComp.AddChild(view.GetJSONObject());
					}
				}
			}
			return scriptComp.toJSON();
		}
	}
}
