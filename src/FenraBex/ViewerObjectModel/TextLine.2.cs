/*
 * Describes one laid-out line of text. Its baseline, ascent and descent are settable integers, and
 * its own ParagraphElements and TabUnits lists are created empty with the line and exposed
 * read-only, so callers fill them in place.
 */
using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class TextLine
	{
        private int m_BaseLine = 0;
        private ParagraphElements m_ParagraphElements = new ParagraphElements();
        /// <summary>
        /// When this list is non-empty, getObjectText reads the line's text from its units instead
        /// of from ParagraphElements.
        /// </summary>
        private TabUnits m_TabUnits = new TabUnits();
		private int m_Ascent = 0;
		private int m_Descent = 0;

		public TextLine()
        {
		}

        public ParagraphElements ParagraphElements
        {
            get { return m_ParagraphElements; }
        }

        public TabUnits TabUnits
        {
            get { return m_TabUnits; }
        }
        public int BaseLine
        {
            get { return m_BaseLine; }
            set { m_BaseLine = value; }
        }
        public int Ascent
        {
            get { return m_Ascent; }
            set { m_Ascent = value; }
        }

        public int Descent
        {
            get { return m_Descent; }
            set { m_Descent = value; }
        }
    }
}
