using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using AlraLios.Shared;
using AlraLios.ReportSource;
using AlraLios.FenraBex.ViewerObjectModel;
using System.Collections;
using AlraLios.Shared.Json;
using AlraLios.FenraBex.Engine;
using AlraLios.Web.Render;


namespace AlraLios.Web.Components
{
    /// <summary>
    /// Statusbar encapsulates the Json-capable Statusbar functionality for viewing
    /// purposes.  It receives data from the server and renders the Json-syntax
    /// statusbar.  The grand idea behind it is that it sits outside of the web-markup
    /// language, and therefore should be able to be extended and/or rendered in other
    /// languages and on other platforms seamlessly.
    /// </summary>
    internal class Statusbar : ViewerComponentBase
    {
        /// <summary>Constant defining the height of the statusbar</summary>
        public static readonly int STATUSBAR_HEIGHT = 21;

        /// <summary>
        /// A DateTime.MinValue refresh date means "not known yet" to UpdateLastRefreshedDate.
        /// </summary>
        private bool _display = true;
        private IList _breadcrumbValues = null;
        private DateTime _lastRefreshedDate = DateTime.MinValue;

        /// <summary>
        /// Statusbar
        /// </summary>
        /// <param name="container">Container</param>
        public Statusbar(ViewerContainer container)
            : base(container)
        {
        }
        /// <summary>
        /// Display the Statusbar
        /// </summary>
        public bool Display
        {
            get
            {
                return _display;
            }
            set
            {
                _display = value;
            }
        }

        /// <summary>
        /// Gets the breadcrumb values to display
        /// </summary>
        /// <returns>an array of strings to display.
        /// Only the last breadcrumb is the action control,
        /// others are simple hyperlinks.     /// </returns>
        public IList GetBreadcrumbValues()
        {
            // The trail is built once and cached for the life of this object. It can be null when
            // there is no subreport and no view context.
            if (_breadcrumbValues != null) return _breadcrumbValues;

            //display subreport name first 
            AddSubreportBreadCrumbInfo();
            //group level
            AddGroupBreadCrumbInfo();

            return _breadcrumbValues;
        }

        private void AddSubreportBreadCrumbInfo()
        {
            // This cast is not checked; the breadcrumb code expects the container's agent to be a
            // ReportAgent and fails if it is not.
            ReportAgent reportAgent = this.ViewerContainer.ReportAgentBase as ReportAgent;
            if (reportAgent.PageRequestContext == null) return;
            SubreportContext subRC = reportAgent.PageRequestContext.SubreportContext;
            if (subRC != null)
            {
                string subName = subRC.SubreportName;
                if (subName != null)
                {
                    if (_breadcrumbValues == null) _breadcrumbValues = new ArrayList();
                    // A subreport trail starts with the localized main report label, so the
                    // subreport name becomes the second crumb.
                    _breadcrumbValues.Add(ViewerSys.GetString("ID_MainReport"));
                    _breadcrumbValues.Add(subName);
                }
            }
        }

        /// <summary>
        /// Adds breadcrumb information for groups.
        /// For consistency with RAS, GroupNamePath must not be null.
        /// The ReportPageRequestContext holds the node GroupPath
        /// only when a user drills down on group header.  We
        /// have to find the right node and return the group name path
        /// in that case.
        /// </summary>
        private void AddGroupBreadCrumbInfo()
        {
            // to display breadcrumbs for groups
            ReportAgent reportAgent = this.ViewerContainer.ReportAgentBase as ReportAgent;
            if (reportAgent.PageRequestContext == null) return;
            TotallerNodeID viewContext = reportAgent.PageRequestContext.ViewContext;

            // With no view context, no group crumbs are added and the list may stay null.
            if (viewContext == null) return;

            // we are assuming here that, when there's a group path there's always a matching root.
            // The reportdef gets parsed in the server and if the group root is not there then the
            // .NET layers won't be called. so a summary with no group header is non-sense since
            // it will never get here.
            if (viewContext.GroupPath != null && viewContext.GroupNamePath == null && reportAgent.TotallerTree != null)
            {
                TotallerTree tree = reportAgent.TotallerTree;
                TotallerTreeNode treeNode = tree.TreeRoot;
                int[] groupPath = viewContext.GroupPath;

                TotallerTree subTree = tree.findSubtree(groupPath);
                if (subTree != null)
                {
                    TotallerTreeNode parentNode = subTree.TreeRoot;
                    TotallerTreeNodes childNodes = parentNode.SubGroupNodes;
                    // parentNode is checked after SubGroupNodes has already been read from it, so
                    // that check cannot prevent a null dereference.
                    if (parentNode != null && childNodes.Count > 0)
                        treeNode = childNodes[0];
                }
                if (treeNode != null)
                    viewContext.GroupNamePath = treeNode.GetGroupInfo().GroupNamePath;
            }

            // One crumb is added for each group level. For example, GroupLevel 2 adds value items
            // 0 and 1 after any subreport crumbs.
            if (_breadcrumbValues == null) _breadcrumbValues = new ArrayList();
            //fill up to the group level
            for (int i = 0; i < viewContext.GroupLevel; i++)
            {
                _breadcrumbValues.Add(viewContext.GetValueItem(i));
            }
        }

        /// <summary>
        /// Returns last updated date as a string
        /// </summary>
        /// <returns>always null</returns>
        public string GetLastRefreshedDate()
        {
            return null;
        }

        /// <summary>
        /// Update the last refreshed date if it's not already set by discovering the data-fetch date.
        /// </summary>
        internal void UpdateLastRefreshedDate()
        {
            // Only the first data-fetch date is kept, until ResetLastUpdated or a view-state load
            // sets the date again.
            if (_lastRefreshedDate == DateTime.MinValue)
            {
                ReportAgent reportAgent = this.ViewerContainer.ReportAgentBase as ReportAgent;
                _lastRefreshedDate = reportAgent.DataFetchDateTime;
            }
        }

        /// <summary>
        /// Reset the lastupdated date to let it be obtained from the report doc.
        /// </summary>
        public void ResetLastUpdated()
        {
            _lastRefreshedDate = DateTime.MinValue;
        }

        #region Implements JsonViewState
        /// <summary>
        /// Loads the JsonViewState
        /// </summary>
        /// <param name="jsonViewState">JsonViewState saved from the previous interaction with the viewer</param>
        public override void LoadJsonViewState(JsonViewState jsonViewState)
        {
            // This replaces any date already found, so the value saved in view state wins over the
            // one from the report.
            _lastRefreshedDate = jsonViewState.GetLastRefresh();
        }
        /// <summary>
        /// Saves the JsonViewState for future interaction with the viewer
        /// </summary>
        /// <param name="jsonViewState">JsonViewState container</param>
        public override void SaveJsonViewState(JsonViewState jsonViewState)
        {
            jsonViewState.SetLastRefresh(_lastRefreshedDate);
        }
        #endregion

        #region IComponent

        /// <summary>
        /// Get the Design Time Renderer
        /// </summary>
        /// <returns>IViewerComponentDesignTimeRenderer</returns>
        protected override AlraLios.Web.DesignTimeRender.IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new AlraLios.Web.DesignTimeRender.StatusbarDesignTimeRenderer();
        }
        /// <summary>
        /// Renderer
        /// </summary>
        /// <returns>StatusbarRenderer</returns>
        protected override IComponentRenderer GetRenderer()
        {
            return new StatusbarRenderer();
        }
        #endregion
    }
}
