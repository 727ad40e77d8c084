/*
 * Runs a text search over a report's group nodes in time-limited batches and handles selection of
 * a hit. A search event fills RemainingGroupPaths from the totaller tree for a new search, or from
 * the request for a continued one. DoSearch then works through the nodes in order. For each node
 * it asks the report source for the next page with the text and collects every hit on it as a
 * SearchPath. When time runs out, RemainingGroupPaths and LastPageSearched record where to resume.
 * Selecting a hit fires UpdateHistory, drills into its group, and sets the highlight and page.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using log4net;
using System.IO;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared.Search;
using AlraLios.Web.Render;
using AlraLios.FenraBex;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.Web.Services;

namespace AlraLios.Web.Components
{
    internal class SearchPanel : ViewerComponentBase
    {
        /// <summary>
        /// The count of queued group nodes, taken when a new search starts; continued searches do
        /// not recompute it.
        /// </summary>
        private int _totalNumberOfGroupPaths;
        private bool _isNewSearch;
        private bool _isMatchCase;
        private bool _isMatchWholeWordOnly;
        private bool _isFindFirstN;

        private List<SearchPath> _searchResults = new List<SearchPath>();
        private List<TotallerTreeNode> _remainingGroupPaths = new List<TotallerTreeNode>();
        /// <summary>
        /// -1 means no page is in progress for the head node; any other value is the page after
        /// which SearchInGroupPath resumes.
        /// </summary>
        private int _lastPageSearched = -1;
        private string _searchText = string.Empty;
        private bool _clearResults = false;

        private DateTime _startSearchTime;
        private string _searchSubreportName = string.Empty;
        /// <summary>
        /// Subreport and drill-down contexts kept with a search so a continued request can put the
        /// agent back into them; see RestoreContextsForOldSearch and RestoreContextsAfterSearch.
        /// </summary>
        private SubreportContext _searchSubreportContext = null;
        private TotallerNodeID _searchDrilldownGroupPath = null;

        private static readonly ILog log = LogManager.GetLogger(typeof(SearchPanel));

        internal event UpdateNavigationHistoryEventHandler UpdateHistory;

        /// <summary>
        /// The time budget per request. After 500 ms a batch stops once 20 results are held, and
        /// after 4000 ms it stops regardless; see IsStopSearch.
        /// </summary>
        long MIN_SEARCH_TIME = 500; // miliseconds
        long MAX_SEARCH_TIME = 4000; // miliseconds
        int MAX_BATCH_SIZE = 20;

        public SearchPanel(ViewerContainer vc) : base(vc)
        {
        }

        /// <summary>
        /// The setter stores a copy of the given list, so later changes to the caller's list are
        /// not seen. The getter recreates an empty list if the field is null.
        /// </summary>
        public List<SearchPath> SearchResults
        {
            get
            {
                if (_searchResults == null)
                    _searchResults = new List<SearchPath>();
                return _searchResults;
            }
            set
            {
                _searchResults = new List<SearchPath>(value);
            }
        }

        public List<TotallerTreeNode> RemainingGroupPaths
        {
            get
            {
                if (_remainingGroupPaths == null)
                    _remainingGroupPaths = new List<TotallerTreeNode>();
                return _remainingGroupPaths;
            }
            set
            {
                _remainingGroupPaths = new List<TotallerTreeNode>(value);
            }
        }

        public int LastPageSearched
        {
            get { return _lastPageSearched; }
            set { _lastPageSearched = value; }
        }

        public string SearchText
        {
            get
            {
                if (_searchText == null)
                    _searchText = string.Empty;
                return _searchText;
            }
            set { _searchText = value; }
        }

        public int TotalNumberOfGroupPaths
        {
            get { return _totalNumberOfGroupPaths; }
            set { _totalNumberOfGroupPaths = value; }
        }

        public bool IsNewSearch
        {
            get { return _isNewSearch; }
            set { _isNewSearch = value; }
        }

        public bool IsMatchCase
        {
            get { return _isMatchCase; }
            set { _isMatchCase = value; }
        }

        public bool IsMatchWholeWordOnly
        {
            get { return _isMatchWholeWordOnly; }
            set { _isMatchWholeWordOnly = value; }
        }

        public bool IsFindFirstN
        {
            get { return _isFindFirstN; }
            set { _isFindFirstN = value; }
        }

        public bool ClearResults
        {
            get { return _clearResults; }
            set { _clearResults = value; }
        }

        public string SearchSubreportName
        {
            get
            {
                if (_searchSubreportName == null)
                    _searchSubreportName = string.Empty;
                return _searchSubreportName;
            }
            set { _searchSubreportName = value; }
        }

        public SubreportContext SearchSubreportContext
        {
            get { return _searchSubreportContext; }
            set { _searchSubreportContext = value; }
        }

        public TotallerNodeID SearchDrilldownGroupPath
        {
            get { return _searchDrilldownGroupPath; }
            set { _searchDrilldownGroupPath = value; }
        }

        /// <summary>
        /// Dispatches on which key is present. "searchAll" takes precedence when both are set, and
        /// events with neither key are ignored.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            if (!jsonEventArgs.IsNull("searchAll"))
            {
                HandleSearch(jsonEventArgs);
            }
            else if (!jsonEventArgs.IsNull("selectSearchItem"))
            {
                HandleSelectSearchItem(jsonEventArgs);
            }
        }

        private void FireUpdateNavigationHistoryEvent()
        {
            UpdateNavigationHistoryEventHandler historyHandler = UpdateHistory;
            if (historyHandler != null)
                historyHandler(this, new UpdateNavigationHistoryEventArgs());
        }

        private void HandleSearch(JsonObject jsonEventArgs)
        {
            if (!jsonEventArgs.IsNull("searchAll"))
            {
                // Reload requests skip the search, leaving results and resume state unchanged.
                if (ViewerContainer.IsReloadRequest)
                    return;
                // A search response updates only this panel. The toolbar, report album, group
                // tree, parameter panel and status bar are marked as not needing rendering, and
                // the view state is left out of the async response.
                ViewerContainer.Toolbar.NeedsRendering = false;
                ViewerContainer.ReportAlbum.NeedsRendering = false;
                ViewerContainer.LeftPanel.ToolPanel.GroupTree.NeedsRendering = false;
                ViewerContainer.LeftPanel.ToolPanel.ParamPanel.NeedsRendering = false;
                ViewerContainer.Statusbar.NeedsRendering = false;
                ViewerContainer.IsSaveStateInAsyncResponse = false;
                
                IsFindFirstN = jsonEventArgs.GetBooleanOptional("isFindFirstN");
                IsMatchCase = jsonEventArgs.GetBooleanOptional("isMatchCase");
                IsMatchWholeWordOnly = jsonEventArgs.GetBooleanOptional("isMatchWholeWordOnly");
                // isNewSearch defaults to true, so a request that omits it starts over from the
                // totaller tree. lastPageNumber defaults to -1, meaning no page is in progress.
                IsNewSearch = jsonEventArgs.GetBooleanOptional("isNewSearch", true);
                LastPageSearched = jsonEventArgs.GetIntOptional("lastPageNumber", -1);
                SearchText = (string)SharedUtils.Decode(jsonEventArgs.GetStringOptional("searchAll"));

                // A continued search rebuilds its node queue and its saved subreport and
                // drill-down contexts from the request. A context missing from the request leaves
                // the current value in place.
                if (!IsNewSearch)
                {
                    RemainingGroupPaths = SearchHelper.ConvertJSONArrayToGroupPathList(
                        jsonEventArgs.GetJsonArrayOptional("remainingGroupPaths"));
                    JsonObject subreportRequestContext = jsonEventArgs.GetJsonObjectOptional("searchSubreportRequestContext");
                    if (subreportRequestContext != null)
                        SearchSubreportContext = SubreportContext.FromJSON(subreportRequestContext);
                    JsonObject drilldownGroupPath = jsonEventArgs.GetJsonObjectOptional("searchDrilldownGroupPath");
                    if (drilldownGroupPath != null)
                        SearchDrilldownGroupPath = TotallerNodeID.FromJSON(drilldownGroupPath);
                }
                SearchOptions searchOptions = new SearchOptions(IsMatchCase, IsMatchWholeWordOnly);
                DoSearch(searchOptions);
            }
        }

        private void HandleSelectSearchItem(JsonObject jsonEventArgs)
        { 
            // The history event fires before the drill-down and page change below, so listeners
            // see the view as it was before the hit was selected.
            FireUpdateNavigationHistoryEvent();
            if (!jsonEventArgs.IsNull("selectSearchItem"))
            {
                JsonObject selectSearchItem = jsonEventArgs.GetJsonObject("selectSearchItem");
                // A missing page number falls back to page 1.
                int pageNumber = selectSearchItem.GetIntOptional("pageNumber", 1);
                string objectPath = selectSearchItem.GetStringOptional("objectPath");
                JsonObject groupPathJson = selectSearchItem.GetJsonObjectOptional("groupPath");
                
                ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
                if (agent == null)
                {
                    log.Error("ReportAgent is null and search item cannot be selected");
                    return;
                }
                
                TotallerNodeID groupContext = null;
                if (groupPathJson != null)
                {
                    // The group path string is converted to an int array, and its length becomes
                    // the group level; for example, a three-element path gives level 3. An empty
                    // or missing string leaves path and level unset, while the name path and name
                    // are still copied.
                    groupContext = new TotallerNodeID();
                    string groupPath = groupPathJson.GetStringOptional("context");
                    if (groupPath != null && groupPath.Length > 0)
                    {
                        groupContext.GroupPath = SharedUtils.ConvertStringToIntArray(groupPath);
                        groupContext.GroupLevel = (short)groupContext.GroupPath.Length;
                    }

                    string groupNamePath = groupPathJson.GetStringOptional("namePath");
                    groupContext.GroupNamePath = groupNamePath;

                    string groupName = groupPathJson.GetStringOptional("name");
                    groupContext.GroupName = groupName;

                }

                // groupContext is null when the item carries no group path, and it is passed on as
                // is.
                ViewerContainer.ReportAlbum.DrillDown(groupContext);
                // The selected item's object path becomes the hit path of a new highlight, which
                // is set on both the agent and the report album so they agree.
                HighlightContent hltContent = new HighlightContent();
                hltContent.HitPath = objectPath;
                agent.Highlight = hltContent;
                ViewerContainer.ReportAlbum.Highlight = agent.Highlight;

                agent.PageRequestContext.PageNumber = pageNumber;
                JsonObject subreportContext = selectSearchItem.GetJsonObjectOptional("subrpt");
                // A hit without subreport data clears any subreport context left on the agent's
                // page request.
                if (subreportContext != null)
                    agent.PageRequestContext.SubreportContext = SubreportContext.FromJSON(subreportContext);
                else
                    agent.PageRequestContext.SubreportContext = null;
            }
        }

        protected override AlraLios.Web.DesignTimeRender.IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new AlraLios.Web.DesignTimeRender.SearchPanelDesignTimeRenderer();
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new SearchPanelRenderer();
        }

        /// <summary>
        /// Takes nodes from the head of RemainingGroupPaths. A node is removed only after
        /// SearchInGroupPath reports it fully searched, so a batch cut short leaves the unfinished
        /// node first for the next request.
        /// </summary>
        private void DoSearch(SearchOptions options)
        {
            if (IsNewSearch)
            {
                // TotalNumberOfGroupPaths is taken right after the queue is built, before any node
                // is removed.
                GenerateContextsForNewSearch();
                TotalNumberOfGroupPaths = RemainingGroupPaths.Count;
            }
            else
            {
                RestoreContextsForOldSearch();
            }
                        
            // The time budget restarts on every request, so each continued request gets its own
            // 500 ms and 4000 ms limits.
            _startSearchTime = DateTime.Now;

            while (RemainingGroupPaths.Count > 0)
            {
                TotallerTreeNode node = RemainingGroupPaths[0];

                if (SearchInGroupPath(node, options))
                {
                    RemainingGroupPaths.RemoveAt(0);
                }
                else // Out of time/MAX_BATCH_SIZE
                {
                    break;
                }
            }

            // DON'T Reset TotallerNodeID and SubreportContext until next search is finished
            if (RemainingGroupPaths.Count == 0 && LastPageSearched == -1 && !IsNewSearch)
            {
                RestoreContextsAfterSearch();
            }
        }

        /// <summary>
        /// Searches one group node page by page. It returns true once no further match is found,
        /// and false when the time budget runs out first. Example: with LastPageSearched 4 it
        /// resumes at page 5; if FindText then returns 7, every hit on page 7 is collected and the
        /// next lookup starts at 8.
        /// </summary>
        private bool SearchInGroupPath(TotallerTreeNode node, SearchOptions options)
        {
            int startPageNumber = 1;
            int pageNumber = -1;

            // If not a new search, set start page number to last page searched + 1
            if (LastPageSearched != -1)
            {
                startPageNumber = LastPageSearched + 1;
                LastPageSearched = startPageNumber;
            }

            // Keep searching for each instance in a page until we reach the end of
            // the page.  After that, go to next page.
            while (true)
            {
                // Check if it is time to stop searching.
                if (IsStopSearch())
                {
                    // Saves the page whose hits were collected most recently in this call, or -1
                    // if none yet. The false result makes DoSearch keep this node at the head of
                    // the queue.
                    LastPageSearched = pageNumber;
                    return false;
                }

                // Asks the report source for a page with the text, starting from startPageNumber.
                // A result of -1, which is also returned when there is no report source, is
                // treated as no more matches and finishes this node.
                pageNumber = FindText(SearchText, startPageNumber, node);
                if (pageNumber != -1)
                {
                    // In case current page number is smaller than 
                    // the start page number, skip searching
                    if (startPageNumber > pageNumber)
                    {
                        LastPageSearched = -1;
                        return true;
                    }

                    PageObject pageObject = GetPage(pageNumber, node);

                    Stack<int> pathIds = null;
                    SearchPath result = null;
                    // Each call continues from the previous hit's path stack, which is null on the
                    // first call, so successive calls return successive hits on the page until one
                    // returns null. A page that failed to load yields no hits, but the loop still
                    // moves on to the next page.
                    do
                    {
                        result = pageObject == null ? null : pageObject.GetSearchStrategy().SearchForString(pathIds, options, SearchText);

                        if (result != null)
                        {
                            result.PageNumber = pageNumber;
                            result.GroupPath = node.GroupPath;
                            result.GroupName = node.GroupName;
                            result.GroupNamePath = node.GroupNamePath;
                            SearchResults.Add(result);
                            pathIds = result.HitPathStack;
                        }
                    } while (result != null);

                    startPageNumber = pageNumber + 1;
                }
                else
                {
                    LastPageSearched = -1;
                    return true;
                }
            }
        }

        /// <summary>
        /// Returns null when there is no report source or when fetching or parsing the page throws.
        /// The exception is logged instead of ending the search.
        /// </summary>
        private PageObject GetPage(int pageNumber, TotallerTreeNode node)
        {
            PageRequestContext prc = GetPageRequestContext(pageNumber, node);
            if (ViewerContainer.ReportSource != null)
            {
                try
                {
                    Stream pageStream = ViewerContainer.ReportSource.GetPage(prc);
                    PageObjectFactory factory = new PageObjectFactory();
                    return factory.GetPage(pageStream);
                }
                catch (Exception pageExc)
                {
                    log.Error("Failed to get page while searching", pageExc);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a request for one page. Report state and any subreport context come from the
        /// agent's page request context, and the node's group path and name become the view
        /// context, so the request targets that group.
        /// </summary>
        private PageRequestContext GetPageRequestContext(int pageNumber, TotallerTreeNode node)
        {
            PageRequestContext prc = new PageRequestContext();
            if (ViewerContainer.ReportAgentBase != null 
                && ViewerContainer.ReportAgentBase.RequestContext != null 
                && ViewerContainer.ReportAgentBase.RequestContext.ReportState != null)
            {
                ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
                prc.ReportState = agent.PageRequestContext.ReportState;
                if (agent.PageRequestContext.SubreportContext != null)
                    prc.SubreportContext = agent.PageRequestContext.SubreportContext;
            }

            if (node != null)
            {
                TotallerNodeID viewContext = new TotallerNodeID();
                viewContext.GroupPath = node.GroupPath;
                viewContext.GroupName = node.GroupName;
                prc.ViewContext = viewContext;
            }

            prc.PageNumber = pageNumber;
            return prc;
        }

        private int FindText(string textToSearch, int startPageNumber, TotallerTreeNode node)
        {
            FindTextRequestContext findTextRequestContext = new FindTextRequestContext(textToSearch, GetPageRequestContext(startPageNumber, node));
            if (ViewerContainer.ReportSource != null)
            {
                return ViewerContainer.ReportSource.FindText(findTextRequestContext);
            }
            return -1;
        }

        /// <summary>
        /// Stops after 500 ms once at least 20 results are held, or after 4000 ms in any case.
        /// Example: at 600 ms with 25 results it stops; at 600 ms with 10 it continues; at 4100 ms
        /// it stops with any count. The count covers every entry in SearchResults.
        /// </summary>
        private bool IsStopSearch()
        {
            TimeSpan diff = DateTime.Now - _startSearchTime;
            if ((diff.TotalMilliseconds > MIN_SEARCH_TIME) && (SearchResults.Count >= MAX_BATCH_SIZE) ||
                (diff.TotalMilliseconds > MAX_SEARCH_TIME))
                return true;
            return false;
        }

        /// <summary>
        /// Fetches the whole totaller tree and queues nodes depth-first. With no drill-down, the
        /// walk starts at the tree root. When the page context has a group path, it starts at the
        /// first subgroup of the matching subtree's root, falling back to the tree root if there is
        /// no subtree or it has no subgroups. The current subreport context is saved too, and a
        /// non-empty tab text is preferred over the subreport name.
        /// </summary>
        private void GenerateContextsForNewSearch()
        {
            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent != null)
            {
                TotallerTree totallerTree = agent.FetchTotaller(TotallerOp.FetchAll, null);
                if (totallerTree != null)
                {
                    TotallerTreeNode currentGroup = totallerTree.TreeRoot;
                    TotallerNodeID viewContext = null;
                    if (agent.PageRequestContext != null)
                        viewContext = agent.PageRequestContext.ViewContext;

                    if (viewContext != null && viewContext.GroupPath != null && viewContext.GroupPath.Length > 0)
                    {
                        int[] pathArray = viewContext.GroupPath;
                        TotallerTree subtree = totallerTree.findSubtree(pathArray);
                        if (subtree != null)
                        {
                            TotallerTreeNode totallerTreeNode = subtree.TreeRoot;
                            TotallerTreeNodes groupNodes = totallerTreeNode.SubGroupNodes;
                            if (totallerTreeNode != null && groupNodes.Count > 0)
                                currentGroup = groupNodes[0];
                        }
                    }
                    BuildRemainingGroupPaths(currentGroup);
                }
                
                if (agent.PageRequestContext != null && agent.PageRequestContext.SubreportContext != null)
                {
                    SearchSubreportContext = agent.PageRequestContext.SubreportContext;
                    SearchSubreportName = SearchSubreportContext.SubreportName;
                    string tabText = SearchSubreportContext.TabText;
                    if (tabText != null && tabText.Length > 0)
                        SearchSubreportName = tabText;
                }
            }
        }

        /// <summary>
        /// Puts the saved subreport context back on the agent; a null saved value clears the
        /// agent's subreport context.
        /// </summary>
        private void RestoreContextsForOldSearch()
        {
            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent != null && agent.PageRequestContext != null)
            {
                agent.PageRequestContext.SubreportContext = SearchSubreportContext;
            }
        }

        /// <summary>
        /// Also sets the agent's view context to the drill-down group path saved from the request.
        /// DoSearch calls this only after a continued search has finished.
        /// </summary>
        private void RestoreContextsAfterSearch()
        {
            RestoreContextsForOldSearch();

            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent != null && agent.PageRequestContext != null)
            {
                agent.PageRequestContext.ViewContext = SearchDrilldownGroupPath;
            }
        }

        /// <summary>
        /// Adds nodes in pre-order: the node itself, then each child's subtree in turn. Example:
        /// root R with children A (which has child A1) and B gives R, A, A1, B.
        /// </summary>
        private void BuildRemainingGroupPaths(TotallerTreeNode node)
        {
            if (node != null)
                RemainingGroupPaths.Add(node);
            if (node.NumberOfChildren > 0)
                foreach (TotallerTreeNode current in node.SubGroupNodes)
                    BuildRemainingGroupPaths(current);
        }

        /// <summary>
        /// Finished means no nodes are queued and no page is in progress. DoSearch uses the same
        /// test before restoring contexts, and additionally requires a continued search.
        /// </summary>
        public bool IsSearchFinished()
        {
            return (RemainingGroupPaths.Count == 0 && LastPageSearched == -1);
        }
    }
}
