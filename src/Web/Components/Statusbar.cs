/*
 * Holds status bar state for the viewer: whether it is displayed, a list of breadcrumb values and
 * the time report data was fetched. Breadcrumb values come from the agent's page request context.
 * When a subreport is shown, a main-report label and the subreport name are added; then one value
 * is added for each level of the current group view context. The list is created on first use.
 * Rendering goes to the status bar renderers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using log4net;
using AlraLios.Shared;
using AlraLios.Web.DesignTimeRender;

namespace AlraLios.Web.Components
{
    internal class Statusbar : ViewerComponentBase
    {
        private bool _display = true;
        private IList _breadcrumbValues = null;
        private DateTime _lastRefreshedDate = DateTime.MinValue;
        public static readonly int STATUSBAR_HEIGHT = 21;

        public Statusbar(ViewerContainer container) : base(container)
        {

        }

        public bool Display
        {
            get { return _display; }
            set { _display = value; }
        }

        /// <summary>
        /// Returns the list as held, which is null until one of the Add methods creates it.
        /// </summary>
        public IList GetBreadcrumbValues()
        {
            return (_breadcrumbValues == null? _breadcrumbValues : _breadcrumbValues);
        }

        /// <summary>
        /// Adds two values only when the agent's subreport context has a non-null name: the
        /// localized "ID_MainReport" string, then the subreport name.
        /// </summary>
        private void AddSubreportBreadCrumbInfo()
        {

            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent.PageRequestContext == null)
                return;
            SubreportContext subrptContext = agent.PageRequestContext.SubreportContext;
            if (subrptContext != null)
            {
                string subrptName = subrptContext.SubreportName;
                if (subrptName != null)
                {
                    if (_breadcrumbValues == null)
                        _breadcrumbValues = new ArrayList();

                    _breadcrumbValues.Add(ViewerSys.GetString("ID_MainReport"));
                    _breadcrumbValues.Add(subrptName);
                }
            }
        }

        private void AddGroupBreadCrumbInfo()
        {
            ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
            if (agent.PageRequestContext == null)
                return;
            TotallerNodeID viewContext = agent.PageRequestContext.ViewContext;
            if (viewContext == null)
                return;

            // When the view context has a group path but no name path, the name path is looked up
            // in the agent's totaller tree. The lookup uses the first subgroup of the matching
            // subtree's root, or the tree root otherwise, and the result is written back onto the
            // view context.
            if (viewContext.GroupPath != null && viewContext.GroupNamePath == null && agent.TotallerTree != null)
            {
                AlraLios.FenraBex.ViewerObjectModel.TotallerTree totallerTree = agent.TotallerTree;
                AlraLios.FenraBex.ViewerObjectModel.TotallerTreeNode currentGroup = totallerTree.TreeRoot;
                int[] pathArray = viewContext.GroupPath;
                AlraLios.FenraBex.ViewerObjectModel.TotallerTree subtree =
                    totallerTree.findSubtree(pathArray);
                if (subtree != null)
                {
                    AlraLios.FenraBex.ViewerObjectModel.TotallerTreeNode totallerTreeNode = subtree.TreeRoot;
                    AlraLios.FenraBex.ViewerObjectModel.TotallerTreeNodes groupNodes =
                        totallerTreeNode.SubGroupNodes;
                    if (totallerTreeNode != null && groupNodes.Count > 0)
                        currentGroup = groupNodes[0];
                }
                if (currentGroup != null)
                    viewContext.GroupNamePath = currentGroup.GetGroupInfo().GroupNamePath;
            }

            if (_breadcrumbValues == null)
                _breadcrumbValues = new ArrayList();

            // Adds one value per group level, starting from 0; for example, GroupLevel 3 adds
            // GetValueItem(0), GetValueItem(1) and GetValueItem(2).
            for (int i = 0; i < viewContext.GroupLevel; i++)
            {
                _breadcrumbValues.Add(viewContext.GetValueItem(i));
            }
        }

        /// <summary>
        /// Always returns null; the stored fetch time is not read here.
        /// </summary>
        public string GetLastRefreshedDate()
        {
            return null;
        }

        /// <summary>
        /// DateTime.MinValue marks the time as unset, so only the first call copies the agent's
        /// DataFetchDateTime; later calls keep that value.
        /// </summary>
        internal void UpdateLastRefreshedDate()
        {
            if (_lastRefreshedDate == DateTime.MinValue)
            {
                ReportAgent agent = ViewerContainer.ReportAgentBase as ReportAgent;
                _lastRefreshedDate = agent.DataFetchDateTime;
            }
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new StatusbarDesignTimeRenderer();
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new AlraLios.Web.Render.StatusbarRenderer();
        }
    }
}
