using System;
using System.Web.UI.WebControls;

using AlraLios.Shared;

namespace AlraLios.Web
{
    /// <summary>
    /// Tells the navigation history that the shown page changed: NewPageNumInCache is the page now
    /// shown (-1 when unknown), ScrollingStartPage the first page of a continuous scroll (-1 when none).
    /// </summary>
    public class UpdateNavigationHistoryEventArgs : ViewerEventArgs
    {
        private int m_newPageNumInCache = -1;
        private int m_scrollingStartPage = -1;
        private bool m_isDisplayAtTop = true;

        public int NewPageNumInCache
        {
            get { return m_newPageNumInCache; }
            set { m_newPageNumInCache = value; }
        }

        /// <summary>True when the page is shown from its top (not reached by scrolling).</summary>
        public bool IsDisplayAtTop
        {
            get { return m_isDisplayAtTop; }
            set { m_isDisplayAtTop = value; }
        }

        public int ScrollingStartPage
        {
            get { return m_scrollingStartPage; }
            set { m_scrollingStartPage = value; }
        }
    }

    public delegate void UpdateNavigationHistoryEventHandler(object source, UpdateNavigationHistoryEventArgs e);

    /// <summary>
    /// Asks to go to an entry of the navigation history; the position counts back (negative) or
    /// forward (positive) from the current view.
    /// </summary>
    public class NavigateHistoryEventArgs : ViewerEventArgs
    {
        private readonly int m_historyPosition;

        public NavigateHistoryEventArgs(int historyPosition)
        {
            m_historyPosition = historyPosition;
        }

        public int HistoryPosition
        {
            get { return m_historyPosition; }
        }
    }

    public delegate void NavigateHistoryEventHandler(object source, NavigateHistoryEventArgs e);

    /// <summary>
    /// A drill-down on a field of the report parts viewer: the part clicked, its data context, the
    /// parts shown after the drill and the group path reached.
    /// </summary>
    public class DrillDownEventArgs : ViewerEventArgs
    {
        private string m_objectName;
        private string m_dataContext;
        private ReportPartIDs m_drillDownParts;
        private string m_groupPath;

        public string ObjectName
        {
            get { return m_objectName; }
            set { m_objectName = value; }
        }

        public string DataContext
        {
            get { return m_dataContext; }
            set { m_dataContext = value; }
        }

        public ReportPartIDs DrillDownParts
        {
            get { return m_drillDownParts; }
            set { m_drillDownParts = value; }
        }

        public string GroupPath
        {
            get { return m_groupPath; }
            set { m_groupPath = value; }
        }
    }
}
