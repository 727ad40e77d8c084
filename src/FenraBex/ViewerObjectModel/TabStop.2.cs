/*
 * Holds one tab stop as an alignment and an X offset, both settable, starting at left alignment
 * and offset 0.
 */
using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class TabStop
    {
        Alignment m_Alignment = Alignment.LeftAlign;
        int m_XOffset = 0;
		
		public TabStop()
        {
		}

        public Alignment Alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }
        public int XOffset
        {
            get { return m_XOffset; }
            set { m_XOffset = value; }
        }
    }
}
