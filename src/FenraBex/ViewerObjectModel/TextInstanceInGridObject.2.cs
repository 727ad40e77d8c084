/*
 * Extends a text object instance with the row and column of the cross-tab grid cell it sits in,
 * both 16-bit and starting at 0, and sets its Kind to TextInstanceInGridObject.
 */
using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// This represents a text object within a cross tab grid cell
    /// </summary>
    public class TextInstanceInGridObject : TextObjectInstance, IObjectInGrid
    {
        protected short m_RowN = 0;
        protected short m_ColumnN = 0;

        public TextInstanceInGridObject()
		{
			m_Kind = AlraLios.Shared.ReportObjectInstanceKind.TextInstanceInGridObject;
		}

        public short RowNumber
        {
            get { return m_RowN; }
            set { m_RowN = value; }
        }
        public short ColumnNumber
        {
            get { return m_ColumnN; }
            set { m_ColumnN = value; }
        }
    }
}
