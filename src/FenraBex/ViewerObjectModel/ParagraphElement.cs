/*
 * Base type for an element inside a paragraph, carrying an optional font colour and a kind that
 * defaults to text; subclasses change the kind.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using AlraLios.Shared;

    public class ParagraphElement
    {
        /// <summary>
        /// Stays null until a caller assigns a colour.
        /// </summary>
        private FontColor m_FontColor = null;
        /// <summary>
        /// Protected so subclass constructors can set another kind; Kind below has no setter.
        /// </summary>
        protected AlraLios.Shared.ParagraphElementKind m_Kind = AlraLios.Shared.ParagraphElementKind.TextElement;

        public ParagraphElement()
        {
        }

        public FontColor FontColor
        {
            get
            {
                return this.m_FontColor;
            }
            set
            {
                this.m_FontColor = value;
            }
        }

        public AlraLios.Shared.ParagraphElementKind Kind
        {
            get
            {
                return this.m_Kind;
            }
        }
    }
}
