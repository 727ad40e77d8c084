/*
 * Holds the state that places a view: group path and name, drill-down level, report name, and the
 * containing page, group and X and Y offsets. It only stores values and does no checking.
 */
using System;


namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class ViewContext
    {
        private String m_sGroupPath = null;
        private String m_sGroupName = null;
        /// <summary>
        /// Drill-down level, containing page number and both offsets start at -1, while every
        /// string starts as null.
        /// </summary>
        private short  m_nDrillDownLevel = -1;
        private String m_sReportName = null;

        private int m_nContainingPageN = -1;
        private String m_sContainingGroupPath = null;
        private String m_sContainingGroupName = null;
        private int m_nXOffset = -1;
        private int m_nYOffset = -1;


        public ViewContext()
        {
        }
        public String GroupPath
        {
            get{return m_sGroupName;}
            set{m_sGroupName = value;}
        }
        public String GroupName
        {
            get{return m_sGroupPath;}
            set{m_sGroupPath = value;}
        }
        /// <summary>
        /// Drill-down level is a 16-bit short, so it holds at most 32767.
        /// </summary>
        public short DrillDownLevel
        {
            get{return m_nDrillDownLevel;}
            set{m_nDrillDownLevel = value;}
        }
        public String ReportName
        {
            get{return m_sReportName;}
            set{m_sReportName = value;}
        }
        public int ContainingPageN
        {
            get{return m_nContainingPageN;}
            set{m_nContainingPageN = value;}
        }
        public String ContainingGroupPath
        {
            get{return m_sContainingGroupPath;}
            set{m_sContainingGroupPath = value;}
        }
        public String ContainingGroupName
        {
            get{return m_sContainingGroupName;}
            set{m_sContainingGroupName = value;}
        }
        public int XOffset
        {
            get{return m_nXOffset;}
            set{m_nXOffset = value;}
        }
        public int YOffset
        {
            get{return m_nYOffset;}
            set{m_nYOffset = value;}
        }
    }
}
