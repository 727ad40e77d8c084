using System;
using System.IO;

using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.Web.HtmlReportRender;

namespace AlraLios.Web
{
    /// <summary>
    /// The agent of the report parts viewers (RaltaNixPartsViewer and the mobile parts viewer):
    /// gets the named report parts of a report, a batch of RecordNumber records at a time, and
    /// follows a part's link to another report.
    /// </summary>
    public class ReportPartsAgent : ReportAgentBase
    {
        private PageObject m_ReportPartsPage = null;
        private int m_RecordNumber = 0;
        private bool m_IsDisplayHeadings = true;
        private int m_PageNumber = 1;
        private bool m_IsLastPage = true;
        private string m_Bookmark = null;

        public ReportPartsAgent()
        {
        }

        public ReportPartsAgent(ReportPartsAgent agent)
            : base(agent)
        {
            if (agent == null)
                return;
            m_RecordNumber = agent.m_RecordNumber;
            m_IsDisplayHeadings = agent.m_IsDisplayHeadings;
        }

        /// <summary>How many records a batch holds; 0 shows them all.</summary>
        internal int RecordNumber
        {
            get { return m_RecordNumber; }
            set { m_RecordNumber = value; }
        }

        internal bool IsDisplayHeadings
        {
            get { return m_IsDisplayHeadings; }
            set { m_IsDisplayHeadings = value; }
        }

        /// <summary>The parts read by the last GetParts, or null.</summary>
        internal PageObject ReportPartsPage
        {
            get { return m_ReportPartsPage; }
        }

        internal override void ResetContext()
        {
            m_PageNumber = 1;
            m_ReportPartsPage = null;
            base.ResetContext();
        }

        internal override void ResetCachedPage()
        {
            m_ReportPartsPage = null;
            m_HtmlContent = null;
        }

        /// <summary>The next GetParts starts again at the first batch.</summary>
        internal void ResetBookmark()
        {
            m_Bookmark = null;
            m_PageNumber = 1;
        }

        /// <summary>The next GetParts reads the parts again.</summary>
        internal void ClearPage()
        {
            m_ReportPartsPage = null;
        }

        internal bool IsFirstPage()
        {
            return m_PageNumber <= 1;
        }

        internal bool IsLastPage()
        {
            return m_IsLastPage;
        }

        /// <summary>The batch read last and whether it is the last one, as the viewer's view state keeps them.</summary>
        internal object SavePaging()
        {
            return new object[] { m_PageNumber, m_IsLastPage };
        }

        internal void LoadPaging(object state)
        {
            object[] paging = state as object[];
            if (paging == null)
                return;
            m_PageNumber = (int)paging[0];
            m_IsLastPage = (bool)paging[1];
        }

        /// <summary>The parts the report names to show first.</summary>
        internal ReportPartIDs GetInitialReportParts()
        {
            if (m_ReportSource == null)
                return null;
            return m_ReportSource.GetInitialReportParts(RequestContext);
        }

        /// <summary>
        /// Reads the given parts: the batch before, the same batch or the batch after the one read
        /// last, starting at the bookmark when one is given.
        /// </summary>
        internal void GetParts(ReportPartIDs partIDs, EnumPagingState paging, string bookmark)
        {
            if (m_ReportSource == null || partIDs == null)
                return;
            if (paging == EnumPagingState.NextPage && !m_IsLastPage)
                m_PageNumber++;
            else if (paging == EnumPagingState.PreviousPage && m_PageNumber > 1)
                m_PageNumber--;
            if (bookmark != null)
                m_Bookmark = bookmark;

            m_ReportPartsPage = ReadParts(partIDs, m_PageNumber);
            m_IsLastPage = m_RecordNumber <= 0 || ReadParts(partIDs, m_PageNumber + 1) == null;
        }

        private PageObject ReadParts(ReportPartIDs partIDs, int pageNumber)
        {
            ReportPartRequestContext request = new ReportPartRequestContext(RequestContext);
            request.ReportPartIDs = partIDs;
            request.Bookmark = m_Bookmark;
            request.PageNumber = pageNumber;
            request.PageSize = m_RecordNumber;
            using (Stream epf = m_ReportSource.GetReportParts(request))
            {
                if (epf == null || epf.Length == 0)
                    return null;
                return new PageObjectFactory().GetPage(epf);
            }
        }

        /// <summary>Follows a part's link: the report at the URI becomes the report source.</summary>
        internal void NavigateToOtherReport(string reportUri)
        {
            ReportSource = reportUri;
        }

        /// <summary>The parts read last as HTML; the prefixes open the script calls of their links.</summary>
        internal virtual HtmlContent Render(string sDrilldownPostBackPrefix, string sSortPostBackPrefix, string sGraphDrilldownPostBackPrefix,
            string sHyperlinkClickedPrefix, string controlID, bool hasPageNavigationButtons)
        {
            if (m_ReportPartsPage == null)
                return new HtmlContent();
            ReportPartsRender render = new ReportPartsRender();
            render.PostBackControlID = controlID;
            render.DrilldownPrefix = sDrilldownPostBackPrefix;
            render.DrilldownSuffix = ReportAgent.POSTBACK_SUFFIX;
            render.GraphDrilldownPrefix = sGraphDrilldownPostBackPrefix;
            render.GraphDrilldownSuffix = ReportAgent.GRAPH_POSTBACK_SUFFIX;
            render.ImagePrefix = ViewerGlobal.IMAGE_HANDLER_PAGE + "?dynamicimage=";
            render.ImageWriter = ViewerGlobal.WriteTempImage;
            render.HasNextButton = hasPageNavigationButtons && !m_IsLastPage;
            render.HasPrevButton = hasPageNavigationButtons && m_PageNumber > 1;
            m_HtmlContent = new HtmlContent();
            m_HtmlContent.Body = render.Render(m_ReportPartsPage);
            return m_HtmlContent;
        }
    }
}
