/*
 * Draws one report page, given as a page object model in twips, onto a GDI+ Graphics. Render
 * shifts the origin by the page margins, then draws section background colours, boxes and lines,
 * and finally hands each visible object in each section to draw_ReportObjectInstance. Subreports,
 * grids and OLAP grids repeat this recursively inside extra translations. Every object is clipped
 * horizontally against pageWidth by adding cumulativeInstancesOffsetInPage (subreport nesting) and
 * pageOffsetInWindow (current section) to its own offset. Text is drawn line by line for fields,
 * or through paragraphs and tab units for text objects, with bidirectional text, rotation,
 * vertical fonts and justification.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using ViewerTabUnit = AlraLios.FenraBex.ViewerObjectModel.TabUnit;

namespace AlraLios.Windows.Forms
{
    public partial class PageRender
    {
        private const int INCH = 1440;
        private const int ROTATION_90 = 90;
        /// <summary>
        /// Compared with gMeasure_LOCALE_IDEFAULTANSICODEPAGE in drawTabUnitRegular; digit
        /// substitution is applied only when that field equals LANG_ARABIC or LANG_FARSI.
        /// </summary>
        private const int LANG_ARABIC = 1;
        private const int LANG_FARSI = 41;

        /// <summary>
        /// Used only in GetFont's fallback path: a FontColor.CharSet equal to this selects a
        /// named-family lookup driven by the FIXED_PITCH and FF_SWISS bits of PitchAndFamily.
        /// </summary>
        private const int SHIFTJIS_CHARSET = 128;
        private const int FIXED_PITCH = 1;
        private const int FF_SWISS = 32;
        /// <summary>
        /// Locale passed to FontFamily.GetName so the fallback family names in GetFont are compared
        /// by their English-locale names.
        /// </summary>
        private const int LCID_EN_US = 1033;

        /// <summary>
        /// Renderer for adornments (cell and header backgrounds); the TwipsPerPixel setter keeps
        /// its scale in step with this class, and drawAdornment delegates to it.
        /// </summary>
        private AdornmentRender m_backgroundRender;
        /// <summary>
        /// Twips in one device pixel; line code treats a width of at least twice this as a thick
        /// line to fill, and uses this value as the pen width for thin lines.
        /// </summary>
        private int m_twipsPerPixel;

        /// <summary>
        /// Page width in twips, set at the start of Render; every "wholly off the right" and
        /// horizontal-clipping test compares a page-absolute X against it.
        /// </summary>
        private int pageWidth;
        private int pageHeight;

        /// <summary>
        /// Sum of the offsets of the subreports currently being drawn; Render resets it to zero,
        /// draw_SubreportObjectInstance adds a subreport's offset on entry and subtracts it on
        /// exit, so nested objects can compute their page-absolute X.
        /// </summary>
        private System.Drawing.Point cumulativeInstancesOffsetInPage = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Offset of the section being drawn, set by draw_SectionInstance; field, text, image, grid
        /// area and grid line clipping add it to cumulativeInstancesOffsetInPage to get a
        /// page-absolute X.
        /// </summary>
        private System.Drawing.Point pageOffsetInWindow = new System.Drawing.Point(0, 0);
        private StringFormat sf;
        /// <summary>
        /// sf_trim is shared by all tab-unit text drawing and measuring and is changed in place
        /// (alignment, DirectionVertical, DirectionRightToLeft, digit substitution), so every user
        /// sets the flags it relies on before each use instead of assuming earlier values.
        /// </summary>
        private StringFormat sf_trim;
        private StringFormat sf_skiptrimVertical;
        /// <summary>
        /// Layout size passed to MeasureString calls throughout, so measured widths are not limited
        /// by a layout box.
        /// </summary>
        private SizeF unlimitedSize;
        /// <summary>
        /// Also the surface the tab-unit text path draws on: draw_TextObjectWithTabUnits sets it to
        /// the target Graphics and nulls it when done, so drawSubText, drawTabUnitRegular and the
        /// measurers they call depend on running inside that call.
        /// </summary>
        private Graphics gMeasure; // use for measuring

        // Language used for digit substitution of right to left text
        private int gMeasure_LOCALE_IDEFAULTANSICODEPAGE;
        /// <summary>
        /// drawTabUnitRegular substitutes digits only while this holds Left.
        /// </summary>
        private integratedPageRender_enum_AlignmentType_Type integratedPageRender_enum_AlignmentType;
        // Digit substitution to restore after drawing a right to left run
        private StringDigitSubstitute prevGMeasure_StringDigitSubstitute;
        /// <summary>
        /// Language passed back to SetDigitSubstitution, together with
        /// prevGMeasure_StringDigitSubstitute, after a run drawn with substituted digits, because
        /// sf_trim is shared by the following runs.
        /// </summary>
        private int prevGMeasure_LOCALE_IDEFAULTANSICODEPAGE;

        /// <summary>
        /// Scratch list of TabUnit segments for the line currently being laid out by
        /// draw_TextObjectWithoutTabUnits; it is cleared at the start of every line.
        /// </summary>
        protected ArrayList m_TabUnits;

        /// <summary>
        /// One tab-delimited segment of a line in the non-tab-unit text path: TextWidth is the
        /// summed width of its text elements, and TabWidth is the width of the tab that follows it,
        /// assigned only once the next segment's width is known.
        /// </summary>
        protected class TabUnit
        {
            protected int m_TextWidth = 0;
            protected int m_TabWidth = 0;
            protected int m_StartElementN = 0;
            protected int m_EndElementN = 0;

            public TabUnit()
            {
            }

            public int TextWidth { get { return m_TextWidth; } set { m_TextWidth = value; } }
            public int TabWidth { get { return m_TabWidth; } set { m_TabWidth = value; } }
            /// <summary>
            /// Inclusive element indices into the line's ParagraphElements; for an empty segment
            /// between two adjacent tabs, EndElementN is StartElementN - 1, so loops over the range
            /// run zero times.
            /// </summary>
            public int StartElementN { get { return m_StartElementN; } set { m_StartElementN = value; } }
            public int EndElementN { get { return m_EndElementN; } set { m_EndElementN = value; } }
        }

        /// <summary>
        /// Width of one paragraph element of a line; the list gets a -1 entry per element and only
        /// text elements overwrite it, so tab entries keep -1 and are never summed.
        /// </summary>
        protected class ElementWidthUnit
        {
            protected int m_elementWidth = 0;

            public ElementWidthUnit(int width)
            {
                m_elementWidth = width;
            }

            public int ElementWidth { get { return m_elementWidth; } set { m_elementWidth = value; } }
        }

        private enum integratedPageRender_enum_AlignmentType_Type
        {
            Left = 0,
            Right = 1,
            undetermined = 2
        }

        private enum MeasureDirection
        {
            eCTM_MEASUREHORZ = 0x00000001,
            eCTM_MEASUREVERT = 0x00000002,
            eCTM_MEASUREDIR = 0x00000004,
            eCTM_MEASURENOFIT = 0x00000008,
            eCTM_MEASURECOMPLETE = 0x00000010,
            eCTM_MEASURENOWRITEPROTECT = 0x00000020
        }

        // How the runs of a tab unit have to be drawn
        private enum VerticalFontDrawMode
        {
            NoRuns = 0,
            Vertical90 = 1,
            Vertical270 = 2,
            Vertical0 = 3,
            Regular = 4
        }

        /// <summary>
        /// Setting this also pushes the value into m_backgroundRender, which therefore has to exist
        /// before the setter runs, so lines and adornments share one pixel scale.
        /// </summary>
        public int TwipsPerPixel
        {
            get
            {
                return m_twipsPerPixel;
            }
            set
            {
                m_twipsPerPixel = value;
                m_backgroundRender.TwipsPerPixel = m_twipsPerPixel;
            }
        }

        /// <summary>
        /// Draws back colours first, then boxes and lines, then section contents, so text and
        /// images land on top of fills. The margin translation is undone with ResetTransform, which
        /// also discards any transform the caller had applied to g.
        /// </summary>
        public void Render(PageObject page, Graphics g)
        {
            // Set translation origin for page            
            g.TranslateTransform(page.Margins.leftMargin, page.Margins.topMargin);

            // get the size of a PageInstance in twips
            pageWidth = page.Size.Width;
            // Stored only so the clipping helpers can compare against pageWidth without the page
            // object.
            pageHeight = page.Size.Height;

            // Reset the current instance offsets for the page
            cumulativeInstancesOffsetInPage.X = 0;
            // Zeroed per page, because subreport drawing adjusts it incrementally and it must
            // start each page with no nesting.
            cumulativeInstancesOffsetInPage.Y = 0;

            SectionInstances sectionInsts = page.SectionInstances;

            // Draw the background colors within each section in the page
            foreach (SectionInstance sectionInst in sectionInsts)
            {
                draw_SectionInstanceBackColor(sectionInst, g);
            }

            // Draw Box objects
            System.Drawing.Rectangle clipRect = new System.Drawing.Rectangle(0, 0, page.Size.Width, page.Size.Height);
            for (int i = 0; i < page.boxInstancesN; i++)
            {
                BoxObjectInstance box = page.getBoxObjectInstance(i);
                if (null != box)
                    draw_BoxObjectInstance(box, g, clipRect);
            }

            // Draw Line objects
            for (int i = 0; i < page.lineInstancesN; i++)
            {
                LineObjectInstance line = page.getLineObjectInstance(i);
                if (null != line)
                    draw_LineObjectInstance(line, g, clipRect);
            }

            // Render these SectionInstances/Sections
            foreach (SectionInstance sectionInst in sectionInsts)
            {
                // Sections are drawn in the order the collection yields them, each under its own
                // translation that draw_SectionInstance removes before returning.
                draw_SectionInstance(sectionInst, g, clipRect);
            }

            g.ResetTransform();
        }

        /// <summary>
        /// Fills a section's back colour, trimmed on the right where it would pass pageWidth.
        /// Example: cumulative X 0, OffsetInPage.X 1000, width 10000, pageWidth 9000 gives an end
        /// of 11000, so drewWidth = 10000 - 2000 = 8000 and the fill stops at 9000.
        /// </summary>
        private void draw_SectionInstanceBackColor(SectionInstance sectionInst, Graphics g)
        {
            // Calculate the instance's size based on what has been rendered thus far on the page.
            int drewWidth = sectionInst.Size.Width;
            int drewEndResult = cumulativeInstancesOffsetInPage.X + sectionInst.OffsetInPage.X + drewWidth;

            // If the instance is off the right of the page or if it will get clipped for some other reason
            if (drewEndResult > pageWidth)
                drewWidth = sectionInst.Size.Width - (drewEndResult - pageWidth);

            // Uses OffsetInPage without the cumulative offset because inside a subreport the
            // Graphics is already translated by the subreport's offset.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(sectionInst.OffsetInPage.X,
                                                                        sectionInst.OffsetInPage.Y,
                                                                        drewWidth,
                                                                        sectionInst.Size.Height);

            // Skips the fill when the rectangle lies entirely outside the current clip; Empty and
            // Transparent colours are not filled at all.
            if (g.IsVisible(rect))
            {
                if (sectionInst.BackColor != Color.Empty && sectionInst.BackColor != Color.Transparent)
                {
                    Brush brush = new SolidBrush(sectionInst.BackColor);
                    g.FillRectangle(brush, rect);
                }
            }
        }

        /// <summary>
        /// Page- or subreport-level line: trims the right end at pageWidth, intersects the result
        /// with clipRect, and passes the intersection's top-left and bottom-right corners to
        /// drawLine as the line's end points.
        /// </summary>
        private void draw_LineObjectInstance(LineObjectInstance line, Graphics g, System.Drawing.Rectangle clipRect)
        {
            // Get Line object properties
            LineStyle lineStyle = line.LineStyle;
            System.Drawing.Color lineColor = line.LineColor;
            int lineWidth = line.LineWidth;

            // Skip Line objects that are wholly off the right
            if (cumulativeInstancesOffsetInPage.X + line.TopLeft.X >= pageWidth)
                return;

            // Calculate if there is horizontal clipping... We do not test on Vertical clipping
            // because the report does not get clipped Vertically (just Horizontally)
            int horizDrewWidth = line.BottomRight.X - line.TopLeft.X;
            // Page-absolute right end of the line; only the X axis is trimmed here.
            int endResult = cumulativeInstancesOffsetInPage.X + line.TopLeft.X + horizDrewWidth;
            if (endResult > pageWidth)
            {
                // Prevent zero or negative width lines from being drawn
                if (line.BottomRight.X == line.TopLeft.X)
                    return;

                // Trims by the overshoot. Example: TopLeft.X 8000, BottomRight.X 10000, cumulative
                // 0, pageWidth 9000: end 10000, so width 2000 - 1000 = 1000 and the line ends at
                // 9000.
                horizDrewWidth = line.BottomRight.X - line.TopLeft.X - (endResult - pageWidth);
                if (horizDrewWidth <= 0)
                    return;
            }

            // Right edge after trimming; FromLTRB keeps the line's own top and bottom Y.
            int brX = line.TopLeft.X + horizDrewWidth;
            System.Drawing.Rectangle lineRect = System.Drawing.Rectangle.FromLTRB(
                                            line.TopLeft.X,
                                            line.TopLeft.Y,
                                            brX,
                                            line.BottomRight.Y);

            // Find the rect which the Line is in.  This is important for printing, where clipping is necessary.
            System.Drawing.Rectangle intersectRectInPage = System.Drawing.Rectangle.Intersect(lineRect, clipRect);
            // A line with no overlap with clipRect yields Rectangle.Empty and is skipped; a
            // zero-height horizontal line that overlaps keeps a non-empty X and Y and is still
            // drawn.
            if (intersectRectInPage.IsEmpty)
                return;
            // Start and end points are the corners of the clipped rectangle, so a horizontal line
            // keeps Y equal at both ends and drawLine can detect it.
            System.Drawing.Point linestartPos = new System.Drawing.Point(intersectRectInPage.X,
                                                           intersectRectInPage.Y);

            System.Drawing.Point lineendPos = new System.Drawing.Point(intersectRectInPage.Right,
                                                        intersectRectInPage.Bottom);

            drawLine(g, lineWidth, lineColor, lineStyle, linestartPos, lineendPos);
        }

        /// <summary>
        /// Draws either a filled rectangle or a one-pixel pen line. A SingleLine at least two
        /// pixels wide becomes a rectangle lineWidth thick, extending right (horizontal) or down
        /// (vertical) from the start point. Example with 15 twips per pixel: lineWidth 30 is
        /// filled, lineWidth 20 is stroked. Anything whose end points differ in Y is treated as
        /// vertical.
        /// </summary>
        private void drawLine(Graphics g, int lineWidth, Color lineColor, LineStyle lineStyle, System.Drawing.Point linestartPos, System.Drawing.Point lineendPos)
        {
            if (lineStyle == LineStyle.NoLine)
            {
                return;
            }
            // See if we should use a filled rect instead  
            if (lineStyle == LineStyle.SingleLine && lineWidth >= 2 * m_twipsPerPixel)
            {
                // The rectangle's thickness comes from lineWidth and its length from the end
                // points, so a thick line grows away from its start point rather than centring on
                // it.
                SolidBrush lineBrush = new SolidBrush(lineColor);

                int width, height;
                // Horizontal line
                if (linestartPos.Y == lineendPos.Y)
                {
                    width = lineendPos.X - linestartPos.X;
                    height = lineWidth;
                }
                else // Vertical line
                {
                    width = lineWidth;
                    height = lineendPos.Y - linestartPos.Y;
                }
                System.Drawing.Rectangle lineRect = new System.Drawing.Rectangle(linestartPos.X,
                                                            linestartPos.Y,
                                                            width,
                                                            height);
                g.FillRectangle(lineBrush, lineRect);
                lineBrush.Dispose();
                return;
            }
            else
            {
                // Draw lines as zero width
                Pen dashedLinePen = new Pen(lineColor, m_twipsPerPixel);
                // The pen created above is one device pixel wide whatever lineWidth is; DashLine
                // and DotLine get a dash pattern and every other style stays solid.
                if (lineStyle == LineStyle.DashLine)
                    dashedLinePen.DashStyle = DashStyle.Dash;
                else if (lineStyle == LineStyle.DotLine)
                    dashedLinePen.DashStyle = DashStyle.Dot;
                g.DrawLine(dashedLinePen, linestartPos, lineendPos);
                dashedLinePen.Dispose();
                return;
            }
        }

        /// <summary>
        /// Draws a box: horizontal trimming at pageWidth, intersection with clipRect, then either a
        /// one-pixel line for a box no more than one pixel wide or high, or the fill, the four
        /// edges and the drop shadows. The right edge and the right shadow are drawn only when
        /// trimming left the full width, so a box cut at the page edge shows no right side.
        /// </summary>
        private void draw_BoxObjectInstance(BoxObjectInstance box, Graphics g, System.Drawing.Rectangle clipRect)
        {
            // The box's corners: its loader keeps them as the box's offset and size.
            TwipPoint boxTopLeft = box.Offset;
            // The box model keeps the top-left offset and a size, so the far corner is derived
            // here in the same twip space.
            TwipPoint boxBottomRight = new TwipPoint(box.Offset.X + box.Size.Width, box.Offset.Y + box.Size.Height);
            // Skip Box Objects that are wholly off the right
            if (cumulativeInstancesOffsetInPage.X + boxTopLeft.X >= pageWidth)
                return;

            // Calculate if there is horizontal clipping... We do not test on Vertical clipping
            // because the report does not get clipped Vertically (just Horizontally)
            int horizDrewWidth = boxBottomRight.X - boxTopLeft.X;
            // Page-absolute right end used for the page-edge test; the later tiny-box branch
            // reuses it to tell whether the box was trimmed.
            int endResult = cumulativeInstancesOffsetInPage.X + boxTopLeft.X + horizDrewWidth;
            if (endResult > pageWidth)
            {
                // Example: box X 8500, width 1000, pageWidth 9000, cumulative 0: end 9500, so the
                // remaining width is 1000 - 500 = 500.
                horizDrewWidth = boxBottomRight.X - boxTopLeft.X - (endResult - pageWidth);
                if (horizDrewWidth <= 0)
                    return;
            }

            // Height comes from the untrimmed corners because no vertical clipping against the
            // page is done.
            System.Drawing.Rectangle boxRect = new System.Drawing.Rectangle(
                                            boxTopLeft.X,
                                            boxTopLeft.Y,
                                            horizDrewWidth,
                                            boxBottomRight.Y - boxTopLeft.Y);

            // Find the rect which the Box is in.  This is important for printing, where clipping is necessary.
            System.Drawing.Rectangle intersectRectInPage = System.Drawing.Rectangle.Intersect(clipRect, boxRect);
            // Once it is known to overlap, boxRect is narrowed to the visible part and the later
            // drawing works from that part.
            if (intersectRectInPage.IsEmpty)
                return;

            // Set boxRect dimensions to the intersectRectInPage
            boxRect.X = intersectRectInPage.X;
            boxRect.Y = intersectRectInPage.Y;
            boxRect.Width = intersectRectInPage.Width;
            boxRect.Height = intersectRectInPage.Height;

            // The left and bottom edges below still use the untrimmed boxBottomRight.Y, while
            // their X extents come from the trimmed boxRect.
            Color boxLineColor = box.LineColor;
            int lineWidth = box.LineWidth;
            LineStyle lineStyle = box.LineStyle;

            // If the Box is to small then just handle it like a Filled Line object
            //  Note: The smallest non-filled Box object is handled below this code block
            if (boxRect.Width <= m_twipsPerPixel || boxRect.Height <= m_twipsPerPixel)
            {
                // A box thinner than one pixel is drawn as a one-pixel line from its top-left to
                // (clipped right, bottom), which drawLine strokes because the width passed is
                // below twice a pixel. It is dropped entirely when it is that thin only because it
                // was trimmed at the page edge.
                if (boxRect.Width <= m_twipsPerPixel && endResult > pageWidth)
                {
                    // Do not draw this Box
                    return;
                }
                else
                {
                    // Draw a Line in place of this Box
                    drawLine(g, m_twipsPerPixel, boxLineColor, lineStyle,
                        new System.Drawing.Point(boxTopLeft.X, boxTopLeft.Y),
                        new System.Drawing.Point(boxRect.X + boxRect.Width, boxBottomRight.Y));
                }
            }
            else // Just a regularly sided Box
            {
                // Draw the fill color
                if (box.FillColor != Color.Empty && box.FillColor != Color.Transparent &&
                    box.CornerEllipseWidth == 0 && box.CornerEllipseHeight == 0)
                {
                    // The fill is drawn only for square-cornered boxes (both corner ellipse sizes
                    // zero) with a real colour, and before the edges, so the edges paint over its
                    // border.
                    Brush boxFillBrush = new SolidBrush(box.FillColor);
                    System.Drawing.Rectangle fillRect = new System.Drawing.Rectangle(
                                boxRect.X,
                                boxRect.Y,
                                boxRect.Width,
                                boxRect.Height);

                    // The fill covers exactly the clipped box, under the edge lines drawn next.
                    g.FillRectangle(boxFillBrush, fillRect);
                }

                // Draw the Top line
                drawLine(g, lineWidth, boxLineColor, lineStyle,
                    new System.Drawing.Point(boxRect.X, boxRect.Y),
                    new System.Drawing.Point(boxRect.X + boxRect.Width, boxRect.Y));

                // Draw the Left line
                drawLine(g, lineWidth, boxLineColor, lineStyle,
                    new System.Drawing.Point(boxRect.X, boxRect.Y),
                    new System.Drawing.Point(boxRect.X, boxBottomRight.Y));

                // Draw the Bottom line
                drawLine(g, lineWidth, boxLineColor, lineStyle,
                    new System.Drawing.Point(boxRect.X, boxBottomRight.Y),
                    new System.Drawing.Point(boxRect.X + boxRect.Width, boxBottomRight.Y));

                // Draw the Right line
                if (boxRect.Width >= (boxBottomRight.X - boxTopLeft.X))
                    if (lineWidth >= 2 * m_twipsPerPixel)
                        drawLine(g, lineWidth, boxLineColor, lineStyle,
                            new System.Drawing.Point(boxRect.X + boxRect.Width, boxRect.Y),
                            new System.Drawing.Point(boxRect.X + boxRect.Width, boxBottomRight.Y + lineWidth));
                    else
                        drawLine(g, lineWidth, boxLineColor, lineStyle,
                            new System.Drawing.Point(boxRect.X + boxRect.Width, boxRect.Y),
                            new System.Drawing.Point(boxRect.X + boxRect.Width, boxBottomRight.Y));

                // Draw the Box line Dropshadows
                if (box.DropShadowWidth > 0)
                {
                    // Shadows are filled in the line colour. The right strip starts
                    // DropShadowWidth below the top at the untrimmed right edge; the bottom strip
                    // starts DropShadowWidth right of the left edge. Example: X 1000, width 2000,
                    // shadow 60: the right strip is at X 3000, 60 wide; the bottom strip runs from
                    // 1060 for 2000, ending at 3060 where the right strip ends.
                    Brush dropShadowBrush = new SolidBrush(boxLineColor);

                    // Draw the Dropshadow along the Right side
                    if (boxRect.Width >= (boxBottomRight.X - boxTopLeft.X))
                    {
                        // Drawn only when the box was not trimmed at the page edge, mirroring the
                        // right-edge rule above.
                        System.Drawing.Rectangle dropShadowRightLineRect = new System.Drawing.Rectangle(
                                                                boxBottomRight.X,
                                                                boxRect.Y + box.DropShadowWidth,
                                                                box.DropShadowWidth,
                                                                boxRect.Height);
                        // Height boxRect.Height starting DropShadowWidth down, so the strip
                        // reaches DropShadowWidth below the box and meets the bottom strip.
                        g.FillRectangle(dropShadowBrush, dropShadowRightLineRect);
                    }

                    // Draw the Dropshadow along the Bottom
                    int boxRctW = boxRect.Width;
                    // When the box is trimmed, the bottom strip is shortened by DropShadowWidth so
                    // it stops inside the visible width instead of running past the cut edge.
                    if (boxRect.Width < (boxBottomRight.X - boxTopLeft.X))
                        boxRctW = boxRect.Width - box.DropShadowWidth;
                    // Placed directly under the box's untrimmed bottom and shifted right by the
                    // shadow width, giving the offset shadow look.
                    System.Drawing.Rectangle dropShadowBottomLineRect = new System.Drawing.Rectangle(
                                                                    boxRect.X + box.DropShadowWidth,
                                                                    boxBottomRight.Y,
                                                                    boxRctW,
                                                                    box.DropShadowWidth);

                    // The bottom shadow is drawn whether or not the right one was, since
                    // horizontal trimming only removes the right side.
                    g.FillRectangle(dropShadowBrush, dropShadowBottomLineRect);

                    dropShadowBrush.Dispose();
                }
            }
        }

        /// <summary>
        /// All adornment drawing goes through m_backgroundRender, which uses the TwipsPerPixel
        /// value pushed to it by the setter.
        /// </summary>
        private void drawAdornment(Adornment adornment, AlraLios.Shared.TwipRect rctArea, Graphics g)
        {
            m_backgroundRender.Render(adornment, rctArea, g);
        }

        /// <summary>
        /// Draws a section's visible objects in section-local coordinates: the Graphics is
        /// translated by the section offset, and each object is clipped to adjustedRect, which has
        /// the size of the visible part at origin 0,0. The translation is undone by the opposite
        /// translation, not a reset, so outer margin and subreport translations remain.
        /// </summary>
        private void draw_SectionInstance(SectionInstance sectionInst, Graphics g, System.Drawing.Rectangle clipRect)
        {
            // Section rectangle in the coordinate space of clipRect, used only to find how much of
            // the section is visible.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(
                            sectionInst.OffsetInPage.X,
                            sectionInst.OffsetInPage.Y,
                            sectionInst.Size.Width,
                            sectionInst.Size.Height);

            // Adjust the rect to the Clip rect
            System.Drawing.Rectangle intersectRectInPage = System.Drawing.Rectangle.Intersect(rect, clipRect);
            // A section outside the clip box is skipped before any transform is applied, so there
            // is nothing to undo.
            if (intersectRectInPage.IsEmpty)
                return;

            // Reassign the rect to the adjusted Clip rect
            System.Drawing.Rectangle adjustedRect = new System.Drawing.Rectangle(
                0,
                0,
                intersectRectInPage.Width,
                intersectRectInPage.Height);

            // Apply offset transform
            g.TranslateTransform(sectionInst.OffsetInPage.X, sectionInst.OffsetInPage.Y);
            // Set the top left point to the instance offset within the page
            pageOffsetInWindow.X = sectionInst.OffsetInPage.X;
            // Read by the field, text, image and grid clipping code to turn section-local X into
            // page-absolute X; it is overwritten by each later section, including sections inside
            // subreports.
            pageOffsetInWindow.Y = sectionInst.OffsetInPage.Y;
            // Objects are drawn in collection order, so later objects paint over earlier ones.
            ReportObjectInstances reportObjectInsts = sectionInst.ReportObjectInstances;
            for (int i = 0; i < reportObjectInsts.Count; i++)
            {
                ReportObjectInstance reportObjInst = reportObjectInsts[i];

                // Skip if not visible
                bool visible = reportObjInst.Visible;
                // When the object has an ObjectFormat, its Visible flag overrides the instance's
                // own Visible value.
                if (reportObjInst.ObjectFormat != null)
                    visible = reportObjInst.ObjectFormat.Visible;

                if (visible == false)
                    continue;
                // adjustedRect is passed as the clip box; the per-kind drawing is chosen in
                // draw_ReportObjectInstance.
                draw_ReportObjectInstance(reportObjInst, g, adjustedRect);
            }
            // Restore/Remove the transform
            g.TranslateTransform(
                -sectionInst.OffsetInPage.X,
                -sectionInst.OffsetInPage.Y);
        }

        /// <summary>
        /// Draws a subreport in one of two ways. An on-demand subreport draws only its caption
        /// text, clipped to its box. A subreport with an embedded page repeats Render's order (back
        /// colours, boxes, lines, sections) inside a translation by the subreport offset, using a
        /// clip box of the subreport's size. With neither, nothing is drawn.
        /// </summary>
        private void draw_SubreportObjectInstance(SubreportObjectInstance subreportInst, Graphics g)
        {
            // The font and brush are built up front but only the on-demand branch uses them.
            AlraLios.FenraBex.ViewerObjectModel.FontColor fontColor = subreportInst.FontColor;
            Font font = GetFont(fontColor);
            SolidBrush Normalbrush = new SolidBrush(fontColor.ForeColor);

            // Handle on demand subreports
            if (subreportInst.IsOnDemandSubreport == true)
            {
                // Caption is DisplayString when it is non-null and non-empty, otherwise
                // SubreportName.
                string str = subreportInst.SubreportName;
                if (subreportInst.DisplayString != null)
                    if (subreportInst.DisplayString.Length > 0)
                        str = subreportInst.DisplayString;

                // Clip box is the subreport box grown by one twip on every side so glyph edges on
                // the border are not cut.
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(
                                subreportInst.Offset.X - 1,
                                subreportInst.Offset.Y - 1,
                                subreportInst.Size.Width + 2,
                                subreportInst.Size.Height + 2);

                Region aRegion = new Region(rect);
                Region oldClip = g.Clip;
                // The caption clip is intersected with the current clip and the saved clip is
                // restored right after drawing.
                g.SetClip(aRegion, CombineMode.Intersect);

                g.DrawString(str, font, Normalbrush, subreportInst.Offset.X, subreportInst.Offset.Y);

                g.SetClip(oldClip, CombineMode.Replace);
            }
            else if (subreportInst.SubreportPage != null) // Handle Engine demand subs
            {
                // Embedded page drawn in the same order Render uses, so fills stay under boxes,
                // lines and text.
                PageObject subreportPage = subreportInst.SubreportPage;

                g.TranslateTransform(subreportInst.Offset.X, subreportInst.Offset.Y);
                // Adding the offset to both the transform and the cumulative offset keeps
                // page-absolute X correct for nested clipping tests; both are subtracted again
                // below, in the same amounts.
                cumulativeInstancesOffsetInPage.X += subreportInst.Offset.X;
                cumulativeInstancesOffsetInPage.Y += subreportInst.Offset.Y;

                // Draw the background colors of the subreport sections
                SectionInstances sectInstances = subreportPage.SectionInstances;
                foreach (SectionInstance sectionInst in sectInstances)
                {
                    draw_SectionInstanceBackColor(sectionInst, g);
                }

                // Clip box in subreport-local coordinates, sized to the subreport, so nested
                // boxes, lines and sections stop at its bounds.
                System.Drawing.Rectangle clipRect = new System.Drawing.Rectangle(0, 0,
                                                                               subreportInst.Size.Width,
                                                                               subreportInst.Size.Height);

                // Draw Box objects
                for (int i = 0; i < subreportPage.boxInstancesN; i++)
                {
                    BoxObjectInstance box = subreportPage.getBoxObjectInstance(i);
                    if (null != box)
                        draw_BoxObjectInstance(box, g, clipRect);
                }

                // Draw Line objects
                for (int i = 0; i < subreportPage.lineInstancesN; i++)
                {
                    LineObjectInstance line = subreportPage.getLineObjectInstance(i);
                    if (null != line)
                        draw_LineObjectInstance(line, g, clipRect);
                }

                // Render these SectionInstances/Sections
                foreach (SectionInstance sectionInst in sectInstances)
                {
                    draw_SectionInstance(sectionInst, g, clipRect);
                }

                // Undone before the transform so the field returns to its value from before this
                // subreport, which matters for nested subreports.
                cumulativeInstancesOffsetInPage.X -= subreportInst.Offset.X;
                cumulativeInstancesOffsetInPage.Y -= subreportInst.Offset.Y;

                g.TranslateTransform(-subreportInst.Offset.X, -subreportInst.Offset.Y);
            }
        }

        private void draw_OlapGridObjectInstance(OlapGridObjectInstance olapInst, Graphics g)
        {
            // Apply offset transform
            g.TranslateTransform(olapInst.Offset.X, olapInst.Offset.Y);

            // Draw Grid Object Instance
            GridObjectInstance gridInst = olapInst.GridObjectInstance;

            // Grid body first, then the header, so the header paints over any overlap with the
            // grid.
            draw_GridObjectInstance(gridInst, g);

            // Draw OLAP Grid Header
            OlapGridSectionHeadInstance olapHeadInst = olapInst.OlapSectionHead;
            // Both calls run under the OLAP offset translation; each adds and removes its own
            // offset inside it.
            draw_OlapGridSectionHeadInstance(olapHeadInst, g);

            // reset the Offset transformation
            g.TranslateTransform(-olapInst.Offset.X, -olapInst.Offset.Y);
        }

        private void draw_OlapGridSectionHeadInstance(OlapGridSectionHeadInstance headInst, Graphics g)
        {
            // Apply offset transform
            g.TranslateTransform(headInst.Offset.X, headInst.Offset.Y);

            // Draw the background for the Header
            if (headInst.Adornment != null)
            {
                // Header adornment rectangle built from the head's own offset and size, drawn
                // after the head translation has been applied.
                TwipRect rctHeader = new TwipRect(headInst.Offset, headInst.Size);
                drawAdornment(headInst.Adornment, rctHeader, g);
            }

            // Draw the header Fields/Texts
            draw_GridRowColumnAreaInstances_Values(headInst, g);

            // reset the Offset transformation
            g.TranslateTransform(-headInst.Offset.X, -headInst.Offset.Y);
        }

        /// <summary>
        /// Draws the adornment background, then the value, of each child of a grid or OLAP header.
        /// Any other instance type returns without drawing. Children that are neither fields nor
        /// text get only their adornment.
        /// </summary>
        private void draw_GridRowColumnAreaInstances_Values(ReportObjectInstance reportObjectInstance, Graphics g)
        {
            ReportObjectInstances reportObjectInsts;
            // The child list is read through the concrete type because only these two types expose
            // ReportObjectInstances here.
            if (reportObjectInstance is OlapGridSectionHeadInstance)
                reportObjectInsts = ((OlapGridSectionHeadInstance)reportObjectInstance).ReportObjectInstances;
            else if (reportObjectInstance is GridObjectInstance)
                reportObjectInsts = ((GridObjectInstance)reportObjectInstance).ReportObjectInstances;
            else
                return;

            // Draw the Values for the Label Areas
            for (int i = 0; i < reportObjectInsts.Count; i++)
            {
                // Children are drawn in list order, each adornment right before its own value.
                ReportObjectInstance reportObjInst = reportObjectInsts[i];

                // Draw the background for the Cell
                if (reportObjInst.Adornment != null)
                {
                    TwipRect rctCell = new TwipRect(reportObjInst.Offset, reportObjInst.Size);
                    drawAdornment(reportObjInst.Adornment, rctCell, g);
                }

                // Numeric and plain field kinds share draw_FieldObjectInstance, which checks
                // IsFieldNumeric itself; text kinds go to draw_TextObjectInstance.
                switch (reportObjInst.Kind)
                {
                    case ReportObjectInstanceKind.FieldInstanceInGridObject:
                    case ReportObjectInstanceKind.NumericFieldInstanceInGridObject:

                        draw_FieldObjectInstance((FieldObjectInstance)reportObjInst, g);
                        break;

                    case ReportObjectInstanceKind.TextInstanceInGridObject:
                    case ReportObjectInstanceKind.TextFieldInstanceInGridObject:

                        draw_TextObjectInstance((TextObjectInstance)reportObjInst, g);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Draws a grid in its own translated space: row and column area backgrounds first, then
        /// the cell values, then the grid lines on top. The grand-total row height is found first
        /// so area backgrounds do not paint over that row.
        /// </summary>
        private void draw_GridObjectInstance(GridObjectInstance gridInst, Graphics g)
        {
            // Apply offset transform
            g.TranslateTransform(gridInst.Offset.X, gridInst.Offset.Y);

            // Get the Grand Total row height for clipping purpose
            //  need to adjust the text not to overwrite the GrandTotal row
            int heightOfGrandTotalRow = getHeightOfGrandTotalRow(gridInst);

            // Draw Field/Text to labels (Not items)
            GridRowColumnAreas gridRCAreas = gridInst.RowColumnAreas;
            // Backgrounds of all row and column areas, each shortened by the grand-total height
            // where the area rule applies.
            for (int i = 0; i < gridRCAreas.Count; i++)
            {
                draw_GridRowColumnAreaInstance(gridRCAreas[i], g, heightOfGrandTotalRow);
            }

            // Draw Field/Text to Row/Column item
            draw_GridRowColumnAreaInstances_Values(gridInst, g);

            // Draw the Grid Lines
            LineObjectInstances gridLines = gridInst.GridLineInstances;
            // A null grid line collection just skips line drawing.
            if (gridLines != null)
                for (int i = 0; i < gridLines.Count; i++)
                {
                    // Uses the overload without a clip box, which clips only at pageWidth.
                    draw_LineObjectInstance(gridLines[i], g);
                }
            // reset the Offset transformation
            g.TranslateTransform(-gridInst.Offset.X, -gridInst.Offset.Y);
        }

        // Find the Grand Total row and return the height
        private int getHeightOfGrandTotalRow(GridObjectInstance gridInst)
        {
            // Returns the height of the first area that is both a grand total and a row area; 0
            // when there is none, so no area gets shortened.
            GridRowColumnAreas gridRCAreas = gridInst.RowColumnAreas;

            // 0 is the result both when no grand-total row exists and when the grid has no areas.
            int height = 0;
            for (int i = 0; i < gridRCAreas.Count; i++)
            {
                GridRowColumnArea rca = gridRCAreas[i];

                // Areas failing either test are skipped; the loop stops at the first match.
                if (rca.GrandTotal == false)
                    continue;

                if (rca.IsForRow == false)
                    continue;

                // This is a Grand Total area for a Row
                height = rca.Size.Height;
                break;
            }
            return height;
        }

        /// <summary>
        /// Fills the back colour of one row or column area. A non-label area that is neither a row
        /// area nor a grand total loses heightOfGrandTotalRow from its height. Example: area height
        /// 2000 with a 300-twip grand-total row gives a 1700-twip fill. The right edge is trimmed
        /// at pageWidth like other objects.
        /// </summary>
        private void draw_GridRowColumnAreaInstance(GridRowColumnArea rca, Graphics g, int heightOfGrandTotalRow)
        {
            // Empty and Transparent colours draw nothing.
            if (rca.BackColor != Color.Empty && rca.BackColor != Color.Transparent)
            {
                // Working size; only the height may be reduced below.
                System.Drawing.Size ts = new System.Drawing.Size(rca.Size.Width, rca.Size.Height);
                // Labels are never shortened.
                if (!(rca is GridRowColumnLabel))
                {
                    // Reduce the height of the clip rect if the box is not a Grand Total row and 
                    //  a Grand Total row exists
                    if ((rca.IsForRow != true) && (rca.GrandTotal != true))
                    {
                        // Keeps the fill from overlapping the grand-total row, which gets its own
                        // background.
                        ts.Height = ts.Height - heightOfGrandTotalRow;
                    }
                }

                // Area offset within the grid; the X test below adds the section and subreport
                // offsets.
                System.Drawing.Point topLeftPoint = new System.Drawing.Point(
                                            rca.Offset.X,
                                            rca.Offset.Y);

                // Skip boxInsts that are wholly off the right
                if (cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + topLeftPoint.X >= pageWidth)
                    return;

                // Example: absolute left 8800, width 500, pageWidth 9000: end 9300, so the width
                // becomes 500 - 300 = 200.
                int drewWidth = ts.Width;
                int drawnEndResult = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + topLeftPoint.X + drewWidth;
                if (drawnEndResult > pageWidth)
                {
                    drewWidth -= (drawnEndResult - pageWidth);
                    if (drewWidth <= 0)
                        return;
                }

                System.Drawing.Rectangle boxRect = new System.Drawing.Rectangle(
                                                topLeftPoint.X,
                                                topLeftPoint.Y,
                                                drewWidth,
                                                ts.Height);

                Brush brush = new SolidBrush(rca.BackColor);
                g.FillRectangle(brush, boxRect);
                brush.Dispose();
            }
        }

        /// <summary>
        /// Grid line without a clip box: trims the right end at pageWidth. A SingleLine whose box
        /// has both width and height is filled as a rectangle. Everything else, including
        /// zero-height horizontal and zero-width vertical lines, is stroked with a one-pixel pen
        /// from the top-left to the trimmed far corner.
        /// </summary>
        private void draw_LineObjectInstance(LineObjectInstance line, Graphics g)
        {
            // Get Line object properties
            LineStyle lineStyle = line.LineStyle;
            // Size from the two corners, so a horizontal line has height 0 and takes the stroked
            // path below.
            System.Drawing.Size ts = new System.Drawing.Size(line.BottomRight.X - line.TopLeft.X, line.BottomRight.Y - line.TopLeft.Y);
            System.Drawing.Point topLeftPoint = new System.Drawing.Point(line.TopLeft.X, line.TopLeft.Y);

            // Skip lines that are wholly off the right
            if ((cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + topLeftPoint.X) >= pageWidth)
                return;

            // Trims like the clipped overload, but from the section- and subreport-relative
            // position because no clip box exists here.
            int drewWidth = ts.Width;
            int drawnEndResult = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + topLeftPoint.X + drewWidth;
            if (drawnEndResult > pageWidth)
            {
                if (line.BottomRight.X == line.TopLeft.X)
                    return;

                drewWidth -= (drawnEndResult - pageWidth);
                if (drewWidth <= 0)
                    return;
            }

            System.Drawing.Rectangle lineRect = new System.Drawing.Rectangle(
                                            topLeftPoint.X,
                                            topLeftPoint.Y,
                                            drewWidth,
                                            ts.Height);
            // A degenerate line (both sizes zero) is skipped.
            if (lineRect.Width == 0 && lineRect.Height == 0)
                return;

            // Draw Line
            if (lineStyle == LineStyle.SingleLine && (lineRect.Width > 0 && lineRect.Height > 0))
            {
                // Draw Filled rectangle
                Brush brush = new SolidBrush(line.LineColor);
                // The filled case uses LineColor and the whole rectangle, so a thick grid line is
                // drawn as its full box.
                g.FillRectangle(brush, lineRect);
                brush.Dispose();
            }
            else
            {
                // Draw Line
                DashStyle ds = DashStyle.Solid;
                // Styles other than dash and dot stroke solid.
                if (lineStyle == LineStyle.DashLine || lineStyle == LineStyle.DotLine)
                    ds = (lineStyle == LineStyle.DashLine ? DashStyle.Dash : DashStyle.Dot);
                // End point uses the trimmed width, so stroked lines stop at the page edge too.
                drawGridLine(line.LineColor,
                    ds,
                    topLeftPoint.X, topLeftPoint.Y,
                    topLeftPoint.X + drewWidth, topLeftPoint.Y + ts.Height, g);
            }
        }

        /// <summary>
        /// The pen is always one device pixel wide (m_twipsPerPixel twips) whatever the line's own
        /// width.
        /// </summary>
        private void drawGridLine(Color lineColor, DashStyle ds, int x1, int y1, int x2, int y2, Graphics g)
        {
            float pen_width = m_twipsPerPixel;
            Pen linePen = new Pen(lineColor, pen_width);
            linePen.DashStyle = ds;
            g.DrawLine(linePen, x1, y1, x2, y2);
            linePen.Dispose();
        }

        /// <summary>
        /// Draws a field's text lines, one DrawString per line. It trims at pageWidth, clips to a
        /// pixel-aligned box, resolves alignment, and measures the reserved widths of numeric
        /// prefix, suffix and fixed left/right parts. Only the first line draws those parts.
        /// Rotated fields (90 or 270) rotate the Graphics around each drawing point before a
        /// DrawString and rotate it back afterwards.
        /// </summary>
        private void draw_FieldObjectInstance(FieldObjectInstance fieldObject, Graphics g)
        {
            // Page-absolute left of the field; a field starting at or beyond the page's right edge
            // draws nothing.
            int drewOffsetX = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + fieldObject.Offset.X;
            if (drewOffsetX >= pageWidth)
                return;

            int drewWidth = fieldObject.Size.Width;
            int drewEndResult = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + fieldObject.Offset.X + drewWidth;
            // Set when the field crosses the page edge; the reserve parts are then drawn into
            // rectangles of the trimmed size instead of at points.
            bool horizontallyClipped = false;
            if (drewEndResult > pageWidth)
            {
                drewWidth = fieldObject.Size.Width - (drewEndResult - pageWidth);
                if (drewWidth <= 0)
                    return;

                horizontallyClipped = true;
            }

            int drewHeight = fieldObject.Size.Height;

            // Clip box is the trimmed field grown by one twip on each side, then snapped outward
            // to whole pixels by GetGdiPlusCompliantRegion.
            System.Drawing.Rectangle clippingRect = new System.Drawing.Rectangle(
                            fieldObject.Offset.X - 1,
                            fieldObject.Offset.Y - 1,
                            drewWidth + 2,
                            drewHeight + 2);

            Region aRegion = GetGdiPlusCompliantRegion(clippingRect, g);

            // Intersected with the existing clip and restored at the end; every return before this
            // point leaves the clip untouched.
            Region oldClip = g.Clip;
            g.SetClip(aRegion, CombineMode.Intersect);

            // rctFieldObject.right - rctFieldObject.left is used below as the unrotated box width
            // and bottom - top as the box height.
            TwipRect rctFieldObject = new TwipRect(
                fieldObject.Offset.X,
                fieldObject.Offset.Y,
                fieldObject.Offset.X + drewWidth,
                fieldObject.Offset.Y + drewHeight);

            AlraLios.FenraBex.ViewerObjectModel.ObjectFormat format = fieldObject.ObjectFormat;
            // DefaultAlign survives when there is no ObjectFormat and is resolved below.
            Alignment hAlign = Alignment.DefaultAlign;
            short rotationAngle = 0;

            if (format != null)
            {
                rotationAngle = format.Rotation;

                // Use the alignment from the format
                hAlign = fieldObject.ObjectFormat.HorizontalAlignment;
            }

            // DefaultAlign becomes right for numeric fields and left otherwise; Justified is drawn
            // as left because each line is a single DrawString without word spacing.
            if (hAlign == Alignment.DefaultAlign)
                if (fieldObject.IsFieldNumeric)
                    hAlign = Alignment.RightAlign;
                else
                    hAlign = Alignment.LeftAlign;
            else if (hAlign == Alignment.Justified)
                hAlign = Alignment.LeftAlign;

            // Indents come only from a string field format; other fields draw with zero indents.
            int firstLineIndentTwips = 0;
            int leftIndentTwips = 0;
            int rightIndentTwips = 0;

            AlraLios.FenraBex.ViewerObjectModel.FieldFormat fmt = fieldObject.FieldFormat;
            if (fmt != null)
            {
                if (fmt.StringFieldFormat != null)
                {
                    firstLineIndentTwips = fmt.StringFieldFormat.FirstLineIndent;
                    leftIndentTwips = fmt.StringFieldFormat.LeftLineIndent;
                    rightIndentTwips = fmt.StringFieldFormat.RightLineIndent;
                }
            }
            // Indent of the first line, left plus first-line indent; it is replaced by
            // leftIndentTwips after the first line.
            int rightmostIndent = leftIndentTwips + firstLineIndentTwips;

            // Get the Text widths
            int prefixTextWidthTwips = 0;
            int suffixTextWidthTwips = 0;
            int fixedLeftTextWidthTwips = 0;
            int fixedRightTextWidthTwips = 0;

            // Stays null for non-numeric fields; every later nFldInst access sits behind a
            // non-zero reserve width, and those stay zero unless the field is numeric.
            NumericFieldObjectInstance nFldInst = null;

            // A new Font per call, measured and drawn in World units, so widths come out in twips.
            Font font = GetFont(fieldObject.FontColor);

            // Typographic format with FitBlackBox cleared, NoWrap, and trailing spaces counted, so
            // reserve strings padded with spaces keep their full width.
            StringFormat senv = new StringFormat(StringFormat.GenericTypographic);
            senv.FormatFlags &= ~(StringFormatFlags.FitBlackBox);
            senv.FormatFlags |= StringFormatFlags.NoWrap;
            senv.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            // Numeric only - Prefix, Suffix, FixedLeftReserveLen, FixedRightReserveLen
            if (fieldObject.IsFieldNumeric)
            {
                // The *Reserve strings fix slot widths; the actual Prefix, Suffix, FixedLeft and
                // FixedRight are later placed inside these slots.
                nFldInst = (NumericFieldObjectInstance)fieldObject;
                prefixTextWidthTwips = (int)g.MeasureString(nFldInst.PrefixReserve, font, unlimitedSize, senv).Width;
                suffixTextWidthTwips = (int)g.MeasureString(nFldInst.SuffixReserve, font, unlimitedSize, senv).Width;
                fixedLeftTextWidthTwips = (int)g.MeasureString(nFldInst.FixedLeftReserve, font, unlimitedSize, senv).Width;
                fixedRightTextWidthTwips = (int)g.MeasureString(nFldInst.FixedRightReserve, font, unlimitedSize, senv).Width;
            }

            // Line advance: each following line moves down (unrotated) or across (rotated) by this
            // many twips.
            int fontHeight = (int)font.GetHeight(g);

            int textLeftOffTwips, textTopOffTwips;
            // textLeftOffTwips is the Y of the current line for unrotated text, starting at the
            // field top; textTopOffTwips is the across-the-line offset used for rotated text,
            // starting at 0.
            textLeftOffTwips = rctFieldObject.top;
            textTopOffTwips = 0;

            // Each entry is one already-broken line of the field's text, cast to string when
            // drawn.
            ArrayList textLines = fieldObject.TextLines;
            int textLnNum = textLines.Count;

            // One brush in the field's fore colour for every part and every line; disposed after
            // the loop.
            SolidBrush brush = new SolidBrush(fieldObject.FontColor.ForeColor);

            // Loop through each line of text and display it
            // Each line is Drawn individually -- for fields only!!!
            for (int ln = 0; ln < textLnNum; ln++)
            {
                // Get the DrawnObject in local coordinates i.e. origin at upper left of window
                System.Drawing.Rectangle DrawnObj = new System.Drawing.Rectangle(rctFieldObject.left,
                                    textLeftOffTwips,
                                    rctFieldObject.right - rctFieldObject.left,
                                    rctFieldObject.bottom - rctFieldObject.top);

                // Adjust the Left/Right offsets only for regularly aligned strings
                int lftTwps = rotationAngle == 0 ? rctFieldObject.left + rightmostIndent : rightmostIndent;
                int rhtTwps = rotationAngle == 0 ? rctFieldObject.right - rctFieldObject.left - rightmostIndent - rightIndentTwips
                                               : rctFieldObject.bottom - rctFieldObject.top;

                // Stays 0 for left-aligned lines after the first, which is enough because the
                // width is needed there only by the suffix on the first line.
                int stringWidthTwps = 0;
                // Centre and right alignment measure every line since each line is positioned from
                // its own width.
                switch (hAlign)
                {
                    case Alignment.LeftAlign:
                        // Only the first line is measured for left alignment
                        if (ln == 0)
                            stringWidthTwps = (int)getTextWidthForRotatedAngles(
                                (string)textLines[ln], font,
                                unlimitedSize, senv, g);
                        break;
                    case Alignment.HorizontalCenterAlign:
                    case Alignment.RightAlign:
                        stringWidthTwps = (int)getTextWidthForRotatedAngles(
                            (string)textLines[ln], font,
                            unlimitedSize, senv, g);
                        break;
                }

                // Reserve parts exist only on the first line.
                if (ln == 0)
                {
                    // The aligned group is prefix slot + text + suffix slot, so alignment moves
                    // all three together.
                    stringWidthTwps += prefixTextWidthTwips + suffixTextWidthTwips;

                    // Draws FixedLeft in its slot at the line start; unless LeftAlignFixedLeft is
                    // set, it is right-aligned in the slot by shifting it by the reserve width
                    // minus its real width.
                    if (fixedLeftTextWidthTwips > 0)
                    {
                        // Example: reserve 300, actual FixedLeft 180, not left-aligned: shift 120,
                        // so the string ends at the slot's right edge.
                        int textRects = 0;
                        // nFldInst is non-null here because a positive fixedLeftTextWidthTwips is
                        // only measured for numeric fields.
                        if (!nFldInst.LeftAlignFixedLeft)
                            textRects += fixedLeftTextWidthTwips - (int)g.MeasureString(nFldInst.FixedLeft, font, unlimitedSize, senv).Width;
                        // Unrotated drawing point; the 90 and 270 branches below replace it with a
                        // pivot on the box edge.
                        int textLns1 = lftTwps + textRects;
                        int objRanks = textLeftOffTwips;
                        // At 90 degrees the text reads upward: the pivot is at the box's left edge
                        // and Y is counted up from the box bottom. The Graphics is rotated by 360
                        // - 90 around the pivot, and by a further -90 for vertical GDI fonts whose
                        // glyphs already run sideways.
                        if (rotationAngle == 90)
                        {
                            textLns1 = DrawnObj.X + textTopOffTwips;
                            objRanks = DrawnObj.Y + DrawnObj.Width - lftTwps - textRects;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle);
                        }
                        // At 270 degrees the text reads downward: the pivot is at the box's right
                        // edge and Y is counted from the top.
                        if (rotationAngle == 270)
                        {
                            textLns1 = DrawnObj.X + DrawnObj.Width - textTopOffTwips;
                            objRanks = DrawnObj.Y + lftTwps + textRects;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle);
                        }

                        // A field cut at the page edge draws into a rectangle of the trimmed size,
                        // so the part is clipped within it; otherwise it is drawn at a point.
                        if (horizontallyClipped)
                            g.DrawString(nFldInst.FixedLeft, font, brush, new System.Drawing.Rectangle(textLns1, objRanks, drewWidth, drewHeight), senv);
                        else
                            g.DrawString(nFldInst.FixedLeft, font, brush, textLns1, objRanks, senv);

                        // The rotation done before drawing is reversed here (angle, plus 90 for
                        // vertical fonts) so the two rotations add up to a full turn and later
                        // parts start unrotated.
                        if (rotationAngle == 90 || rotationAngle == 270)
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, rotationAngle + 90);
                            else
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, rotationAngle);

                        // Text after FixedLeft starts past its whole slot, and the width left for
                        // alignment shrinks by the same amount.
                        lftTwps += fixedLeftTextWidthTwips;
                        rhtTwps -= fixedLeftTextWidthTwips;
                    }

                    // Print FixedRightReserveLen based on the current alignment settings
                    if (fixedRightTextWidthTwips > 0)
                    {
                        // FixedRight's slot is the last fixedRightTextWidthTwips of the available
                        // width. Example: lftTwps 180, rhtTwps 1900, reserve 200, real width 120
                        // with RightAlignFixedRight: offset 1700 + 80, so it is drawn at 1960 and
                        // ends at 2080, the line's end.
                        int textRects = rhtTwps - fixedRightTextWidthTwips;
                        // Without RightAlignFixedRight the string sits at the slot's left edge.
                        if (nFldInst.RightAlignFixedRight)
                            textRects += fixedRightTextWidthTwips - (int)g.MeasureString(nFldInst.FixedRight, font, unlimitedSize, senv).Width;

                        // Draw the Fixed Right string
                        int textLns1 = lftTwps + textRects;
                        // Same pivot rules as FixedLeft for rotated fields.
                        int objRanks = textLeftOffTwips;
                        // At 90 degrees this slot is measured up from the bottom using the box
                        // height.
                        if (rotationAngle == 90)
                        {
                            textLns1 = DrawnObj.X + textTopOffTwips;
                            objRanks = DrawnObj.Y + DrawnObj.Height - lftTwps - textRects;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle);
                        }
                        if (rotationAngle == 270)
                        {
                            textLns1 = DrawnObj.X + DrawnObj.Width - textTopOffTwips;
                            objRanks = DrawnObj.Y + lftTwps + textRects;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, 360 - rotationAngle);
                        }
                        // Uses the trimmed rectangle only when the field crosses the page edge.
                        if (horizontallyClipped)
                            g.DrawString(nFldInst.FixedRight, font, brush, new System.Drawing.Rectangle(textLns1, objRanks, drewWidth, drewHeight), senv);
                        else
                            g.DrawString(nFldInst.FixedRight, font, brush, textLns1, objRanks, senv);

                        // Reverses the pre-drawing rotation, as for FixedLeft.
                        if (rotationAngle == 90 || rotationAngle == 270)
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, rotationAngle + 90);
                            else
                                RotateTheObjectOnGraphics(g, textLns1, objRanks, rotationAngle);
                        // Alignment of the main text then only uses the width between the two
                        // fixed slots.
                        rhtTwps -= fixedRightTextWidthTwips;
                    }
                }

                // Calculate starting text object draw offset
                int textLeftOffsetInRow = lftTwps;

                // Left alignment keeps the start. Centre adds half the leftover, only when the
                // leftover is positive. Right adds the full leftover even when negative, so text
                // too wide starts before lftTwps. Example: rhtTwps 1500 and group width 900 give
                // +300 centred and +600 right.
                switch (hAlign)
                {
                    case Alignment.LeftAlign:
                        break;
                    case Alignment.HorizontalCenterAlign:
                        if ((rhtTwps - stringWidthTwps) <= 0)
                            break;

                        textLeftOffsetInRow += (rhtTwps - stringWidthTwps) / 2;
                        break;
                    case Alignment.RightAlign:
                        textLeftOffsetInRow += rhtTwps - stringWidthTwps;
                        break;
                }

                // Do Prefix drawing stuff (lines after the first line do not print the Prefix)
                if (ln == 0)
                {
                    // The prefix goes at the start of the aligned group; with right alignment it
                    // is pushed right inside its slot by the slot width minus its real width.
                    if (prefixTextWidthTwips > 0)
                    {
                        int prefixOff = 0;
                        if (hAlign == Alignment.RightAlign)
                            prefixOff = prefixTextWidthTwips - (int)g.MeasureString(nFldInst.Prefix, font, unlimitedSize, senv).Width;

                        // Unrotated prefix position is the aligned group start plus that in-slot
                        // shift.
                        int prefixPosX = textLeftOffsetInRow + prefixOff;
                        int prefixPosY = textLeftOffTwips;
                        // Rotated prefix pivots follow the same edge rules as the fixed parts.
                        if (rotationAngle == 90)
                        {
                            prefixPosX = DrawnObj.X + textTopOffTwips;
                            prefixPosY = DrawnObj.Y + DrawnObj.Height - prefixOff - textLeftOffsetInRow;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, prefixPosX, prefixPosY, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, prefixPosX, prefixPosY, 360 - rotationAngle);
                        }
                        if (rotationAngle == 270)
                        {
                            prefixPosX = DrawnObj.X + DrawnObj.Width - textTopOffTwips;
                            prefixPosY = DrawnObj.Y + prefixOff + textLeftOffsetInRow;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, prefixPosX, prefixPosY, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, prefixPosX, prefixPosY, 360 - rotationAngle);
                        }
                        // Trimmed rectangle only for fields cut at the page edge.
                        if (horizontallyClipped)
                            g.DrawString(nFldInst.Prefix, font, brush, new System.Drawing.Rectangle(prefixPosX, prefixPosY, drewWidth, drewHeight), senv);
                        else
                            g.DrawString(nFldInst.Prefix, font, brush, prefixPosX, prefixPosY, senv);

                        if (rotationAngle == 90 || rotationAngle == 270)
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, prefixPosX, prefixPosY, rotationAngle + 90);
                            else
                                RotateTheObjectOnGraphics(g, prefixPosX, prefixPosY, rotationAngle);

                        // Main text starts after the whole prefix slot, and the group width drops
                        // by the slot, leaving text plus suffix slot for the suffix step.
                        textLeftOffsetInRow += prefixTextWidthTwips;
                        stringWidthTwps -= prefixTextWidthTwips;
                    }
                }

                // Unrotated position of the line's main text; rotated angles replace it with an
                // edge pivot.
                int drawPtX = textLeftOffsetInRow;
                int textLns = textLeftOffTwips;
                string str = (string)textLines[ln];

                // At 90 degrees the pivot X moves across by textTopOffTwips per line and Y counts
                // up from the bottom by the aligned offset.
                if (rotationAngle == 90)
                {
                    // Print a rotate 90 degree string
                    drawPtX = DrawnObj.X + textTopOffTwips;
                    // Distance along the text is measured up from the box bottom because the text
                    // reads upward.
                    textLns = DrawnObj.Y + DrawnObj.Height - textLeftOffsetInRow;
                    if (font.GdiVerticalFont)
                        RotateTheObjectOnGraphics(g, drawPtX, textLns, 360 - rotationAngle - 90);
                    else
                        RotateTheObjectOnGraphics(g, drawPtX, textLns, 360 - rotationAngle);
                }
                // At 270 degrees the pivot starts from the box's right edge and moves inward per
                // line, with Y counted down from the top.
                if (rotationAngle == 270)
                {
                    // Print a rotate 270 degree string
                    drawPtX = DrawnObj.X + DrawnObj.Width - textTopOffTwips;
                    textLns = DrawnObj.Y + textLeftOffsetInRow;
                    if (font.GdiVerticalFont)
                        RotateTheObjectOnGraphics(g, drawPtX, textLns, 360 - rotationAngle - 90);
                    else
                        RotateTheObjectOnGraphics(g, drawPtX, textLns, 360 - rotationAngle);
                }

                // Page-absolute X of the drawing point. When the field crosses the page edge, the
                // text is drawn into a rectangle ending at pageWidth. Example: cumulative 0,
                // section offset 500, drawPtX 8000, pageWidth 9000: adjPosX 8500 and drawW 500.
                int adjPosX = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + drawPtX;
                int drawW = drewWidth;
                if (drewEndResult > pageWidth)
                {
                    drawW = pageWidth - adjPosX;
                    g.DrawString(str, font, brush, new System.Drawing.Rectangle(drawPtX, textLns, drawW, drewHeight), senv);
                }
                else
                    g.DrawString(str, font, brush, drawPtX, textLns, senv);

                // Reverses the rotation applied for this line's text.
                if (rotationAngle == 90 || rotationAngle == 270)
                    if (font.GdiVerticalFont)
                        RotateTheObjectOnGraphics(g, drawPtX, textLns, rotationAngle + 90);
                    else
                        RotateTheObjectOnGraphics(g, drawPtX, textLns, rotationAngle);

                // Do suffix drawing stuff (lines after the first line do not print the suffix)
                if (ln == 0)
                {
                    // The suffix is drawn right after the main text on the first line only.
                    if (suffixTextWidthTwips > 0)
                    {
                        // Removing the suffix slot leaves the main text width, which moves the
                        // start past the text to where the suffix begins.
                        stringWidthTwps -= suffixTextWidthTwips;
                        textLeftOffsetInRow += stringWidthTwps;

                        int sfOff = 0;
                        if (hAlign == Alignment.RightAlign)
                            sfOff = suffixTextWidthTwips - (int)g.MeasureString(nFldInst.Suffix, font, unlimitedSize, senv).Width;

                        // Same unrotated and rotated pivot rules as the other parts.
                        int objX = textLeftOffsetInRow;
                        int objY = textLeftOffTwips;
                        if (rotationAngle == 90)
                        {
                            objX = DrawnObj.X + textTopOffTwips;
                            objY = DrawnObj.Y + DrawnObj.Height - textLeftOffsetInRow;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, objX, objY, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, objX, objY, 360 - rotationAngle);
                        }

                        if (rotationAngle == 270)
                        {
                            objX = DrawnObj.X + DrawnObj.Width - textTopOffTwips;
                            objY = DrawnObj.Y + textLeftOffsetInRow;
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, objX, objY, 360 - rotationAngle - 90);
                            else
                                RotateTheObjectOnGraphics(g, objX, objY, 360 - rotationAngle);
                        }

                        if (horizontallyClipped)
                            g.DrawString(nFldInst.Suffix, font, brush, new System.Drawing.Rectangle(objX, objY, drewWidth, drewHeight), senv);
                        else
                            g.DrawString(nFldInst.Suffix, font, brush, objX, objY, senv);

                        if (rotationAngle == 90 || rotationAngle == 270)
                            if (font.GdiVerticalFont)
                                RotateTheObjectOnGraphics(g, objX, objY, rotationAngle + 90);
                            else
                                RotateTheObjectOnGraphics(g, objX, objY, rotationAngle);
                    }
                }
                // Lines after the first use only the left indent.
                rightmostIndent = leftIndentTwips;

                // Adjust the TextLeft positions for the next line
                if (rotationAngle == 0)
                    textLeftOffTwips += fontHeight;
                else
                    textTopOffTwips += fontHeight;
            }

            // Disposed after all lines, since every part of every line shares it.
            brush.Dispose();

            // Replace restores exactly the clip saved before the field's intersection.
            g.SetClip(oldClip, CombineMode.Replace);
        }

        /// <summary>
        /// Rotates the Graphics around (x, y) by prepending translate, rotate, translate back.
        /// Positive angles turn clockwise on a Y-down surface, so calling it with 360 - a and then
        /// a returns to the starting orientation around the same point.
        /// </summary>
        private void RotateTheObjectOnGraphics(Graphics g, int x, int y, int angle)
        {
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            g.TranslateTransform(-x, -y);
        }

        /// <summary>
        /// Draws a string rotated by -angle (360 - angle) around (x, y), then rotates back by
        /// angle. The rotation is applied to g while drawing goes to gMeasure, and every caller
        /// passes gMeasure as g, so both act on the same surface.
        /// </summary>
        private void drawString(Graphics g, int x, int y, int angle, Font fnt, Brush aBrush, StringFormat aFormat, String aStr)
        {
            g.TranslateTransform(x, y);
            g.RotateTransform(360 - angle);
            g.TranslateTransform(-x, -y);
            gMeasure.DrawString(aStr, fnt, aBrush, x, y, aFormat);
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            g.TranslateTransform(-x, -y);
        }

        // Measures the advance of the string; vertical fonts are measured without the vertical direction flag.
        private int gMeasure_MeasureString(Graphics g, Font font, StringFormat aFormat, String aStr)
        {
            // DirectionVertical is cleared for the measurement so the advance comes back in Width,
            // then set again unconditionally; callers therefore pass a format that already has the
            // flag for vertical fonts, as drawSubText and measureTabUnitTextWidth do.
            if (font.GdiVerticalFont)
            {
                aFormat.FormatFlags &= ~StringFormatFlags.DirectionVertical;
                int height = (int)gMeasure.MeasureString(aStr, font, unlimitedSize, aFormat).Width;
                aFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
                return height;
            }
            else
                return (int)gMeasure.MeasureString(aStr, font, unlimitedSize, aFormat).Width;
        }

        private int gMeasure_MeasureSubTextHeight(Graphics g, Font font, StringFormat aFormat, int objangle, String aStr)
        {
            if (font.GdiVerticalFont)
            {
                int height = 0;
                aFormat.FormatFlags &= ~StringFormatFlags.DirectionVertical;
                if (objangle == 90 || objangle == 270)
                {
                    for (int i = 0; i < aStr.Length; ++i)
                    {
                        String substr = aStr.Substring(i, 1);
                        height += (int)gMeasure.MeasureString(substr, font, unlimitedSize, aFormat).Height;
                    }
                }
                aFormat.FormatFlags |= StringFormatFlags.DirectionVertical;
                return height;
            }
            else
                return (int)gMeasure.MeasureString(aStr, font, unlimitedSize, aFormat).Width;
        }

        // calculates the base location of the subtext with given offset
        private System.Drawing.Point calBaseLocationOfSubText(ViewerTabUnit aTabUnit,
            System.Drawing.Rectangle aTextLineRect,
            int offsetPosition,
            int lineYOffset,
            int yAngle,
            Paragraph aParagraph,
            bool justify, out int aOffset)
        {
            // Skips leading TabElements: VisualToLogical gives run indices counted from the first
            // text element. Example: elements [Tab, TextA, TextB] give firstRunN 1, so run 0 is
            // element 1.
            int firstRunN = 0;
            int elemCount;
            for (elemCount = aTabUnit.ParagraphElements.Count; (firstRunN < elemCount) && (aTabUnit.ParagraphElements[firstRunN] is TabElement); firstRunN++) { }
            int num_of_runs = aTabUnit.RunCount;
            aOffset = 0;

            // A unit with no runs puts its base at the origin with zero offset.
            if (num_of_runs <= 0)
                return new System.Drawing.Point(0, 0);

            // Right-to-left paragraphs mirror the along-line position from the opposite edge
            // below.
            bool isLeftToRight = true;
            if (aParagraph.RightToLeftReading == true)
                isLeftToRight = false;

            // Along-line distance from the line start; xOffset from drawParagraph is added to the
            // tab unit position chosen by alignment.
            int yPosition = offsetPosition;
            int runIndex = 0;
            if (isLeftToRight)
                runIndex = aTabUnit.VisualToLogical[0];
            else
                runIndex = aTabUnit.VisualToLogical[num_of_runs - 1];

            TextElement aElem = (TextElement)aTabUnit.ParagraphElements[runIndex + firstRunN];
            Font aFont = GetFont(aElem.FontColor);
            // Left adds Position. Centre subtracts half the unit width, Decimal subtracts the
            // width up to the decimal point, and both use plain Position when justifying. A
            // justified right unit starts at the rect width minus the right indent. Example:
            // centre, Position 2000, width 800, xOffset 0 gives 1200? No: 2000 - 400 = 1600.
            switch (aTabUnit.Alignment)
            {
                case Alignment.LeftAlign:
                    yPosition += (aTabUnit.Position);
                    break;

                case Alignment.HorizontalCenterAlign:
                    if (justify)
                        yPosition += (aTabUnit.Position);
                    else
                        yPosition += ((aTabUnit.Position) - (CalculateTextUnitWidth(aTabUnit) / 2));
                    break;

                case Alignment.RightAlign:
                    if (justify)
                        yPosition = aTextLineRect.Width - aParagraph.RightIndent;
                    else
                        yPosition += (aTabUnit.Position);
                    break;
                case Alignment.Decimal:
                    if (justify)
                        yPosition += (aTabUnit.Position);
                    else
                        yPosition += ((aTabUnit.Position) - (CalculateTabUnitWidthFromItsFirstDecimalPoint(aTabUnit)));
                    break;
            }

            // Save into a output variable.
            aOffset = yPosition;

            // Converts the along-line distance and the baseline offset into a device point for the
            // rotation.
            int posX = 0;
            int posY = 0;

            // At 90 degrees the text runs upward: X is the rect left plus the line's baseline
            // offset and Y is the bottom minus the distance (plus for right-to-left). Example:
            // rect (0,0,3000,2000), baseline 200, distance 500, left-to-right gives (200, 1500).
            if (yAngle == 90)
            {
                posX = aTextLineRect.Left;
                posX += lineYOffset;
                posY = aTextLineRect.Bottom;
                if (isLeftToRight)
                    posY -= yPosition;
                else
                    posY += yPosition;
            }
            // At 270 degrees the text runs downward: X is measured inward from the right edge by
            // the baseline offset and Y is the top plus the distance.
            if (yAngle == 270)
            {
                posX = aTextLineRect.Left;
                posY = aTextLineRect.Top;
                posX += aTextLineRect.Width;
                posX -= lineYOffset;
                if (isLeftToRight)
                    posY += yPosition;
                else
                    posY -= yPosition;
            }
            // Unrotated: Y is top plus baseline offset; X is measured from the left edge, or from
            // the right edge for right-to-left paragraphs.
            if (yAngle == 0)
            {
                posY = aTextLineRect.Top;
                if (isLeftToRight)
                {
                    posX = aTextLineRect.Left;
                    posX += yPosition;
                }
                else
                {
                    posX = aTextLineRect.Right;
                    posX -= yPosition;
                }
                posY += lineYOffset;
            }

            return new System.Drawing.Point(posX, posY);
        }

        // Draws the runs of a tab unit that contains vertical fonts
        private void drawSubText(ViewerTabUnit tabUnit, System.Drawing.Rectangle textRect, int xOffset, int baseLine, int angle, Paragraph paragraph, bool justify)
        {
            // basePosition receives the along-line start chosen by alignment, which the
            // justification spacing below uses.
            int basePosition = 0;
            System.Drawing.Point basePoint = calBaseLocationOfSubText(tabUnit, textRect, xOffset, baseLine, angle, paragraph, justify, out basePosition);
            int drawingPosX = basePoint.X;
            int drawingPosY = basePoint.Y;

            // Same leading-tab skip as in calBaseLocationOfSubText, so run indices line up with
            // ParagraphElements.
            int firstRunN = 0;
            int elemCount;
            for (elemCount = tabUnit.ParagraphElements.Count; (firstRunN < elemCount) && (tabUnit.ParagraphElements[firstRunN] is TabElement); firstRunN++) { }

            // Runs are drawn in visual order, and reversed for right-to-left paragraphs, with
            // drawing position advancing run by run.
            int numOfRuns = tabUnit.RunCount;
            bool isLeftToRight = true;
            if (paragraph.RightToLeftReading)
                isLeftToRight = false;

            // One brush is reused across consecutive runs of the same colour and replaced only
            // when the colour changes.
            SolidBrush brush = null;
            double extraSpace = 0d;
            // The justified gap is spread over the white space of the unit, using a width measured
            // word by word exactly as the spacing drawer later draws it.
            if (justify)
            {
                int textWidth = measureTabUnitTextWidth(tabUnit, paragraph);
                extraSpace = calcExtraSpaceBetweenWordsVertical(tabUnit, basePosition, textRect, isLeftToRight, angle, textWidth);
            }

            // Each run is drawn at the current position, then the position moves by the width
            // drawn along the line's direction.
            for (int i = 0; i < numOfRuns; i++)
            {
                int index = 0;
                if (isLeftToRight)
                    index = tabUnit.VisualToLogical[i];
                else
                    index = tabUnit.VisualToLogical[numOfRuns - i - 1];
                TextElement textElem = (TextElement)tabUnit.ParagraphElements[index + firstRunN];
                Font font = GetFont(textElem.FontColor);

                // Disposes the previous brush only when a new colour needs a new brush.
                if (brush == null || brush.Color != textElem.FontColor.ForeColor)
                {
                    if (brush != null)
                        brush.Dispose();
                    brush = new SolidBrush(textElem.FontColor.ForeColor);
                }

                // sf_trim is shared, so alignment and the vertical flag are set afresh for each
                // run.
                StringFormat format = sf_trim;
                format.Alignment = isLeftToRight ? StringAlignment.Near : StringAlignment.Far;
                int drawAngle = angle;
                // Vertical GDI fonts need DirectionVertical and a further 90-degree turn so their
                // sideways glyphs line up with the rotated line.
                if (font.GdiVerticalFont)
                {
                    format.FormatFlags |= StringFormatFlags.DirectionVertical;
                    drawAngle += 90;
                }
                else
                    format.FormatFlags &= ~StringFormatFlags.DirectionVertical;

                // Shifts the drawing origin from the top of the text cell onto the baseline for
                // the current angle.
                int offsetX = getRotatedBaselineOffsetX(angle, font);
                int offsetY = getRotatedBaselineOffsetY(angle, font);
                int charSpacing = textElem.CharacterSpacing;
                int drawnWidth = 0;

                // Plain drawing when there is no character spacing and no justified gap. Positive
                // spacing takes precedence over justification; only unspaced justified runs get
                // widened word gaps.
                if (charSpacing <= 0 && (!justify || extraSpace == 0d))
                {
                    drawString(gMeasure, drawingPosX + offsetX, drawingPosY + offsetY, drawAngle, font, brush, format, textElem.Text);
                    drawnWidth = gMeasure_MeasureString(gMeasure, font, format, textElem.Text);
                }
                else if (charSpacing > 0)
                    drawnWidth = drawTextWithFixedCharacterSpacing(gMeasure, drawingPosX + offsetX, drawingPosY + offsetY, angle, drawAngle, font, brush, format, textElem.Text, charSpacing, textElem.NeedsToJoinTheNext);
                else if (justify && extraSpace != 0d)
                {
                    bool lastRunFlag = i == numOfRuns - 1;
                    drawnWidth = drawTextWithExtraWordSpacing(gMeasure, drawingPosX + offsetX, drawingPosY + offsetY, angle, drawAngle, font, brush, format, textElem.Text, extraSpace, textElem.IsWhiteSpace, lastRunFlag);
                }

                // Calculate the cummulative output values ( drawingPosX and drawingPosY )
                drawingPosX = CalculateCummulativeDrawingPositionOfCharacter_X(drawingPosX, angle, isLeftToRight, drawnWidth);
                // The X helper moves only at angle 0 and the Y helper only at 90 and 270, so the
                // position advances along the line's own axis.
                drawingPosY = CalculateCummulativeDrawingPositionOfCharacter_Y(drawingPosY, angle, isLeftToRight, drawnWidth);
            }
            // Disposes the last brush created in the loop.
            brush.Dispose();
        }

        // Draws word by word, adding the extra space after each white space
        private int drawTextWithExtraWordSpacing(Graphics g, int x, int y, int angle, int drawAngle, Font font, Brush brush, StringFormat format, string text, double extraSpace, bool[] isWhiteSpace, bool trimTrailing)
        {
            // Words are cut after each white-space character, so every word includes its trailing
            // space.
            int wordStart = 0;
            double drawnWidth = 0d;
            // The last run loses its trailing white space first so no gap is added at the end of a
            // justified line.
            if (trimTrailing)
                text = trimTrailingWhiteSpace(text, isWhiteSpace);
            int length = text.Length;
            int posX = x;
            int posY = y;
            // isWhiteSpace is indexed by character; the bound check guards a text longer than the
            // array.
            for (int i = 0; i < length; i++)
            {
                // Example: "ab cd" with white space only at index 2 and extraSpace 100: "ab " is
                // drawn, the position moves by its width + 100, then "cd" is drawn after the loop.
                if (i < isWhiteSpace.Length && isWhiteSpace[i])
                {
                    string word = text.Substring(wordStart, i - wordStart + 1);
                    drawString(g, posX, posY, drawAngle, font, brush, format, word);
                    int wordWidth = gMeasure_MeasureString(g, font, format, word);
                    // Only one of the two helpers changes the position for a given angle.
                    posX = advanceHorizontalPosition(posX, angle, extraSpace, wordWidth);
                    posY = advanceVerticalPosition(posY, angle, extraSpace, wordWidth);
                    drawnWidth += wordWidth + extraSpace;
                    wordStart = i + 1;
                }
            }
            // Text after the last white space is drawn without any added gap and counted by its
            // width alone.
            if (wordStart < length)
            {
                string rest = text.Substring(wordStart);
                drawString(g, posX, posY, drawAngle, font, brush, format, rest);
                drawnWidth += gMeasure_MeasureString(g, font, format, rest);
            }
            return (int)drawnWidth;
        }

        /// <summary>
        /// Sums the widths of the unit's runs measured word by word as drawTextWithExtraWordSpacing
        /// draws them, with the last visual run trimmed of trailing white space, so the
        /// justification gap is computed from the width actually drawn.
        /// </summary>
        private int measureTabUnitTextWidth(ViewerTabUnit tabUnit, Paragraph paragraph)
        {
            int firstRunN = 0;
            int elemCount;
            for (elemCount = tabUnit.ParagraphElements.Count; (firstRunN < elemCount) && (tabUnit.ParagraphElements[firstRunN] is TabElement); firstRunN++) { }
            int numOfRuns = tabUnit.RunCount;
            bool isLeftToRight = true;
            if (paragraph.RightToLeftReading)
                isLeftToRight = false;
            int width = 0;
            // Walks the runs in visual order, reversed for right-to-left paragraphs, matching
            // drawSubText's order.
            for (int i = 0; i < numOfRuns; i++)
            {
                int index = 0;
                if (isLeftToRight)
                    index = tabUnit.VisualToLogical[i];
                else
                    index = tabUnit.VisualToLogical[numOfRuns - i - 1];
                TextElement textElem = (TextElement)tabUnit.ParagraphElements[index + firstRunN];
                Font font = GetFont(textElem.FontColor);
                StringFormat format = sf_trim;
                format.Alignment = isLeftToRight ? StringAlignment.Near : StringAlignment.Far;
                if (font.GdiVerticalFont)
                    format.FormatFlags |= StringFormatFlags.DirectionVertical;
                else
                    format.FormatFlags &= ~StringFormatFlags.DirectionVertical;
                // Only the last visual run is trimmed, matching the lastRunFlag drawSubText passes
                // when drawing.
                bool lastRunFlag = i == numOfRuns - 1;
                width += measureTextWithWordBreaks(gMeasure, font, format, textElem.Text, textElem.IsWhiteSpace, lastRunFlag);
            }
            return width;
        }

        /// <summary>
        /// Measures text as a sum of word widths, each truncated to int, instead of one
        /// measurement, so the result matches the positions drawTextWithExtraWordSpacing produces.
        /// </summary>
        private int measureTextWithWordBreaks(Graphics g, Font font, StringFormat format, string text, bool[] isWhiteSpace, bool trimTrailing)
        {
            int wordStart = 0;
            double width = 0d;
            if (trimTrailing)
                text = trimTrailingWhiteSpace(text, isWhiteSpace);
            int length = text.Length;
            for (int i = 0; i < length; i++)
            {
                if (i < isWhiteSpace.Length && isWhiteSpace[i])
                {
                    string word = text.Substring(wordStart, i - wordStart + 1);
                    // Each word ends with its white-space character, as in the drawing loop.
                    int wordWidth = gMeasure_MeasureString(g, font, format, word);
                    width += wordWidth;
                    wordStart = i + 1;
                }
            }
            if (wordStart < length)
            {
                string rest = text.Substring(wordStart);
                width += gMeasure_MeasureString(g, font, format, rest);
            }
            return (int)width;
        }

        /// <summary>
        /// Returns the text up to its last character that isWhiteSpace marks as non-white. Example:
        /// "ab  " with [f,f,t,t] gives "ab". Text that is all white space, or an empty array, comes
        /// back unchanged.
        /// </summary>
        private string trimTrailingWhiteSpace(string text, bool[] isWhiteSpace)
        {
            int length = 0;
            // Scans the flags from the end; the first non-white index found gives the kept length.
            for (int i = isWhiteSpace.Length - 1; i >= 0; i--)
            {
                if (!isWhiteSpace[i])
                {
                    length = i + 1;
                    break;
                }
            }
            // length stays 0 when no non-white character exists, and the text is then returned
            // whole.
            if (length <= 0)
                return text;
            return text.Substring(0, length);
        }

        private int getLastWordBreakIndex(string text, bool[] isWhiteSpace)
        {
            int index = 0;
            bool foundText = false;
            for (int i = isWhiteSpace.Length - 1; i >= 0; i--)
            {
                if (!isWhiteSpace[i])
                    foundText = true;
                if (isWhiteSpace[i] && foundText)
                {
                    index = i + 1;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Moves along X only for unrotated text, by the word width plus the gap, truncated to int
        /// after the addition.
        /// </summary>
        private int advanceHorizontalPosition(int position, int angle, double extraSpace, int width)
        {
            if (angle != 0)
                return position;
            return (int)(position + extraSpace + width);
        }

        /// <summary>
        /// Rotated text moves along Y: up (minus) at 90 degrees and down at 270; other angles leave
        /// it unchanged.
        /// </summary>
        private int advanceVerticalPosition(int position, int angle, double extraSpace, int width)
        {
            if (angle == 0)
                return position;
            int newPosition = position;
            if (angle == 90)
                newPosition -= (int)(extraSpace + width);
            if (angle == 270)
                newPosition += (int)(extraSpace + width);
            return newPosition;
        }

        // Draws each character cluster centered in a cell of the character spacing width
        private int drawTextWithFixedCharacterSpacing(Graphics g, int x, int y, int angle, int drawAngle, Font font, Brush brush, StringFormat format, string text, int charSpacing, bool[] joinsNext)
        {
            // Characters are grouped into clusters: a character flagged in joinsNext is held back
            // and drawn with the following one, so combined glyphs stay together.
            string cluster = string.Empty;
            int length = text.Length;
            int cellX = x;
            int cellY = y;
            for (int i = 0; i < length; i++)
            {
                // Built one character at a time until a character that does not join the next
                // completes the cluster.
                cluster += text[i];
                // The bound check lets characters beyond the flag array end a cluster.
                if (i < joinsNext.Length && joinsNext[i])
                    continue;

                // The cluster is centred in a cell charSpacing wide along the line. Example at
                // angle 0: cell 300, cluster 200: drawn at cell + 50, then the cell moves on by
                // 300.
                int clusterWidth = gMeasure_MeasureString(g, font, format, cluster);
                int drawX = centerCharacterX(cellX, angle, charSpacing, clusterWidth);
                int drawY = centerCharacterY(cellY, angle, charSpacing, clusterWidth);
                drawString(gMeasure, drawX, drawY, drawAngle, font, brush, format, cluster);
                // The cell step is the larger of the spacing and the cluster width, so wide
                // clusters do not overlap the next one.
                int step = clusterWidth > charSpacing ? clusterWidth : charSpacing;
                if (cellX < drawX)
                    cellX += step;
                else if (cellX > drawX)
                    cellX -= step;
                if (cellY < drawY)
                    cellY += step;
                else if (cellY > drawY)
                    cellY -= step;
                cluster = string.Empty;
            }
            // Returns the distance covered along whichever axis moved, as a positive value.
            int widthX = cellX - x < 0 ? x - cellX : cellX - x;
            int widthY = cellY - y < 0 ? y - cellY : cellY - y;
            return widthX > widthY ? widthX : widthY;
        }

        /// <summary>
        /// X of a cluster centred in a cell at angle 0: position + (spacing/2 - width/2), using
        /// integer halves. A cluster wider than the cell stays at the cell start.
        /// </summary>
        private int centerCharacterX(int position, int angle, int charSpacing, int charWidth)
        {
            if (angle != 0)
                return position;
            if (charSpacing < charWidth)
                return position;
            return position + (charSpacing / 2 - charWidth / 2);
        }

        /// <summary>
        /// Centring along Y for rotated text: moves down at 270 and up at 90 by the same
        /// integer-half offset; a cluster wider than the cell stays at the cell start.
        /// </summary>
        private int centerCharacterY(int position, int angle, int charSpacing, int charWidth)
        {
            if (angle == 0)
                return position;
            int newPosition = 0;
            if (charSpacing < charWidth)
                return position;
            if (angle == 270)
                newPosition = position + (charSpacing / 2 - charWidth / 2);
            if (angle == 90)
                newPosition = position - (charSpacing / 2 - charWidth / 2);
            return newPosition;
        }

        /// <summary>
        /// Unrotated runs advance along X: right for left-to-right, left otherwise. Rotated runs
        /// leave X unchanged.
        /// </summary>
        private int CalculateCummulativeDrawingPositionOfCharacter_X(int position, int angle, bool isLeftToRight, int width)
        {
            int newPosition = position;
            if (angle == 270)
                return newPosition;
            if (angle == 90)
                return newPosition;
            if (isLeftToRight)
                newPosition += width;
            else
                newPosition -= width;
            return newPosition;
        }

        /// <summary>
        /// Rotated runs advance along Y: down at 270 and up at 90 for left-to-right, the opposite
        /// for right-to-left; unrotated runs leave Y unchanged.
        /// </summary>
        private int CalculateCummulativeDrawingPositionOfCharacter_Y(int position, int angle, bool isLeftToRight, int width)
        {
            int newPosition = position;
            if (angle == 270)
                if (isLeftToRight)
                    newPosition += width;
                else
                    newPosition -= width;
            if (angle == 90)
                if (isLeftToRight)
                    newPosition -= width;
                else
                    newPosition += width;
            return newPosition;
        }

        /// <summary>
        /// Shifts the drawing point across the rotated line so glyphs sit on the baseline: +ascent
        /// at 270, -ascent at 90, plus a full font height the other way for vertical GDI fonts.
        /// Example at 90: ascent 216, non-vertical font: offset -216.
        /// </summary>
        private int getRotatedBaselineOffsetX(int angle, Font font)
        {
            int offset = 0;
            if (angle == 270 && font.GdiVerticalFont)
                offset -= (int)font.GetHeight(gMeasure);
            if (angle == 90 && font.GdiVerticalFont)
                offset += (int)font.GetHeight(gMeasure);
            if (angle == 270)
                offset += (int)GetCellAscentInPixels(font);
            if (angle == 90)
                offset -= (int)GetCellAscentInPixels(font);
            return offset;
        }

        /// <summary>
        /// For unrotated text the point is lifted by the ascent, turning a baseline Y into the cell
        /// top DrawString expects; vertical fonts are lowered by one font height.
        /// </summary>
        private int getRotatedBaselineOffsetY(int angle, Font font)
        {
            int offset = 0;
            if (angle == 0 && font.GdiVerticalFont)
                offset += (int)font.GetHeight(gMeasure);
            if (angle == 0)
                offset -= (int)GetCellAscentInPixels(font);
            return offset;
        }

        /// <summary>
        /// Draws one text element for the non-tab-unit path. At angle 0 it draws at (x, y). At 90
        /// and 270 the unrotated position inside textRect is mapped to a rotated pivot, and the
        /// Graphics is rotated there before drawing and rotated back afterwards.
        /// </summary>
        private void drawTextElement(TextElement textElem, int y, int x, Graphics g, int angle, int drawFlags, System.Drawing.Rectangle textRect)
        {
            Font font = GetFont(textElem.FontColor);
            int offset = 0;
            // Bit 1 set (as in drawFlags 9) means y is a baseline, so the ascent is subtracted to
            // reach the top of the text cell; drawFlags 10 leaves y as it is.
            if ((drawFlags & 1) != 0)
                y -= (int)GetCellAscentInPixels(font);
            int drawX = x + offset;
            int drawY = y;
            // Example at 90 degrees: textRect (0,0,2000,1000), x 300, y 100 gives drawX 100 and
            // drawY 1000 - 300 = 700, so the text reads upward from the bottom.
            if (angle == 90)
            {
                drawX = textRect.X + (y - textRect.Y);
                drawY = textRect.Y + textRect.Height - (x - textRect.X) - offset;
                if (font.GdiVerticalFont)
                    RotateTheObjectOnGraphics(g, drawX, drawY, 360 - angle - 90);
                else
                    RotateTheObjectOnGraphics(g, drawX, drawY, 360 - angle);
            }
            // At 270 degrees the distance from the top becomes an inward offset from the right
            // edge and x becomes a distance down from the top.
            if (angle == 270)
            {
                drawX = textRect.X + textRect.Width - (y - textRect.Y);
                drawY = textRect.Y + (x - textRect.X) + offset;
                if (font.GdiVerticalFont)
                    RotateTheObjectOnGraphics(g, drawX, drawY, 360 - angle - 90);
                else
                    RotateTheObjectOnGraphics(g, drawX, drawY, 360 - angle);
            }

            // A fresh typographic format per element, so the shared sf_trim is not touched by this
            // path.
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.NoWrap;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            if (font.GdiVerticalFont)
                format.FormatFlags |= StringFormatFlags.DirectionVertical;

            SolidBrush brush = new SolidBrush(textElem.FontColor.ForeColor);
            // Spaced text is drawn character by character; otherwise one DrawString draws the
            // whole element.
            if (textElem.CharacterSpacing == 0)
                g.DrawString(textElem.Text, font, brush, drawX, drawY, format);
            else
                drawTextWithCharacterSpacing(textElem.Text, font, brush, drawX, drawY, format, textElem.CharacterSpacing, g);
            brush.Dispose();

            // Reverses the rotation set up before drawing.
            if (angle == 90 || angle == 270)
                if (font.GdiVerticalFont)
                    RotateTheObjectOnGraphics(g, drawX, drawY, angle + 90);
                else
                    RotateTheObjectOnGraphics(g, drawX, drawY, angle);
        }

        /// <summary>
        /// Draws each character centred in a cell characterSpacing wide; cells start at x and step
        /// by the spacing whatever the character width. Example: spacing 300 and a 100-wide
        /// character: drawn at cell + 100, and the next cell starts at cell + 300.
        /// </summary>
        protected void drawTextWithCharacterSpacing(string text, Font font, Brush brush, float x, float y, StringFormat stringFormat, int characterSpacing, Graphics g)
        {
            float halfSpacing = characterSpacing / 2f;
            string character = string.Empty;
            for (int i = 0; i < text.Length; i++)
            {
                float cellX = x;
                character += text[i];
                // Centring uses the measured width of this one character with the caller's format.
                x += halfSpacing - g.MeasureString(character, font, unlimitedSize, stringFormat).Width / 2f;
                g.DrawString(character, font, brush, x, y, stringFormat);
                // Returns to the cell start and steps one full spacing, so the centring shift does
                // not carry over to later characters.
                x = cellX + characterSpacing;
                character = string.Empty;
            }
        }

        /// <summary>
        /// Width of the tab ending at xOffset. It finds the closest stop beyond xOffset, or the
        /// next multiple of 360 twips when no stop follows, then subtracts part of the following
        /// segment's width for centre (half), right (all) and decimal (up to the '.') stops. The
        /// result is never negative.
        /// </summary>
        protected int getTabWidth(Paragraph paragraph, ParagraphElements elements, ArrayList elementWidthList, int xOffset, TabUnit nextTabUnit, int textRotation, Graphics g)
        {
            int tabPosition = 0;
            Alignment tabAlignment = Alignment.LeftAlign;
            TabStops tabStops = paragraph.TabStops;
            // Keeps the smallest stop strictly beyond xOffset; tabPosition 0 means no stop has
            // been found yet.
            for (int i = 0; i < tabStops.Count; i++)
            {
                TabStop tabStop = tabStops[i];
                int stopOffset = tabStop.XOffset;
                // A stop exactly at xOffset is ignored, so a tab never has zero width because of a
                // stop at the current position.
                if (stopOffset > xOffset)
                    if (tabPosition == 0 || tabPosition > stopOffset)
                    {
                        tabPosition = stopOffset;
                        tabAlignment = tabStop.Alignment;
                    }
            }

            // Use the default tab spacing when no tab stop follows
            if (tabPosition == 0)
            {
                // Default grid of 360 twips. Example: xOffset 500 gives 720, and xOffset 720 gives
                // 1080, so the next grid point is always beyond the current position.
                int defaultTabWidth = 360;
                tabPosition = (xOffset + defaultTabWidth) / defaultTabWidth * defaultTabWidth;
            }

            // Distance to the stop for a left-aligned tab; other alignments pull it back below.
            int tabWidth = tabPosition - xOffset;
            // Example: right stop at 2000, xOffset 500, next segment 300 wide: tab width 1500 -
            // 300 = 1200.
            switch (tabAlignment)
            {
                case Alignment.HorizontalCenterAlign:
                    tabWidth -= nextTabUnit.TextWidth / 2;
                    break;
                case Alignment.RightAlign:
                    tabWidth -= nextTabUnit.TextWidth;
                    break;
                // Decimal: walks the next segment's elements, subtracting the full widths of text
                // elements before the one holding '.', then the width of that element's part
                // before '.'.
                case Alignment.Decimal:
                    for (int i = nextTabUnit.StartElementN; i <= nextTabUnit.EndElementN; i++)
                    {
                        ParagraphElement elem = elements[i];
                        if (elem.Kind == ParagraphElementKind.TextElement)
                        {
                            TextElement textElem = (TextElement)elem;
                            string text = textElem.Text;
                            // Only '.' is treated as the decimal separator; a segment without one
                            // has its whole text width subtracted, as with a right stop.
                            int decimalIndex = text.IndexOf('.');
                            if (decimalIndex >= 0)
                            {
                                if (textElem.CharacterSpacing == 0)
                                {
                                    // Measured with MeasureString's default format, unlike the
                                    // typographic format used for the element widths.
                                    string beforeDecimal = textElem.Text.Substring(0, decimalIndex);
                                    Font font = GetFont(textElem.FontColor);
                                    SizeF measured = g.MeasureString(beforeDecimal, font);
                                    TwipSize size = new TwipSize((int)measured.Width, (int)measured.Height);
                                    tabWidth -= size.Width;
                                }
                                else
                                    tabWidth -= decimalIndex * textElem.CharacterSpacing;
                                break;
                            }
                            // Widths come from elementWidthList, which holds measured widths for
                            // text elements; tab elements are not subtracted.
                            tabWidth -= ((ElementWidthUnit)elementWidthList[i]).ElementWidth;
                        }
                    }
                    break;
            }
            // A following segment wider than the gap would give a negative width; clamping it to 0
            // keeps the tab from moving the text backwards.
            if (tabWidth < 0)
                tabWidth = 0;
            return tabWidth;
        }

        private void getTextElementExtents(TextElement textElem, ref int heightFromTop, ref int heightFromBottom, int angle)
        {
            getFontExtents(textElem.FontColor, ref heightFromTop, ref heightFromBottom, angle);
        }

        private void getFontExtents(AlraLios.FenraBex.ViewerObjectModel.FontColor fontColor, ref int heightFromTop, ref int heightFromBottom, int angle)
        {
        }

        /// <summary>
        /// Width of a spaced element with trailing white space kept.
        /// </summary>
        private int getCharacterSpacingWidth(TextElement textElem)
        {
            return getCharacterSpacingWidth(textElem, false, true);
        }

        /// <summary>
        /// Counts clusters (characters that do not join the next) and multiplies by the spacing.
        /// Example: "ab c" with no joins and spacing 200 gives 800. With trimWhiteSpace, each
        /// trailing (or, when trimTrailing is false, leading) white-space character is taken off
        /// the count, so "ab  " gives 400.
        /// </summary>
        private int getCharacterSpacingWidth(TextElement textElem, bool trimWhiteSpace, bool trimTrailing)
        {
            // A character that joins the next shares its cell with it, so only cluster ends count.
            int count = 0;
            bool[] joinsNext = textElem.NeedsToJoinTheNext;
            for (int i = 0; i < joinsNext.Length; i++)
                if (!joinsNext[i])
                    count++;
            // Used by justification, which measures a line edge without its trailing
            // (left-to-right) or leading (right-to-left) blanks.
            if (trimWhiteSpace)
            {
                bool[] isWhiteSpace = textElem.IsWhiteSpace;
                if (isWhiteSpace.Length > 0)
                {
                    if (trimTrailing)
                    {
                        // Stops at the first non-white character from the end.
                        for (int i = isWhiteSpace.Length - 1; i >= 0 && isWhiteSpace[i]; i--)
                            count--;
                    }
                    else
                    {
                        // Stops at the first non-white character from the start.
                        for (int i = 0; i < isWhiteSpace.Length && isWhiteSpace[i]; i++)
                            count--;
                    }
                }
            }
            return count * textElem.CharacterSpacing;
        }

        /// <summary>
        /// Measures an element with a typographic no-wrap format that counts trailing spaces; a
        /// spaced element keeps the measured height but takes the cluster-count width.
        /// </summary>
        private TwipSize measureTextElement(TextElement textElem, int angle, Graphics g)
        {
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.NoWrap;
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            TwipSize size = measureText(textElem.Text, textElem.FontColor, g, format);
            // Spaced width comes from cluster count times spacing, not from glyph widths.
            if (textElem.CharacterSpacing != 0)
                size.Width = getCharacterSpacingWidth(textElem);
            return size;
        }

        /// <summary>
        /// Measures with a new World-unit font, so the size is in twips, truncated to int in both
        /// directions.
        /// </summary>
        private TwipSize measureText(string text, AlraLios.FenraBex.ViewerObjectModel.FontColor fontColor, Graphics g, StringFormat format)
        {
            Font font = GetFont(fontColor);
            SizeF measured = g.MeasureString(text, font, unlimitedSize, format);
            TwipSize size = new TwipSize((int)measured.Width, (int)measured.Height);
            return size;
        }

        /// <summary>
        /// Chooses the paragraph/tab-unit path or the simpler element-by-element path from the
        /// instance's flag. Any exception thrown while drawing is caught here, so the remaining
        /// objects of the section are still drawn.
        /// </summary>
        private void draw_TextObjectInstance(TextObjectInstance textInst, Graphics g)
        {
            try
            {
                if (textInst.UsingTabUnits)
                    draw_TextObjectWithTabUnits(textInst, g);
                else
                    draw_TextObjectWithoutTabUnits(textInst, g);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sums the widths of the unit's runs in logical order: measured with sf for unspaced runs,
        /// cluster count times spacing for spaced runs.
        /// </summary>
        private int CalculateTextUnitWidth(ViewerTabUnit tabUnit)
        {
            int width = 0;
            int firstRunN = 0;
            ParagraphElements elems = tabUnit.ParagraphElements;
            int elemCount;
            // Leading tabs are skipped so the loop covers exactly RunCount text elements.
            for (elemCount = elems.Count; (firstRunN < elemCount) && (elems[firstRunN] is TabElement); firstRunN++) { }
            int runCount = tabUnit.RunCount;
            // Every element in this range is cast to TextElement, so the unit's runs follow its
            // leading tabs with no tabs in between.
            for (int i = firstRunN; i < firstRunN + runCount; i++)
            {
                TextElement textElem = (TextElement)tabUnit.ParagraphElements[i];
                if (textElem.CharacterSpacing == 0)
                    width += measureText(textElem.Text, textElem.FontColor, gMeasure, sf).Width;
                else
                    width += getCharacterSpacingWidth(textElem);
            }
            return width;
        }

        /// <summary>
        /// Width from the start of the unit to its alignment character: the full widths of runs
        /// before AlignRunIndex plus the part of that run before AlignCharIndex. Example: runs "$"
        /// (100) and "12.5" with AlignRunIndex 1 and AlignCharIndex 2 give 100 + width("12").
        /// </summary>
        private int CalculateTabUnitWidthFromItsFirstDecimalPoint(ViewerTabUnit tabUnit)
        {
            int width = 0;
            int firstRunN = 0;
            ParagraphElements elems = tabUnit.ParagraphElements;
            int elemCount;
            for (elemCount = elems.Count; (firstRunN < elemCount) && (elems[firstRunN] is TabElement); firstRunN++) { }
            // AlignRunIndex counts runs, so it is offset by firstRunN to index ParagraphElements.
            int alignRunIndex = tabUnit.AlignRunIndex;
            int alignElemN = firstRunN + alignRunIndex;
            for (int i = firstRunN; i < alignElemN; i++)
            {
                TextElement textElem = (TextElement)tabUnit.ParagraphElements[i];
                if (textElem.CharacterSpacing == 0)
                    width += measureText(textElem.Text, textElem.FontColor, gMeasure, sf).Width;
                else
                    width += getCharacterSpacingWidth(textElem);
            }
            // AlignCharIndex 0 means the decimal point is the first character and only the earlier
            // runs count.
            int alignCharIndex = tabUnit.AlignCharIndex;
            if (alignCharIndex > 0)
            {
                TextElement alignElem = (TextElement)elems[alignElemN];
                string beforeDecimal = alignElem.Text.Substring(0, alignCharIndex);
                if (alignElem.CharacterSpacing == 0)
                    width += measureText(beforeDecimal, alignElem.FontColor, gMeasure, sf).Width;
                else
                    width += beforeDecimal.Length * alignElem.CharacterSpacing;
            }
            return width;
        }

        private int getMaxTextLineHeight(TextLine textLine)
        {
            int maxHeight = 0;
            TabUnits tabUnits = textLine.TabUnits;
            int tabUnitCount = tabUnits.Count;
            for (int i = 0; i < tabUnitCount; i++)
            {
                ParagraphElements elems = tabUnits[i].ParagraphElements;
                int elemCount = elems.Count;
                for (int j = 0; j < elemCount; j++)
                {
                    if (elems[j] is TabElement)
                        continue;
                    int height = measureTextElement((TextElement)elems[j], 0, gMeasure).Height;
                    if (height > maxHeight)
                        maxHeight = height;
                }
            }
            return maxHeight;
        }

        /// <summary>
        /// Distance from the rect's left to where the line's last tab unit ends: Position plus
        /// width for left, plus half the width for centre, Position itself for right, and Position
        /// plus the part after the decimal point for decimal. A line with no tab units gives 0.
        /// Example: left unit at 1000, 600 wide, rect left 0: 1600.
        /// </summary>
        private int calcSingleLineWidthInPixel(TextLine textLine, System.Drawing.Rectangle textRect, bool rightToLeft)
        {
            // Guards the index of the last tab unit below.
            if (textLine.TabUnits.Count == 0)
                return 0;
            int lineEnd = 0;
            ViewerTabUnit lastTabUnit = textLine.TabUnits[textLine.TabUnits.Count - 1];
            // Only the last unit matters because earlier units end before it on the same line.
            switch (lastTabUnit.Alignment)
            {
                case Alignment.LeftAlign:
                    lineEnd = lastTabUnit.Position + CalculateTextUnitWidth(lastTabUnit);
                    break;
                case Alignment.HorizontalCenterAlign:
                    lineEnd = lastTabUnit.Position + CalculateTextUnitWidth(lastTabUnit) / 2;
                    break;
                case Alignment.RightAlign:
                    lineEnd = lastTabUnit.Position;
                    break;
                case Alignment.Decimal:
                    // When the decimal part covers the whole unit (no digits after the point), the
                    // line ends at Position.
                    if (CalculateTabUnitWidthFromItsFirstDecimalPoint(lastTabUnit) >= CalculateTextUnitWidth(lastTabUnit))
                        lineEnd = lastTabUnit.Position;
                    else
                        lineEnd = lastTabUnit.Position + CalculateTextUnitWidth(lastTabUnit) - CalculateTabUnitWidthFromItsFirstDecimalPoint(lastTabUnit);
                    break;
            }
            // Subtracting the rect's left turns the end position into a width that drawParagraph
            // can compare with the rect size.
            return lineEnd - textRect.Left;
        }

        // draw the lines of a paragraph depending on its alignment.
        private void drawParagraph(Paragraph aParaObj, System.Drawing.Rectangle aRectangle, int startLine, int endLine, int Yoffset, int objangle)
        {
            // A negative start line draws nothing.
            if (startLine < 0)
            {
                return;
            }

            TextLines textLines = aParaObj.TextLines;
            int textLineNum = textLines.Count;
            int FirstLinesIndent = aParaObj.FirstLineIndent;
            int LeftIndentation = aParaObj.LeftIndent;
            int RightIndentation = aParaObj.RightIndent;
            LineSpacingType CrSpacingType = aParaObj.SpacingType;
            int CrLineSpacing = aParaObj.LineSpacing;
            Alignment HAlign = aParaObj.Alignment;
            // For right-to-left paragraphs left and right alignment swap, because positions are
            // later measured from the right edge.
            if (aParaObj.RightToLeftReading == true)
            {
                switch (HAlign)
                {
                    case Alignment.LeftAlign:
                        HAlign = Alignment.RightAlign;
                        break;
                    case Alignment.RightAlign:
                        HAlign = Alignment.LeftAlign;
                        break;
                }
            }

            // Lines startLine up to, but not including, endLine.
            for (int index = startLine; index < endLine; ++index)
            {
                TextLine aTextLine = textLines[index]; // get each line from lines of textObject
                int baseLineDist = aTextLine.BaseLine; // the distance between the baseLine and the top of textObject.
                // Line width used only for centring and right alignment.
                int lineWidth = calcSingleLineWidthInPixel(aTextLine, aRectangle, aParaObj.RightToLeftReading);

                int lineYOffset = 0;
                bool justify = false;
                // lineYOffset shifts the line along its reading direction; left alignment keeps 0.
                switch (HAlign)
                {
                    case Alignment.HorizontalCenterAlign:
                        if (objangle == 90 || objangle == 270)
                        {
                            // Rotated lines use the rect height as the available length; the first
                            // line also subtracts the first-line indent.
                            if (index == 0)
                                lineYOffset = (aRectangle.Height - (LeftIndentation + FirstLinesIndent + lineWidth - RightIndentation) - aRectangle.Left) / 2;
                            else
                                lineYOffset = (aRectangle.Height - (LeftIndentation + lineWidth - RightIndentation) - aRectangle.Left) / 2;
                        }
                        else
                        {
                            // Example: width 6000, rect left 0, no indents, line width 2000 gives
                            // (6000 - 2000) / 2 = 2000.
                            if (index == 0)
                                lineYOffset = (aRectangle.Width - (LeftIndentation + FirstLinesIndent + lineWidth + RightIndentation) - aRectangle.Left) / 2;
                            else
                                lineYOffset = (aRectangle.Width - (LeftIndentation + lineWidth + RightIndentation) - aRectangle.Left) / 2;
                            // An unrotated line wider than the rect starts at the left instead of
                            // before it.
                            lineYOffset = lineYOffset < 0 ? 0 : lineYOffset;
                        }
                        break;

                    case Alignment.RightAlign:
                        // The shift is the leftover length after the line width and indents; it is
                        // not clamped, so a line too wide shifts left.
                        if (objangle == 90 || objangle == 270)
                            lineYOffset = aRectangle.Height - (lineWidth - RightIndentation + LeftIndentation) - aRectangle.Left;
                        else
                            lineYOffset = aRectangle.Width - (lineWidth + RightIndentation) - aRectangle.Left;
                        break;

                    // Every line except the paragraph's last is justified.
                    case Alignment.Justified:
                        // The last line of a paragraph is not justified
                        justify = index + 1 < textLineNum;
                        break;
                }

                // A positive YStartOffset moves every baseline up by that amount, for a text
                // object that starts part way into its text.
                if (Yoffset > 0)
                    baseLineDist -= Yoffset;

                // Tab units, rotation and vertical fonts are handled per tab unit inside
                // drawTextLine.
                drawTextLine(aTextLine, aRectangle, lineYOffset, baseLineDist, objangle, aParaObj, justify);
            }
        }

        private void drawTextLine(TextLine textLine, System.Drawing.Rectangle textRect, int xOffset, int baseLine, int angle, Paragraph paragraph, bool justify)
        {
            TabUnits tabUnits = textLine.TabUnits;
            int tabUnitCount = tabUnits.Count;
            for (int i = 0; i < tabUnitCount; i++)
            {
                ViewerTabUnit tabUnit = tabUnits[i];
                // Only the last tab unit of a justified line is stretched; earlier units keep
                // their natural spacing up to their stops.
                drawTabUnit(tabUnit, textRect, xOffset, baseLine, angle, paragraph, justify && i + 1 == tabUnitCount);
            }
        }

        /// <summary>
        /// Ascent in the font's own unit: the size times the family's cell ascent over its em
        /// height. Example: size 240, ascent 1800, em height 2000 gives 216. GetFont creates fonts
        /// in World units, so here the value is in twips.
        /// </summary>
        private static double GetCellAscentInPixels(Font font)
        {
            return font.Size * ((double)font.FontFamily.GetCellAscent(font.Style) / (double)font.FontFamily.GetEmHeight(font.Style));
        }

        /// <summary>
        /// Selects the drawing path for a tab unit: with no runs, NoRuns; if any run uses a
        /// vertical GDI font, the vertical mode for 0, 90 or 270 degrees; otherwise Regular.
        /// </summary>
        private VerticalFontDrawMode getVerticalFontDrawMode(int angle, ViewerTabUnit tabUnit, Paragraph paragraph)
        {
            int firstRunN = 0;
            int elemCount;
            for (elemCount = tabUnit.ParagraphElements.Count; (firstRunN < elemCount) && (tabUnit.ParagraphElements[firstRunN] is TabElement); firstRunN++) { }
            int numOfRuns = tabUnit.RunCount;
            if (numOfRuns <= 0)
                return VerticalFontDrawMode.NoRuns;

            // Runs are visited in visual order only to fill isVertical; the order does not change
            // the result.
            bool isLeftToRight = !paragraph.RightToLeftReading;
            bool mixedFonts = false;
            bool[] isVertical = new bool[numOfRuns];
            for (int i = 0; i < numOfRuns; i++)
            {
                int index = 0;
                if (isLeftToRight)
                    index = tabUnit.VisualToLogical[i];
                else
                    index = tabUnit.VisualToLogical[numOfRuns - i - 1];
                TextElement textElem = (TextElement)tabUnit.ParagraphElements[index + firstRunN];
                Font font = GetFont(textElem.FontColor);
                if (font.GdiVerticalFont)
                    isVertical[i] = true;
                else
                    isVertical[i] = false;
                // mixedFonts becomes true when a run differs from the first, so (mixedFonts ||
                // isVertical[0]) is true exactly when any run is vertical.
                if (isVertical[i] != isVertical[0])
                    mixedFonts = true;
            }

            // A vertical run at an angle other than 0, 90 or 270 falls through to Regular.
            if ((mixedFonts || isVertical[0]) && angle == 270)
                return VerticalFontDrawMode.Vertical270;
            if ((mixedFonts || isVertical[0]) && angle == 90)
                return VerticalFontDrawMode.Vertical90;
            if ((mixedFonts || isVertical[0]) && angle == 0)
                return VerticalFontDrawMode.Vertical0;
            return VerticalFontDrawMode.Regular;
        }

        /// <summary>
        /// Any vertical-font run sends the whole unit through drawSubText, which places runs one by
        /// one with rotation; otherwise the unit is drawn in one rotated frame.
        /// </summary>
        private void drawTabUnit(ViewerTabUnit tabUnit, System.Drawing.Rectangle textRect, int xOffset, int baseLine, int angle, Paragraph paragraph, bool justify)
        {
            VerticalFontDrawMode mode = getVerticalFontDrawMode(angle, tabUnit, paragraph);
            if (mode == VerticalFontDrawMode.Vertical90 || mode == VerticalFontDrawMode.Vertical270 || mode == VerticalFontDrawMode.Vertical0)
                drawSubText(tabUnit, textRect, xOffset, baseLine, angle, paragraph, justify);
            else
                drawTabUnitRegular(tabUnit, textRect, xOffset, baseLine, angle, paragraph, justify);
        }

        /// <summary>
        /// Only the first character is tested.
        /// </summary>
        private bool IsInRangeOfRightToLeftScriptCharacters(String aString)
        {
            if (aString.Length == 0)
                return false;

            // Arabic script block
            return aString[0] >= 1536 && aString[0] <= 1791;
        }

        /// <summary>
        /// Draws a tab unit with ordinary fonts. It works out the unit's start from its alignment
        /// and the paragraph direction, rotates gMeasure once for the whole unit when the angle is
        /// non-zero, then draws the runs one after another, moving right or left by each run's
        /// drawn width, and finally undoes the rotation.
        /// </summary>
        private void drawTabUnitRegular(ViewerTabUnit tabUnit, System.Drawing.Rectangle textRect, int xOffset, int baseLine, int angle, Paragraph paragraph, bool justify)
        {
            int firstRunN = 0;
            int elemCount;
            for (elemCount = tabUnit.ParagraphElements.Count; (firstRunN < elemCount) && (tabUnit.ParagraphElements[firstRunN] is TabElement); firstRunN++) { }
            int numOfRuns = tabUnit.RunCount;
            bool isLeftToRight = true;
            int position = xOffset;
            // Right-aligned units are laid out leftward from their stop, so they set isLeftToRight
            // false and draw their runs from the last to the first.
            switch (tabUnit.Alignment)
            {
                case Alignment.LeftAlign:
                    position += tabUnit.Position;
                    break;
                case Alignment.HorizontalCenterAlign:
                    if (justify)
                        position += tabUnit.Position;
                    else
                        position += tabUnit.Position - CalculateTextUnitWidth(tabUnit) / 2;
                    break;
                // Justified right units start at the rect width less the right indent; otherwise
                // at their stop.
                case Alignment.RightAlign:
                    isLeftToRight = false;
                    if (justify)
                        position = textRect.Width - paragraph.RightIndent;
                    else
                        position += tabUnit.Position;
                    break;
                case Alignment.Decimal:
                    if (justify)
                        position += tabUnit.Position;
                    else
                        position += tabUnit.Position - CalculateTabUnitWidthFromItsFirstDecimalPoint(tabUnit);
                    break;
            }

            float drawPosX = 0f;
            float drawPosY = 0f;
            // Right-to-left paragraphs measure from the right edge and flip the direction, so a
            // right-aligned unit in such a paragraph is drawn left-to-right.
            if (!paragraph.RightToLeftReading)
                drawPosX = textRect.Left + position;
            else
            {
                isLeftToRight = !isLeftToRight;
                drawPosX = textRect.Right - position;
            }

            // Translations applied after rotating the surface around the rect's top-left, so the
            // rotated rect maps back onto the area the text object occupies.
            int offset90X = 0;
            int offset270Y = 0;
            int offset270X = 0;
            // Example at 90 degrees, left-to-right: the surface is rotated by 270 around the
            // top-left and then shifted by -textRect.Height along the rotated X.
            if (angle != 0)
            {
                offset270Y = -textRect.Width;
                if (isLeftToRight)
                    offset90X = -textRect.Height;
                else
                {
                    offset90X = -textRect.Width;
                    offset270X = textRect.Height - textRect.Width;
                }
            }

            // Vertical direction is cleared because vertical fonts never reach this path;
            // alignment follows the drawing direction.
            StringFormat format = sf_trim;
            format.FormatFlags &= ~StringFormatFlags.DirectionVertical;
            format.Alignment = isLeftToRight ? StringAlignment.Near : StringAlignment.Far;
            SolidBrush brush = null;
            double extraSpace = 0d;
            // The gap is computed once for the whole unit and passed to each run.
            if (justify)
                extraSpace = calcExtraSpaceBetweenWords(tabUnit, position, textRect, isLeftToRight, angle, paragraph.RightIndent);

            // Rotation and offset are applied once to gMeasure and undone after the loop in
            // reverse order.
            if (angle > 0)
            {
                RotateTheObjectOnGraphics(gMeasure, textRect.X, textRect.Y, 360 - angle);
                if (angle == 90)
                    gMeasure.TranslateTransform(offset90X, 0f);
                else if (angle == 270)
                    gMeasure.TranslateTransform(offset270X, offset270Y);
            }

            for (int i = 0; i < numOfRuns; i++)
            {
                int index = 0;
                if (isLeftToRight)
                    index = tabUnit.VisualToLogical[i];
                else
                    index = tabUnit.VisualToLogical[numOfRuns - i - 1];
                TextElement textElem = (TextElement)tabUnit.ParagraphElements[index + firstRunN];
                Font font = GetFont(textElem.FontColor);
                // DrawString takes the top of the text cell, so the line's baseline is reduced by
                // this font's ascent. Example: top 100, baseline 300, ascent 216 gives Y 184.
                drawPosY = textRect.Top + baseLine - (int)GetCellAscentInPixels(font);

                // Consecutive runs of the same colour share one brush.
                if (brush == null || brush.Color != textElem.FontColor.ForeColor)
                {
                    if (brush != null)
                        brush.Dispose();
                    brush = new SolidBrush(textElem.FontColor.ForeColor);
                }

                // The run drawn last along the line direction: the last loop step when
                // left-to-right, the first step otherwise, because the visual order is reversed.
                bool isLastPosition = isLeftToRight ? i + 1 == numOfRuns : i == 0;

                // Substitute the digits of right to left text
                bool substituteDigits = false;
                // Digits are substituted only for the two listed languages in Left mode. The first
                // run follows the paragraph direction; a later run follows the previous logical
                // run when that run is right-to-left and starts with an Arabic-block character.
                if (gMeasure_LOCALE_IDEFAULTANSICODEPAGE == LANG_ARABIC || gMeasure_LOCALE_IDEFAULTANSICODEPAGE == LANG_FARSI)
                    if (integratedPageRender_enum_AlignmentType == integratedPageRender_enum_AlignmentType_Type.Left && i >= firstRunN)
                    {
                        // index 0 is the first logical run, which has no previous run to inspect.
                        if (index == 0)
                            substituteDigits = paragraph.RightToLeftReading;
                        else
                        {
                            // Logical predecessor, found through the leading-tab offset like the
                            // current run.
                            TextElement prevElem = (TextElement)tabUnit.ParagraphElements[index - 1 + firstRunN];
                            substituteDigits = prevElem.RightToLeftReading && IsInRangeOfRightToLeftScriptCharacters(prevElem.Text);
                        }

                        if (substituteDigits)
                            format.SetDigitSubstitution(gMeasure_LOCALE_IDEFAULTANSICODEPAGE, StringDigitSubstitute.Traditional);
                    }

                // Returns the width it drew; with a justified gap this includes the added spaces.
                int drawnWidth = drawTextElementRun(textElem, textRect, font, brush, drawPosX, drawPosY, format, justify, extraSpace, isLeftToRight, isLastPosition);
                if (isLeftToRight)
                    drawPosX += drawnWidth;
                else
                    drawPosX -= drawnWidth;

                // Restores the previous substitution right after the run, because sf_trim is
                // shared with every later run.
                if (substituteDigits)
                    format.SetDigitSubstitution(prevGMeasure_LOCALE_IDEFAULTANSICODEPAGE, prevGMeasure_StringDigitSubstitute);
            }

            // Undoes the translation before the rotation, the reverse of how they were applied, so
            // gMeasure returns exactly to its earlier transform.
            if (angle > 0)
            {
                if (angle == 90)
                    gMeasure.TranslateTransform(-offset90X, 0f);
                else if (angle == 270)
                    gMeasure.TranslateTransform(-offset270X, -offset270Y);
                RotateTheObjectOnGraphics(gMeasure, textRect.X, textRect.Y, angle);
            }
            if (brush != null)
                brush.Dispose();
        }

        /// <summary>
        /// Measures the whole string as one character range and takes the width of the region's
        /// bounds, which follows the format's direction flags. Empty text gives 0.
        /// </summary>
        private float getTextWidthForRotatedAngles(string text, Font font, SizeF layoutSize, StringFormat format, Graphics g)
        {
            float width = 0f;
            if (text.Length > 0)
            {
                // A copy of the format is used because SetMeasurableCharacterRanges changes the
                // format it is called on.
                StringFormat measureFormat = new StringFormat(format);
                RectangleF layoutRect = new RectangleF(0f, 0f, float.MaxValue, float.MaxValue);
                CharacterRange[] ranges = new CharacterRange[1];
                ranges[0] = new CharacterRange(0, text.Length);
                measureFormat.SetMeasurableCharacterRanges(ranges);
                // One range gives one region; with a layout box of float.MaxValue nothing wraps.
                Region[] regions = g.MeasureCharacterRanges(text, font, layoutRect, measureFormat);
                layoutRect = regions[0].GetBounds(g);
                width = layoutRect.Width;
            }
            return width;
        }

        /// <summary>
        /// Draws one run and returns the width it covers along the line. It has three modes: plain
        /// text, fixed character spacing, and justified word gaps. For right-to-left lines the
        /// starting x is first moved back by the run's full extent so every mode draws left to
        /// right.
        /// </summary>
        private int drawTextElementRun(TextElement textElem, System.Drawing.Rectangle textRect, Font font, Brush brush, float x, float y, StringFormat format, bool justify, double extraSpace, bool isLeftToRight, bool isLastPosition)
        {
            int charSpacing = textElem.CharacterSpacing;
            // The right-to-left flag follows each run's own direction, on the shared format.
            if (textElem.RightToLeftReading)
                format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            else
                format.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;

            float width;
            // Plain case: no spacing and no gap, one DrawString for the whole run.
            if (charSpacing == 0 && (!justify || extraSpace == 0d))
            {
                width = getTextWidthForRotatedAngles(textElem.Text, font, unlimitedSize, format, gMeasure);
                // A right-to-left run has its anchor moved by its measured width in the line's
                // direction before drawing.
                if (textElem.RightToLeftReading)
                    if (isLeftToRight)
                        x += width;
                    else
                        x -= width;
                gMeasure.DrawString(textElem.Text, font, brush, x, y, format);
                // For vertical fonts the returned width is remeasured without DirectionVertical so
                // it is an advance along the line; the flag is then set again.
                if (font.GdiVerticalFont)
                {
                    format.FormatFlags &= ~StringFormatFlags.DirectionVertical;
                    width = gMeasure.MeasureString(textElem.Text, font, unlimitedSize, format).Width;
                    format.FormatFlags |= StringFormatFlags.DirectionVertical;
                }
                return (int)width;
            }

            int index = 0;
            int length = 0;
            bool[] isWhiteSpace = textElem.IsWhiteSpace;
            // Fixed spacing: clusters are drawn charSpacing apart, with the justified gap added
            // after white-space clusters. The returned width counts only clusters times spacing.
            if (charSpacing != 0)
            {
                bool[] joinsNext = textElem.NeedsToJoinTheNext;
                string text = textElem.Text;
                string cluster = string.Empty;
                length = text.Length;
                int drawnWidth = 0;
                // For right-to-left lines x moves back one spacing per cluster, then forward by
                // the first cluster's width, so the left-to-right drawing below ends near the
                // original x.
                if (!isLeftToRight)
                {
                    for (index = 0; index < length; index++)
                    {
                        if (joinsNext[index])
                            continue;
                        x -= charSpacing;
                    }
                    // Builds the first cluster by following joinsNext from index 0.
                    string firstCluster = text[0].ToString();
                    index = 0;
                    while (joinsNext[index])
                    {
                        index++;
                        firstCluster += text[index];
                    }
                    x += gMeasure.MeasureString(firstCluster, font, unlimitedSize, format).Width;
                }
                // Clusters are drawn at fixed steps whatever their glyph widths.
                for (index = 0; index < length; index++)
                {
                    cluster += text[index];
                    if (joinsNext[index])
                        continue;
                    gMeasure.DrawString(cluster, font, brush, x, y, format);
                    x += charSpacing;
                    drawnWidth += charSpacing;
                    // isWhiteSpace is tested only at cluster ends, and only when justifying.
                    if (justify && isWhiteSpace[index])
                        x += (float)extraSpace;
                    cluster = string.Empty;
                }
                return drawnWidth;
            }
            else
            {
                // Justified case: words end after each white-space character and each word is
                // followed by the gap. Example: "ab cd" with gap 100 draws "ab " at x and "cd" at
                // x + width("ab ") + 100, returning width("ab ") + 100 + width("cd").
                int wordStart = 0;
                double drawnWidth = 0d;
                string text = textElem.Text;
                index = 0;
                length = text.Length;
                // For right-to-left lines the run starts its full text width plus one gap per
                // white space to the left, and is drawn left to right with Near alignment.
                if (!isLeftToRight)
                {
                    format.Alignment = StringAlignment.Near;
                    x -= gMeasure.MeasureString(text, font, unlimitedSize, format).Width;
                    for (index = 0; index < length; index++)
                        if (isWhiteSpace[index])
                            x -= (float)extraSpace;
                    index = 0;
                    // When the run is the line's last along the line direction, the gaps of its
                    // leading white space are given back and the word loop starts after them.
                    if (isLastPosition)
                    {
                        for (index = 0; index < length; index++)
                        {
                            if (isWhiteSpace[index])
                                x += (float)extraSpace;
                            else
                                break;
                        }
                    }
                }
                // index may start after the leading white space, but wordStart stays 0, so the
                // first word still includes those characters.
                for (; index < length; index++)
                {
                    if (isWhiteSpace[index])
                    {
                        string word = text.Substring(wordStart, index - wordStart + 1);
                        gMeasure.DrawString(word, font, brush, x, y, format);
                        // Advance per word is its measured width plus the gap, in floating point,
                        // so rounding is not accumulated until the final int cast.
                        double wordWidth = gMeasure.MeasureString(word, font, unlimitedSize, format).Width + extraSpace;
                        x += (float)wordWidth;
                        drawnWidth += wordWidth;
                        wordStart = index + 1;
                    }
                }
                if (wordStart < length)
                {
                    string rest = text.Substring(wordStart);
                    gMeasure.DrawString(rest, font, brush, x, y, format);
                    drawnWidth += gMeasure.MeasureString(rest, font, unlimitedSize, format).Width;
                }
                return (int)drawnWidth;
            }
        }

        // Calculates the extra space to add after each white space of a justified line
        private double calcExtraSpaceBetweenWords(ViewerTabUnit tabUnit, int xOffset, System.Drawing.Rectangle textRect, bool isLeftToRight, int angle, int rightIndent)
        {
            // Counts the white space in every text element of the unit, then divides the space
            // left on the line by that count. Example: width 6000, xOffset 0, text 4800, right
            // indent 0, 4 spaces: 300 per space. Rotated text uses the rect height.
            StringFormat format = null;
            int whiteSpaceCount = 0;
            double textWidth = 0d;
            int elemCount = tabUnit.ParagraphElements.Count;
            // Tab elements are skipped; they have no white-space flags to count.
            for (int i = 0; i < elemCount; i++)
            {
                ParagraphElement elem = tabUnit.ParagraphElements[i];
                if (elem is TabElement)
                    continue;
                TextElement textElem = (TextElement)elem;
                bool[] isWhiteSpace = textElem.IsWhiteSpace;
                for (int j = 0; j < isWhiteSpace.Length; j++)
                    if (isWhiteSpace[j])
                        whiteSpaceCount++;
                bool trimmed = false;
                // Trailing white space of the last element (left-to-right) or leading white space
                // of the first (right-to-left) is not counted, since no gap is drawn there.
                if (isLeftToRight && i + 1 == elemCount)
                {
                    for (int j = isWhiteSpace.Length - 1; j >= 0 && isWhiteSpace[j]; j--)
                        whiteSpaceCount--;
                    trimmed = true;
                }
                else if (!isLeftToRight && i == 0)
                {
                    for (int j = 0; j < isWhiteSpace.Length && isWhiteSpace[j]; j++)
                        whiteSpaceCount--;
                    trimmed = true;
                }
                // An edge element is measured with sf_skiptrimVertical and its direction flag set
                // to match the line, so trimmed and untrimmed elements are measured consistently.
                if (textElem.CharacterSpacing == 0)
                {
                    format = sf_trim;
                    if (trimmed)
                    {
                        // sf_skiptrimVertical is shared, so its direction flag is set afresh each
                        // time.
                        format = sf_skiptrimVertical;
                        if (isLeftToRight)
                            format.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft;
                        else
                            format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                    }
                    Font font = GetFont(textElem.FontColor);
                    textWidth += gMeasure.MeasureString(textElem.Text, font, unlimitedSize, format).Width;
                }
                else
                    textWidth += getCharacterSpacingWidth(textElem, trimmed, isLeftToRight);
            }
            // A unit with no countable white space gets no gap, which makes drawing fall back to
            // plain runs.
            if (whiteSpaceCount == 0)
                return 0d;
            double extraSpace = 0d;
            // The numerator is a double because textWidth is, so the division keeps fractions.
            if (angle == 0)
                extraSpace = (textRect.Width - xOffset - textWidth - rightIndent) / whiteSpaceCount;
            else
                extraSpace = (textRect.Height - xOffset - textWidth - rightIndent) / whiteSpaceCount;
            return extraSpace;
        }

        /// <summary>
        /// Gap for the vertical-font path. White space inside the last element counts only before
        /// its last non-white character. When there are at least two spaces, half a space of the
        /// last element's font is also taken off the available length. textWidth is supplied by the
        /// caller.
        /// </summary>
        private double calcExtraSpaceBetweenWordsVertical(ViewerTabUnit tabUnit, int xOffset, System.Drawing.Rectangle textRect, bool isLeftToRight, int angle, int textWidth)
        {
            int whiteSpaceCount = 0;
            int elemCount = tabUnit.ParagraphElements.Count;
            int halfSpaceWidth = 0;
            for (int i = 0; i < elemCount; i++)
            {
                ParagraphElement elem = tabUnit.ParagraphElements[i];
                if (elem is TabElement)
                    continue;
                TextElement textElem = (TextElement)elem;
                bool[] isWhiteSpace = textElem.IsWhiteSpace;
                // Elements before the last count all their white space.
                if (i < elemCount - 1)
                {
                    for (int j = 0; j < isWhiteSpace.Length; j++)
                        if (isWhiteSpace[j])
                            whiteSpaceCount++;
                }
                else
                {
                    // Trailing white space of the last element is not counted
                    bool foundText = false;
                    // Scanning from the end, white space is counted only after a non-white
                    // character has been seen, so trailing blanks are excluded.
                    for (int j = isWhiteSpace.Length - 1; j >= 0; j--)
                    {
                        if (isWhiteSpace[j] && foundText)
                            whiteSpaceCount++;
                        if (!isWhiteSpace[j])
                            foundText = true;
                    }
                    StringFormat format = sf_trim;
                    format.Alignment = isLeftToRight ? StringAlignment.Near : StringAlignment.Far;
                    Font font = GetFont(textElem.FontColor);
                    string space = " ";
                    // Half the width of a single space in the last element's font.
                    halfSpaceWidth = (int)(0.5 * gMeasure_MeasureString(gMeasure, font, format, space));
                }
            }
            if (whiteSpaceCount == 0)
                return 0d;
            // With fewer than two spaces the half-space adjustment is dropped.
            if (whiteSpaceCount < 2)
                halfSpaceWidth = 0;
            double extraSpace = 0d;
            // The numerator is double because the division by the space count must keep fractions.
            if (angle == 0)
                extraSpace = (textRect.Width - xOffset - textWidth - halfSpaceWidth) / whiteSpaceCount;
            else
                extraSpace = (textRect.Height - xOffset - textWidth - halfSpaceWidth) / whiteSpaceCount;
            return extraSpace;
        }

        // Finds the paragraph that holds the start line and makes the start line relative to it
        private int findFirstParagraph(ref int startLine, Paragraphs paragraphs)
        {
            // Walks paragraphs until the remaining start line falls inside one, and returns that
            // paragraph's index with startLine made relative to it. Example: line counts [3,4],
            // startLine 5: 5 - 3 = 2 > 0, so paragraph 1 with startLine 2. startLine 3 stays in
            // paragraph 0 at 3, which then draws nothing and the next paragraph starts at 0.
            int paraIndex = 0;
            int remaining = startLine;
            while (remaining > 0)
            {
                int lineCount = paragraphs[paraIndex].TextLines.Count;
                // A strictly positive remainder moves on; a remainder equal to the count stays in
                // the current paragraph.
                if (remaining - lineCount > 0)
                {
                    paraIndex++;
                    remaining -= lineCount;
                    startLine = startLine - lineCount;
                }
                else
                    break;
            }
            return paraIndex;
        }

        /// <summary>
        /// Twips per device pixel: 1440 twips per inch over dots per inch. Example: 96 dpi gives
        /// 15.
        /// </summary>
        private double Twips_Mono(double dpi)
        {
            return 1440d / dpi;
        }

        // Calculates the rect which has the granularity of GDI+ for solving the non-erased border problem.
        private Region GetGdiPlusCompliantRegion(System.Drawing.Rectangle dirtyRect, Graphics g)
        {
            // Cover the entire pixel by placing the left, top, right and bottom coordinates into buckets spaced one pixel apart.
            // This means that a partial pixel will be included and any adjacent pixel will be overwritten.
            double convRatioH = Twips_Mono(g.DpiX);
            // Example at 96 dpi (15 twips per pixel): left 101 becomes floor(6.73) * 15 = 90 and
            // right 1210 becomes ceil(80.67) * 15 = 1215.
            double convRatioV = Twips_Mono(g.DpiY);
            int leftVal = (int)(Math.Floor((double)dirtyRect.X / convRatioH) * convRatioH);
            int topVal = (int)(Math.Floor((double)dirtyRect.Y / convRatioV) * convRatioV);
            int rightVal = (int)(Math.Ceiling((double)dirtyRect.Right / convRatioH) * convRatioH);
            int bottomVal = (int)(Math.Ceiling((double)dirtyRect.Bottom / convRatioV) * convRatioV);
            // Width and height come from the snapped edges, so the region always covers at least
            // the original rectangle.
            System.Drawing.Rectangle drawingClippingRect = new System.Drawing.Rectangle(leftVal, topVal, rightVal - leftVal, bottomVal - topVal);

            return new Region(drawingClippingRect);
        }

        /// <summary>
        /// Text object drawn through paragraphs and tab units. It trims at pageWidth, sets gMeasure
        /// to g, clips to a pixel-aligned box one twip larger than the object, draws lines
        /// StartLineN..EndLineN across paragraphs, then restores the clip and clears gMeasure.
        /// </summary>
        private void draw_TextObjectWithTabUnits(TextObjectInstance textInst, Graphics g)
        {
            // An object starting at or beyond the page edge returns before gMeasure is set.
            int drewOffsetX = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + textInst.Offset.X;
            if (drewOffsetX >= pageWidth)
                return;

            int drewWidth = textInst.Size.Width;
            int drewEndResult = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + textInst.Offset.X + drewWidth;
            if (drewEndResult > pageWidth)
            {
                drewWidth = textInst.Size.Width - (drewEndResult - pageWidth);
                if (drewWidth <= 0)
                    return;
            }

            // The tab-unit helpers draw and measure through gMeasure, so it must point at this
            // Graphics for the whole drawing.
            gMeasure = g;
            // The same rect is both the clip source and the layout rect passed to drawParagraph.
            System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(
                            textInst.Offset.X - 1,
                            textInst.Offset.Y - 1,
                            drewWidth + 2,
                            textInst.Size.Height + 2);
            // The clip is snapped outward to whole pixels, then intersected with the current clip.
            Region clipRegion = GetGdiPlusCompliantRegion(textRect, gMeasure);
            Region oldClip = gMeasure.Clip;
            gMeasure.SetClip(clipRegion, CombineMode.Intersect);

            int yStartOffset = textInst.YStartOffset;
            // Read directly from ObjectFormat, which this path requires to be present.
            int rotationAngle = textInst.ObjectFormat.Rotation;
            // StartLineN is 1-based, so subtracting 1 gives a 0-based overall line index for
            // findFirstParagraph.
            int startLine = textInst.StartLineN - 1;
            // Inclusive count of lines to draw; 0 (EndLineN one less than StartLineN) means no
            // limit.
            int lineCount = textInst.EndLineN - textInst.StartLineN + 1;
            int drawnLines = 0;
            int endLine = 0;
            Paragraphs paragraphs = textInst.Paragraphs;
            // startLine becomes relative to the first paragraph to draw.
            int paraIndex = findFirstParagraph(ref startLine, paragraphs);
            for (int paraCount = paragraphs.Count; paraIndex < paraCount && (lineCount == 0 || drawnLines <= lineCount); paraIndex++)
            {
                Paragraph paragraph = paragraphs[paraIndex];
                endLine = paragraph.TextLines.Count;
                // Caps the paragraph's end so the running total does not pass lineCount.
                if (lineCount != 0 && drawnLines + endLine - startLine > lineCount)
                    endLine = lineCount - drawnLines + startLine;
                drawParagraph(paragraph, textRect, startLine, endLine, yStartOffset, rotationAngle);
                drawnLines += endLine - startLine;
                // Paragraphs after the first are drawn from their first line.
                startLine = 0;
            }

            // Restores the clip saved before the intersection and clears gMeasure so no later call
            // uses this Graphics by accident.
            gMeasure.SetClip(oldClip, CombineMode.Replace);
            gMeasure = null;
        }

        /// <summary>
        /// Text object drawn element by element. Lines are numbered from 1 across paragraphs and
        /// only StartLineN..EndLineN are drawn. Each line is split into tab-delimited segments, tab
        /// widths are computed from the paragraph's stops, the line is shifted for alignment, and
        /// elements are then drawn left to right.
        /// </summary>
        private void draw_TextObjectWithoutTabUnits(TextObjectInstance textInst, Graphics g)
        {
            int drewOffsetX = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + textInst.Offset.X;
            if (drewOffsetX >= pageWidth)
                return;

            int drewWidth = textInst.Size.Width;
            int drewEndResult = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + textInst.Offset.X + drewWidth;
            if (drewEndResult > pageWidth)
            {
                drewWidth = textInst.Size.Width - (drewEndResult - pageWidth);
                if (drewWidth <= 0)
                    return;
            }

            int drewHeight = textInst.Size.Height;
            System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(
                            textInst.Offset.X - 1,
                            textInst.Offset.Y - 1,
                            drewWidth + 2,
                            drewHeight + 2);
            // Read directly from ObjectFormat, which this path requires to be present.
            int rotationAngle = textInst.ObjectFormat.Rotation;
            int lineTop = textRect.Y;
            int lineN = 0;
            // Bit 1 set: drawTextElement treats lineTop as a baseline and subtracts the font
            // ascent.
            int drawFlags = 9;

            Paragraphs paragraphs = textInst.Paragraphs;
            for (int paraIndex = 0; paraIndex < paragraphs.Count; paraIndex++)
            {
                Paragraph paragraph = paragraphs[paraIndex];
                Alignment hAlign = paragraph.Alignment;
                // Justified and default alignment draw as left here because no word gaps are
                // computed in this path.
                if (hAlign == Alignment.DefaultAlign || hAlign == Alignment.Justified)
                    hAlign = Alignment.LeftAlign;
                int firstLineIndent = paragraph.FirstLineIndent;
                int leftIndent = paragraph.LeftIndent;
                int rightIndent = paragraph.RightIndent;
                // First line indent; replaced by leftIndent after each drawn line.
                int indent = firstLineIndent + leftIndent;
                TextLines textLines = paragraph.TextLines;

                for (int lineIndex = 0; lineIndex < textLines.Count; lineIndex++)
                {
                    // Counts every line, including skipped ones, so the number matches StartLineN
                    // and EndLineN.
                    lineN++;
                    if (lineN < textInst.StartLineN || lineN > textInst.EndLineN)
                        continue;

                    // The segment list belongs to the line being laid out, so it is emptied before
                    // each line.
                    m_TabUnits.Clear();
                    int firstElemN = 0;
                    TextLine textLine = textLines[lineIndex];
                    ParagraphElements elems = textLine.ParagraphElements;
                    // A line with no elements draws nothing and leaves the indent unchanged.
                    if (elems.Count == 0)
                        continue; // empty string.

                    int textWidth = 0;      // text width without tab
                    int charSpacingTextHeightFromTop = 0;
                    int charSpacingTextHeightFromBottom = 0;
                    ArrayList elementWidthList = new ArrayList();

                    // First pass: measures text elements and closes a segment at each tab.
                    for (int i = 0; i < elems.Count; i++)
                    {
                        ParagraphElement elem = elems[i];
                        // One entry per element keeps the indices aligned with elems; the -1 for
                        // tabs is overwritten only for text.
                        elementWidthList.Add(new ElementWidthUnit(-1));

                        if (elem.Kind == ParagraphElementKind.TextElement)
                        {
                            int heightFromTop = 0;
                            int heightFromBottom = 0;

                            TextElement textElem = (TextElement)elem;

                            if (charSpacingTextHeightFromTop < heightFromTop)
                                charSpacingTextHeightFromTop = heightFromTop;
                            if (charSpacingTextHeightFromBottom < heightFromBottom)
                                charSpacingTextHeightFromBottom = heightFromBottom;

                            int charSpacing = textElem.CharacterSpacing;
                            int elemWidth = 0;
                            // Unspaced elements are measured; spaced elements use length times
                            // spacing.
                            if (charSpacing == 0)
                            {
                                TwipSize size = measureTextElement(textElem, rotationAngle, g);
                                elemWidth = size.Width;
                            }
                            else
                                elemWidth = textElem.Text.Length * charSpacing;
                            ((ElementWidthUnit)elementWidthList[i]).ElementWidth = elemWidth;

                            // Adds to the open segment's width until the next tab closes it.
                            textWidth += elemWidth;
                        }
                        else if (elem.Kind == ParagraphElementKind.TabElement)
                        {
                            // A tab closes the segment from firstElemN to the element before it;
                            // two adjacent tabs give an empty segment of width 0.
                            TabUnit aTabUnit = new TabUnit();
                            aTabUnit.TextWidth = textWidth;
                            aTabUnit.StartElementN = firstElemN;
                            aTabUnit.EndElementN = i - 1;
                            firstElemN = i + 1;
                            textWidth = 0;
                            m_TabUnits.Add(aTabUnit);
                        }
                    }
                    // from the previous tab till the last element.
                    ParagraphElement aLastElem = elems[elems.Count - 1];
                    // Text after the last tab forms a final segment. A line ending with a tab gets
                    // none, so that last tab keeps TabWidth 0 and adds nothing.
                    if (aLastElem.Kind != ParagraphElementKind.TabElement)
                    {
                        TabUnit aTabUnit = new TabUnit();
                        aTabUnit.TextWidth = textWidth;
                        aTabUnit.StartElementN = firstElemN;
                        aTabUnit.EndElementN = elems.Count - 1;
                        m_TabUnits.Add(aTabUnit);
                    }

                    // Left edge of the text rect; the alignment shift is added to it below.
                    int x = textRect.X;
                    int left = indent;

                    // Set the tab width of each tab unit
                    TabUnit previousTabUnit = null;
                    // A tab's width depends on the segment after it (for centre, right and decimal
                    // stops), so it is computed on reaching that segment and stored on the
                    // previous one. Example: indent 0, segments 500 and 300, right stop at 2000:
                    // the tab is 2000 - 500 - 300 = 1200 and left ends at 2000.
                    for (int i = 0; i < m_TabUnits.Count; i++)
                    {
                        TabUnit aTabUnit = (TabUnit)m_TabUnits[i];
                        if (previousTabUnit != null)
                        {
                            int tabWidth = getTabWidth(paragraph, elems, elementWidthList, left, aTabUnit, rotationAngle, g);
                            previousTabUnit.TabWidth = tabWidth;
                            left += tabWidth;
                        }
                        left += aTabUnit.TextWidth;
                        previousTabUnit = aTabUnit;
                    }

                    // Rotated text runs along the rect height, so that is the available length.
                    int available = textRect.Width;
                    if ((rotationAngle == 90) || (rotationAngle == 270))
                        available = textRect.Height;
                    // Room left on the line after the segments, tabs and right indent.
                    int extraSpace = available - (left + rightIndent);

                    // text starting position.
                    switch (hAlign)
                    {
                        // Left alignment keeps x at the rect's left.
                        case Alignment.LeftAlign:
                            break;
                        case Alignment.HorizontalCenterAlign:
                            // Example: available 6000, left 2000, right indent 0: shifted by 2000.
                            // A line that does not fit is not shifted.
                            if (extraSpace > 0)
                                x += (available - (left + rightIndent)) / 2;
                            break;
                        case Alignment.RightAlign:
                            if (extraSpace > 0)
                                x += available - (left + rightIndent);
                            break;
                    }

                    // Positions inside the line start at the indent and advance by element and tab
                    // widths.
                    int posInLine = indent;
                    int baseLine = textLine.BaseLine;
                    // A positive YStartOffset moves the baseline up, as in drawParagraph.
                    if (textInst.YStartOffset > 0)
                        baseLine -= textInst.YStartOffset;
                    // A positive baseline puts lineTop on it; otherwise drawFlags becomes 10 so
                    // lineTop is used as the text top without subtracting the ascent.
                    if (baseLine > 0)
                        lineTop = textRect.Y + baseLine;
                    else
                        drawFlags = 10;

                    // Walks the segments alongside the elements so each tab uses the TabWidth of
                    // the segment it closes.
                    int tabUnitIndex = 0;
                    int tabUnitCount = m_TabUnits.Count;
                    TabUnit currentTabUnit = null;
                    if (tabUnitCount > 0)
                        currentTabUnit = (TabUnit)m_TabUnits[tabUnitIndex];

                    // Second pass: draws each text element at the running position.
                    for (int i = 0; i < elems.Count; i++)
                    {
                        ParagraphElement elem = elems[i];

                        if (elem.Kind == ParagraphElementKind.TextElement)
                        {
                            TextElement textElem = (TextElement)elem;
                            // Elements that would start at or beyond the rect width end the line.
                            if (posInLine >= textRect.Width)
                                break;
                            drawTextElement(textElem, lineTop, x + posInLine, g, rotationAngle, drawFlags, textRect);
                            // Advances by the width measured in the first pass, keeping drawing
                            // and layout consistent.
                            posInLine += ((ElementWidthUnit)elementWidthList[i]).ElementWidth;
                        }
                        else if (elem.Kind == ParagraphElementKind.TabElement)
                        {
                            // The tab takes the width stored on the current segment, then the next
                            // segment becomes current.
                            posInLine += currentTabUnit.TabWidth;
                            tabUnitIndex++;
                            if (tabUnitIndex < tabUnitCount)
                                currentTabUnit = (TabUnit)m_TabUnits[tabUnitIndex];
                            else
                                currentTabUnit = null;
                        }
                    }
                    // Later lines of the paragraph use only the left indent.
                    indent = leftIndent;
                    if (baseLine == 0)
                        lineTop += charSpacingTextHeightFromTop + charSpacingTextHeightFromBottom;
                }
            }
        }

        /// <summary>
        /// Maps the model's font attributes to GDI+ styles; weight 700 and above is bold. Example:
        /// weight 400 gives Regular, 700 gives Bold.
        /// </summary>
        public static FontStyle GetFontStyle(AlraLios.FenraBex.ViewerObjectModel.FontColor fontColor)
        {
            int weight = fontColor.Weight;
            FontStyle style = FontStyle.Regular;
            if (fontColor.Italic)
                style |= FontStyle.Italic;
            if (fontColor.Underlined)
                style |= FontStyle.Underline;
            if (fontColor.StrikeOut)
                style |= FontStyle.Strikeout;

            if (fontColor.Weight >= 700)
                style |= FontStyle.Bold;

            return style;
        }

        /// <summary>
        /// Creates a World-unit font, so sizes are in twips, with the model's charset and vertical
        /// flag. If creation throws, the exception event is raised: Handled returns null, a Font in
        /// UserData is returned as is, and a string in UserData is shown in a message box with null
        /// returned. Otherwise a fallback family is used, and the fallback font is built without
        /// charset or vertical flag.
        /// </summary>
        public Font GetFont(AlraLios.FenraBex.ViewerObjectModel.FontColor fontColor)
        {
            Font font = null;
            try
            {
                String fontName = fontColor.FaceName;

                // The size is passed in World units, so text measured and drawn with this font
                // scales with the Graphics' page transform.
                font = new Font(fontName, (float)fontColor.FontSize, GetFontStyle(fontColor), GraphicsUnit.World, fontColor.CharSet, fontColor.RotatedFont);
            }
            catch (Exception ex)
            {
                // The event runs handlers, which can mark the error handled or put a replacement
                // font or message in UserData.
                ExceptionEventArgs args = new ExceptionEventArgs(ex);
                ExceptionHelper.fireExceptionEvent(this, args, AppDomain.GetCurrentThreadId());

                // A handled error returns null, so callers get no font at all.
                if (args.Handled == true)
                    return null;

                // Check what the default font to use
                if (args.UserData != null)
                {
                    // A supplied Font is returned without any check against the requested size or
                    // style.
                    if (args.UserData is Font)
                        return ((Font)args.UserData);

                    // A string is shown as an information message and no font is returned.
                    if (args.UserData is String)
                    {
                        System.Windows.Forms.MessageBox.Show((String)args.UserData,
                            ResourceLoader.GetString("IDS_MSG_TITLE"),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return null;
                    }
                }

                // Attempt to find an available similar font
                FontFamily family = null;
                // Enumerates installed families for the named-family lookup below.
                InstalledFontCollection fontFamilies = new InstalledFontCollection();
                // For this charset, one of four family names is chosen from the swiss-family and
                // fixed-pitch bits, then looked up among installed families by English name.
                if (fontColor.CharSet == SHIFTJIS_CHARSET)
                {
                    String fontname = "";
                    // Example: PitchAndFamily 33 has both bits set and picks the first name; 32
                    // picks the second.
                    if ((fontColor.PitchAndFamily & FF_SWISS) != 0)
                        if ((fontColor.PitchAndFamily & FIXED_PITCH) != 0)
                            fontname = "MS Gothic";
                        else
                            fontname = "MS PGothic";
                    else
                        if ((fontColor.PitchAndFamily & FIXED_PITCH) != 0)
                        fontname = "MS Mincho";
                    else
                        fontname = "MS PMincho";

                    // The first installed family with a matching name wins; when none matches,
                    // family stays null and the generic fallback below applies.
                    foreach (FontFamily ff in fontFamilies.Families)
                    {
                        if (ff.GetName(LCID_EN_US) == fontname)
                        {
                            family = ff;
                            break;
                        }
                    }
                }
                // Generic fallback: fixed pitch wins over the swiss bit, and serif is the last
                // resort. Example: PitchAndFamily 33 outside this charset gives the monospace
                // family.
                if (family == null)
                    if ((fontColor.PitchAndFamily & FIXED_PITCH) != 0)
                        family = FontFamily.GenericMonospace;
                    else if ((fontColor.PitchAndFamily & FF_SWISS) != 0)
                        family = FontFamily.GenericSansSerif;
                    else
                        family = FontFamily.GenericSerif;

                float fontHeightDouble = (float)fontColor.FontSize;
                // Same size and style as requested, in World units, so the fallback takes the same
                // space as the requested font would.
                font = new Font(family, fontHeightDouble, GetFontStyle(fontColor), GraphicsUnit.World);
            }
            return font;
        }

        /// <summary>
        /// Draws an image scaled to its full size, clipped to the part left of the page edge grown
        /// by one twip on each side. Returns false when there is no image source or nothing is
        /// visible, and true after drawing.
        /// </summary>
        public bool draw_ImageInstance(ImageObjectInstance imageInst, System.Drawing.Graphics g)
        {
            if ((imageInst.bitmap == null) && (imageInst.PictureData == null))
                return false;

            // Skip images that are wholly off the right
            int drewOffsetX = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + imageInst.Offset.X;
            // Wholly right of the page: nothing is drawn and the clip is untouched.
            if (drewOffsetX >= pageWidth)
                return false;

            // Calculate horizontal clipping
            int drewWidth = imageInst.Size.Width;
            // Same horizontal trimming as other objects; only the clip width shrinks, while the
            // image keeps its full size.
            int endResult = cumulativeInstancesOffsetInPage.X + pageOffsetInWindow.X + imageInst.Offset.X + drewWidth;
            if (endResult > pageWidth)
            {
                drewWidth = imageInst.Size.Width - (endResult - pageWidth);
                if (drewWidth <= 0)
                    return false;
            }
            // Clip box is the visible part grown by one twip on each side.
            System.Drawing.Rectangle clippingRect = new System.Drawing.Rectangle(
                            imageInst.Offset.X - 1,
                            imageInst.Offset.Y - 1,
                            drewWidth + 2,
                            imageInst.Size.Height + 2);

            Region aRegion = new Region(clippingRect);
            Region oldClip = g.Clip;
            // Assigning Clip replaces the current clip instead of intersecting it, unlike the
            // field and text paths; the old clip is restored after drawing.
            g.Clip = aRegion;

            // PictureData may already be an Image; otherwise a byte array is decoded below.
            Image img = imageInst.PictureData as Image;
            // A PNG picture of the page comes as its bytes.
            if (img == null && imageInst.PictureData is byte[])
                img = Image.FromStream(new System.IO.MemoryStream((byte[])imageInst.PictureData));
            // A non-null bitmap takes precedence over PictureData.
            if (imageInst.bitmap != null)
                img = imageInst.bitmap;

            // Draws at the full size so scaling does not depend on the trimming; the clip cuts off
            // what is beyond the page edge.
            g.DrawImage(img,
                        imageInst.Offset.X,
                        imageInst.Offset.Y,
                        imageInst.Size.Width,
                        imageInst.Size.Height);

            // Reset clip
            g.Clip = oldClip;
            // Reached only after drawing and restoring the clip.
            return true;
        }
    }
}
