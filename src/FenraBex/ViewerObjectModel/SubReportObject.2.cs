using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// This class wraps all the attributes for a subreport object in a report.  This class
    /// is used by the clients who create a report.
    /// </summary>
    internal class SubReportObject : ReportObject
	{
		private string m_ReportName = null;
        internal SubReportObject ()
		{
		}	
        /// <summary>
        /// An empty tooltip is replaced by the default text only when m_ShowDefaultTooltip is set.
        /// Otherwise the result is cached as an empty string and rebuilt on each call.
        /// </summary>
        internal override string ToolTip
        {
            get
            {
                //if Text is not null return it
                //else return the default ToolTipText 
                if(m_ToolTip != null && m_ToolTip.Length > 0)
                    return m_ToolTip;
                else
                {
                    m_ToolTip = "";
                    if(m_ShowDefaultTooltip)
                    {
                        m_ToolTip = SharedSys.GetString("IDS_INPLACE_SUBREPORT");
                        // A null report name yields the label followed by a bare colon, since
                        // concatenating null adds nothing.
                        m_ToolTip += ":"+ m_ReportName;
                    }
                    
                    return m_ToolTip;
                }
            }
        }

	
        internal string ReportName
		{ 
			get{return m_ReportName;}
			set{m_ReportName = value;}
		} 

	}
}
