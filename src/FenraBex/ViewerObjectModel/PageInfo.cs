/*
 * Holds the report name, title, drill-down node ID and subreport context for one page. Every value
 * starts as null, and the class only stores what callers assign.
 */
using System;
using AlraLios.Shared;


namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class PageInfo
    {
        private String m_ReportName = null;
        /// <summary>
        /// Same TotallerNodeID type that TotallerTreeNode.GetGroupInfo fills from a tree node.
        /// </summary>
        private TotallerNodeID m_DrillDownInfo = null;
        private SubreportContext m_SubreportContext = null;
		private String m_sReportTitle = null;


        public PageInfo()
        {
        }

        public String ReportName
        {
            get{return m_ReportName;}
            set{m_ReportName = value;}
        }
        public TotallerNodeID DrillDownInfo
        {
            get{return m_DrillDownInfo;}
            set{m_DrillDownInfo = value;}
        }
        public SubreportContext SubreportContext
        {
            get{return m_SubreportContext;}
            set{m_SubreportContext = value;}
        }
		public String ReportTitle
		{
			get{return m_sReportTitle;}
			set{m_sReportTitle = value;}
		}
    }
}
