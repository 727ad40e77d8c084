    /*
     * A text object as placed on a page. Its paragraphs are its own or, while it has none, those
     * of the attached TextObject. getObjectText flattens paragraphs, lines and tab units into one
     * string, and findString and the search strategy both work on that string. The text
     * constructor builds a minimal visible object of one paragraph, one line and one text element.
     */
    namespace AlraLios.FenraBex.ViewerObjectModel
    {
	using AlraLios.Shared;
    using AlraLios.Shared.Search;
    
    public class TextObjectInstance : ReportObjectInstance, ISearchableTextElement
    {
        public bool UsingTabUnits
        {
            get { return m_usingTabUnits; }
            set { m_usingTabUnits = value; }
        }
    	
        public TextObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.TextObjectInstance;
        }

		public TextObjectInstance(string text)
		{
			m_Kind = ReportObjectInstanceKind.TextObjectInstance;

			m_StartLineN         = 1;
			m_EndLineN           = 1;

			Adornment       = new Adornment();
			ObjectFormat    = new ObjectFormat();
			ObjectFormat.Visible = true;

			Paragraphs          paragraphs  = Paragraphs;
			Paragraph           paragraph   = new Paragraph();

			paragraphs.Add(paragraph);

			TextLines            textLines   = paragraph.TextLines;
			TextLine             textLine    = new TextLine();

			textLines.Add(textLine);

			ParagraphElements   elements    = textLine.ParagraphElements;
			TextElement         textElement = new TextElement();

			textElement.FontColor      = new FontColor();
			elements.Add(textElement);

			textElement.Text         = text;

		}

        public Paragraphs Paragraphs
        {
            get
            {
                // Own paragraphs win once any exist. Only an empty own list with a non-empty
                // TextObject returns the shared list, so callers adding to the result may be
                // changing the TextObject's paragraphs.
                if (m_Paragraphs.Count==0 && m_ReportObject is TextObject && ((TextObject)m_ReportObject).Paragraphs.Count>0)
                {
                    return(((TextObject)m_ReportObject).Paragraphs);
                }

                return(m_Paragraphs);
            }
        }

        public short StartLineN
        {
            get {return(m_StartLineN);}
            set {m_StartLineN = value;}
        }

        public short EndLineN
        {
            get {return(m_EndLineN);}
            set {m_EndLineN = value;}
        }

        public int YStartOffset
        {
            get {return(m_YStartOffset);}
            set {m_YStartOffset = value;}
        }

        public override bool findString(string searchString, ref int nInstancesToIgnore)
        {
            // first make sure the object is not empty.
            string textStr = getObjectText();
            if (textStr != null)
            {
                // A culture-sensitive match on the flattened text; an empty search string matches
                // any non-null text.
                if (textStr.IndexOf(searchString) >= 0)
                    return true;
            }
            
            return false;
        }

        public override bool canBeCopied()
        {
            return true;
        }

        /// <summary>
        /// Concatenates element texts in order, and each element that is not a TextElement adds one
        /// tab. Text "A", a tab element, then text "B" gives "A\tB".
        /// </summary>
        private string getParagraphText(ParagraphElements elements)
        {
            string text = string.Empty;

            int j = 0;

            int m = elements.Count;

            while (j < m)
            {
                ParagraphElement paragraphElement = elements[j];

                if (paragraphElement.Kind == ParagraphElementKind.TextElement)
                {
                    text += ((TextElement)paragraphElement).Text;
                }
                else
                    text += "\t";

                j++;
            }

            return text;
        }

        public override string getObjectText()
        {
            string text = string.Empty;

            Paragraphs paragraphs = Paragraphs;

            for (int i = 0, n = paragraphs.Count; i < n; i++)
            {
                Paragraph paragraph = paragraphs[i];

                TextLines textLines = paragraph.TextLines;

                int k = 0;

                int l = textLines.Count;

                while (k < l)
                {
                    TextLine textLine = textLines[k];

                    // A line with tab units is read only through them, and its own
                    // ParagraphElements are skipped.
                    if (textLine.TabUnits.Count != 0)
                    {
                        TabUnits tabUnits = textLine.TabUnits;

                        int m = 0;

                        int p = tabUnits.Count;

                        while (m < p)
                        {
                            text += getParagraphText(tabUnits[m].ParagraphElements);

                            m++;
                        }
                    }
                    else
                    {
                        text += getParagraphText(textLine.ParagraphElements);
                    }

                    k++;
                }

                // Lines within a paragraph are joined with nothing between them. Only paragraphs
                // are separated, by CR LF, with none after the last, so paragraphs "A\tB" and "C"
                // give "A\tB\r\nC".
                if (i < n - 1)
                    text += "\r\n";
            }

            return text;
        }

        //
        // Support for interactive sorting
        //

        public string SortFieldFormulaName
        {
            get { return m_SortFieldFormulaName; }
            set { m_SortFieldFormulaName = value; }
        }

        public int SortGroupNumber
        {
            get { return m_SortGroupNumber; }
            set { m_SortGroupNumber = value; }
        }

        public InteractiveSortStatus SortStatus
        {
            get { return m_SortStatus; }
            set { m_SortStatus = value; }
        }

        public ISearchStrategy GetSearchStrategy()
        {
            // Searches this object's flattened text rather than any child elements.
            return new SearchTextStrategy(this);
        }

        /// <summary>
        /// Set to 1 by the text constructor; the default constructor leaves it 0.
        /// </summary>
        protected short m_StartLineN = 0;
        protected short m_EndLineN = 0;
        protected int m_YStartOffset = 0;

        protected bool m_usingTabUnits = false;

        protected Paragraphs m_Paragraphs = new Paragraphs();

        private string m_SortFieldFormulaName = null;
        /// <summary>
        /// -1 means no sort group number has been set.
        /// </summary>
        private int m_SortGroupNumber = -1;
        private InteractiveSortStatus m_SortStatus = InteractiveSortStatus.NoSort;
    }
}
