/*
 * Fills SearchPanel.html with the pixel size of the search results area, both values derived from
 * the left panel size.
 */
namespace AlraLios.Web.DesignTimeRender
{
    using System.Web.UI.WebControls;
    using AlraLios.Web.Components;

internal class SearchPanelDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
{

        private readonly string RESOURCE_NAME = "SearchPanel.html";

        private readonly string KEY_SEARCH_RESULTS_HEIGHT = "{SEARCH_RESULTS_HEIGHT}";

        private readonly string KEY_SEARCH_RESULTS_WIDTH = "{SEARCH_RESULTS_WIDTH}";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        /// <summary>
        /// Height is left panel height minus 58px (40 for find and progress bar, 18 for input);
        /// width is left panel width minus 46px, so a 236px panel gives 190px.
        /// </summary>
        public string GetHTML(IViewerComponent component)
        {
            // Checks if the component appropriate.
            SearchPanel searchPanel = component as SearchPanel;
            // Returns null for any component that is not a SearchPanel.
            if (searchPanel == null) return null;

            // updates the search results height.
            UpdateTemplate(KEY_SEARCH_RESULTS_HEIGHT, DesignTimeHelper.GetSearchPanelResultsHeight(searchPanel));

            // updates the search results width.
            UpdateTemplate(KEY_SEARCH_RESULTS_WIDTH, DesignTimeHelper.GetSearchPanelResultsWidth(searchPanel));

            return Template;
        }
    }
}
