/*
 * Paints a box adornment onto a GDI+ Graphics: a background fill, up to four edges each in its own
 * line style, and an optional drop shadow, with rectangles and pen sizes in twips. Render first
 * gives the adornment this renderer's twips-per-pixel value, then has it compute the outer, inner
 * and padded rectangles and the shadow offset for the content rectangle. It then paints the fill,
 * the edges and the shadow in that order. The protected helpers drawSingle, drawDouble and
 * drawWithPen do the painting.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using System;
using System.Drawing;

namespace AlraLios.Shared
{
    [CLSCompliant(true)]
    public class AdornmentRender
    {
        /// <summary>
        /// Number of twips in one device pixel. It sets the minimum edge thickness and the pen
        /// width used for dashed and dotted lines.
        /// </summary>
        private int m_TwipsPerPixel = 15;

        public AdornmentRender()
        { }

        /// <summary>
        /// Must not be zero, because Render divides by it when it works out the pen size in pixels.
        /// </summary>
        public int TwipsPerPixel
        {
            get { return m_TwipsPerPixel; }
            set { m_TwipsPerPixel = value; }
        }
       
        /// <summary>
        /// Paints the whole adornment for contentRect in one pass. Nothing is cached between calls,
        /// so each call recomputes every rectangle.
        /// </summary>
        public void Render(Adornment adornment, 
            TwipRect contentRect, Graphics g)
        {
            // This is assigned before calcRects, so any use of the scale inside the adornment sees
            // this renderer's value rather than an older one.
            adornment.TwipsPerPixel = m_TwipsPerPixel;
            Size offset;
            Rectangle outerRect;
            Rectangle innerRect;
            Rectangle paddedRect;
            // outerRect is used for the background and for the too-small-box case. paddedRect
            // holds the outer edge bands, innerRect holds the second band of double lines, and
            // offset sizes the drop shadow.
            adornment.calcRects(contentRect,out outerRect,out innerRect,out paddedRect,out offset);

            // Edge thickness in twips, taken from the thin pen width and used the same way on both
            // axes.
            TwipSize penSize = new TwipSize(adornment.ThinPenWidth,
                adornment.ThinPenWidth);

            // Thickness is clamped to at least one pixel's worth of twips. For example, a
            // ThinPenWidth of 5 with 15 twips per pixel becomes 15.
            if( penSize.Width < m_TwipsPerPixel )
                penSize.Width = m_TwipsPerPixel;
            if( penSize.Height < m_TwipsPerPixel )
                penSize.Height = m_TwipsPerPixel;
            // Integer division truncates: 30 twips gives 2 pixels, and 20 twips gives 1 pixel.
            Size penPixSize = new Size(penSize.Width/m_TwipsPerPixel,
                penSize.Height/m_TwipsPerPixel);
            if (penPixSize.Width < 1)
                penPixSize.Width = 1;
            if (penPixSize.Height < 1)
                penPixSize.Height = 1;

            // check if all edges have the same linestyle and corner ellipse
            bool defaultDraw = false;
            // Becomes true when all four edges share one valid style, both corner ellipse sizes
            // are nonzero and there is no shadow. In that case this method paints neither the fill
            // nor the edges, and because DropShadow is false, it paints nothing at all.
            if ( adornment.TopEdgeStyle == adornment.LeftEdgeStyle &&
                adornment.TopEdgeStyle == adornment.RightEdgeStyle &&
                adornment.TopEdgeStyle == adornment.BottomEdgeStyle &&
                adornment.TopEdgeStyle != LineStyle.FirstInvalidLineStyle &&
                adornment.CornerEllipse.Width != 0 &&
                adornment.CornerEllipse.Height != 0 &&
                !adornment.DropShadow )
                defaultDraw = true;

            // The background is filled only when there is a real (non-empty, non-transparent) back
            // colour, a nonzero fill style, and defaultDraw is false.
            if ( adornment.BackColor != Color.Empty &&
                adornment.BackColor != Color.Transparent &&
                adornment.FillStyle != 0 &&
                !defaultDraw )
            {
                Brush theBrush = null;
                // Each listed fill style maps to one brush. Solid fill uses BackColor directly.
                // The hatch styles use BackColor for the hatch lines and the library's default
                // background colour.
                switch (adornment.FillStyle)
                {
                    case FillStyle.SolidFill:
                        theBrush = new SolidBrush(adornment.BackColor);
                        break;

                    case FillStyle.HorizontalFill:
                        theBrush = new System.Drawing.Drawing2D.
                            HatchBrush(System.Drawing.Drawing2D.HatchStyle.Horizontal,
                            adornment.BackColor);
                        break;

                    case FillStyle.VerticalFill:
                        theBrush = new System.Drawing.Drawing2D.
                            HatchBrush(System.Drawing.Drawing2D.HatchStyle.Vertical,
                            adornment.BackColor);
                        break;

                    case FillStyle.CrossFill:
                        theBrush = new System.Drawing.Drawing2D.
                            HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross,
                            adornment.BackColor);
                        break;

                    case FillStyle.BDiagonalFill:
                        theBrush = new System.Drawing.Drawing2D.
                            HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,
                            adornment.BackColor);
                        break;

                    case FillStyle.FDiagonalFill:
                        theBrush = new System.Drawing.Drawing2D.
                            HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal,
                            adornment.BackColor);
                        break;

                    case FillStyle.DiagCrossFill:
                        theBrush = new System.Drawing.Drawing2D.
                            HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross,
                            adornment.BackColor);
                        break;
                }

                // The fill covers the whole outer rectangle, so the edges painted afterwards lie
                // on top of it.
                g.FillRectangle(theBrush, outerRect);
            }

            // When the box is narrower or shorter than the edge thickness, the whole outer
            // rectangle is filled in ForeColor as one block. For example, a height of 10 twips
            // against a 15-twip pen produces a solid fill. Any edge style not handled by the
            // switches below, such as a blank line, paints nothing for that edge.
            if( adornment.DrawingType == AdornmentDrawingType.DrawingBox &&
                (outerRect.Width < penSize.Width || outerRect.Height < penSize.Height)
                )
                drawSingle(outerRect, adornment.ForeColor, g);
            else if ( !defaultDraw )
            {
                // The top edge is a band along the top of paddedRect, one pen thickness tall.
                switch (adornment.TopEdgeStyle)
                {
                    case LineStyle.SingleLine:
                        drawSingle(new Rectangle(paddedRect.X , paddedRect.Y,
                            paddedRect.Width, penSize.Height), adornment.ForeColor, g);
                        break;

                    // A double line paints the outer band at the top of paddedRect and a second
                    // band at the top of innerRect, leaving the gap between them unpainted.
                    case LineStyle.DoubleLine:
                        drawDouble(new Rectangle(paddedRect.X , paddedRect.Y,
                            paddedRect.Width, penSize.Height),
                            new Rectangle(innerRect.X , innerRect.Y,
                                              innerRect.Width, penSize.Height),
                            adornment.ForeColor, g);
                        break;

                    case LineStyle.DashLine:
                    // Line widths over 20 twips get a solid band. Narrower ones get a dashed or
                    // dotted line drawn left to right along paddedRect's top.
                    case LineStyle.DotLine:
                        // use pen only for line width up to 20 twips
                        if ( adornment.LineWidth > 20 )
                            drawSingle(new Rectangle(paddedRect.X , paddedRect.Y,
                                paddedRect.Width, penSize.Height), adornment.ForeColor, g);
                        else
                            drawWithPen(adornment.TopEdgeStyle,
                                new Point(paddedRect.X, paddedRect.Y),
                                new Point(paddedRect.Right, paddedRect.Y),
                                adornment.ForeColor, g);                     
                        break;
               }

                // The bottom band ends exactly at paddedRect.Bottom. The pen line is drawn right
                // to left, one pixel's worth of twips above the bottom.
                switch (adornment.BottomEdgeStyle)
                {
                    case LineStyle.SingleLine:
                        drawSingle(new Rectangle(paddedRect.X ,
                            paddedRect.Bottom - penSize.Height, paddedRect.Width, penSize.Height),
                            adornment.ForeColor, g);
                        break;

                    case LineStyle.DoubleLine:
                        drawDouble(new Rectangle(paddedRect.X ,
                            paddedRect.Bottom - penSize.Height, paddedRect.Width, penSize.Height),
                            new Rectangle(innerRect.X ,
                                          innerRect.Bottom - penSize.Height,
                                          innerRect.Width, penSize.Height),
                            adornment.ForeColor, g);
                        break;

                    case LineStyle.DashLine:
                    case LineStyle.DotLine:
                        // use pen only for line width up to 20 twips
                        if ( adornment.LineWidth > 20 )
                            drawSingle(new Rectangle(paddedRect.X , paddedRect.Bottom - penSize.Height,
                                paddedRect.Width, penSize.Height), adornment.ForeColor, g);
                        else
                            drawWithPen(adornment.BottomEdgeStyle,
                                new Point(paddedRect.Right, paddedRect.Bottom - m_TwipsPerPixel),
                                new Point(paddedRect.X, paddedRect.Bottom - m_TwipsPerPixel),
                                adornment.ForeColor, g);
                        break;
                }

                // The right band ends exactly at paddedRect.Right. The pen line runs top to bottom
                // and stops one pen thickness above the bottom.
                switch (adornment.RightEdgeStyle)
                {
                    case LineStyle.SingleLine:
                        drawSingle(new Rectangle(paddedRect.Right - penSize.Width,
                            paddedRect.Y, penSize.Width, paddedRect.Height),
                            adornment.ForeColor, g);
                        break;

                    case LineStyle.DoubleLine:
                        drawDouble(new Rectangle(paddedRect.Right - penSize.Width,
                            paddedRect.Y, penSize.Width, paddedRect.Height),
                            new Rectangle(innerRect.Right - penSize.Width,
                            innerRect.Y, penSize.Width, innerRect.Height),
                            adornment.ForeColor, g);
                        break;

                    case LineStyle.DashLine:
                    case LineStyle.DotLine:
                        // use pen only for line width up to 20 twips
                        if ( adornment.LineWidth > 20 )
                        drawSingle(new Rectangle(paddedRect.Right - penSize.Width,
                            paddedRect.Y, penSize.Width, paddedRect.Height),
                            adornment.ForeColor, g);
                        else
                        drawWithPen(adornment.RightEdgeStyle,
                            new Point(paddedRect.Right, paddedRect.Y),
                            new Point(paddedRect.Right, paddedRect.Bottom - penSize.Height),
                            adornment.ForeColor, g);
                        break;
                }

                // The pen line runs bottom to top. Together with the other edges, this traces the
                // box clockwise: top left to right, right downward, bottom right to left, left
                // upward.
                switch (adornment.LeftEdgeStyle)
                {
                    case LineStyle.SingleLine:
                        drawSingle(new Rectangle(paddedRect.X, paddedRect.Y,
                            penSize.Width, paddedRect.Height),
                            adornment.ForeColor, g);
                        break;

                    case LineStyle.DoubleLine:
                        drawDouble(new Rectangle(paddedRect.X, paddedRect.Y,
                            penSize.Width, paddedRect.Height),
                            new Rectangle(innerRect.X, innerRect.Y,
                            penSize.Width, innerRect.Height),
                            adornment.ForeColor, g);
                        break;

                    case LineStyle.DashLine:
                    case LineStyle.DotLine:
                        // use pen only for line width up to 20 twips
                        if ( adornment.LineWidth > 20 )
                        drawSingle(new Rectangle(paddedRect.X, paddedRect.Y,
                            penSize.Width, paddedRect.Height),
                            adornment.ForeColor, g);
                        else
                        drawWithPen(adornment.LeftEdgeStyle,
                            new Point(paddedRect.X, paddedRect.Bottom - m_TwipsPerPixel),
                            new Point(paddedRect.X, paddedRect.Y),
                            adornment.ForeColor, g);
                        break;
               }
            }

            // draw dropshadow always on the right and bottom.
            if ( adornment.DropShadow )
            {
                // The shadow is a vertical strip offset.Width wide just right of paddedRect, plus
                // a strip offset.Height tall below it when the bottom edge is not blank. Both use
                // ForeColor.
                Rectangle rectTemp = new Rectangle(0, 0, 0, 0);
                Brush theBrush = new SolidBrush(adornment.ForeColor);

                rectTemp.X = paddedRect.Right;
                rectTemp.Width = offset.Width;

                // A blank top edge starts the strip at paddedRect's top. Otherwise the strip is
                // shifted down by offset.Height.
                if (adornment.TopEdgeStyle == LineStyle.BlankLine)
                {
                    rectTemp.Y = paddedRect.Y;
                }
                else
                {
                    rectTemp.Y = paddedRect.Y + offset.Height;
                }

                // A blank bottom edge ends the strip at paddedRect's bottom. Otherwise it extends
                // offset.Height below. For example, with Y=0, Height=1000 and a 60x60 offset, the
                // strip spans 60 to 1060.
                if (adornment.BottomEdgeStyle == LineStyle.BlankLine)
                {
                    rectTemp.Height = paddedRect.Y + paddedRect.Height - rectTemp.Y;
                }
                else
                {
                    rectTemp.Height = paddedRect.Y + paddedRect.Height - rectTemp.Y + offset.Height;
                }

                g.FillRectangle(theBrush, rectTemp);

                // The bottom strip is shifted right by offset.Width. With X=0, Width=2000 and
                // offset 60, it spans 60 to 2060, so its right end meets the vertical strip at
                // 2000 to 2060.
                if (adornment.BottomEdgeStyle != LineStyle.BlankLine)
                {
                    rectTemp.X = paddedRect.X + offset.Width;
                    rectTemp.Y = paddedRect.Y + paddedRect.Height;
                    rectTemp.Width = paddedRect.Width;
                    rectTemp.Height = offset.Height;

                    g.FillRectangle(theBrush, rectTemp);
                }
            }
        }

        /// <summary>
        /// Fills rect with a solid brush of the given colour and disposes the brush after the
        /// single fill.
        /// </summary>
        protected void drawSingle(Rectangle rect, Color color, Graphics g) 
        {
            SolidBrush theBrush = new SolidBrush(color);
            
            g.FillRectangle(theBrush, rect);
            theBrush.Dispose();
        }

        /// <summary>
        /// The outer band is skipped when it has no area, but the inner band is always painted.
        /// </summary>
        protected void drawDouble(Rectangle pRectOuter, 
            Rectangle pRectInner, Color color, Graphics g) 
        {
            if( pRectOuter.Width > 0 && pRectOuter.Height > 0 )
                drawSingle(pRectOuter, color, g);
            drawSingle(pRectInner, color, g);
        }

        /// <summary>
        /// Draws one line with a pen as wide as TwipsPerPixel. DashLine selects a dashed pattern,
        /// and every other style selects dots.
        /// </summary>
        protected void drawWithPen(LineStyle style, 
            Point startPt, Point endPt, Color color, Graphics g)
        {
            Pen pen = new Pen(color, m_TwipsPerPixel);
            pen.DashStyle = (style == LineStyle.DashLine)?
                System.Drawing.Drawing2D.DashStyle.Dash:
                System.Drawing.Drawing2D.DashStyle.Dot;

            g.DrawLine(pen,startPt,endPt);
            pen.Dispose();
        }
    }
}
