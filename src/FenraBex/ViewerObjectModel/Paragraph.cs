/*
 * Describes one paragraph's layout as plain settable values (alignment, first-line, left and right
 * indents, line spacing and its type, reading direction) and owns two collections, TabStops and
 * TextLines. The two collections are created with the paragraph and exposed without setters, so
 * callers fill them in place rather than replacing them. getLastLine reads the newest entry of
 * TextLines.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using AlraLios.Shared;

    public class Paragraph
    {
        /// <summary>
        /// Defaults to left alignment until a caller sets another value.
        /// </summary>
        private AlraLios.Shared.Alignment m_Alignment = AlraLios.Shared.Alignment.LeftAlign;
        private int m_FirstLineIndent = 0;
        private int m_LeftIndent = 0;
        private int m_LineSpacing = 0;
        private bool m_RightToLeftReading = false;
        private int m_RightIndent = 0;
        /// <summary>
        /// Defaults to multiple spacing, paired with a LineSpacing of 0 until set.
        /// </summary>
        private AlraLios.Shared.LineSpacingType m_SpacingType = AlraLios.Shared.LineSpacingType.MultipleSpacing;
        /// <summary>
        /// Created per instance and never replaced, so every caller reading TabStops edits the same
        /// object.
        /// </summary>
        private TabStops m_TabStops = new TabStops();
        private TextLines m_TextLines = new TextLines();

        public Paragraph()
        {
        }

        public TextLine getLastLine()
        {
            // Takes position Count - 1, so with three lines it returns the line at index 2; it
            // expects at least one line to have been added first.
            return this.m_TextLines[this.m_TextLines.Count - 1];
        }

        public AlraLios.Shared.Alignment Alignment
        {
            get
            {
                return this.m_Alignment;
            }
            set
            {
                this.m_Alignment = value;
            }
        }

        public int FirstLineIndent
        {
            get
            {
                return this.m_FirstLineIndent;
            }
            set
            {
                this.m_FirstLineIndent = value;
            }
        }

        public int LeftIndent
        {
            get
            {
                return this.m_LeftIndent;
            }
            set
            {
                this.m_LeftIndent = value;
            }
        }

        public int LineSpacing
        {
            get
            {
                return this.m_LineSpacing;
            }
            set
            {
                this.m_LineSpacing = value;
            }
        }

        public bool RightToLeftReading
        {
            get
            {
                return this.m_RightToLeftReading;
            }
            set
            {
                this.m_RightToLeftReading = value;
            }
        }

        public int RightIndent
        {
            get
            {
                return this.m_RightIndent;
            }
            set
            {
                this.m_RightIndent = value;
            }
        }

        public AlraLios.Shared.LineSpacingType SpacingType
        {
            get
            {
                return this.m_SpacingType;
            }
            set
            {
                this.m_SpacingType = value;
            }
        }

        public TabStops TabStops
        {
            get
            {
                return this.m_TabStops;
            }
        }

        public TextLines TextLines
        {
            get
            {
                return this.m_TextLines;
            }
        }
    }
}
