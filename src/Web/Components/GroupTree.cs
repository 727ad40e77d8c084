using System;
using System.Collections;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;
using log4net;
using AlraLios.FenraBex.Engine;
namespace AlraLios.Web.Components
{
    //GroupTree represents the current state of a GroupTree toolpanel and some customizations specific to the temporary selected branches.
    internal class GroupTree : ViewerComponentBase
    {
        /// <summary>
        /// Capacity hint for each child table created in UpdateCurrentExpandedPaths. It only
        /// presizes the table and does not limit how many children a node may hold.
        /// </summary>
        private static int INITIAL_NODE_CAPACITY = 3; // node usually has avg. 3 elements.
        private static readonly ILog log = LogManager.GetLogger(typeof(GroupTree));
        public GroupTree(ViewerContainer container) : base(container)
        {
            _currentExpandedPaths = new Hashtable();
        }

        private string _lastExpandedPath = "";
        private string _selectedPath = "";
        private string _imagesFolderUrl = "";

        public string ImagesFolderUrl
        {
            get
            {
                return this._imagesFolderUrl;
            }
            set
            {
                // A null URL is stored as an empty string, so the getter never returns null.
                if (value == null)
                    this._imagesFolderUrl = "";
                else
                    this._imagesFolderUrl = value;
            }
        }

        public virtual string LastExpandedPath
        {
            get
            {
                return this._lastExpandedPath;
            }
            set
            {
                this._lastExpandedPath = value;
                // Setting the path also merges it into CurrentExpandedPaths. An empty or null path
                // leaves that history unchanged.
                UpdateCurrentExpandedPaths();
            }
        }

        public virtual string SelectedPath
        {
            get
            {
                return this._selectedPath;
            }
            set
            {
                this._selectedPath = value;
            }
        }

        public void ResetDisplayPaths()
        {
            //reset everything
            this.LastExpandedPath = string.Empty;
            // Clearing is needed because assigning an empty LastExpandedPath does not remove
            // branches already recorded.
            this.CurrentExpandedPaths.Clear();
        }

        private void UpdateCurrentExpandedPaths()
        {
            // Each dash-separated segment becomes a key whose value is the table of its children.
            // For "0-2-1" the tree gains 0 → 2 → 1, ending in an empty leaf table. Existing
            // branches are reused and never removed, so earlier expansions stay recorded and
            // repeating a path changes nothing.
            if (this.LastExpandedPath != null && !this.LastExpandedPath.Equals(string.Empty))
            {
                Hashtable tbl = null;
                string delimiter = "-";
                string[] paths = this.LastExpandedPath.Split(delimiter.ToCharArray());

                tbl = this.CurrentExpandedPaths;

                for (int i = 0; i < paths.Length; i++)
                {
                    if (!tbl.Contains(paths[i]))
                    {
                        tbl.Add(paths[i], new Hashtable(INITIAL_NODE_CAPACITY));
                    }
                    tbl = (Hashtable)tbl[paths[i]];
                }
            }
        }

        private Hashtable _currentExpandedPaths;

        //cache history of all selected branches.
        public virtual Hashtable CurrentExpandedPaths
        {
            get
            {
                return this._currentExpandedPaths;
            }
            set
            {
                // Stores a shallow copy: the top-level table is new, but nested child tables are
                // still shared with the caller. A null value throws here.
                this._currentExpandedPaths = (Hashtable)value.Clone();
            }
        }

        private GroupTreeStyle _groupTreeStyle = new GroupTreeStyle();

        //allow users to customize the style
        public GroupTreeStyle CustomStyle
        {
            get
            {
                return _groupTreeStyle;
            }
            set
            {
                _groupTreeStyle = value;
            }
        }

        //Handles the Events: which are string values assigned on Click events on links in the generated html string.
        //refer to HandleEvents for links
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            // Only one action is handled per event, checked in the order grp, brch, grow. A later
            // key is ignored once an earlier one is present.
            if (!jsonEventArgs.IsNull("grp"))
                HandleGroupTreeNavigate(jsonEventArgs.GetString("grp"), 
                    jsonEventArgs.GetStringOptional("drillname"),
                    jsonEventArgs.GetStringOptional("type"));
            else if(!jsonEventArgs.IsNull("brch"))
            {
                DrillGroupTreeEventArgs arg = new DrillGroupTreeEventArgs(jsonEventArgs.GetString("brch"),
                    jsonEventArgs.GetStringOptional("drillname"));
                FireDrillGroupTreeEvent(arg);
            }
            else if(!jsonEventArgs.IsNull("grow"))
                HandleGroupTreeGrow(jsonEventArgs.GetString("grow"));
        }

        //Prepares LastExpandedPath, Selected path and Hierarchy totaller
        internal void PrepareTotaller()
        {
            ReportAgent ra = ViewerContainer.ReportAgentBase as ReportAgent;
            if (ra != null && ra.DrilldownNodes != null)
            {
                string selectedPath = string.Empty;
                // Joins the GroupLevel of each drilldown node with dashes, in order; levels 0, 2
                // and 1 give "0-2-1".
                foreach (TotallerNodeID node in ra.DrilldownNodes)
                {
                    if (selectedPath.Length > 0)
                        selectedPath += '-';

                    selectedPath += node.GroupLevel;
                }
                this.SelectedPath = selectedPath;
            }
            
            // While a node is being expanded, LastExpandedPath already holds the grown branch, and
            // deriving it from SelectedPath here would overwrite it.
            if (!this.isExpandingNode)
                UpdateGroupTreeLastExpandedPathAndSelectedPath();

            if (ra != null)
            {
                // The depth is taken after LastExpandedPath has been merged, so the totaller is
                // fetched deep enough for every branch the user has opened.
                ra.GetTotaller(this.GetCurrentExpandedPathsDepth());
            }
        }

        //Sets the Last Expanded Path and Selected path. They are needed to generate the GroupTree html string.
        internal void UpdateGroupTreeLastExpandedPathAndSelectedPath()
        {
            // Cleared first, so without a group path in the view context LastExpandedPath stays
            // empty. The history table is not touched.
            this.LastExpandedPath = "";
            ReportAgent ra = ViewerContainer.ReportAgentBase as ReportAgent;
            if (ra == null)
                return;
            if (ra.PageRequestContext != null && ((AlraLios.Shared.ReportPageRequestContext)ra.PageRequestContext).ViewContext != null && ((AlraLios.Shared.ReportPageRequestContext)ra.PageRequestContext).ViewContext.GroupPath != null)
            {
                int lastDelimiterPosition = this.SelectedPath.LastIndexOf('-');
                // The expanded path is the parent of the selected node: "0-2-1" gives "0-2". A
                // single segment such as "3" has no parent and gives "".
                this.LastExpandedPath = lastDelimiterPosition > 0 ? this.SelectedPath.Substring(0, lastDelimiterPosition) : "";
            }
        }

        //Purpose: measure the path of the expanded node with the longest depth. (number of collapsed nodes)
        private short GetCurrentExpandedPathsDepth()
        {
            return GetCurrentExpandedPathsDepth(this.CurrentExpandedPaths);
        }

        private short GetCurrentExpandedPathsDepth(Hashtable table)
        {
            // Counts levels including the table passed in. An empty table gives 1, and the tree
            // built from "0-2-1" gives 4: three segments plus the root.
            short longest = 0;

            foreach(object key in table.Keys)
            {
                System.Collections.Hashtable nextNode = (System.Collections.Hashtable)table[key];
                short treeDepth = GetCurrentExpandedPathsDepth(nextNode);

                if (treeDepth > longest)
                {
                    longest = treeDepth;
                }
            }

            return (short)(longest+1);
        }

        private void FireDrillGroupTreeEvent(DrillGroupTreeEventArgs e)
        {
            DrillGroupTreeEventHandler handler = this.DrillGroupTreeInternal;
            if (handler != null) handler(this, e);
        }

        public event DrillGroupTreeEventHandler DrillGroupTreeInternal;

        //1. it fires the Navigate event, so any subscribers will be notified.
        //2. since UpdateNavigationHistoryEvent is used by the subscriber, so FireNavigateEvent will cause the UpdateNavigationHistoryEvent to fire as well.
        //   this event is fired AFTER FireNavigateEvent, to ensure the ViewerContainer event handler doesn't handle the UpdateGroupTreeControl event
        //   if the new group can be found withing the current report. since GroupTree's UpdateNavigationHistory event handler will update this.
        private void FireNavigateEvent(NavigateEventArgs e)
        {
            NavigateEventHandler handler = this.Navigate;
            if (handler != null) handler(this, e);
        }

        public event NavigateEventHandler Navigate;

        private void FireUpdateNavigationHistoryEvent()
        {
            UpdateNavigationHistoryEventHandler handler = this.UpdateHistory;
            if (handler != null) handler(this, new UpdateNavigationHistoryEventArgs());
        }

        public event UpdateNavigationHistoryEventHandler UpdateHistory;

        private void FireGrowEvent(ViewerEventArgs e)
        {
            GrowGroupTreeNodeEventHandler handler = this.GrowGroupTreeNodeInternal;
            if (handler != null) handler(this, e);
        }

        public event GrowGroupTreeNodeEventHandler GrowGroupTreeNodeInternal;

        //Distinguish which state (selected / expanded) a node is in when the hyperlink of the node has been clicked.
        private void HandleGroupTreeNavigate(string groupPath, string drillName, string nodeType)
        {
            if (ViewerContainer.isAjaxRequest())
            {
                // On an AJAX navigation the left panel is not re-rendered, unless leaving a
                // subreport below turns it back on.
                this.ViewerContainer.LeftPanel.NeedsRendering = false;
            }

            ReportAgent ra = ViewerContainer.ReportAgentBase as ReportAgent;
            if (ra == null)
                return;

            string newPath = groupPath;

            this.SelectedPath = newPath;
            int[] groupIndexes = AlraLios.Shared.SharedUtils.ConvertStringToIntArray(newPath);
            int pageNum = 1;
            if(ra.PageRequestContext!=null)
            {
                ((AlraLios.Shared.ReportPageRequestContext)ra.PageRequestContext).ViewContext = null;
                if (nodeType.Equals("mainReport"))
                {
                    if (((AlraLios.Shared.ReportPageRequestContext)ra.PageRequestContext).SubreportContext != null)
                    {
                        ((AlraLios.Shared.ReportPageRequestContext)ra.PageRequestContext).SubreportContext = null;
                        ViewerContainer.LeftPanel.NeedsRendering = true;
                    }
                    else
                    {
                        //Entering another case is not necessary because if node type is mainReport and there is no subreport,
                        //NewPageNumber will default as 1
                    }
                }
                else if (nodeType.Equals("group"))
                {
                    try
                    {
                        // The group's page becomes the target. Other node types keep page 1.
                        pageNum = ra.FindGroup(groupIndexes).PageNumber;
                    }
                    catch (InvalidArgumentException ex)
                    {
                        //this exception is thrown when the requested group does not exist in this report, this can happen if the group was not in the totaller.
                        log.Error("Unable to find group from group path", ex);
                        // Returning here leaves SelectedPath changed but skips the history,
                        // highlight and page updates, so the viewer stays on its current page.
                        return;
                    }
                }
                else
                { 
                    //Entering another case is not necessary because if node type is neither mainReport nor group, there is nothing to do, NewPageNumber will default as 1
                }
            }

            //Update history using only the new groupTree information.
            FireUpdateNavigationHistoryEvent();

            string drillname = string.Empty;
            if(drillName != null)
                drillname = System.Web.HttpUtility.UrlDecode(drillName);

            HighlightContent hc = new HighlightContent();
            hc.DataContext = newPath;
            hc.Value = drillname;
            ra.Highlight = hc;
            ViewerContainer.ReportAlbum.Highlight = ra.Highlight;
            NavigateEventArgs e = new NavigateEventArgs(ra.PageRequestContext != null ? ra.PageRequestContext.PageNumber : pageNum, pageNum, newPath);
            FireNavigateEvent(e);

            // A Navigate subscriber that marks the event handled owns the page change. Otherwise
            // the group's page is applied.
            if (!e.Handled && ra.PageRequestContext != null)
            {
                ra.PageRequestContext.PageNumber = e.NewPageNumber;
            }
        }

        private bool isExpandingNode = false;

        private void HandleGroupTreeGrow(string groupPath)
        {
            if (ViewerContainer.isAjaxRequest())
            {
                // An AJAX expand only redraws the tree, so the report page, toolbar and export
                // dialog are not rendered again.
                this.ViewerContainer.ReportAlbum.NeedsRendering = false;
                this.ViewerContainer.Toolbar.NeedsRendering = false;
                this.ViewerContainer.ExportDialog.NeedsRendering = false;
            }

            ReportAgent ra = ViewerContainer.ReportAgentBase as ReportAgent;
            if (ra != null)
            {
                if (ra.PageRequestContext != null)
                {
                    // Four leading characters are stripped inside a subreport and two otherwise. A
                    // path shorter than that throws ArgumentOutOfRangeException.
                    if (((AlraLios.Shared.ReportPageRequestContext)ra.PageRequestContext).SubreportContext != null)
                        groupPath = groupPath.Substring(4);
                    else
                        groupPath = groupPath.Substring(2);
                }
            }
            this.LastExpandedPath = groupPath;

            // Tells PrepareTotaller not to replace the path just set with one derived from
            // SelectedPath.
            this.isExpandingNode = true;
          
            FireGrowEvent(new ViewerEventArgs());
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new GroupTreeRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new GroupTreeDesignTimeRenderer();
        }
    }//end of class GroupTree
}//end of namespace
