namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System.Drawing;
    using AlraLios.Shared;

    /// <summary>
    /// A font with its colour, as text on a page uses it; sizes in twips.
    /// </summary>
    public class FontColor
    {
        public string FaceName { get; set; } = "Arial";
        public string FaceScript { get; set; }
        public byte CharSet { get; set; }
        public byte PitchAndFamily { get; set; }
        public int FontType { get; set; }
        public int FontSize { get; set; } = 200;
        public int ServerPrinterMetricsHeight { get; set; }
        public bool Italic { get; set; }
        public bool Underlined { get; set; }
        public bool StrikeOut { get; set; }
        public int Weight { get; set; } = 400;
        public Color ForeColor { get; set; } = Color.Black;
        public bool RotatedFont { get; set; }
        public uint DefaultVector { get; set; }
    }

    /// <summary>
    /// The border, fill and shadow drawn around an object; widths in twips.
    /// </summary>
    public class Adornment
    {
        public LineStyle LeftEdgeStyle { get; set; } = LineStyle.NoLine;
        public LineStyle RightEdgeStyle { get; set; } = LineStyle.NoLine;
        public LineStyle TopEdgeStyle { get; set; } = LineStyle.NoLine;
        public LineStyle BottomEdgeStyle { get; set; } = LineStyle.NoLine;
        public bool TightHorizontal { get; set; }
        public bool TightVertical { get; set; }
        public bool DropShadow { get; set; }
        public bool PadContentRect { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Transparent;
        public int LineWidth { get; set; }
        public FillStyle FillStyle { get; set; }
        public AdornmentDrawingType DrawingType { get; set; }
        public int LineGap { get; set; }
        public int ThinPenWidth { get; set; }
        public int SingleLineBreadth { get; set; }
        public int DoubleLineSpacing { get; set; }
        public int DoubleLineBreadth { get; set; }
        public TwipSize CornerEllipse { get; set; }
        public uint DefaultVector { get; set; }

        /// <summary>
        /// Twips per device pixel of the surface the adornment is drawn on.
        /// </summary>
        public int TwipsPerPixel { get; set; } = 15;

        /// <summary>
        /// The rectangles (twips) an adornment is drawn in around an object's content: padded is
        /// where the edges run (the content, widened by the line gap on the sides that are not
        /// tight when PadContentRect is set), outer is what the fill covers (the same), inner is
        /// where the inner stroke of a double edge runs, and offset is the size of the drop
        /// shadow (three pixels, or none).
        /// </summary>
        public void calcRects(TwipRect content, out Rectangle outerRect, out Rectangle innerRect, out Rectangle paddedRect, out Size offset)
        {
            int padX = PadContentRect && !TightHorizontal ? LineGap : 0;
            int padY = PadContentRect && !TightVertical ? LineGap : 0;
            paddedRect = new Rectangle(content.left - padX, content.top - padY,
                content.getWidth() + 2 * padX, content.getHeight() + 2 * padY);
            outerRect = paddedRect;
            int inset = System.Math.Max(ThinPenWidth, TwipsPerPixel) + DoubleLineSpacing;
            innerRect = Rectangle.Inflate(paddedRect, -inset, -inset);
            offset = DropShadow ? new Size(3 * TwipsPerPixel, 3 * TwipsPerPixel) : Size.Empty;
        }
    }

    /// <summary>
    /// How an object is shown: visible, alignment, rotation, style sheet class.
    /// </summary>
    public class ObjectFormat
    {
        public bool Visible { get; set; } = true;
        public bool SplitAdornment { get; set; }
        public bool CanGrow { get; set; }
        public bool TakeActionEnabled { get; set; }
        public Alignment HorizontalAlignment { get; set; }
        public Alignment VerticalAlignment { get; set; }
        public short Rotation { get; set; }
        public string StyleSheetName { get; set; }
        public uint DefaultVector { get; set; }
    }

    /// <summary>
    /// How a field's value is formatted; string fields carry their indents.
    /// </summary>
    public class FieldFormat
    {
        public StringFieldFormat StringFieldFormat { get; set; }
    }

    /// <summary>
    /// A run of text in one font.
    /// </summary>
    public class TextElement : ParagraphElement
    {
        public TextElement()
        {
            m_Kind = ParagraphElementKind.TextElement;
        }

        public string Text { get; set; } = string.Empty;
        public int CharacterSpacing { get; set; }
        public bool RightToLeftReading { get; set; }
        public bool[] NeedsToJoinTheNext { get; set; }
        public bool[] IsWhiteSpace { get; set; }
        public string EmbeddedHyperlink { get; set; }
        public string EmbeddedTarget { get; set; }
    }

    /// <summary>
    /// A part of a text line between tab stops, with its own elements.
    /// </summary>
    public class TabUnit
    {
        private ParagraphElements m_ParagraphElements = new ParagraphElements();

        public Alignment Alignment { get; set; }
        public int Position { get; set; }
        public short AlignRunIndex { get; set; }
        public int AlignCharIndex { get; set; }
        public short RunCount { get; set; }
        public short[] VisualToLogical { get; set; }

        public ParagraphElements ParagraphElements
        {
            get { return m_ParagraphElements; }
        }
    }

    /// <summary>
    /// One entry of a property map: a property (by its enum value) and whether it is set.
    /// </summary>
    internal struct PropertyMapItem
    {
        public int Key;
        public bool KeyValue;
    }
}
