/*
 * Builds a page's CSS from report content. StyleSheetManager walks a page, section or
 * report-object tree, registering adornments with an AdornmentManager and font colours with a
 * FontColorManager. Its RenderStyleSheet then writes each manager's classes. AdornmentManager
 * turns each registered adornment into one class holding background, border colour, and per-edge
 * border style and width, taking property names by index from ADORNMENT_STYLES. BuildStyleSheet
 * resets both managers at the start of every call, so it must run for the content before
 * RenderStyleSheet writes it. Subreport pages, grids and OLAP grids are walked recursively into
 * the same managers.
 */
using System;
using System.Collections;
using System.Text;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using System.Drawing;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
    /// <summary>
    /// Collects the adornments used on a page and writes one CSS class, prefixed "ad", for each
    /// one.
    /// </summary>
    public class AdornmentManager : StyleManagerBase
    {
        protected const string CSS_ADORNMENT_PREFIX = "ad";
        /// <summary>
        /// Order matters: the index constants below and the literal indexes in RenderStyleSheet and
        /// writeBorderStyles pick property names by position, so inserting or removing an entry
        /// shifts every later name.
        /// </summary>
        protected static string[] ADORNMENT_STYLES =  {
                            "background-color",
                            "layer-background-color",
                            "border-color",
                            "border-style",
                            "border-width",
                            "border-left-style",
                            "border-right-style",
                            "border-top-style",
                            "border-bottom-style",
                            "border-left-width",
                            "border-right-width",
                            "border-top-width",
                            "border-bottom-width" };

        /// <summary>
        /// The constants below are indexes into ADORNMENT_STYLES and must stay in the same order as
        /// that array.
        /// </summary>
        protected const int ADORNMENT_MANAGER_MIN_STYLE = 0;
        /// <summary>
        /// -0 + n evaluates to n, so BACKGROUND_COLOR is 0 and each following constant is one
        /// higher.
        /// </summary>
        protected const int BACKGROUND_COLOR = -0 + 0;
        protected const int LAYER_BACKGROUND_COLOR = -0 + 1;
        protected const int BORDER_COLOR = -0 + 2;
        protected const int BORDER_STYLE = -0 + 3;
        protected const int BORDER_WIDTH = -0 + 4;
        protected const int BORDER_LEFT_STYLE = -0 + 5;
        protected const int BORDER_RIGHT_STYLE = -0 + 6;
        protected const int BORDER_TOP_STYLE = -0 + 7;
        protected const int BORDER_BOTTOM_STYLE = -0 + 8;
        protected const int BORDER_LEFT_WIDTH = -0 + 9;
        protected const int BORDER_RIGHT_WIDTH = -0 + 10;
        protected const int BORDER_TOP_WIDTH = -0 + 11;
        protected const int BORDER_BOTTOM_WIDTH = -0 + 12;
        /// <summary>
        /// Equals the last index, 12, which is ADORNMENT_STYLES.Length - 1 for the thirteen names
        /// listed.
        /// </summary>
        protected const int ADORNMENT_MANAGER_MAX_STYLE = -0 + 12;

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(AdornmentManager));

        public AdornmentManager()
            : base()
        {
        }

        // Methods 

        public virtual System.Collections.ArrayList GetAdornments()
        {
            // Returns the base class's list itself, not a copy, so a caller that changes it
            // changes what RenderStyleSheet writes.
            return m_styleArray;
        }

        public virtual string GetCSSClassName(Adornment adornment)
        {
            try
            {
                // Any exception from the base lookup is logged and rethrown as FenraBexException,
                // with the ID_InvalidAdornmentClass text and the original exception as its inner
                // exception.
                return base.GetCSSClassName(adornment);
            }
            catch (Exception e)
            {
                log.Error("Unable to get CSS class name", e);
                throw new AlraLios.Shared.FenraBexException(SharedSys.GetString("ID_InvalidAdornmentClass"), e);
            }
        }

        public virtual void AddAdornment(Adornment adornment)
        {
            // Adds through the base AddStyle. RenderStyleSheet later writes one class for each
            // entry in m_styleArray.
            AddStyle(adornment);
        }

        public override void RenderStyleSheet(CrystalHtmlTextWriter writer)
        {
            // Each entry yields one block opened and closed by the base helpers. Border attributes
            // are written even when no background colour is present.
            for (int i = 0; i < m_styleArray.Count; i++)
            {
                Adornment adornment = (Adornment)m_styleArray[i];
                // This calls the wrapper above, so a failed name lookup surfaces as
                // FenraBexException in the middle of rendering.
                writeBeginStyleSheet(GetCSSClassName(adornment), writer);
                // HasColor gates only the background. Without a colour, neither background
                // property is written.
                if (ReportObjectRender.HasColor(adornment.BackColor))
                {                    
                    // The colour is written to both background properties.
                    writer.WriteStyleAttribute(ADORNMENT_STYLES[0], ColorTranslator.ToHtml(adornment.BackColor));
                    writer.WriteStyleAttribute(ADORNMENT_STYLES[1], ColorTranslator.ToHtml(adornment.BackColor));
                }
                writeBorderStyles(adornment, writer);
                writeEndStyleSheet(writer);
            }
        }

        protected virtual void writeBorderStyles(Adornment adornment, CrystalHtmlTextWriter writer)
        {
            // The adornment's ForeColor, not a separate border colour, becomes border-color.
            if (ReportObjectRender.HasColor(adornment.ForeColor))
            {
                writer.WriteStyleAttribute(ADORNMENT_STYLES[2], ColorTranslator.ToHtml(adornment.ForeColor));
            }

            if (ReportObjectRender.HasSomeBorders(adornment))
            {
                // Sets the shorthand border first with zero width, so that edges left without
                // their own style draw nothing, while edges that are set override it.
                writer.WriteStyleAttribute(ADORNMENT_STYLES[3], "solid");
                writer.WriteStyleAttribute(ADORNMENT_STYLES[4], "0px");
            }
            
            // Each edge writes its style and then its width. Indexes 5 with 9, 6 with 10, 7 with
            // 11 and 8 with 12 pair each edge's style name with its width name. The width is
            // written even for an edge with no style, as 0px.
            writeBorderStyleAttribute(adornment.LeftEdgeStyle, ADORNMENT_STYLES[5], false, writer);
            writeBorderWidthAttribute(adornment.LeftEdgeStyle, adornment.SingleLineBreadth, adornment.DoubleLineBreadth, ADORNMENT_STYLES[9], writer);

            writeBorderStyleAttribute(adornment.RightEdgeStyle, ADORNMENT_STYLES[6], false, writer);
            writeBorderWidthAttribute(adornment.RightEdgeStyle, adornment.SingleLineBreadth, adornment.DoubleLineBreadth, ADORNMENT_STYLES[BORDER_RIGHT_WIDTH], writer);

            writeBorderStyleAttribute(adornment.TopEdgeStyle, ADORNMENT_STYLES[7], false, writer);
            writeBorderWidthAttribute(adornment.TopEdgeStyle, adornment.SingleLineBreadth, adornment.DoubleLineBreadth, ADORNMENT_STYLES[BORDER_TOP_WIDTH], writer);

            // Only the bottom edge can become "outset" for a drop shadow, and only when that edge
            // has no line style of its own.
            writeBorderStyleAttribute(adornment.BottomEdgeStyle, ADORNMENT_STYLES[8], adornment.DropShadow, writer);
            writeBorderWidthAttribute(adornment.BottomEdgeStyle, adornment.SingleLineBreadth, adornment.DoubleLineBreadth, ADORNMENT_STYLES[12], writer);
        }

        protected virtual void writeBorderStyleAttribute(LineStyle borderStyle, string name, bool bHasDropShadow, CrystalHtmlTextWriter writer)
        {
            // A style other than the four listed writes nothing unless a drop shadow is requested.
            // Such an edge keeps the shorthand "solid" when HasSomeBorders wrote one, while its
            // own width is set to 0px.
            switch (borderStyle)
            {
                case LineStyle.SingleLine:
                    writer.WriteStyleAttribute(name, "solid");
                    break;
                case LineStyle.DoubleLine:
                    writer.WriteStyleAttribute(name, "double");
                    break;
                case LineStyle.DashLine:
                    writer.WriteStyleAttribute(name, "dashed");
                    break;
                case LineStyle.DotLine:
                    writer.WriteStyleAttribute(name, "dotted");
                    break;
                default:
                    if (bHasDropShadow)
                    {
                        writer.WriteStyleAttribute(name, "outset");
                    }
                    break;
            }
        }

        /// <summary>
        /// The breadths are in twips. Solid and double lines are scaled by zoom before conversion
        /// to pixels. Dashed and dotted lines use the unscaled single breadth. Any other style is
        /// written as 0px.
        /// </summary>
        protected virtual void writeBorderWidthAttribute(LineStyle borderStyle, int singleLineBreadth, int doubleLineBreadth, string name, CrystalHtmlTextWriter writer)
        {
            // Stays 0 for any style not matched below, and that becomes 0px.
            int border = 0;
            switch (borderStyle)
            {
                case LineStyle.DoubleLine:
                    // Example: 20 twips at a ZoomFactor of 1.5 gives 30 twips before the pixel
                    // conversion.
                    border = (int)((double)doubleLineBreadth * writer.ZoomFactor);
                    break;
                case LineStyle.SingleLine:
                    border = (int)((double)singleLineBreadth * writer.ZoomFactor);
                    break;
                // Example: a dotted edge with a single breadth of 15 twips passes 15 to
                // TwipsToPixels at any zoom, while a single-line edge at ZoomFactor 2 passes 30.
                case LineStyle.DashLine:
                case LineStyle.DotLine:
                    border = singleLineBreadth;
                    break;                
            }
            // The int casts above truncate, so 15 twips at ZoomFactor 1.5 gives 22, not 22.5,
            // before the pixel conversion.
            int borderWidth = writer.TwipsToPixels(border);
            // Unit.Pixel(n).ToString() gives text such as "3px".
            writer.WriteStyleAttribute(name, System.Web.UI.WebControls.Unit.Pixel(borderWidth).ToString());
        }

        /// <summary>
        /// Overrides the base hook so that adornment classes use the "ad" prefix.
        /// </summary>
        protected override string getStylePrefix()
        {
            return CSS_ADORNMENT_PREFIX;
        }
    }

    /// <summary>
    /// Holds a font colour manager and an adornment manager. Either one may be null, and every call
    /// checks for null first.
    /// </summary>
    public class StyleSheetManager
    {
        /// <summary>
        /// Both managers stay null unless a constructor creates them, and every method below tests
        /// for null before use.
        /// </summary>
        protected FontColorManager m_fontColorManager = null;
        protected AdornmentManager m_adornmentManager = null;
        protected bool m_firstStyleSheet = true;

        /// <summary>
        /// Creates both managers, the same result as StyleSheetManager(3).
        /// </summary>
        public StyleSheetManager()
        {
            if (m_fontColorManager == null)
                m_fontColorManager = new FontColorManager();
            if (m_adornmentManager == null)
                m_adornmentManager = new AdornmentManager();
        }

        /// <summary>
        /// Bit 1 creates the font colour manager and bit 2 creates the adornment manager. For
        /// example, 3 creates both, and 0 leaves both null.
        /// </summary>
        public StyleSheetManager(int styleKind)
        {
            // Bits other than 1 and 2 are ignored. For example, 4 creates nothing and 6 creates
            // only the adornment manager.
            if ((styleKind & 1) != 0)
                m_fontColorManager = new FontColorManager();
            if ((styleKind & 2) != 0)
                m_adornmentManager = new AdornmentManager();
        }

        public FontColorManager FontColorManager
        {
            get
            {
                return m_fontColorManager;
            }
        }

        public AdornmentManager AdornmentManager
        {
            get
            {
                return m_adornmentManager;
            }
        }

        public bool FirstStyleSheet
        {
            get
            {
                return m_firstStyleSheet;
            }
            set
            {
                m_firstStyleSheet = value;
            }
        }

        /// <summary>
        /// Resets both managers first, so styles from earlier content do not carry over. Content of
        /// an unknown type leaves them empty.
        /// </summary>
        public void BuildStyleSheet(object reportContent)
        {
            if (m_fontColorManager != null)
                m_fontColorManager.Reset();
            if (m_adornmentManager != null)
                m_adornmentManager.Reset();

            // Only page content sets PageNumber on the managers. A section or a single report
            // object is built without touching it.
            if (reportContent is PageObject)
            {
                PageObject pageObject = (PageObject)reportContent;
                if (m_fontColorManager != null)
                    m_fontColorManager.PageNumber = pageObject.PageNumber;
                if (m_adornmentManager != null)
                    m_adornmentManager.PageNumber = pageObject.PageNumber;
                BuildStyleSheetFromPageObject(pageObject);
            }
            else if (reportContent is SectionInstance)
            {
                SectionInstance section = (SectionInstance)reportContent;
                BuildStyleSheetFromSection(section);
            }
            else if (reportContent is ReportObjectInstance)
            {
                ReportObjectInstance reportObject = (ReportObjectInstance)reportContent;
                BuildStyleSheetFromReportObject(reportObject);
            }
        }

        protected void BuildStyleSheetFromPageObject(PageObject pageObject)
        {
            // Sections are walked before boxes. Boxes add only adornments, never font colours.
            for (int i = 0; i < pageObject.SectionInstances.Count; i++)
            {
                SectionInstance section = pageObject.SectionInstances[i];
                BuildStyleSheetFromSection(section);
            }

            // Boxes are reached by index through getBoxObjectInstance, up to boxInstancesN.
            for (int i = 0; i < pageObject.boxInstancesN; i++)
            {
                BoxObjectInstance box = pageObject.getBoxObjectInstance(i);
                BuildStyleSheetFromBox(box);
            }
        }

        protected void BuildStyleSheetFromBox(BoxObjectInstance box)
        {
            // A box with no adornment adds nothing.
            if (m_adornmentManager != null && box.Adornment != null)
                m_adornmentManager.AddAdornment(box.Adornment);
        }

        protected void BuildStyleSheetFromSection(SectionInstance section)
        {
            for (int i = 0; i < section.ReportObjectInstances.Count; i++)
            {
                ReportObjectInstance reportObject = section.ReportObjectInstances[i];
                BuildStyleSheetFromReportObject(reportObject);
            }
        }

        protected void BuildStyleSheetFromReportObject(ReportObjectInstance reportObject)
        {
            // The object's own adornment is added before its kind is examined, so every kind
            // contributes it, including kinds with no case below, which contribute nothing else.
            if (m_adornmentManager != null && reportObject.Adornment != null)
                m_adornmentManager.AddAdornment(reportObject.Adornment);

            switch (reportObject.Kind)
            {
                case ReportObjectInstanceKind.FieldObjectInstance:
                case ReportObjectInstanceKind.FieldInstanceInGridObject:
                case ReportObjectInstanceKind.NumericFieldObjectInstance:
                case ReportObjectInstanceKind.NumericFieldInstanceInGridObject:
                    {
                        // All four field kinds are cast to FieldObjectInstance, and each such
                        // object adds one font colour.
                        FieldObjectInstance fieldObject = (FieldObjectInstance)reportObject;
                        if (m_fontColorManager != null)
                            m_fontColorManager.AddFontColor(fieldObject.FontColor);
                        break;
                    }

                case ReportObjectInstanceKind.TextObjectInstance:
                case ReportObjectInstanceKind.TextInstanceInGridObject:
                case ReportObjectInstanceKind.TextFieldObjectInstance:
                case ReportObjectInstanceKind.TextFieldInstanceInGridObject:
                    {
                        TextObjectInstance textObject = (TextObjectInstance)reportObject;
                        // Colours come from every paragraph element of every line and from the
                        // elements inside each tab unit, so one text object can add many colours.
                        for (int i = 0; i < textObject.Paragraphs.Count; i++)
                        {
                            Paragraph paragraph = textObject.Paragraphs[i];
                            for (int j = 0; j < paragraph.TextLines.Count; j++)
                            {
                                TextLine textLine = paragraph.TextLines[j];
                                for (int k = 0; k < textLine.ParagraphElements.Count; k++)
                                {
                                    if (m_fontColorManager != null)
                                        m_fontColorManager.AddFontColor(textLine.ParagraphElements[k].FontColor);
                                }

                                for (int t = 0; t < textLine.TabUnits.Count; t++)
                                {
                                    TabUnit tabUnit = textLine.TabUnits[t];
                                    for (int k = 0; k < tabUnit.ParagraphElements.Count; k++)
                                    {
                                        if (m_fontColorManager != null)
                                            m_fontColorManager.AddFontColor(tabUnit.ParagraphElements[k].FontColor);
                                    }
                                }
                            }
                        }
                        break;
                    }

                case ReportObjectInstanceKind.SubreportObjectInstance:
                    {
                        SubreportObjectInstance subreportObject = (SubreportObjectInstance)reportObject;
                        if (m_fontColorManager != null)
                        {
                            // An on-demand subreport whose display string is empty is not
                            // underlined. This changes the FontColor on the instance itself.
                            if (subreportObject.IsOnDemandSubreport && subreportObject.DisplayString != null && subreportObject.DisplayString.Length == 0)
                            {
                                subreportObject.FontColor.Underlined = false;
                            }
                            m_fontColorManager.AddFontColor(subreportObject.FontColor);
                        }
                        // The subreport page is walked into the same managers without changing
                        // PageNumber, so its styles are rendered with those of the outer page.
                        if (subreportObject.SubreportPage != null)
                            BuildStyleSheetFromPageObject(subreportObject.SubreportPage);
                        break;
                    }

                case ReportObjectInstanceKind.GridObjectInstance:
                    {
                        GridObjectInstance gridObject = (GridObjectInstance)reportObject;
                        // Recursion handles grids nested to any depth, and each child's adornment
                        // and colours are added in order.
                        for (int i = 0; i < gridObject.ReportObjectInstances.Count; i++)
                        {
                            ReportObjectInstance child = gridObject.ReportObjectInstances[i];
                            BuildStyleSheetFromReportObject(child);
                        }
                        break;
                    }

                case ReportObjectInstanceKind.OlapGridObjectInstance:
                    {
                        OlapGridObjectInstance olapGridObject = (OlapGridObjectInstance)reportObject;
                        OlapGridSectionHeadInstance sectionHead = olapGridObject.OlapSectionHead;
                        // The OLAP section head, its children and the inner grid are each walked,
                        // so their adornments and colours are all registered.
                        BuildStyleSheetFromReportObject(sectionHead);
                        for (int i = 0; i < sectionHead.ReportObjectInstances.Count; i++)
                        {
                            ReportObjectInstance child = sectionHead.ReportObjectInstances[i];
                            BuildStyleSheetFromReportObject(child);
                        }
                        // The inner grid is handled by the GridObjectInstance case, which walks
                        // its children in turn.
                        BuildStyleSheetFromReportObject(olapGridObject.GridObjectInstance);
                        break;
                    }
            }
        }

        /// <summary>
        /// Font colour classes are written before adornment classes. Call BuildStyleSheet first,
        /// because it resets both managers.
        /// </summary>
        public void RenderStyleSheet(CrystalHtmlTextWriter writer)
        {
            if (m_fontColorManager != null)
                m_fontColorManager.RenderStyleSheet(writer);
            if (m_adornmentManager != null)
                m_adornmentManager.RenderStyleSheet(writer);
        }
    }
}
