/*
 * Holds the laid-out text of a report text object as paragraphs of lines of paragraph elements,
 * together with a line range, a vertical offset and interactive sort settings. getObjectText
 * flattens that tree into one string, which findString searches. GetSearchStrategy hands this
 * instance to a new SearchTextStrategy. Paragraphs come from this instance or, when its own list
 * is empty, from the linked TextObject.
 */
using System;
using AlraLios.Shared;
using AlraLios.Shared.Search;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class TextObjectInstance : ReportObjectInstance, ISearchableTextElement
    {
        /// <summary>
        /// Property. Get/ Set
        /// </summary>
        public bool UsingTabUnits
        {
            get { return m_usingTabUnits; }
            set { m_usingTabUnits = value; }
        }

        protected short m_StartLineN = 0;
        protected short m_EndLineN = 0;
        protected int m_YStartOffset = 0;
        /// <summary>
        /// This flag is only stored here; getObjectText decides whether to read tab units by each
        /// line's TabUnits.Count, not by this flag.
        /// </summary>
        protected bool m_usingTabUnits = false;
        protected Paragraphs m_Paragraphs = new Paragraphs ();
        private string m_SortFieldFormulaName = null;
        private int m_SortGroupNumber = -1;
        private InteractiveSortStatus m_SortStatus = AlraLios.Shared.InteractiveSortStatus.NoSort;
		
        public TextObjectInstance ()
		{
			m_Kind = ReportObjectInstanceKind.TextObjectInstance;
		}

        public TextObjectInstance(string text)
        {
            m_Kind = ReportObjectInstanceKind.TextObjectInstance;
            m_StartLineN = 1;
            m_EndLineN = 1;
            Adornment = new Adornment();

            this.ObjectFormat = new ObjectFormat();
            this.ObjectFormat.Visible = true;

            // Builds the minimal tree of one paragraph, one line and one text element with a
            // default FontColor. Setting Text after Add still reaches the listed element, because
            // the list holds the same object.
            Paragraphs paras = this.Paragraphs;
            Paragraph para = new Paragraph();
            paras.Add(para);

            TextLines lines = para.TextLines;
            TextLine line = new TextLine();
            lines.Add(line);

            ParagraphElements eles = line.ParagraphElements;
            TextElement eleText = new TextElement();
            FontColor color = new FontColor();
            eleText.FontColor = color;
            eles.Add(eleText);
            eleText.Text = text;
        }


        /// <summary>
        /// Property. Get
        /// </summary>
        public Paragraphs Paragraphs
        {
            get 
            {
                // Falls back to the linked TextObject's paragraphs only when this instance has
                // none and that object has at least one. In that case, callers that add through
                // this property change the TextObject's list, not m_Paragraphs.
                if (m_Paragraphs.Count == 0 && m_ReportObject is TextObject)
                {
                    if (((TextObject)m_ReportObject).Paragraphs.Count > 0)
                        return ((TextObject)m_ReportObject).Paragraphs;
                }
                return m_Paragraphs; 
            }
        }
        public short StartLineN
        {
            get { return m_StartLineN; }
            set { m_StartLineN = value; }  
        }
        public short EndLineN
        {
            get { return m_EndLineN; }
            set { m_EndLineN = value; }  
        }
        public int YStartOffset
        {
            get { return m_YStartOffset; }
            set { m_YStartOffset = value; }  
        }
        /// <summary>
        /// Determines if the text of the object contains the search string
        /// </summary>
        /// <param name="searchString">search string to be found</param>
        public override bool findString(string searchString, ref int nInstancesToIgnore)
        {
            //The text is in the textobjects structure
            string  text=getObjectText();			
            if (text != null) 
            {
                // The match is case-sensitive and culture-sensitive, as string.IndexOf(string) is;
                // an empty search string matches at index 0 and returns true.
                if (text.IndexOf(searchString) >=0)
                    return true;
            }
            return false;
        }
        public override bool canBeCopied()
        {
            return true;
        }

		#region Private
		private string getParagraphText(ParagraphElements elements)
		{
			string text = string.Empty;
			// Every element that is not a TextElement, such as a tab element, contributes one tab
			// character, so the elements A, tab, B yield "A\tB".
			for (int i=0, count=elements.Count; i < count; ++i)
			{
				ParagraphElement ele = elements[i];
				if (ele.Kind == ParagraphElementKind.TextElement)
				{
					text += ((TextElement)ele).Text;
				}
				else
				{
					text += "\t";
				}
			}
			return text;
		}
		#endregion Private

        public override string getObjectText()
		{
			string result = string.Empty;
			
            //Paragraphs
			Paragraphs paras = this.Paragraphs;
			for (int i=0, count=paras.Count; i < count; ++i)
			{
				// Paragraph
				Paragraph para = paras[i];
				//TextLines
				TextLines lines = para.TextLines;
				for (int j=0, length=lines.Count; j < length; ++j)
				{
					// TextLine
					TextLine line = lines[j];

					//Tab Stuff
					if (line.TabUnits.Count != 0)
					{
						//TabUnits
						TabUnits tabstops = line.TabUnits;
						
						//TabUnit
						for (int a=0, b=tabstops.Count; a < b; ++a)
						{
							// When a line has tab units, its text comes only from the units'
							// elements in order, and the line's own ParagraphElements are skipped.
							result += getParagraphText(tabstops[a].ParagraphElements);
						}
					}
					else	//No Tab stuff.  Easy.
					{
						// ParagraphElements
						result += getParagraphText(line.ParagraphElements);
					}
				}
				// Lines within a paragraph are joined with nothing between them, and a CRLF goes
				// only between paragraphs. For example, paragraphs "A\tB" and "C" give
				// "A\tB\r\nC", and no paragraphs give an empty string.
				if (i < count-1)
					result += "\r\n";
			}
			return result;
		}
        public string SortFieldFormulaName
        {
            get{return m_SortFieldFormulaName;}
            set{m_SortFieldFormulaName=value;}
        }
        public int SortGroupNumber
        {
            get{return m_SortGroupNumber;}
            set{m_SortGroupNumber=value;}
        }

        public InteractiveSortStatus SortStatus 
        {
            get { return m_SortStatus; }
            set { m_SortStatus = value; }
        }
        public ISearchStrategy GetSearchStrategy()
        {
            // Each call returns a new SearchTextStrategy that wraps this instance.
            return new SearchTextStrategy(this);
        }

    }
}
