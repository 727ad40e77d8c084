/*
 * Draws a report box object onto a GDI+ Graphics in twips, scaled by a zoom factor that sets the
 * hairline width. draw fills the box, outlines it and adds an optional drop shadow. A box with
 * both corner ellipse sizes nonzero and room for two line widths uses a rounded path from
 * GetRoundedRect. Any other box uses a rectangle whose outline is drawn as separate edge lines, so
 * TopClosed and BottomClosed can leave out the top or bottom edge.
 */
using AlraLios.Shared;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.HtmlReportRender.RenderingHelper
{
	internal class BoxDrawer
	{
		public BoxDrawer(float zoomFactor)
		{
			//set the zoom factor
			m_ZoomFactor =  zoomFactor;
		}

		private float m_ZoomFactor = 1.0f;
		public float ZoomFactor {
			get { return m_ZoomFactor; }
			set { m_ZoomFactor = value; }
		}

		
		/// <summary>
		/// GDI+ multiplies dash pattern entries by the pen width, giving dashes of 32 on and 12 off
		/// and dots of 8 on and 8 off.
		/// </summary>
		private static readonly float[] DASH_PATTERN = new float[] {32.0f, 12.0f};
		private static readonly float[] DOT_PATTERN = new float[] {8.0f, 8.0f};

		// this is the smallest line width
		public float HairLineWidth
		{
			get // measured in twips, and as floating-point
			{
				// At zoom 1 the hairline is 20 twips and at zoom 2 it is 10, so it keeps its
				// on-screen size as the drawing scales.
				return 20.0F / ZoomFactor;
			}
		}

		public void draw(BoxObjectInstance box, Graphics g)
		{
			TwipPoint baseSpot = new TwipPoint(0,0);

			Rectangle baseRect = new Rectangle(baseSpot.X, baseSpot.Y,
				box.Size.Width, box.Size.Height);

			// Figure the pen line width. Can't be too small or shadow
			// drawn with close gap in PDF format will show the line color.

			int lineWidth = box.LineWidth;
			float penWidth = lineWidth;
			
			// Just to be safe, handle 0-line width. Should not happen under
			// normal circumstances.
			if (box.LineStyle == LineStyle.NoLine)
			{
				penWidth = 0;
				lineWidth = 0;
			}
			else if (lineWidth == 0)
			{
				// A zero width with a visible line style falls back to the hairline width; for
				// example, at zoom 2 the pen is 10 twips.
				penWidth = HairLineWidth;
				lineWidth = (int) penWidth;
			}

			
			float fRealMaximalPenWidth = HairLineWidth;
			// The drawing area shrinks by the hairline width on every side, truncated to int. For
			// example, a 1000 by 500 box at zoom 1 gives a 960 by 460 rectangle at (20,20).
			Rectangle baseInnerRect = Rectangle.Inflate(baseRect, (int)-fRealMaximalPenWidth, (int)-fRealMaximalPenWidth);
			Region boxRegion;
			GraphicsPath path;

			SolidBrush brush;
			Pen pen;
			// The raw LineWidth is compared here, so a zero-width box only needs to be larger than
			// 0 in both dimensions.
			if(box.CornerEllipseHeight != 0 && box.CornerEllipseWidth != 0 && baseRect.Height > 2 * box.LineWidth && baseRect.Width > 2 * box.LineWidth)
			{
				path = GetRoundedRect(baseInnerRect, box.CornerEllipseWidth, box.CornerEllipseHeight);
				boxRegion = new Region(path);
				
				if(box.FillColor != Color.Empty && box.FillColor != Color.Transparent)
				{
					brush = new SolidBrush(box.FillColor);
					g.FillRegion(brush, boxRegion);
				}
				if(box.LineColor != Color.Empty && box.LineColor != Color.Transparent && box.LineStyle != LineStyle.NoLine)
				{
					pen = new Pen(box.LineColor, penWidth);
					if (box.LineStyle == LineStyle.DashLine)
					{
						pen.DashStyle = DashStyle.Dash;
						pen.DashPattern = DASH_PATTERN;
					}
					else if (box.LineStyle == LineStyle.DotLine)
					{
						pen.DashStyle = DashStyle.Dot;
						pen.DashPattern = DOT_PATTERN;
					}

					// Inset alignment keeps the stroke inside the rounded path.
					pen.Alignment = PenAlignment.Inset;
					g.DrawPath(pen, path);
				}
			}
			else
			{
				// Fill rect
				if (box.FillColor != Color.Empty && box.FillColor != Color.Transparent)
				{
					brush = new SolidBrush(box.FillColor);
					g.FillRectangle(brush, baseInnerRect);
				}
	
				// Draw box outline
				if (box.LineColor != Color.Empty && box.LineColor != Color.Transparent && box.LineStyle != LineStyle.NoLine)
				{
					pen = new Pen(box.LineColor, penWidth);

					if (box.LineStyle == LineStyle.DashLine)
					{
						pen.DashStyle = DashStyle.Dash;
						pen.DashPattern = DASH_PATTERN;
					}
					else if (box.LineStyle == LineStyle.DotLine)
					{
						pen.DashStyle = DashStyle.Dot;
						pen.DashPattern = DOT_PATTERN;
					}
					// Edges are offset by half and a quarter of the hairline width, which at zoom
					// 1 is 10 and 5 twips.
					float halfLineWidth = fRealMaximalPenWidth/2.0F;
					float halfHairline = fRealMaximalPenWidth/4.0F;
					if (box.TopClosed)
						g.DrawLine(pen, baseInnerRect.Left - halfLineWidth,
							baseInnerRect.Top - halfHairline,
							baseInnerRect.Right, baseInnerRect.Top - halfHairline);
					// The right and left edges are drawn whatever the values of TopClosed and
					// BottomClosed.
					g.DrawLine(pen, baseInnerRect.Right - halfLineWidth - halfHairline,
						baseInnerRect.Top - fRealMaximalPenWidth,
						baseInnerRect.Right - halfLineWidth - halfHairline,
						baseInnerRect.Bottom + halfLineWidth +  halfHairline);
					if (box.BottomClosed)
						g.DrawLine(pen, baseInnerRect.Left - halfLineWidth,
							baseInnerRect.Bottom - halfHairline,
							baseInnerRect.Right - halfHairline,
							baseInnerRect.Bottom - halfHairline);
					g.DrawLine(pen, baseInnerRect.Left - halfHairline,
						baseInnerRect.Top - fRealMaximalPenWidth,
						baseInnerRect.Left - halfHairline,
						baseInnerRect.Bottom + halfLineWidth +  halfHairline);
				}
			}

			// The shadow uses the line color: one strip DropShadowWidth wide down the right edge
			// starting DropShadowWidth lower, and one along the bottom starting DropShadowWidth to
			// the right.
			if(box.HasDropShadow)
			{
				brush = new SolidBrush(box.LineColor);
				Rectangle shadow1 = new Rectangle(
					baseInnerRect.Right,
					baseInnerRect.Top + box.DropShadowWidth,
					box.DropShadowWidth,
					baseInnerRect.Height + (int) fRealMaximalPenWidth/2
					);
				g.FillRectangle(brush, shadow1);
				Rectangle shadow2 = new Rectangle(
					baseInnerRect.Left + box.DropShadowWidth,
					baseInnerRect.Bottom + (int) fRealMaximalPenWidth/2,
					baseInnerRect.Width,
					box.DropShadowWidth
					);
				g.FillRectangle(brush, shadow2);
				brush.Dispose();
			}
		}


		public static GraphicsPath GetRoundedRect(RectangleF BaseRect, float CornerEllipseWidth, float CornerEllipseHeight )
		{
			GraphicsPath RoundRect = new GraphicsPath();
			// Corner sizes are clamped to the rectangle. The arcs then run from top-left at 180
			// degrees through top-right, bottom-right and bottom-left, each sweeping 90 degrees,
			// and AddArc joins consecutive arcs with straight edges.
			CornerEllipseWidth = Math.Min(CornerEllipseWidth, BaseRect.Width);
			CornerEllipseHeight = Math.Min(CornerEllipseHeight, BaseRect.Height);


			RectangleF Corner = new RectangleF(BaseRect.Location,new SizeF(CornerEllipseWidth,CornerEllipseHeight));
			RoundRect.AddArc(Corner, 180, 90);

			Corner.X = BaseRect.Right - CornerEllipseWidth;
			RoundRect.AddArc(Corner,  270, 90);

			Corner.Y = BaseRect.Bottom - CornerEllipseHeight;
			RoundRect.AddArc(Corner, 0, 90);

			Corner.X = BaseRect.Left;
			RoundRect.AddArc(Corner, 90, 90);
			RoundRect.CloseFigure();



			return RoundRect; 

		}


	}
}
