using System;
using System.Data;
using System.Collections;
using System.Drawing;

using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;
using System.Resources;
using log4net;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using System.Drawing.Printing;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Stores a view of a report. In the multiple report albums case, it contains the needed
    /// states to put a report back to the same state (i.e. same page, same drilldown path)
    /// as the last time it was viewed.
    /// </summary>
     internal class ReportAlbum : ViewerComponentBase
    {

        private ArrayList _viewList;


        /// <summary>
        /// The index of the current view into the view list. "-1" means to go back to the
        /// main report.
        /// </summary>
        private int _currentViewIndex = -1;

        /// <summary>
        /// Flags the report album to render the drilldown tabs or not.
        /// </summary>
        private bool _displayDrilldownTab = false;
        private Hashtable _lastPageNumbers;
        private Hashtable _lastPageNumberKnowns;
        private HighlightContent _highlight = null;
        private bool _renderHighlight = false;
        private bool _isInSubreport = false;

        private string[] _reportAlbumOrder = new string[0];
        private BreadcrumbComponent breadcrumb = null;
        private bool _displayBreadcrumb = true;

        public ReportAlbum(ViewerContainer viewerContainer) : base(viewerContainer)
        {
            _viewList = new ArrayList();
            breadcrumb = new BreadcrumbComponent(viewerContainer);

            _lastPageNumbers = new Hashtable();
            _lastPageNumberKnowns = new Hashtable();
            _renderHighlight = false;
            // When the agent resets its request context, the album is emptied first. After the
            // reset, search results, history and last-page caches are cleared and the main view is
            // rebuilt.
            viewerContainer.ReportAgentBase.ResetRequestContextEventHandler += new ResetRequestContextEventHandler(OnResetRequestContext);
            viewerContainer.ReportAgentBase.AfterResetRequestContextEventHandler += new AfterResetRequestContextEventHandler(AfterResetRequestContext);
        }

        #region Highlight

        public HighlightContent Highlight
        {
            get
            {
                return _highlight;
            }
            set
            {
                // RenderHighlight follows whether a highlight is set.
                RenderHighlight = (!(value == null));
                _highlight = value;
            }
        }
        public bool RenderHighlight
        {
            get
            {
                return _renderHighlight;
            }
            set
            {
                _renderHighlight = value;
            }
        }
        #endregion

        #region Report Album support
        /// <summary>
        /// Create the initial main view based on the ReportAgent in the ViewerContainer.
        /// </summary>
        public void PrepareAlbum()
        {
            // First, make sure the ReportAgent with its PageRequestContext
            // issues are all settled.   This will guarantee its PageRequestContext
            // gets updated with the corrent viewContext.
            // Then we update its corresponding ReportView's viewContext.

            UpdateCurrentViewToViewList();
            this.ViewerContainer.NavigationHistoryManager.CheckBackwardHistory();

            // if it's the first rendering, add the main view:
            if (_viewList.Count == 0)
            {
                // Note that we cannot do this in the constructor because the report request
                // has not been sent out yet. We cannot know if it's the main report or a subreport.
                AlraLios.Shared.SharedUtils.CurrentControl = this.ViewerContainer.ViewerControl;
                CurrentViewIndex = AddDistinctViewToViewList(ViewerSys.GetString("ID_MainReport"), null, new Hashtable());
            }
        }

        /// <summary>
        /// Clear background
        /// </summary>
        /// <param name="src"></param>
        /// <param name="args"></param>
        private void OnResetRequestContext(object src, ViewerEventArgs args)
        {
            ResetAlbum();           
        }

        private void AfterResetRequestContext(object src, ViewerEventArgs args)
        {
            LeftPanel leftPanel = ViewerContainer.LeftPanel;
            if (leftPanel != null)
            {
                ToolPanel toolPanel = leftPanel.ToolPanel;
                if (toolPanel != null)
                {
                    SearchPanel searchPanel = toolPanel.SearchPanel;
                    if(searchPanel != null)
                        searchPanel.ClearResults = true;
                }
            }

            ViewerContainer.NavigationHistoryManager.ClearHistory();
            ClearLastPageNumbers();
            PrepareAlbum();
        }

        /// <summary>
        /// PrepareAlbum guarantees at least one view, so index 0 exists.
        /// </summary>
        public ReportView GetMainReportView()
        {
            PrepareAlbum();
            return ReportViews[0] as ReportView;
        }

        public int CurrentViewIndex
        {
            get
            {
                return _currentViewIndex;
            }
            // Setting -1 or an out-of-range index deselects the old view and leaves the agent,
            // group tree and toolbar unchanged. Only an index that hits a non-null view replays
            // that view's stored context into the agent.
            set
            {
                // Clear off the select mark the current view
                if (_currentViewIndex >= 0 && _currentViewIndex < _viewList.Count
                    && _viewList[_currentViewIndex] != null)
                {
                    ReportView acell = _viewList[_currentViewIndex] as ReportView;
                    acell.IsSelected = false;
                }

                _currentViewIndex = value;

                // Set the current cell to be selected.
                // Also, update the Report Agent for the drill down context info (of the ViewerContainer)
                if (_currentViewIndex >= 0 && _currentViewIndex < _viewList.Count
                    && _viewList[_currentViewIndex] != null)
                {
                    ReportView currentView = _viewList[_currentViewIndex] as ReportView;
                    currentView.IsSelected = true;

                    if (currentView.Context != null)
                    {
                        JsonObject state = new JsonObject(currentView.Context);
                        // Passing DisplayCurrentPageAtTop makes the stored page number win only
                        // when the view was last shown from the top of a page. Otherwise the agent
                        // keeps its own page number.
                        UpdateRequestContext(state, currentView.DisplayCurrentPageAtTop);
                        // We don't have the need to update Context here, since its been done in the agent drill ops
                    }

                    if (ViewerContainer.LeftPanel != null)
                    {
                        ViewerContainer.LeftPanel.UpdateGroupTreeCurrentExpandedPaths(currentView.CurrentExpandedPaths);
                    }

                    if (ViewerContainer.Toolbar != null)
                    {
                        TotallerNodeID nodeId = ReportAgent.PageRequestContext.ViewContext;
                        SubreportContext subreportContext = ReportAgent.PageRequestContext.SubreportContext;
                        // Drill-up is possible from a group below level 0 or from inside a
                        // subreport, matching the two branches of HandleDrillUp.
                        ViewerContainer.Toolbar.IsDrillUpButtonDisabled = (((nodeId == null || nodeId.GroupLevel <= 0)
                            && subreportContext == null) ? true : false);
                        // Refresh is disabled while navigation has changed the report source, or
                        // when the view is not the main report.
                        ViewerContainer.Toolbar.IsRefreshButtonDisabled = (ViewerContainer.IsReportSourceChangedByNavigation ||
                            !currentView.isMainReport()) ? true : false;                  
                   }
                    if (ViewerContainer.NavigationHistoryManager != null)
                    {
                        ViewerContainer.NavigationHistoryManager.UpdateNavigationButtons();
                    }
                }
            }
        }



        /// <summary>
        /// The current view must be saved before the agent's context changes. That way the history
        /// event records the view being left, not the one being entered.
        /// </summary>
        private void BeforeDrillEvent()
        {
            // Update the current view before making a change to a new view
            UpdateCurrentViewToViewList();
            // The new view is going to be at the top of the page 
            UpdateNavigationHistoryEventArgs e = new UpdateNavigationHistoryEventArgs();
            // A drill always lands at the top of a page.
            e.IsDisplayAtTop = true;
            FireUpdateNavigationHistoryEvent(e);    // now fire to update history and cache pages
        }

        private void AfterDrillEvent()
        {
            // When drilling down occurs, a new entry is make in the Report Album if there isn't one for
            // the new view dragged into.
            // The selected cell is just moved to the new view dragged into.
            // We need to first update the current view's drill down path to the view list
            // track back to the current view. Call UpdateCurrentViewToViewList() to find a match.
            UpdateCurrentViewToViewList();

            // Pages cached for the old view do not belong to the new one.
            ReportView view = ActiveView;
            if (view != null)
                view.ClearCachedPages = true;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets a read-only list of the views in this report album.
        /// </summary>
        public ArrayList ReportViews
        {
            get
            {
                return _viewList;
            }
        }

        /// <summary>
        /// Flags the ReportAlbum to render the drilldown tabs or not.
        /// </summary>
        public bool DisplayDrilldownTab
        {
            get
            {
                return _displayDrilldownTab;
            }
            set
            {
                _displayDrilldownTab = value;
            }
        }

        /// <summary>
        /// The height of report album tabs (in pixels).
        /// </summary>
        public static readonly int REPORT_ALBUM_TABBAR_HEIGHT = 23;
       
        
        public bool DisplayBreadcrumb
        {
            get
            {
                return _displayBreadcrumb;
            }
            set
            {
                // Keeps the breadcrumb's rendering flag in step with this setting.
                _displayBreadcrumb = value;
                if (breadcrumb != null)
                    breadcrumb.NeedsRendering = _displayBreadcrumb;
            }
        }

        #endregion


        #region protected functions
        /// <summary>
        /// Rebuilds the views in the saved order. Because views merge by label, entries with the
        /// same label collapse into one.
        /// </summary>
        public override void LoadJsonViewState(JsonViewState jsonViewState)
        {
            _reportAlbumOrder = jsonViewState.GetReportAlbumOrder();
            for (int i = 0; i < _reportAlbumOrder.Length; i++)
            {
                string strReportViewID = _reportAlbumOrder[i];
                string strLabel = jsonViewState.GetReportViewLabel(strReportViewID);
                Hashtable currentExpandedPaths = jsonViewState.GetGroupTreeCurrentExpandedPaths(strReportViewID);
                string strContext = jsonViewState.GetViewContext(strReportViewID);

                int currViewIndex = AddDistinctViewToViewList(strLabel, strContext, currentExpandedPaths);
                // The current view is chosen by ID while adding. Setting it replays that view's
                // context into the agent.
                if (jsonViewState.GetCurrentViewID().Equals(strReportViewID))
                {
                    CurrentViewIndex = currViewIndex;
                }
            }
            // Records whether the agent is in a subreport, for the change check in
            // CacheLastPageNumber.
            _isInSubreport = !(ReportAgent.PageRequestContext.SubreportContext == null);

            JsonObject lastPageNumbers = jsonViewState.GetLastPageNumbers();
            if (lastPageNumbers != null)
            {
                // load all the last page numbers in to the hashtable
                foreach (string key in lastPageNumbers.Keys)
                {
                    _lastPageNumbers[key] = lastPageNumbers.GetIntOptional(key);
                }
            }

            JsonObject lastPageNumberKnowns = jsonViewState.GetLastPageNumberKnowns();
            if (lastPageNumberKnowns != null)
            {
                // load all the isLastPageNumber knowns in to the hashtable
                foreach (string key in lastPageNumberKnowns.Keys)
                {
                    _lastPageNumberKnowns[key] = lastPageNumberKnowns.GetBooleanOptional(key);
                }
            }
        }

        /// <summary>
        /// The index returned by ArrayList.Add becomes the view's ID. Views are never removed one
        /// at a time, only all at once, so IDs stay equal to indexes.
        /// </summary>
        private int AddReportView(ReportView view)
        {
            int index = _viewList.Add(view);
            view.ViewID = index;
            return index;
        }

        /// <summary>
        /// The current view is saved first so the agent's latest context is what gets persisted.
        /// </summary>
        public override void SaveJsonViewState(JsonViewState jsonViewState)
        {
            UpdateCurrentViewToViewList();

            jsonViewState.SetCurrentViewID(this.CurrentViewIndex.ToString());

            for (int i = 0; i < _viewList.Count; i++)
            {
                ReportView view = _viewList[i] as ReportView;
                if (view == null)
                    continue;

                // ViewID equals the list index (see AddReportView). The IDs written here, the
                // order "0".."n-1" and the current ID therefore all refer to the same numbering.
                string strReportViewID = view.ViewID.ToString();
                jsonViewState.SetReportViewLabel(strReportViewID, view.Label);
                jsonViewState.SetGroupTreeCurrentExpandedPaths(strReportViewID, view.CurrentExpandedPaths);
                jsonViewState.SetViewContext(strReportViewID, view.Context);

            }

            string[] reportAlbumOrder = new string[_viewList.Count];
            for (int i = 0; i < reportAlbumOrder.Length; i++) reportAlbumOrder[i] = i.ToString();
            jsonViewState.SetReportAlbumOrder(reportAlbumOrder);

            // Empty caches are written as null, and LoadJsonViewState skips a null object.
            jsonViewState.SetLastPageNumbers((_lastPageNumbers.Count > 0)? new JsonObject(_lastPageNumbers):null);
            jsonViewState.SetLastPageNumberKnowns((_lastPageNumberKnowns.Count > 0) ? new JsonObject(_lastPageNumberKnowns) : null);
        }

        /// <summary>
        /// Retrieve the current active view. Could be null.
        /// </summary>
        public ReportView ActiveView
        {
            get
            {
                if (CurrentViewIndex >= 0 && CurrentViewIndex < _viewList.Count)
                    return _viewList[CurrentViewIndex] as ReportView;
                else
                    return null;
            }
        }

        /// <summary>
        /// Save current view's context information to the target View entry in the Report Album.
        /// </summary>
        private void UpdateCurrentViewToViewList()
        {
            string state = SerializeViewState();
            Hashtable currentExpandedPaths = null;
            if (this.ViewerContainer.LeftPanel != null)
            {
                currentExpandedPaths = this.ViewerContainer.LeftPanel.GetGroupTreeCurrentExpandedPaths();
            }
            else
            {
                // If there is no left panel (i.e. toolpanel or grouptree), we need to still have this.
                // This could happen if MainView.Type != 1 for a multi page report when maintaining
                // expand/collapse states.
                currentExpandedPaths = new Hashtable();
            }
            string label = GetViewLabel(ReportAgent.PageRequestContext);
            // Always resolves to the single main-report entry; see AddDistinctViewToViewList.
            CurrentViewIndex = AddDistinctViewToViewList(label, state, currentExpandedPaths);
        }

        /// <summary>
        /// Returns the name of the tab page for the supplied context information.
        /// </summary>
        /// <param name="reqContext"></param>
        /// <returns></returns>
        private string GetViewLabel(PageRequestContext reqContext)
        {
            // Always returns "Main Report" as its name label.
            AlraLios.Shared.SharedUtils.CurrentControl = this.ViewerContainer.ViewerControl;
            return ViewerSys.GetString("ID_MainReport");
        }

        private string GetNodeIDName(TotallerNodeID id)
        {
            string sName = null;
            if (id != null)
            {
                if (id.GroupName != null && id.GroupName.Length > 0)
                    sName = id.GroupName;
                else if (id.GroupPath != null)
                    sName = SharedUtils.ConvertIntArrayToString(id.GroupPath);
                else if (id.GroupNamePath != null && id.GroupNamePath.Length > 0)
                    sName = id.GroupNamePath;
            }
            return sName;
        }

        /// <summary>
        /// Views are matched by label alone, and GetViewLabel always returns the main report label,
        /// so after the first add the list holds a single entry. Every later call overwrites that
        /// entry's context and expanded paths and returns index 0; drill state does not get its own
        /// album entry.
        /// </summary>
        private int AddDistinctViewToViewList(string label, string contextString, Hashtable currentExpandedPaths)
        {
            ReportView foundView = null;
            int foundIndex = -1;
            for (int i = 0; i < _viewList.Count; i++)
            {
                ReportView view = (ReportView)_viewList[i];
                if (view.Label == label)
                {
                    foundIndex = i;
                    foundView = view;
                    break;
                }
            }

            if (foundIndex < 0)
            {
                return AddReportView(new ReportView(label, contextString, currentExpandedPaths, ViewerContainer));
            }
            else
            {
                foundView.CurrentExpandedPaths = currentExpandedPaths;
                foundView.Context = contextString;
                return foundIndex;
            }
       }

        /// <summary>
        /// Returns the first view whose stored "prc" matches reqContext on both the view node and
        /// the subreport, or -1 when reqContext is null or nothing matches.
        /// </summary>
        private int FindReportViewByContext(PageRequestContext reqContext)
        {
            if (reqContext != null)
            {
                for (int i = 0; i < _viewList.Count; i++)
                {
                    ReportView view = (ReportView)_viewList[i];
                    // A view with no stored context, or no "prc" inside it, is compared as an
                    // empty PageRequestContext. That means it has no view node and no subreport.
                    PageRequestContext prc = new PageRequestContext();
                    if (view.Context != null)
                    {
                        JsonObject state = new JsonObject(view.Context);
                        JsonObject prcObject = state.GetJsonObjectOptional("prc");
                        if (prcObject != null)
                        {
                            prc = PageRequestContext.FromJSON(prcObject);
                        }
                    }

                    bool viewNodeMatched = false;
                    // A view with no stored node stands for the top of the report: it matches a
                    // request with no node or one at group level 0.
                    if (prc.ViewContext == null)
                    {
                        if (reqContext.ViewContext == null || reqContext.ViewContext.GroupLevel == 0)
                            viewNodeMatched = true;
                    }
                    else if (reqContext.ViewContext != null)
                        viewNodeMatched = reqContext.ViewContext.matchID(prc.ViewContext);

                    // Subreports match only when both sides have none, or both have one and
                    // MatchSubreport agrees. A view with a subreport never matches a request
                    // without one.
                    bool subReportMatched = false;
                    if (prc.SubreportContext == null && reqContext.SubreportContext == null)
                        subReportMatched = true;
                    else if (prc.SubreportContext != null && reqContext.SubreportContext != null)
                        subReportMatched = prc.SubreportContext.MatchSubreport(reqContext.SubreportContext);

                    if (viewNodeMatched && subReportMatched)
                        return i;       // i is the index into the arraylist of the matched reportview
                }
            }
            return -1;     // can't find any matches.
        }

        /// <summary>
        /// Null when the agent is not a ReportAgent. Most members here dereference it without
        /// checking.
        /// </summary>
        private ReportAgent ReportAgent
        {
            get
            {
                return ViewerContainer.ReportAgentBase as ReportAgent;
            }
        }

        /// <summary>
        /// Clear all ReportViews from the album.
        /// </summary>
        private void ResetAlbum()
        {
            _viewList.Clear();
        }

        public void SwitchView(PageRequestContext reqContext)
        {
            // Tries to match the reqContext to a view in the view list.
            // It has to match by subreport and viewnode.
            int foundIndex = FindReportViewByContext(reqContext);
            if (foundIndex >= 0)
            {
                CurrentViewIndex = foundIndex;
            }
        }
        #endregion

        #region IViewerComponent helper
        protected override IComponentRenderer GetRenderer()
        {
            return new ReportAlbumRenderer();
        }
        #endregion

        #region IDesignTimeComponent helper
        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new ReportAlbumDesignTimeRenderer();
        }
        #endregion

        #region Events and Delgates
        internal event DrillEventHandler onDrill;
        internal event DrillSubreportEventHandler onSubreportDrill;
        internal event NavigateEventHandler Navigate;
        internal event UpdateNavigationHistoryEventHandler UpdateHistory;
        #endregion

        #region Event Handlers
        /// <summary>
        /// "subrpt" is a colon-separated link. Index 1 is the Base64 UTF-8 subreport name, 3 the
        /// page number, 4 the position, and 5 the Base64 UTF-8 tab text. An empty value is ignored.
        /// </summary>
        internal void HandleSubreportDrillDown(Hashtable argumentTable)
        {
            string segments = (string)argumentTable["subrpt"];

            // runtime.exe handles Html viewer's subreport HyperLink
            if (!segments.Equals(String.Empty))
            {
                string[] temp = segments.Split(ViewerGlobal.COLON_SPLIT_CHAR);
                int posX = 0;
                int posY = 0;
                // Position format is "x-y", optionally followed by "&" and more text. Example:
                // "120-45&z" gives (120, 45). With no "-" the position stays (0, 0).
                int xyIndex = temp[4].IndexOf('-');
                int xyIndexAfter = temp[4].IndexOf('&');
                if (xyIndex != -1)
                {
                    posX = Int32.Parse(temp[4].Substring(0, xyIndex));
                    if (xyIndexAfter == -1)
                        posY = Int32.Parse(temp[4].Substring(xyIndex + 1));
                    else
                        posY = Int32.Parse(temp[4].Substring(xyIndex + 1, xyIndexAfter - xyIndex - 1));
                }
                string tabText = string.Empty;
                if (temp[5] != null)
                {
                    tabText = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(temp[5]));
                }
                // VS UI does not support whitespace, so " " is encoded instead
                if (tabText != null && tabText.Equals(" "))
                {
                    // A single space stands for an empty tab caption.
                    tabText = string.Empty;
                }

                SubreportContext subreportContext = new SubreportContext();
                subreportContext.ContainingGroupInfo = ReportAgent.PageRequestContext.ViewContext;
                subreportContext.SubreportName = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(temp[1]));
                subreportContext.PageNumber = System.Int32.Parse(temp[3]);
                subreportContext.Position = new Point(posX, posY);
                subreportContext.TabText = tabText;

                // Handlers may change the name, page number and position. The values applied below
                // come from the event args, not from the parsed link.
                DrillSubreportEventArgs e = new DrillSubreportEventArgs(ReportAgent.PageRequestContext.SubreportContext, subreportContext);
                FireSubreportDrillEvent(e);

                if (!e.Handled)
                {
                    BeforeDrillEvent();
                    // The subreport opens at its top: no group node, page 1, last page unknown,
                    // group tree paths reset.
                    ReportAgent.PageRequestContext.SubreportContext = subreportContext;
                    ReportAgent.PageRequestContext.SubreportContext.SubreportName = e.NewSubreportName;
                    ReportAgent.PageRequestContext.SubreportContext.PageNumber = e.NewSubreportPageNumber;
                    ReportAgent.PageRequestContext.SubreportContext.Position = e.NewSubreportPosition;
                    ReportAgent.PageRequestContext.ViewContext = null;
                    ReportAgent.PageRequestContext.PageNumber = 1;

                    ReportAgent.ResetLastPageNumber();

                    if (ViewerContainer.LeftPanel != null)
                        ViewerContainer.LeftPanel.ResetGroupTreeDisplayPaths();

                    AfterDrillEvent();
                }
            }
        }

        /// <summary>
        /// Goes up one group level while inside a group. Otherwise it leaves a subreport, and it
        /// does nothing at the top of the main report. Only the group branch fires the Drill event;
        /// leaving a subreport cannot be cancelled by handlers.
        /// </summary>
        internal void HandleDrillUp()
        {
            TotallerNodeID viewContext = ReportAgent.PageRequestContext.ViewContext;
            SubreportContext subreportContext = ReportAgent.PageRequestContext.SubreportContext;
            if (viewContext != null && viewContext.GroupLevel > 0)
            {
                // Example: GroupPath [2,0,3] at level 3 gives level 2 and parent path [2,0].
                // GroupPath is assumed to hold at least GroupLevel entries.
                short newLevel = (short)(viewContext.GroupLevel - 1);
                int[] parentGroupPath = new int[newLevel];
                for (short i = 0; i < newLevel; i++)
                    parentGroupPath[i] = viewContext.GroupPath[i];
                TotallerNodeID newNodeId = new TotallerNodeID();
                newNodeId.GroupPath = parentGroupPath;
                newNodeId.GroupLevel = newLevel;
                string parentGroupPathString = SharedUtils.ConvertIntArrayToString(parentGroupPath);
                newNodeId.GroupName = string.Format(ViewerSys.GetString("ID_UnknownView"), parentGroupPathString);
                // The name defaults to the ID_UnknownView text and is replaced only when a name
                // path allows it.
                if (viewContext.GroupNamePath != null && viewContext.GroupNamePath != string.Empty)
                {
                    string groupNamePath = viewContext.GroupNamePath;
                    // The pattern splits on a leading "/" and on each "/" that follows "]".
                    // Example: "/[A]/[B]" gives "", "[A]", "[B]". The second-to-last item "[A]"
                    // gives the parent name "A".
                    string[] pathNodes = Regex.Split(groupNamePath, "^/|(?<=\\])/");
                    if (pathNodes.Length > 0)
                    {
                        // One item means no separator was found at all, so the parent has no name.
                        // With "/[A]" the items are "" and "[A]", the parent item "" has no
                        // brackets, and the default name stays.
                        if (pathNodes.Length == 1)
                            newNodeId.GroupName = "";
                        else
                        {
                            string newTopGroup = pathNodes[pathNodes.Length - 2];
                            int startIndex = newTopGroup.IndexOf('[');
                            int endIndex = newTopGroup.IndexOf(']');
                            if (startIndex != -1 && endIndex != -1)
                                newNodeId.GroupName = newTopGroup.Substring(startIndex + 1, endIndex - startIndex - 1);
                        }
                        // Cuts after the last "]" that precedes a "/". Example: "/[A]/[B]" becomes
                        // "/[A]". With no such pair the new node keeps no name path.
                        int lastSlashIndex = groupNamePath.LastIndexOf("]" + "/");
                        if (lastSlashIndex != -1)
                            newNodeId.GroupNamePath = groupNamePath.Substring(0, lastSlashIndex + 1);
                    }
                }

                DrillEventArgs e = new DrillEventArgs(viewContext, newNodeId);
                FireDrillEvent(e);

                if (!e.Handled)
                {
                    BeforeDrillEvent();
                    // Level 0 is the top of the report, so the node is dropped rather than stored
                    // at level 0.
                    if (e.NewGroupLevel == 0)
                    {
                        ReportAgent.PageRequestContext.ViewContext = null;
                    }
                    else
                    {
                        // Changes the agent's existing node object in place instead of replacing
                        // it.
                        ReportAgent.PageRequestContext.ViewContext.GroupLevel = e.NewGroupLevel;
                        ReportAgent.PageRequestContext.ViewContext.GroupName = e.NewGroupName;
                        ReportAgent.PageRequestContext.ViewContext.GroupPath = SharedUtils.ConvertStringToIntArray(e.NewGroupPath);
                        ReportAgent.PageRequestContext.ViewContext.GroupNamePath = e.NewGroupNamePath;
                    }
                    ReportAgent.PageRequestContext.PageNumber = 1;
                    this.ViewerContainer.LeftPanel.GroupTreeSelectedPath = e.NewGroupPath;

                    ReportAgent.ResetLastPageNumber();
                    AfterDrillEvent();
                }
            }
            else if (subreportContext != null)
            {
                // Leaves the subreport but keeps the page number and view node the agent already
                // has.
                BeforeDrillEvent();
                ReportAgent.PageRequestContext.SubreportContext = null;
                ReportAgent.ResetLastPageNumber();
                AfterDrillEvent();
            }
        }

        /// <summary>
        /// Does nothing when a handler marked the event handled. A null NewGroupPath keeps the
        /// current node, but it still clears the group tree selection and returns to page 1.
        /// </summary>
        private void UpdateViewContextFromDrillEvent(DrillEventArgs e)
        {
            if (!e.Handled)
            {
                if (e.NewGroupPath != null)
                {
                    if (ReportAgent.PageRequestContext.ViewContext == null)
                        ReportAgent.PageRequestContext.ViewContext = new TotallerNodeID();
                    ReportAgent.PageRequestContext.ViewContext.GroupLevel = e.NewGroupLevel;
                    ReportAgent.PageRequestContext.ViewContext.GroupName = e.NewGroupName;
                    ReportAgent.PageRequestContext.ViewContext.GroupPath = SharedUtils.ConvertStringToIntArray(e.NewGroupPath);
                    ReportAgent.PageRequestContext.ViewContext.GroupNamePath = e.NewGroupNamePath;
                }
                if (this.ViewerContainer.LeftPanel != null)
                    this.ViewerContainer.LeftPanel.GroupTreeSelectedPath = e.NewGroupPath;
                ReportAgent.PageRequestContext.PageNumber = 1;
                ReportAgent.ResetLastPageNumber();
            }
        }

        /// <summary>
        /// "coord" is "x-y" with decimal parts dropped. Example: "12.7-30.2" drills at (12, 30). An
        /// empty value is ignored.
        /// </summary>
        internal void HandleChartDrillDown(JsonObject eventObject)
        {
            string segments = eventObject.GetString("coord");

            // runtime.exe handles Html viewer's chart HyperLink
            if (!segments.Equals(String.Empty))
            {
                string[] xy = segments.Split(ViewerGlobal.DASH_SPLIT_CHAR);
                int[] Point = new int[2];
                for (int i = 0; i < xy.Length; i++)
                    Point[i] = (Int32)Double.Parse(xy[i]);

                string pageNumberText = eventObject.GetString("pageNumber");
                int pageNumber = Int32.Parse(pageNumberText);

                // The graph is drilled on the requested page, so the page number is set before
                // DrillGraph.
                ReportAgent.PageRequestContext.PageNumber = pageNumber;

                PageRequestContext nodeRequestContext = null;
                try
                {
                    nodeRequestContext = ReportAgent.DrillGraph(Point[0], Point[1]);
                }
                catch (System.Exception ex)
                {
                    // On failure the method stops with only the page number changed. No event is
                    // fired and no view is saved.
                    log.Error("Unable to drilldown on area", ex);
                    return;
                }

                // A drill result inside a subreport must not carry a name path.
                if (nodeRequestContext.SubreportContext != null)
                    nodeRequestContext.ViewContext.GroupNamePath = null;

                DrillEventArgs e = new DrillEventArgs(ReportAgent.PageRequestContext.ViewContext, nodeRequestContext.ViewContext);
                FireDrillEvent(e);

                if (!e.Handled)
                {
                    BeforeDrillEvent();
                    // The page comes from the drill result. UpdateViewContextFromDrillEvent may
                    // then reset it to 1 when the event was not handled.
                    ReportAgent.PageRequestContext.PageNumber = nodeRequestContext.PageNumber;
                    UpdateViewContextFromDrillEvent(e);
                    AfterDrillEvent();
                }
            }
        }

        internal void HandleGroupTreeGrow()
        {
            UpdateCurrentViewToViewList();
        }

        /// <summary>
        /// An empty path is ignored. The level equals the number of path entries. Example: "1-4"
        /// style paths of two entries give level 2.
        /// </summary>
        internal void HandleGroupTreeDrillDown(string groupPath, string drillName)
        {
            if (groupPath == null || groupPath.Length == 0)
                return;

            TotallerNodeID groupNode = new TotallerNodeID();
            groupNode.GroupPath = SharedUtils.ConvertStringToIntArray(groupPath);
            groupNode.GroupLevel = (short)groupNode.GroupPath.Length;
            // The drill name arrives URL-encoded.
            if (drillName != null && drillName.Length > 0)
                groupNode.GroupName = HttpUtility.UrlDecode(drillName);
            else
                groupNode.GroupName = "";

            DrillEventArgs e = new DrillEventArgs(ReportAgent.PageRequestContext.ViewContext, groupNode);
            FireDrillEvent(e);

            if (!e.Handled)
            {
                BeforeDrillEvent();
                UpdateViewContextFromDrillEvent(e);
                AfterDrillEvent();
            }
        }

        /// <summary>
        /// This is mostly used by CR.NET's MSDE sample now.
        /// It's also used in the backward compatibility patch ReportAlbumWebPartControl.
        /// </summary>
        /// <param name="groupPath"></param>
        public void DrillDown(TotallerNodeID groupPath)
        {
            BeforeDrillEvent();
            // Bypass the event stage if the user intentionally calls
            // the stage directly.
            ReportAgent.PageRequestContext.ViewContext = groupPath;
            ReportAgent.PageRequestContext.PageNumber = 1;
            ReportAgent.ResetLastPageNumber();
            AfterDrillEvent();
        }

        /// <summary>
        /// A subreport link takes precedence over a group drill when both keys are present.
        /// </summary>
        public void HandleEvents(Hashtable argumentTable)
        {            
            if (argumentTable.ContainsKey("subrpt"))
            {
                HandleSubreportDrillDown(argumentTable);
            }
            else if (argumentTable.ContainsKey("brch"))
            {
                HandlePageDrillDown(argumentTable);
            }
        }

        /// <summary>
        /// Only the first key present in this order is handled: getPage, coord, updateHistory, bcn.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            if (!jsonEventArgs.IsNull("getPage"))
            {
                HandleGetPage(jsonEventArgs);
            }
            else if (!jsonEventArgs.IsNull("coord"))
            {
                HandleChartDrillDown(jsonEventArgs);
            }
            else if (!jsonEventArgs.IsNull("updateHistory"))
            {
                HandleUpdateHistory(jsonEventArgs);
            }
            else if (!jsonEventArgs.IsNull("bcn"))
            {
                HandleBreadcrumbNavigation(jsonEventArgs);
            }
        }

        private void HandleGetPage(JsonObject jsonEventArgs)
        {
            string movePage = jsonEventArgs.GetStringOptional("getPage");
            bool displayAtTop = jsonEventArgs.GetBooleanOptional("isTopPage", false);

            // Paging over AJAX does not redraw the group tree.
            if (ViewerContainer.isAjaxRequest())
            {
                ViewerContainer.LeftPanel.ToolPanel.GroupTree.NeedsRendering = false;
            }

            // Without separate pages only page 1 or -1 (last page) can be requested. A non-numeric
            // value throws here.
            if (movePage != null && (ViewerContainer.SeparatePages || Int32.Parse(movePage) <= 1))
            {
                ShowNthPage(Int32.Parse(movePage), displayAtTop);
            }
        }

        /// <summary>
        /// A history update only changes history, so the album, left panel and status bar are not
        /// redrawn. Missing values become -1.
        /// </summary>
        private void HandleUpdateHistory(JsonObject jsonEventArgs)
        {
            ViewerContainer.ReportAlbum.NeedsRendering = false;
            ViewerContainer.LeftPanel.NeedsRendering = false;
            ViewerContainer.Statusbar.NeedsRendering = false;
            int updateHistory = jsonEventArgs.GetIntOptional("updateHistory", -1);
            int scrollingStartPage = jsonEventArgs.GetIntOptional("scrollingStartPg", -1);
            UpdateNavigationHistoryEventArgs e = new UpdateNavigationHistoryEventArgs();
            e.NewPageNumInCache = updateHistory;
            e.ScrollingStartPage = scrollingStartPage;
            FireUpdateNavigationHistoryEvent(e);
        }
        #endregion

        #region event invokers
        /// <summary>
        /// Something changed the view request because a drilldown happened. Set the report request to the
        /// specified page.
        /// </summary>
        /// <param name="context"></param>
        public void DrillDown(PageRequestContext context)
        {

            // Changes have been made in the subclass of TwoStateViewer
            // when it catches the DrillableClick.event
            BeforeDrillEvent();
            // Replaces the agent's whole request context, including page number and subreport,
            // without firing the Drill event.
            if (this.ReportAgent != null)
                this.ReportAgent.RequestContext = context;
            AfterDrillEvent();
        }
        #endregion
       
        #region Drilldown handlers
        /// <summary>
        /// "brch" is required. "gnpath" and "drillname" are optional and stay null when absent.
        /// </summary>
        internal void HandlePageDrillDown(Hashtable argumentTable)
        {
            string groupPathString = (string)argumentTable["brch"];
            TotallerNodeID groupNode = new TotallerNodeID();
            groupNode.GroupPath = SharedUtils.ConvertStringToIntArray(groupPathString);
            groupNode.GroupLevel = (short)groupNode.GroupPath.Length;
            string groupNamePath = null;
            if (argumentTable.ContainsKey("gnpath"))
                groupNamePath = (string)argumentTable["gnpath"];
            groupNode.GroupNamePath = groupNamePath;
            if (argumentTable.ContainsKey("drillname"))
                groupNode.GroupName = (string)argumentTable["drillname"];
            DrillEventArgs e = new DrillEventArgs(ReportAgent.PageRequestContext.ViewContext, groupNode);
            FireDrillEvent(e);

            if (!e.Handled)
            {
                BeforeDrillEvent();
                UpdateViewContextFromDrillEvent(e);
                AfterDrillEvent();
            }
        }
        #endregion

        #region Delegations to ReportViewer
        /// <summary>
        /// Fires the Drill event
        /// </summary>
        /// <param name="e"></param>
        protected virtual void FireDrillEvent(DrillEventArgs e)
        {
            if (onDrill != null)
                onDrill(this, e);
        }

        protected virtual void FireSubreportDrillEvent(DrillSubreportEventArgs e)
        {
            if (onSubreportDrill != null)
                onSubreportDrill(this, e);
        }

        /// <summary>
        /// Fires the UpdateHistory event
        /// </summary>
        /// <param name="e"></param>
        private void FireUpdateNavigationHistoryEvent(UpdateNavigationHistoryEventArgs e)
        {
            if (UpdateHistory != null)
                UpdateHistory(this, e);

        }

        private void FireNavigateEvent(NavigateEventArgs e)
        {
            if (Navigate != null)
            {
                Navigate(this, e);
            }
        }
        #endregion

        #region ViewState
        /// <summary>
        /// The keys written here are read back by UpdateRequestContext, and "prc" also by
        /// FindReportViewByContext and GetHistoryLabelFromViewState.
        /// </summary>
        private string SerializeViewState()
        {
            // The returned string has to stay the same as long
            // as the toplevel passed in stays the same.
            // Returns this state in the format that is used for the context
            PageRequestContext context = ReportAgent.PageRequestContext;
            if (context != null)
            {
                // -1 is stored whenever the last page is not yet known.
                int lastPageNumber = -1;
                bool isLastPageNumberKnown = ReportAgent.IsLastPageNumberKnown();
                if (isLastPageNumberKnown)
                    lastPageNumber = ReportAgent.LastPageNumber;

                HighlightContent highlightContent = _highlight;
                string hlgp = (highlightContent != null) ? highlightContent.DataContext : null;
                string hlgn = (highlightContent != null) ? highlightContent.Value : null;
                string hlsp = (highlightContent != null) ? highlightContent.HitPath : null;

                string groupTreeSelectedPath = (ViewerContainer.LeftPanel != null) ? 
                    ViewerContainer.LeftPanel.GroupTreeSelectedPath : null;
                
                JsonObject jsonState = new JsonObject();
                jsonState.Set("hlgp", hlgp);
                jsonState.Set("hlgn", hlgn);
                jsonState.Set("hlsp", hlsp);
                jsonState.Set(LAST_PAGE_NUMBER, lastPageNumber);
                jsonState.Set(IS_LAST_PAGE_NUMBER_KNOWN, isLastPageNumberKnown);
                jsonState.Set(GROUP_TREE_SELECTED_PATH, groupTreeSelectedPath);
                jsonState.Set("prc", context.ToJSON());

                return jsonState.ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Go to a specific page number of the report in the current view _report.
        /// One change is to force initial loading from the temp page files in the agent,
        /// so if we have a cached version of the page object in memory and it's
        /// still available in the agent's cache, we don't do any disk works.
        /// </summary>
        /// <param name="pageNumber"></param>
        internal void ShowNthPage(int pageNumber, bool isDisplayAtTop)
        {            
            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent == null)
                return;

            // -1 means "last page" and uses whatever the agent currently holds as its last page
            // number. Other negative values are ignored.
            if (pageNumber == -1)
            {
                pageNumber = agent.LastPageNumber;
            }
            
            if (pageNumber >= 0)
            {
                int currentPageNumber = agent.PageRequestContext.PageNumber;

                NavigateEventArgs e = new NavigateEventArgs(currentPageNumber, pageNumber, "");
                FireNavigateEvent(e);
                if (!e.Handled)
                {                    
                    agent.PageRequestContext.PageNumber = e.NewPageNumber;
                    
                    // Any search highlight is dropped when the page changes.
                    agent.Highlight = new HighlightContent();
                    // Inform the active Web - BLC that resetting content is required
                    if (ViewerContainer.UseContinuousScrolling)
                    {                                                     
                        if (ActiveView != null)
                        {
                            ActiveView.DisplayCurrentPageAtTop = isDisplayAtTop;
                            ActiveView.ClearCachedPages = false;
                        }

                        // Scrolling within the page: the toolbar is not redrawn and no state is
                        // saved in the async response.
                        if (!isDisplayAtTop)
                        {
                            ViewerContainer.Toolbar.NeedsRendering = false;
                            ViewerContainer.IsSaveStateInAsyncResponse = false; // no need to save the state if we are not displaying at top, i.e. dragging the scroll bars.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks at the viewstate and updates the required members of the agent, 
        /// such as the request context. It does not make any request to the agents.
        /// Note that it doesn't consider all the sate keys since not all parameters directly 
        /// affect the reqContext.
        /// </summary>
        /// <param name="state">The state passed in must match the format specified at current RC</param>
        internal void UpdateRequestContext(JsonObject state, bool usePageNumFromContext)
        {                  
            // Restores highlight, last-page knowledge, group tree selection, subreport and view
            // node from a string written by SerializeViewState. The keys must match those written
            // there.
            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (state != null && agent != null)
            {
                // Writes the field directly, so RenderHighlight is not updated here.
                _highlight = new HighlightContent();
                _highlight.DataContext = state.GetStringOptional("hlgp", null);
                _highlight.Value = state.GetStringOptional("hlgn", null);
                _highlight.HitPath = state.GetStringOptional("hlsp", null);

                int lastPageNumber = state.GetIntOptional(LAST_PAGE_NUMBER, -1);
                bool isLastPageNumberKnown = state.GetBooleanOptional(IS_LAST_PAGE_NUMBER_KNOWN, false);
                string currentGroupTreeSelectedPath = state.GetStringOptional(GROUP_TREE_SELECTED_PATH, "");
                // The last page number is copied only when it is known. An unknown state keeps the
                // agent's number but marks it unknown.
                agent.SetIsLastPageNumberKnown(isLastPageNumberKnown);
                if (isLastPageNumberKnown)
                    agent.LastPageNumber = lastPageNumber;
                if (ViewerContainer.LeftPanel != null)
                    ViewerContainer.LeftPanel.GroupTreeSelectedPath = currentGroupTreeSelectedPath;
                // Now corporate the reqContext information.
                JsonObject prcObject = state.GetJsonObjectOptional("prc");
                if (prcObject != null)
                {
                    PageRequestContext prc = PageRequestContext.FromJSON(prcObject);
                    agent.PageRequestContext.SubreportContext = prc.SubreportContext;
                    agent.PageRequestContext.ViewContext = prc.ViewContext;
                    // Subreport and node are always restored; the page number only on request.
                    if (usePageNumFromContext)
                        agent.PageRequestContext.PageNumber = prc.PageNumber;
                }
            }
        }
        #endregion

        /// <summary>
        /// Label is the subreport's tab text, else its name, else the main report text. Then " - "
        /// and the group name when there is one, then " - " and the formatted page.
        /// </summary>
        internal string GetHistoryLabelFromViewState(JsonObject state)
        {
            string label = "";
            JsonObject prcObject = state.GetJsonObjectOptional("prc");
            if (prcObject != null)
            {
                PageRequestContext prc = PageRequestContext.FromJSON(prcObject);
                SubreportContext subreportContext = prc.SubreportContext;

                if (subreportContext != null)
                {
                    label += subreportContext.TabText;
                    if (string.IsNullOrEmpty(label))
                    {
                        label += subreportContext.SubreportName;
                    }
                }
                else
                {
                    label += ViewerSys.GetString("ID_MainReport");
                }

                TotallerNodeID viewContext = prc.ViewContext;
                if (viewContext != null)
                {
                    string viewContextName = viewContext.GroupName;
                    if (viewContextName != null && viewContextName.Length > 0)
                    {
                        label = label + " - " + viewContextName;
                    }
                }

                label = label + " - " + string.Format(ViewerSys.GetString("ID_Page"), prc.PageNumber);
            }
            return label;
        }

        internal string GetHistoryLabelFromCurrentViewState()
        {
            // Saves first so the label reflects the agent's current state, not the last saved
            // view.
            UpdateCurrentViewToViewList();
            return GetHistoryLabelFromViewState(new JsonObject(ActiveView.Context));
        }

        /// <summary>
        /// Keeps a per-view cache of the furthest last page number the agent has reported, so it
        /// survives drilling away and back. The two hashtables share keys and are always written in
        /// pairs.
        /// </summary>
        internal void CacheLastPageNumber()
        {
            // check if subreport context is currently being used

            bool inSubreportContext = !(ReportAgent.PageRequestContext.SubreportContext == null);

            // _isInSubreport is only set in LoadJsonViewState. This compares against the subreport
            // state found when view state was loaded, and wipes both caches when it differs.
            if (_isInSubreport != inSubreportContext)
            {
                // we just transitioned from viewing the main report to a subreport
                // or vice versa so that the key values (the group paths) are in
                // some sense meaningless and ambiguous
                // so we need to clear off the lastPageNumbers cache.
                ClearLastPageNumbers();
            }

            // The key is the group path string of the current node. The main view and a subreport
            // without a node both use "", so they would share a slot, which is why the cache is
            // cleared above.
            string key = "";
            TotallerNodeID viewContext = ReportAgent.PageRequestContext.ViewContext;
            if (viewContext != null && viewContext.GroupPath != null)
                key = SharedUtils.ConvertIntArrayToString(viewContext.GroupPath);

            int agentMaxLastPageNumberKnown = ReportAgent.MaxLastPageNumberKnown;
            bool agentIsLastPageNumberKnown = ReportAgent.IsLastPageNumberKnown();
            // -1 marks "no cached entry". It is also what SerializeViewState stores when the agent
            // does not know its last page.
            int cachedMaxLastPageNumberKnown = (_lastPageNumbers.ContainsKey(key))? (int)_lastPageNumbers[key]:-1;
            bool cachedIsLastPageNumberKnown = (_lastPageNumberKnowns.ContainsKey(key))?(bool)_lastPageNumberKnowns[key]:false;

            // Either the cache is empty for this key, the agent has seen further, or the agent
            // knows the same page is the last, so the agent's values are stored. Otherwise, if the
            // values differ, the cached ones are pushed back
            // into the agent. Example: cached 12/known, agent 4/unknown after a drill back: the
            // agent is set to 12/known. Cached 4, agent 9: the cache becomes 9.
            if (cachedMaxLastPageNumberKnown == -1 || agentMaxLastPageNumberKnown > cachedMaxLastPageNumberKnown
                || (agentMaxLastPageNumberKnown == cachedMaxLastPageNumberKnown && agentIsLastPageNumberKnown))
            {
                // If there's no last known page number for this view before, there
                // shouldn't be a reason for the cached "is known" to be true 
                // then just cache the current agent's data (cached data might or might not
                // be incorrect).
                // We should update the cached number if the agent number is greater (we know more)
                // else the agent found out this last page number.
                _lastPageNumbers[key] = agentMaxLastPageNumberKnown;
                _lastPageNumberKnowns[key] = agentIsLastPageNumberKnown;
            }
            else if (agentMaxLastPageNumberKnown != cachedMaxLastPageNumberKnown
                || agentIsLastPageNumberKnown != cachedIsLastPageNumberKnown)
            {
                // If the last page number is known (and the agent somehow doesn't know it)
                // copy it down to the agent
                ReportAgent.LastPageNumber = cachedMaxLastPageNumberKnown;
                // Only reached when the cached number is at least the agent's, so the agent never
                // loses knowledge here.
                ReportAgent.SetIsLastPageNumberKnown(cachedIsLastPageNumberKnown);
            }
        }

        internal void ClearLastPageNumbers()
        {
            _lastPageNumbers.Clear();
            _lastPageNumberKnowns.Clear();
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(ReportAlbum));

        public BreadcrumbComponent Breadcrumb
        {
           get
           {
               return breadcrumb;
           }
        }

        private static readonly string LAST_PAGE_NUMBER = "lpn";
        private static readonly string IS_LAST_PAGE_NUMBER_KNOWN = "islpnn";
        private static readonly string GROUP_TREE_SELECTED_PATH = "gtsp";

        /// <summary>
        /// An empty "bcn" means the top of the report, and "drillname" is not read. A path that
        /// converts to null keeps the node's default level.
        /// </summary>
        private void HandleBreadcrumbNavigation(JsonObject jsonEventArgs)
        {
            string groupPathString = jsonEventArgs.GetString("bcn");
            string groupNamePath = jsonEventArgs.GetString("gnpath");
            string drillName = "";
            if (groupPathString.Length > 0)
                drillName = jsonEventArgs.GetString("drillname");
            TotallerNodeID groupNode = new TotallerNodeID();
            groupNode.GroupPath = SharedUtils.ConvertStringToIntArray(groupPathString);
            if (groupNode.GroupPath != null)
                groupNode.GroupLevel = (short)groupNode.GroupPath.Length;
            groupNode.GroupNamePath = groupNamePath;
            groupNode.GroupName = drillName;
            DrillEventArgs e = new DrillEventArgs(ReportAgent.PageRequestContext.ViewContext, groupNode);
            FireDrillEvent(e);

            if (!e.Handled)
            {
                BeforeDrillEvent();
                UpdateViewContextFromDrillEvent(e);
                // "reset" is read only when the event was not handled, and it must be present.
                bool resetSubreport = jsonEventArgs.GetBoolean("reset");
                if (resetSubreport == true)
                    ReportAgent.PageRequestContext.SubreportContext = null;
                AfterDrillEvent();
            }

        }
    }
}
