/*
 * Describes the report album, a tabbed set of report views, for the client: its initial tab index,
 * whether a drilldown tab is shown, an optional breadcrumb child, and the views that need
 * rendering.
 */
using System;

using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
    internal class ReportAlbumRenderer : IComponentRenderer
    {
        private const string REPORT_ALBUM_CONST = "bobj.crv.newReportAlbum";
        private const string INIT_TAB_IDX       = "initTabIdx";
        private const string DISPLAY_DRILLDOWN_TAB= "displayDrilldownTab";
        
        /// <summary>
        /// It returns the JSON representation of the report album
        /// component.
        /// </summary>
        /// <param name="component">The ReportAlbum component to render.</param>
        /// <returns>JSONObject instance</returns>
        public JsonObject GetJSONObject(IComponent component)
        {
            if (!(component is ReportAlbum))
                throw new System.ArgumentException();

            ReportAlbum album = (ReportAlbum)component;
            if (album == null)
                return null;
            
            ScriptComponent sc = new ScriptComponent(REPORT_ALBUM_CONST);
            sc.AddArgument(INIT_TAB_IDX, album.CurrentViewIndex);
            // The drilldown tab flag is true only when the container displays the page and the
            // album also asks for the tab.
            sc.AddArgument(DISPLAY_DRILLDOWN_TAB, album.ViewerContainer.DisplayPage && album.DisplayDrilldownTab);
            
            BreadcrumbComponent breadcrumb = album.Breadcrumb;
            // Breadcrumb is read without a null check, so the album must always have one.
            if (breadcrumb.NeedsRendering)
            {
                sc.AddChild(breadcrumb.GetJSONObject());
            }
            
            // render the report views only when the active view's page is displayed
            if (album.ActiveView != null && album.ActiveView.ReportPage.DisplayPage)
            {
                for (int i = 0; i < album.ReportViews.Count; i++)
                {
                    // Entries that are not ReportView instances become null through the as cast
                    // and are skipped, as are views that do not need rendering.
                    ReportView view = album.ReportViews[i] as ReportView;
                    if (view != null && view.NeedsRendering) sc.AddChild(view.GetJSONObject());
                }
            }

            return sc.toJSON();
        }
    }
}
