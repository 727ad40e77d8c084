using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// This class represents a tab element in the 204 engine
    /// </summary>
    public class TabElement : ParagraphElement
	{
        /// <summary>
        /// The kind is set here so that text extraction writes a tab character in place of this
        /// element.
        /// </summary>
        public	TabElement()
		{
            m_Kind = ParagraphElementKind.TabElement;
		}			
    }
}
