using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// This class wraps all the attributes for a text object in a report.  This
    /// class contains the content of a text object that is used by the clients
    /// during the development of a report.
    /// </summary>
    internal class TextObject : ReportObject
    {
        private Paragraphs m_Paragraphs = new Paragraphs ();
        private string m_SortFieldFormulaName = null;
        private int m_SortGroupNumber = -1;

        internal TextObject ()
		{
		}
        /// <summary>
        /// Property. Get
        /// </summary>
        internal Paragraphs Paragraphs
        {
            get { return m_Paragraphs; }
        }
        internal void addParagraph(Paragraph paragraph)
		{
			m_Paragraphs.Add (paragraph);
		}
        /// <summary>
        /// Throws if no paragraph has been added yet.
        /// </summary>
        internal Paragraph getLastParagraph()
		{
			return m_Paragraphs[m_Paragraphs.Count - 1];
		}	
		
        internal string SortFieldFormulaName
        {
            get{return m_SortFieldFormulaName;}
            set{m_SortFieldFormulaName=value;}
        }
        internal int SortGroupNumber
        {
            get{return m_SortGroupNumber;}
            set{m_SortGroupNumber=value;}
        }
        /// <summary>
        /// Empty or null tooltips fall back to the localized default only when defaults are
        /// enabled. The empty result is stored, so it is checked again on the next call.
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
                        m_ToolTip = SharedSys.GetString("IDS_TEXTOBJECT");
                    
                    return m_ToolTip;
                }
            }
        }

	}
}
