/*
 * Paragraph element for a tab; text extraction writes it as a tab character.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	public class TabElement: ParagraphElement
	{
		public TabElement()
		{
			m_Kind = ParagraphElementKind.TabElement;
		}
	}
}
