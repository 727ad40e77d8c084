/*
 * A tab stop: a horizontal offset that starts at 0 and an alignment that defaults to left
 * alignment.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;

	public class TabStop
	{
		public TabStop()
		{
		}

		public Alignment Alignment
		{
			get {return(m_Alignment);}
			set {m_Alignment = value;}
		}

		public int XOffset
		{
			get {return(m_XOffset);}
			set {m_XOffset = value;}
		}

		//
		// Data members
		//		

		Alignment m_Alignment          = Alignment.LeftAlign;
		int m_XOffset                  = 0;
	}
}
