using System;
using System.IO;

using AlraLios.FenraBex.ETFTotallerTreeFactory;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.Web.HtmlReportRender;

namespace AlraLios.Web
{
    /// <summary>How much of the group tree FetchTotaller reads.</summary>
    internal enum TotallerOp
    {
        /// <summary>the whole tree</summary>
        FetchAll,
        /// <summary>the children of the given node</summary>
        FetchChildren
    }

    /// <summary>
    /// The agent of the page viewer (RaltaNixViewer): keeps the page request context (page number,
    /// drill-down group, subreport), and gets from the report source the page as HTML, the group
    /// tree, the last page number, text search, group and chart drill-downs and exports.
    /// </summary>
    public class ReportAgent : ReportAgentBase
    {
        /// <summary>Closes the argument a postback prefix opens in the report HTML.</summary>
        internal const string POSTBACK_SUFFIX = "');";

        /// <summary>Closes the argument list a chart's drill-down prefix opens.</summary>
        internal const string GRAPH_POSTBACK_SUFFIX = ");";

        protected PageRequestContext m_PageRequestContext = null;

        private TotallerTree m_TotallerTree = null;
        private int m_MaxLastPageNumberKnown = 0;
        private bool m_IsLastPageNumberKnown = false;
        private bool m_RenderInIframe = false;
        private bool m_EnableDrillDown = true;
        private bool m_EnableNavigation = true;
        private bool m_EnableToolTips = true;
        private int m_RenderingDPI = 96;
        private int m_UserRights = ~0;
        private ReportInfo m_ReportInfo = null;

        public ReportAgent()
        {
        }

        public ReportAgent(ReportAgent agent)
            : base(agent)
        {
            if (agent == null)
                return;
            m_PageRequestContext = agent.m_PageRequestContext;
            m_RenderInIframe = agent.m_RenderInIframe;
            m_EnableDrillDown = agent.m_EnableDrillDown;
            m_EnableNavigation = agent.m_EnableNavigation;
            m_EnableToolTips = agent.m_EnableToolTips;
            m_RenderingDPI = agent.m_RenderingDPI;
        }

        #region request context
        public override RequestContext RequestContext
        {
            get { return PageRequestContext; }
            set
            {
                m_PageRequestContext = value as PageRequestContext;
                if (m_PageRequestContext == null && value != null)
                {
                    m_PageRequestContext = (PageRequestContext)CreateRequestContext();
                    m_PageRequestContext.ReportState = value.ReportState;
                }
                m_RequestContext = m_PageRequestContext;
                m_HtmlContent = null;
                ResetCachedPage();
            }
        }

        /// <summary>The page shown: its number, the group drilled into and the subreport.</summary>
        internal PageRequestContext PageRequestContext
        {
            get
            {
                if (m_PageRequestContext == null)
                {
                    m_PageRequestContext = (PageRequestContext)CreateRequestContext();
                    m_RequestContext = m_PageRequestContext;
                }
                return m_PageRequestContext;
            }
        }

        protected internal override RequestContext CreateRequestContext()
        {
            PageRequestContext context = new PageRequestContext();
            context.ReportState = new ReportStateInfo();
            context.PageNumber = 1;
            return context;
        }

        internal override void ResetContext()
        {
            m_PageRequestContext = null;
            m_TotallerTree = null;
            m_ReportInfo = null;
            ResetLastPageNumber();
            base.ResetContext();
        }
        #endregion

        #region settings the viewer passes on
        /// <summary>True when the report HTML is shown in an iframe of the viewer page.</summary>
        internal bool RenderInIframe
        {
            get { return m_RenderInIframe; }
            set { m_RenderInIframe = value; }
        }

        internal bool EnableDrillDown
        {
            get { return m_EnableDrillDown; }
            set { m_EnableDrillDown = value; }
        }

        internal bool EnableNavigation
        {
            get { return m_EnableNavigation; }
            set { m_EnableNavigation = value; }
        }

        internal bool EnableToolTips
        {
            get { return m_EnableToolTips; }
            set { m_EnableToolTips = value; }
        }

        internal int RenderingDPI
        {
            get { return m_RenderingDPI; }
            set { m_RenderingDPI = value; }
        }

        /// <summary>The rights of the user on the report as bits: refresh, print, export.</summary>
        internal int UserRights
        {
            get { return m_UserRights; }
            set { m_UserRights = value; }
        }
        #endregion

        #region report information
        private ReportInfo ReportInfo
        {
            get
            {
                if (m_ReportInfo == null && m_ReportSource != null)
                    m_ReportInfo = m_ReportSource.GetReportInfo(PageRequestContext);
                return m_ReportInfo;
            }
        }

        /// <summary>The label of the main report in the group tree: its title, else the main report text.</summary>
        internal string ReportLabel
        {
            get
            {
                if (ReportInfo != null && ReportInfo.ReportTitle != null && ReportInfo.ReportTitle.Length > 0)
                    return ReportInfo.ReportTitle;
                return ViewerSys.GetString("ID_MainReport");
            }
        }

        /// <summary>Whether the report lets its group tree be shown.</summary>
        internal bool ShowGroupTree
        {
            get { return true; }
        }

        internal DateTime DataFetchDateTime
        {
            get { return ReportInfo == null ? DateTime.MinValue : ReportInfo.DataFetchDateTime; }
        }

        /// <summary>Width of a page's content in pixels at 100%.</summary>
        internal int ReportContentWidth
        {
            get { return ReportInfo == null ? 0 : ViewerGlobal.TwipsToPixels(ReportInfo.PageContentSize.Width, m_RenderingDPI); }
        }

        /// <summary>Height of a page's content in pixels at 100%.</summary>
        internal int ReportContentHeight
        {
            get { return ReportInfo == null ? 0 : ViewerGlobal.TwipsToPixels(ReportInfo.PageContentSize.Height, m_RenderingDPI); }
        }

        internal int GetAvailableExportFormats()
        {
            if (m_ReportSource == null)
                return 0;
            return m_ReportSource.GetAvailableExportFormats(new ExportRequestContext(PageRequestContext));
        }
        #endregion

        #region last page number
        /// <summary>
        /// The number of the last page. Until the report source knows it, the highest page met so
        /// far; the viewer then shows "n+".
        /// </summary>
        internal virtual int LastPageNumber
        {
            get
            {
                if (!m_IsLastPageNumberKnown && m_ReportSource != null)
                {
                    int last = m_ReportSource.GetLastPageNumber(PageRequestContext);
                    if (last > 0)
                    {
                        m_MaxLastPageNumberKnown = last;
                        m_IsLastPageNumberKnown = true;
                    }
                    else if (PageRequestContext.PageNumber > m_MaxLastPageNumberKnown)
                    {
                        m_MaxLastPageNumberKnown = PageRequestContext.PageNumber;
                    }
                }
                return m_MaxLastPageNumberKnown;
            }
            set { m_MaxLastPageNumberKnown = value; }
        }

        internal int MaxLastPageNumberKnown
        {
            get
            {
                IsLastPageNumberKnown();
                return m_MaxLastPageNumberKnown;
            }
        }

        /// <summary>Whether the report source knows its last page; asks it when not known yet.</summary>
        internal bool IsLastPageNumberKnown()
        {
            // A report that still asks for a database logon or parameter values knows no pages
            // yet; the page it renders then brings up the prompt.
            try
            {
                if (!m_IsLastPageNumberKnown)
                {
                    int last = LastPageNumber;
                }
            }
            catch (AlraLios.FenraBex.Engine.LogOnException)
            {
            }
            catch (AlraLios.FenraBex.Engine.ParameterFieldException)
            {
            }
            return m_IsLastPageNumberKnown;
        }

        internal void SetIsLastPageNumberKnown(bool known)
        {
            m_IsLastPageNumberKnown = known;
        }

        /// <summary>After a drill-down or a new report the page count has to be asked again.</summary>
        internal void ResetLastPageNumber()
        {
            m_MaxLastPageNumberKnown = 0;
            m_IsLastPageNumberKnown = false;
        }
        #endregion

        #region pages
        internal override void ResetCachedPage()
        {
            m_HtmlContent = null;
            ResetLastPageNumber();
        }

        internal virtual void ResetCachedTotaller()
        {
            m_TotallerTree = null;
        }

        /// <summary>
        /// The page of the request context as HTML. The prefixes open the script calls that the
        /// report's drill-down, sort, hyperlink and take-action links make; POSTBACK_SUFFIX
        /// closes them.
        /// </summary>
        internal virtual HtmlContent RenderPage(String sDrilldownGraphPostBackPrefix, string sDrilldownPostBackPrefix,
            String sSortPostBackPrefix, String sHyperlinkClickedPrefix, String sTakeActionShowMenuPrefix,
            String sTakeActionHideMenuPrefix, String sTakeActionAccessibleKeyUpPrefix, String controlID, bool bSeparatePages,
            int iZoomFactor, bool bShowAllPageIds)
        {
            if (m_ReportSource == null)
                return new HtmlContent();

            PageRequestContext request = (PageRequestContext)PageRequestContext.Clone();
            // Without separate pages, the pages from the first to the last run on as one.
            if (!bSeparatePages)
                request.PageNumber = 1;
            PageObject page;
            using (Stream epf = m_ReportSource.GetPage(request))
            {
                page = new PageObjectFactory().GetPage(epf);
            }
            PageRequestContext.PageNumber = page.PageNumber;

            ReportPageRender render = new ReportPageRender();
            render.PostBackControlID = controlID;
            render.PageNumber = page.PageNumber;
            render.DrilldownPrefix = sDrilldownPostBackPrefix;
            render.DrilldownSuffix = POSTBACK_SUFFIX;
            render.SubreportDrilldownPrefix = sDrilldownPostBackPrefix;
            render.SubreportDrilldownSuffix = POSTBACK_SUFFIX;
            render.GraphDrilldownPrefix = sDrilldownGraphPostBackPrefix;
            render.GraphDrilldownSuffix = GRAPH_POSTBACK_SUFFIX;
            render.ImagePrefix = ViewerGlobal.IMAGE_HANDLER_PAGE + "?dynamicimage=";
            render.ImageWriter = ViewerGlobal.WriteTempImage;
            render.EnableDrilldown = m_EnableDrillDown;
            render.EnableToolTips = m_EnableToolTips;
            render.ZoomFactor = iZoomFactor / 100.0;
            render.RenderingDPI = m_RenderingDPI;

            m_HtmlContent = new HtmlContent();
            System.Text.StringBuilder body = new System.Text.StringBuilder(render.Render(page));
            while (!bSeparatePages && !page.LastPage)
            {
                render.PageYOffset += page.Size.Height;
                request.PageNumber = page.PageNumber + 1;
                using (Stream epf = m_ReportSource.GetPage(request))
                    page = new PageObjectFactory().GetPage(epf);
                render.PageNumber = page.PageNumber;
                body.Append(render.Render(page));
            }
            m_HtmlContent.Body = body.ToString();
            return m_HtmlContent;
        }

        internal bool IsFirstPage()
        {
            return PageRequestContext.PageNumber <= 1;
        }

        internal bool IsLastPage()
        {
            return IsLastPageNumberKnown() && PageRequestContext.PageNumber >= m_MaxLastPageNumberKnown;
        }
        #endregion

        #region group tree
        /// <summary>The group tree read last, or null.</summary>
        internal TotallerTree TotallerTree
        {
            get { return m_TotallerTree; }
        }

        /// <summary>The groups from the top of the report down to the group drilled into, or null.</summary>
        internal System.Collections.Generic.List<TotallerNodeID> DrilldownNodes
        {
            get { return BreadcrumbsHelper.GenerateDrilldownNodes(this); }
        }

        internal bool IsHierarchicalTree
        {
            get { return m_TotallerTree != null && m_TotallerTree.IsHierarchicalTree; }
        }

        /// <summary>Reads the group tree down to the given number of levels below the root.</summary>
        internal TotallerTree GetTotaller(int depth)
        {
            if (m_ReportSource == null)
                return null;
            TotallerRequestContext request = new TotallerRequestContext(PageRequestContext);
            request.NumLevelsPastRoot = (short)depth;
            using (Stream etf = m_ReportSource.GetTotaller(request))
            {
                m_TotallerTree = new TotallerTreeFactory().GetTotallerTree(etf);
            }
            return m_TotallerTree;
        }

        /// <summary>Reads the whole group tree, or the children of one node.</summary>
        internal TotallerTree FetchTotaller(TotallerOp op, TotallerNodeID node)
        {
            if (m_ReportSource == null)
                return null;
            TotallerRequestContext request = new TotallerRequestContext(PageRequestContext);
            request.NumLevelsPastRoot = op == TotallerOp.FetchAll ? short.MaxValue : (short)1;
            if (node != null)
                request.RootGroupPath = node.GroupPath;
            using (Stream etf = m_ReportSource.GetTotaller(request))
            {
                TotallerTree tree = new TotallerTreeFactory().GetTotallerTree(etf);
                if (node == null)
                    m_TotallerTree = tree;
                return tree;
            }
        }

        /// <summary>The page on which the group with the given path starts.</summary>
        internal PageRequestContext FindGroup(int[] groupPath)
        {
            FindGroupContext request = new FindGroupContext();
            request.ReportState = PageRequestContext.ReportState;
            request.SubreportContext = PageRequestContext.SubreportContext;
            request.GroupPath = groupPath;
            PageRequestContext result = (PageRequestContext)PageRequestContext.Clone();
            result.PageNumber = m_ReportSource.FindGroup(request);
            return result;
        }

        /// <summary>Drills into the chart at the given point of the current page.</summary>
        internal PageRequestContext DrillGraph(int x, int y)
        {
            DrillDownRequestContext request = new DrillDownRequestContext(x, y, PageRequestContext);
            TotallerNodeID node = m_ReportSource.DrillGraph(request);
            PageRequestContext result = (PageRequestContext)PageRequestContext.Clone();
            result.ViewContext = node;
            result.PageNumber = 1;
            return result;
        }
        #endregion

        #region search
        /// <summary>
        /// Looks for the text from the given page on. Found: the page becomes the current page and
        /// false is returned (the search goes on). Not found: true (the search has ended).
        /// </summary>
        internal bool FindText(int pageNumber, string text, SearchDirection direction)
        {
            if (m_ReportSource == null)
                return true;
            PageRequestContext start = (PageRequestContext)PageRequestContext.Clone();
            start.PageNumber = pageNumber;
            FindTextRequestContext request = new FindTextRequestContext(text, start);
            request.Direction = direction;
            int found = m_ReportSource.FindText(request);
            if (found <= 0)
                return true;
            PageRequestContext.PageNumber = found;
            m_HtmlContent = null;
            return false;
        }
        #endregion

        #region export and refresh
        /// <summary>The report, or the pages of the current view, in the format of the options.</summary>
        internal Stream Export(ExportOptions options)
        {
            ExportRequestContext request = new ExportRequestContext(PageRequestContext);
            request.ExportInfo = options;
            return m_ReportSource.ExportToStream(request);
        }

        /// <summary>Reads the data again and starts from page 1.</summary>
        internal void Refresh()
        {
            if (m_ReportSource == null)
                return;
            m_ReportSource.Refresh(PageRequestContext);
            m_ReportInfo = null;
            m_TotallerTree = null;
            PageRequestContext.PageNumber = 1;
            ResetLastPageNumber();
            ResetCachedPage();
        }
        #endregion
    }
}
