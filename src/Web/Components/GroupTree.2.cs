using System;
using System.Collections;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web.Render;
using log4net;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// GroupTree component - the left panel - the tree.
    /// </summary>
    internal class GroupTree : ViewerComponentBase
    {
        // For each node there will be a hash table of all its children.  Each child
        // has a unique hash code.
        private static int INITIAL_NODE_CAPACITY = 3;
        private string _lastExpandedPath = "";
        private Hashtable _currentExpandedPaths; 
        private string _imagesFolderUrl = "";
        private GroupTreeStyle _groupTreeStyle = new GroupTreeStyle();

        public event NavigateEventHandler Navigate;
        public event DrillGroupTreeEventHandler DrillGroupTreeInternal;
        public event GrowGroupTreeNodeEventHandler GrowGroupTreeNodeInternal;

        private static readonly ILog log = LogManager.GetLogger(typeof(GroupTree));

        /// <summary>
        /// GroupTree constructor
        /// </summary>
        public GroupTree(ViewerContainer container) : base(container)
        {
            _currentExpandedPaths = new Hashtable();
            // Registered for the lifetime of the report agent, so the expanded paths are cleared
            // whenever a new request context is created.
            container.ReportAgentBase.ResetRequestContextEventHandler += 
                new ResetRequestContextEventHandler(OnResetRequestContext);
        }

        
        /// <summary>
        /// Reset the display paths.  Called when ResetRequestContext event handler occurs.
        /// </summary>
        private void OnResetRequestContext(object sender, ViewerEventArgs args)
        {
            ResetDisplayPaths();
        }

        /// <summary>
        /// Get or Set the location for the group tree icons.
        /// </summary>
        public string ImagesFolderUrl
        {
            get { return _imagesFolderUrl; }
            set
            {
                if (value == null)
                    _imagesFolderUrl = "";
                else
                    _imagesFolderUrl = value;
            }
        }

        /// <summary>
        /// Gets or sets the last expanded path.
        /// </summary>
        /// <remarks>GroupTree returns null when the tree is closed.  If no node has
        /// yet been expanded, the return value is String.Empty.</remarks>
        public virtual String LastExpandedPath
        {
            get
            {
                return _lastExpandedPath;
            }
            // Setting the path also records every prefix as expanded in CurrentExpandedPaths;
            // nodes are added and never removed by this setter.
            set
            {
                _lastExpandedPath = value;
                UpdateCurrentExpandedPaths();
            }
        }

        /// <summary>
        /// Resets the group display paths
        /// </summary>
        /// <remarks>This should be called whenever a new RequestContext is created.
        /// </remarks>
        public void ResetDisplayPaths()
        {
            // Setting "" leaves the tree unchanged, so the explicit Clear is what empties it.
            LastExpandedPath = String.Empty;
            CurrentExpandedPaths.Clear();
        }
        /// <summary>
        /// Updates the GroupTree's expanded path hash tables
        /// </summary>
        /// <remarks>LastExpandedPath set's this method.  Path is "-" is the group separater.
        /// </remarks>
        private void UpdateCurrentExpandedPaths()
        {
            // A path such as "0-2-1" adds nodes 0, 0/2 and 0/2/1, creating only the ones not yet
            // present.
            if (LastExpandedPath != null &&
                !(LastExpandedPath.Equals(String.Empty)))
            {
                Hashtable table = null;
                String expandString = "-";
                string[] arr = LastExpandedPath.Split(expandString.ToCharArray());
                table = CurrentExpandedPaths;
                for (int j = 0;j < arr.Length; j++)
                {
                    if (!table.Contains(arr[j]))
                    {
                        table.Add(arr[j], new Hashtable(INITIAL_NODE_CAPACITY));
                    }
                    table = (Hashtable) table[arr[j]];
                }
            }
        }

        /// <summary>
        /// Gets or sets the current expand/collapse state of the GroupTree.
        /// </summary>
        public virtual Hashtable CurrentExpandedPaths
        { 
            get
            {
                return  _currentExpandedPaths;
            }
            // Stores a shallow clone: the top table is copied but nested child tables stay shared
            // with the caller. A null value throws.
            set
            {
                _currentExpandedPaths = (Hashtable) value.Clone();
            }
        }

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

        /// <summary>
        /// Asks the agent for totals down to the deepest expanded level; nothing happens if the
        /// agent is not a ReportAgent.
        /// </summary>
        internal void PrepareTotaller()
        {
            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent != null)
                agent.GetTotaller(GetCurrentExpandedPathsDepth());
        }

        /// <summary>
        /// Gets the total number of expanded tree nodes.
        /// </summary>
        private short GetCurrentExpandedPathsDepth()
        {
            return this.GetCurrentExpandedPathsDepth(this.CurrentExpandedPaths);
        }

        /// <summary>
        /// Gets the total number of expanded tree nodes.
        /// </summary>
        private short GetCurrentExpandedPathsDepth(Hashtable table)
        {
            short depth = 0;
            foreach (Object key in table.Keys)
            {
                Hashtable newtable =  (Hashtable)table[key];
                short newdepth = GetCurrentExpandedPathsDepth(newtable);
                if (newdepth > depth)
                {
                    depth = newdepth;
                }
            }
            return (short)(depth + 1);
        }


        /// <summary>
        /// Handle events fired from the client code. 
        /// </summary>
        /// <param name="jsonEventArgs">JsonObject that contains the event data</param>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            // Navigate
            if (!jsonEventArgs.IsNull("grp"))
                HandleGroupTreeNavigate(jsonEventArgs.GetString("grp"), jsonEventArgs.GetStringOptional("drillname"));
            // Brack drill down
            else if (!jsonEventArgs.IsNull("brch"))
            {
                DrillGroupTreeEventArgs drillTreeArgs = new DrillGroupTreeEventArgs(
                    jsonEventArgs.GetString("brch"), jsonEventArgs.GetStringOptional("drillname"));
                FireDrillGroupTreeEvent(drillTreeArgs);
            }
            else if (!jsonEventArgs.IsNull("grow"))
                HandleGroupTreeGrow(jsonEventArgs.GetString("grow"));
        }

        private void  FireDrillGroupTreeEvent(DrillGroupTreeEventArgs e)
        {
            DrillGroupTreeEventHandler eh = DrillGroupTreeInternal;

            if (eh != null)
                eh(this, e);
        }
        private void  FireNavigateEvent(NavigateEventArgs e)
        {
            NavigateEventHandler eh = Navigate;

            if (eh != null)
                eh(this, e);
        }
        private void  FireGrowEvent(ViewerEventArgs e)
        {
            GrowGroupTreeNodeEventHandler eh = GrowGroupTreeNodeInternal;

            if (eh != null)
                eh(this, e);
        }
        private void HandleGroupTreeNavigate(string groupPath, string drillName)
        {
            // On an AJAX navigate the side panel is left as it is on the client, so it is not
            // re-sent.
            if (ViewerContainer.isAjaxRequest())
                ViewerContainer.LeftPanel.NeedsRendering = false;
            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent == null)
                return;

            string strGroupPath = groupPath;
            int[] intGroupPath = SharedUtils.ConvertStringToIntArray(strGroupPath);
            PageRequestContext groupPtrContext;
            // An invalid group path is logged and ignored, and the page number stays unchanged.
            try 
            {
                groupPtrContext = agent.FindGroup(intGroupPath);
            }
            catch (AlraLios.FenraBex.Engine.InvalidArgumentException ex)
            {
                log.Error("Unable to find group from group path", ex);
                return;
            }

            // create target highlight search context
            string targetValue = string.Empty;
            // The drill name arrives URL-encoded from the client.
            if (drillName != null)
                targetValue =  System.Web.HttpUtility.UrlDecode(drillName);

            HighlightContent searchContext = new HighlightContent();
            searchContext.DataContext = strGroupPath;
            searchContext.Value = targetValue;
            agent.Highlight = searchContext;

            NavigateEventArgs args = new NavigateEventArgs(
                agent.PageRequestContext.PageNumber,
                groupPtrContext.PageNumber,
                strGroupPath);

            FireNavigateEvent(args);
            // Subscribers can set Handled to keep the current page; otherwise the page moves to
            // NewPageNumber, initially the page of the group.
            if (!args.Handled)
            {
                agent.PageRequestContext.PageNumber = args.NewPageNumber;
            }
        }

        private void HandleGroupTreeGrow(String groupPath)
        {
            
            // Growing a node only changes the tree, so on AJAX requests the page, toolbar and
            // export dialog are not re-rendered.
            if (ViewerContainer.isAjaxRequest())
            {
                ReportView activeView = ViewerContainer.ReportAlbum.ActiveView;
                if (activeView != null && activeView.ReportPage != null)
                    activeView.ReportPage.NeedsRendering = false;
                ViewerContainer.Toolbar.NeedsRendering = false;
                ViewerContainer.ExportDialog.NeedsRendering = false;
            }
            
            // Must be set before the event fires so handlers see the expanded path already
            // recorded.
            LastExpandedPath = groupPath;
            FireGrowEvent(new ViewerEventArgs());
        }


        /// <summary>
        /// Get the renderer for this component
        /// </summary>
        protected override IComponentRenderer GetRenderer()
        {
            return new GroupTreeRenderer();
        }
        /// <summary>
        /// Get the design time renderer for this component
        /// </summary>
        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new GroupTreeDesignTimeRenderer();
        }
    } // GroupTree
}
