/*
 * Serializes the search panel's state and hits into a client constructor call. A clear request
 * sends only a clearResults flag; otherwise the state carries the search text and finish status,
 * resume data and match options while the search is unfinished, totals and contexts for a new
 * search, and one JSON entry per hit with an HTML title, a description and the path needed to
 * drill to it.
 */
namespace AlraLios.Web.Render
{
    using System;
    using AlraLios.FenraBex.Engine;
    using AlraLios.ReportAppServer.DataDefModel;
    using AlraLios.ReportSource;
    using AlraLios.Shared;
    using AlraLios.Shared.Json;
    using AlraLios.Shared.Search;
    using AlraLios.Web;
    using AlraLios.Web.Components;

internal class SearchPanelRenderer : IComponentRenderer
{
    private const string SEARCH_COMPONENT_CONS = "bratevia.crv.newSearchPanel";

    public JsonObject GetJSONObject(IComponent component)
    {
        // Non-SearchPanel components, null included, throw ArgumentException.
        if (!(component is SearchPanel)) throw new ArgumentException();

        SearchPanel searchPanel = (SearchPanel) component;
        if (searchPanel == null || searchPanel.ViewerContainer == null) return null;

        ViewerContainer viewerContainer = searchPanel.ViewerContainer;
        ReportAgent reportAgent = viewerContainer.ReportAgentBase as ReportAgent;

        ScriptComponent searchComponent = new ScriptComponent(SEARCH_COMPONENT_CONS);
        JsonObject stateObject = new JsonObject();

        if (searchPanel.ClearResults)
        {
            //Clear result command.
            stateObject.Set("clearResults", searchPanel.ClearResults);
            searchComponent.AddArgument("state", stateObject);
        }
        else
        {
            stateObject.Set("searchText", searchPanel.SearchText);

                // Equals is called on SearchSubreportName, so it must be non-null here; an empty
                // name omits the key.
                if (!searchPanel.SearchSubreportName.Equals(string.Empty))
                    stateObject.Set("subreportName", searchPanel.SearchSubreportName);
             

            stateObject.Set("isFinished", searchPanel.IsSearchFinished());
            // These fields let the client resume the search: the last page searched and the group
            // paths still left.
            if (!searchPanel.IsSearchFinished())
            {
              
                    
                    stateObject.Set("lastPageNumber", searchPanel.LastPageSearched);

                    stateObject.Set("remainingGroupPaths", SearchHelper.ConvertGroupPathsToJSONArray(searchPanel.RemainingGroupPaths));
                

                stateObject.Set("isMatchCase", searchPanel.IsMatchCase);
                stateObject.Set("isMatchWholeWordOnly", searchPanel.IsMatchWholeWordOnly);
                stateObject.Set("isFindFirstN", searchPanel.IsFindFirstN);
            }

            // Only a new search sends the total group path count, plus the subreport and drilldown
            // contexts when each is non-null.
            if (searchPanel.IsNewSearch)
            {
                stateObject.Set("totalNumOfGroupPaths", searchPanel.TotalNumberOfGroupPaths);
                if (null != searchPanel.SearchSubreportContext) stateObject.Set("searchSubreportRequestContext", searchPanel.SearchSubreportContext.TOJSON());
                if (null != searchPanel.SearchDrilldownGroupPath) stateObject.Set("searchDrilldownGroupPath", searchPanel.SearchDrilldownGroupPath.TOJSON());

            }

            searchComponent.AddArgument("state", stateObject);

            // foundItems is omitted entirely when there are no results, not sent as an empty
            // array.
            if (searchPanel.SearchResults.Count > 0)
            {
                JsonArray resultList = new JsonArray();

                foreach (SearchPath currentpath in searchPanel.SearchResults)
                {
                    resultList.Add(GetSearchResultComponent(currentpath, searchPanel.SearchSubreportContext));
                }

                searchComponent.AddArgument("foundItems", resultList);
            }
        }

        return searchComponent.toJSON();
    }

    /// <summary>
    /// Get the search result component given the search result path.
    /// </summary>
    private JsonObject GetSearchResultComponent(SearchPath currentpath, SubreportContext subreportContext)
    {
        // Each hit becomes title, desc and drillGroupPath; drillGroupPath always has pageNumber
        // and objectPath and gets groupPath and subrpt only when present.
        JsonObject resultItem = new JsonObject();

        resultItem.Set("title", CreatePathTitle(currentpath.ContextString, currentpath.ContextHitStart, currentpath.ContextHitEnd));
        resultItem.Set("desc", CreatePathDescription(currentpath.GroupName, currentpath.PageNumber, currentpath.GroupPath));

        JsonObject drillGroupPath = new JsonObject();
        if (null != currentpath.GroupPath)
        {
            drillGroupPath.Set("groupPath", CreateGroupPathJSON(currentpath));
        }

        drillGroupPath.Set("pageNumber", currentpath.PageNumber);
        drillGroupPath.Set("objectPath", SharedUtils.ConvertIntArrayToString(currentpath.GetStackArray()));

        if (null != subreportContext) drillGroupPath.Set("subrpt", subreportContext.TOJSON());
        resultItem.Set("drillGroupPath", drillGroupPath);

        return resultItem;
    }

    /// <summary>
    /// Creates a drillgrouppath JSON component maintaining the convention used between the web layer and the client lib swf.
    /// </summary>
    private JsonObject CreateGroupPathJSON(SearchPath path)
    {
        JsonObject drillPath = new JsonObject();
        // Keys whose source value is null are left out rather than sent as null.
        if (null != path.GroupPath) drillPath.Set("context", SharedUtils.ConvertIntArrayToString(path.GroupPath));
        if (null != path.GroupName) drillPath.Set("name", path.GroupName);
        if (null != path.GroupNamePath) drillPath.Set("namePath", path.GroupNamePath);

        return drillPath;
    }

    /// <summary>
    /// Create the title that would display on Search Panel's 'desc' pass to client.
    /// </summary>
    private string CreatePathDescription(string groupName, int pageNumber, int[] groupPath)
    {
        string pathDescription = string.Empty;
        // The group name prefix needs both a non-empty name and a group path; "East" with a path
        // gives "East, " followed by the localized ID_Page text formatted with the page number.
        if (null != groupName && groupName.Length > 0 && null != groupPath)
        {
            pathDescription = groupName + ", ";
        }
        pathDescription += string.Format(ViewerSys.GetString("ID_Page"), pageNumber);

        return pathDescription;
    }

    /// <summary>
    /// Create the title that would display on Search Panel's 'title' pass to client.
    /// </summary>
    private string CreatePathTitle(string contextString, int hitStart, int hitEnd)
    {
        string pathtitle = string.Empty;
        // Example: context "total sales", hitStart 6, hitEnd 11 gives "total <b>sales</b>"; each
        // piece is HTML-encoded but the b tags stay raw. The range must satisfy 0 <= hitStart <=
        // hitEnd <= length, or Substring throws.
        if (hitStart > 0)
        {
            pathtitle += System.Web.HttpUtility.HtmlEncode(contextString.Substring(0, hitStart));
        }

        pathtitle += "<b>" + System.Web.HttpUtility.HtmlEncode(contextString.Substring(hitStart, hitEnd - hitStart)) + "</b>";

        if (hitEnd < contextString.Length)
        {
            pathtitle += System.Web.HttpUtility.HtmlEncode(contextString.Substring(hitEnd, contextString.Length - hitEnd));
        }

        return pathtitle;
    }
}
}
