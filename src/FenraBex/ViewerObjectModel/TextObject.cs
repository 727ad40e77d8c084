/*
 * Report object for static text that owns its paragraphs, carries interactive sort settings and
 * supplies a default tooltip. Instances read these paragraphs while they have none of their own.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;


	internal class TextObject: ReportObject
	{		
		internal TextObject()
		{}

		internal Paragraphs Paragraphs
		{
			get { return m_Paragraphs; }
		}

		internal void addParagraph(Paragraph paragraph)
		{
			m_Paragraphs.Add(paragraph);
		}

		internal Paragraph getLastParagraph()
		{
			// Assumes at least one paragraph has been added; with none, the index is -1.
			return m_Paragraphs[m_Paragraphs.Count - 1];
		}

        //
        // Support for interactive sorting
        //
        internal string SortFieldFormulaName
        {
            get { return m_SortFieldFormulaName; }
            set { m_SortFieldFormulaName = value; }
        }

        internal int SortGroupNumber
        {
            get { return m_SortGroupNumber; }
            set { m_SortGroupNumber = value; }
        }

        internal override string ToolTip
        {
            get
            {
                if (m_ToolTip != null && m_ToolTip.Length > 0)
                    return m_ToolTip;

                m_ToolTip = "";

                // With defaults off, the cached value stays empty, so the check above misses and
                // this code runs again on each read.
                if (m_ShowDefaultTooltip)
                    m_ToolTip = SharedSys.GetString("IDS_TEXTOBJECT");

                return m_ToolTip;
            }
        }

		//
		// Data members
		//
		Paragraphs m_Paragraphs = new Paragraphs();
        private string m_SortFieldFormulaName = null;
        /// <summary>
        /// Stays -1 until a sort group number is set.
        /// </summary>
        private int m_SortGroupNumber = -1;
	}
}
