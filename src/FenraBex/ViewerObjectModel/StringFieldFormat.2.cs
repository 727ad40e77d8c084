namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// This represents a string field format in 204 engines.   Includes first, left and right indents.
    /// </summary>
    public class StringFieldFormat
    {
		/// <summary>
		/// The first line uses its own indent, and later lines use LeftLineIndent. No range check
		/// is made, so zero means no indent.
		/// </summary>
		int m_FirstLineIndent = 0;	// the amount the first line of text should be indented
		int m_LeftLineIndent = 0;	// the amount the following lines of text should be indented
		int m_RightLineIndent = 0;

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
    }
}
