/*
 * Holds a string field's first-line, left and right indents as plain integers that each start at
 * 0, with no checking or conversion.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	public class StringFieldFormat
	{
		public StringFieldFormat()
		{
		}

		public int FirstLineIndent
		{
			get {return m_FirstLineIndent;}
			set {m_FirstLineIndent = value;}
		}

		public int LeftLineIndent
		{
			get {return m_LeftLineIndent;}
			set {m_LeftLineIndent = value;}
		}

		public int RightLineIndent
		{
			get {return m_RightLineIndent;}
			set {m_RightLineIndent = value;}
		}


		//
		// Data members
		//		

		int m_FirstLineIndent              = 0;
		int m_LeftLineIndent               = 0;
		int m_RightLineIndent              = 0;
	}
}
