/*
 * One laid-out line of text: its elements, optional tab units, and baseline, ascent and descent
 * values that start at 0. Both collections are created with the line and have no setters, so
 * callers fill them in place.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	public class TextLine
	{
		public TextLine()
		{		
		}

		public ParagraphElements ParagraphElements
		{
			get {return(m_ParagraphElements);}
		}

		public TabUnits TabUnits
		{
			get {return(m_TabUnits);}
		}

		public int BaseLine
		{
			get {return(m_BaseLine);}
			set {m_BaseLine = value;}
		}

		public int Ascent
		{
			get {return(m_Ascent);}
			set{m_Ascent = value;}
		}

		public int Descent
		{
			get {return(m_Descent);}
			set{m_Descent = value;}
		}

		//
		// Data members
		//
		int m_BaseLine                                 = 0;
		ParagraphElements m_ParagraphElements          = new ParagraphElements();
		TabUnits m_TabUnits                            = new TabUnits();
		int m_Ascent                                   = 0;
		int m_Descent                                  = 0;
	}
}
