namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System;
    using System.Collections;
    using System.Drawing;
    using AlraLios.Shared;

    /// <summary>
    /// One object placed on a page: where it stands in its section, how it looks (adornment,
    /// format), the report object it is an instance of, and the section and data it belongs to.
    /// </summary>
    public class ReportObjectInstance
    {
        protected ReportObjectInstanceKind m_Kind = ReportObjectInstanceKind.UnknownKind;
        protected ReportObject m_ReportObject = null;
        private string m_ObjectName = null;

        public ReportObjectInstance()
        {
        }

        public ReportObjectInstanceKind Kind
        {
            get { return m_Kind; }
        }

        internal ReportObject ReportObject
        {
            get { return m_ReportObject; }
            set { m_ReportObject = value; }
        }

        /// <summary>
        /// The name given to this instance, else the name of its report object.
        /// </summary>
        public string ObjectName
        {
            get
            {
                if (m_ObjectName == null && m_ReportObject != null)
                    return m_ReportObject.ObjectName;
                return m_ObjectName;
            }
            set { m_ObjectName = value; }
        }

        public TwipPoint Offset { get; set; }
        public TwipSize Size { get; set; }
        public int ContentHeight { get; set; }
        public bool SplitAtTop { get; set; }
        public bool SplitAtBottom { get; set; }
        public bool Visible { get; set; } = true;
        public string ToolTip { get; set; }
        public string HyperLink { get; set; }
        public Adornment Adornment { get; set; }
        public ObjectFormat ObjectFormat { get; set; }
        public ReportPartBookmark ReportPartBookmark { get; set; }
        public int FieldValueContextIndex { get; set; } = -1;
        public string DataContext { get; set; } = string.Empty;
        public string GroupNamePath { get; set; }
        public AreaSectionKind SectionKind { get; set; }
        public string StyleSheetName { get; set; }

        /// <summary>
        /// Marks the instance as the current search hit.
        /// </summary>
        public bool Highlight { get; set; }

        /// <summary>
        /// The page is rendered for export rather than for viewing.
        /// </summary>
        public bool ForExport { get; set; }

        /// <summary>
        /// The object ends on this page (it is not split at the bottom).
        /// </summary>
        public bool HasObjectEnded
        {
            get { return !SplitAtBottom; }
        }

        public virtual bool findString(string searchString, ref int nInstancesToIgnore)
        {
            return false;
        }

        public virtual bool canBeCopied()
        {
            return false;
        }

        public virtual string getObjectText()
        {
            return null;
        }

        public virtual bool canDrillDown()
        {
            return false;
        }

        /// <summary>The object's report part bookmark leads to another part (rather than naming its drill-down part).</summary>
        public bool HasReportPartBookmark()
        {
            return ReportPartBookmark != null && ReportPartBookmark.BookmarkType == ReportPartBookmarkType.Bookmark;
        }
    }

    /// <summary>
    /// A field shown as formatted text lines (strings), with the font and field format it uses.
    /// </summary>
    public class FieldObjectInstance : ReportObjectInstance, ISearchableTextElement
    {
        private ArrayList m_TextLines = new ArrayList();

        public FieldObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.FieldObjectInstance;
        }

        public ArrayList TextLines
        {
            get { return m_TextLines; }
        }

        public FontColor FontColor { get; set; }
        public FieldFormat FieldFormat { get; set; }

        public FieldValueType ValueType
        {
            get { return m_ReportObject is FieldObject ? ((FieldObject)m_ReportObject).ValueType : FieldValueType.UnknownField; }
        }

        public FieldDefinitionType DefinitionType
        {
            get { return m_ReportObject is FieldObject ? ((FieldObject)m_ReportObject).DefinitionType : FieldDefinitionType.UnknownFieldDefType; }
        }

        public string FieldName
        {
            get { return m_ReportObject is FieldObject ? ((FieldObject)m_ReportObject).FieldName : null; }
        }

        public bool IsFieldNumeric
        {
            get { return m_ReportObject is FieldObject && ((FieldObject)m_ReportObject).IsNumeric; }
        }

        public override bool canDrillDown()
        {
            switch (DefinitionType)
            {
                case FieldDefinitionType.DatabaseField:
                case FieldDefinitionType.FormulaField:
                case FieldDefinitionType.SummaryField:
                case FieldDefinitionType.GroupNameField:
                    return true;
            }
            return false;
        }

        public override bool canBeCopied()
        {
            return true;
        }

        /// <summary>
        /// The text lines joined by "\r\n".
        /// </summary>
        public override string getObjectText()
        {
            return string.Join("\r\n", (string[])m_TextLines.ToArray(typeof(string)));
        }

        public override bool findString(string searchString, ref int nInstancesToIgnore)
        {
            string text = getObjectText();
            return text != null && text.IndexOf(searchString) >= 0;
        }

        public AlraLios.Shared.Search.ISearchStrategy GetSearchStrategy()
        {
            return new AlraLios.Shared.Search.SearchTextStrategy(this);
        }
    }

    /// <summary>
    /// A numeric field, with the parts of its text that stay put when it is aligned: prefix
    /// (currency sign), fixed left and right parts and suffix, each with the room it reserves.
    /// </summary>
    public class NumericFieldObjectInstance : FieldObjectInstance
    {
        public NumericFieldObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.NumericFieldObjectInstance;
        }

        public string Prefix { get; set; } = string.Empty;
        public string FixedLeft { get; set; } = string.Empty;
        public string FixedRight { get; set; } = string.Empty;
        public string Suffix { get; set; } = string.Empty;

        /// <summary>
        /// The text each part keeps room for (its widest value), so that aligned numbers line up.
        /// </summary>
        public string PrefixReserve { get; set; } = string.Empty;
        public string FixedLeftReserve { get; set; } = string.Empty;
        public string FixedRightReserve { get; set; } = string.Empty;
        public string SuffixReserve { get; set; } = string.Empty;
        public bool LeftAlignFixedLeft { get; set; }
        public bool RightAlignFixedRight { get; set; }
    }

    public class FieldInstanceInGridObject : FieldObjectInstance, IObjectInGrid
    {
        public FieldInstanceInGridObject()
        {
            m_Kind = ReportObjectInstanceKind.FieldInstanceInGridObject;
        }

        public short RowNumber { get; set; }
        public short ColumnNumber { get; set; }
    }

    public class NumericFieldInstanceInGridObject : NumericFieldObjectInstance, IObjectInGrid
    {
        public NumericFieldInstanceInGridObject()
        {
            m_Kind = ReportObjectInstanceKind.NumericFieldInstanceInGridObject;
        }

        public short RowNumber { get; set; }
        public short ColumnNumber { get; set; }
    }

    /// <summary>
    /// A picture: a bitmap, or other picture data (a metafile, PNG or SWF bytes).
    /// </summary>
    public class ImageObjectInstance : ReportObjectInstance
    {
        public ImageFormat ImageFormatType { get; set; }
        public Bitmap bitmap { get; set; }
        public object PictureData { get; set; }
    }

    public class ChartObjectInstance : ImageObjectInstance
    {
        public ChartObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.ChartObjectInstance;
        }

        public ChartDataType GraphType { get; set; }
        public bool AllowDrillDown { get; set; }

        /// <summary>
        /// A chart drawn behind the section (a background chart).
        /// </summary>
        public bool IsBGChart { get; set; }

        public override bool canDrillDown()
        {
            return AllowDrillDown;
        }
    }

    public class MapObjectInstance : ChartObjectInstance
    {
        public MapObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.MapObjectInstance;
        }
    }

    public class BlobFieldObjectInstance : ImageObjectInstance
    {
        public BlobFieldObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.BlobFieldObjectInstance;
        }
    }

    public class OleObjectInstance : ImageObjectInstance
    {
        public OleObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.OleObjectInstance;
        }

        public bool IsLinked { get; set; }
    }

    public class FlashObjectInstance : ImageObjectInstance
    {
        public FlashObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.FlashObjectInstance;
        }

        public bool IsEmbedded { get; set; }

        /// <summary>
        /// Where a linked (not embedded) movie is found.
        /// </summary>
        public string SWFLocation { get; set; }

        /// <summary>
        /// The names and values (strings) of the variables handed to the movie.
        /// </summary>
        public ArrayList ParamNames { get; } = new ArrayList();
        public ArrayList ParamValues { get; } = new ArrayList();
    }

    /// <summary>
    /// A box drawn on the page, in page coordinates.
    /// </summary>
    public class BoxObjectInstance : ReportObjectInstance
    {
        public bool TopClosed { get; set; } = true;
        public bool BottomClosed { get; set; } = true;
        public LineStyle LineStyle { get; set; }
        public int LineWidth { get; set; }
        public Color LineColor { get; set; }
        public Color FillColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public int CornerEllipseWidth { get; set; }
        public int CornerEllipseHeight { get; set; }
        public bool HasDropShadow { get; set; }

        /// <summary>
        /// How far the drop shadow stands out, in twips.
        /// </summary>
        public int DropShadowWidth { get; set; } = 60;

        /// <summary>
        /// A round-cornered box is drawn as a picture.
        /// </summary>
        public Bitmap bitmap { get; set; }

        public bool isRoundCorner()
        {
            return CornerEllipseWidth > 0 || CornerEllipseHeight > 0;
        }
    }

    /// <summary>
    /// A line drawn on the page (or in a grid), from its top left to its bottom right point.
    /// </summary>
    public class LineObjectInstance : ReportObjectInstance
    {
        public TwipPoint TopLeft { get; set; }
        public TwipPoint BottomRight { get; set; }
        public Color LineColor { get; set; }
        public LineStyle LineStyle { get; set; }
        public int LineWidth { get; set; }
    }
}
