/*
 * Text instance that records the grid row and column it occupies as short values, both starting at
 * 0.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;

	public class TextInstanceInGridObject: TextObjectInstance, IObjectInGrid
	{
		public TextInstanceInGridObject()
		{
			m_Kind = ReportObjectInstanceKind.TextInstanceInGridObject;
		}

		public short RowNumber
		{
			get {return m_RowN;}
			set {m_RowN = value;}
		}

		public short ColumnNumber
		{
			get {return m_ColumnN;}
			set {m_ColumnN = value;}
		}
		//
		// Data members
		//
		protected short m_RowN    = 0;
		protected short m_ColumnN = 0;
	}
}
