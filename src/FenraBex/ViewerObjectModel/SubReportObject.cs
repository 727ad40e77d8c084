/*
 * Report object for a subreport that keeps the subreport's report name and builds a default
 * tooltip from it.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;


	internal class SubReportObject: ReportObject
	{
		internal SubReportObject()
		{}

        internal string ReportName
		{
			get {return m_ReportName;}
			set {m_ReportName = value;}
		}

        /// <summary>
        /// An explicit non-empty tooltip wins. Otherwise the default is the localized subreport
        /// text, a colon and the report name, cached in m_ToolTip. When defaults are off, the empty
        /// result is rebuilt on each read.
        /// </summary>
        internal override string ToolTip
        {
            get
            {
                if (m_ToolTip != null && m_ToolTip.Length > 0)
                    return m_ToolTip;

                m_ToolTip = "";

                if (m_ShowDefaultTooltip)
                {
					m_ToolTip = SharedSys.GetString("IDS_INPLACE_SUBREPORT");
                    
					m_ToolTip += ":" + m_ReportName;
                }

                return m_ToolTip;
            }
        }

		//
		// Data members
		//
        string m_ReportName = null;
	}
}
