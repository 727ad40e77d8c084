/*
 * Provides Windows Forms drawing and design-time support: AdornmentRender paints an adornment's
 * background fill, edge lines and drop shadow onto a Graphics object, and ReportSourceConverter
 * with ReportSourceEditor let a property grid offer a drop-down list of report sources. Render
 * asks the adornment for its fill, inner and outer rectangles and shadow size through calcRects.
 * It then paints in a fixed order (fill, then edges, then shadow), so each later layer draws over
 * the earlier ones. The twips-per-pixel value nc is state held by the renderer: Render pushes it
 * into the adornment before the rectangles are computed, and drawWithPen uses it as the pen width.
 * The converter merges components of several reference types found through the descriptor context,
 * and the editor hosts a list box in the grid's drop-down and returns its chosen value unless the
 * list box reports a cancel.
 */
namespace AlraLios.Windows.Forms {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Collections;
    using System.ComponentModel.Design.Serialization;
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;
    using System.Diagnostics.CodeAnalysis;


    #region AlraLios.Windows.Forms.AdornmentRender
    /// <remarks>
    /// Utility class for rendering Adornments in Windows forms applications.
    /// </remarks>
    public class AdornmentRender {
        /// <summary>
        /// Twips per pixel, defaulting to 15, which matches 1440 twips per inch at 96 pixels per
        /// inch; it feeds both the adornment's rectangle calculation and the dash/dot pen width, so
        /// changing it alters the geometry of every later Render call.
        /// </summary>
        private int nc = 15;

        /// <remarks>
        /// Class constructor.
        /// </remarks>
        public AdornmentRender() {
        }

        /// <summary>
        /// Gets or sets the conversion from a twip to a pixel.
        /// </summary>
        /// <value>The number of twips per pixel.</value>
        /// <remarks>
        /// This value is needed by the Adornment class.
        /// </remarks>
        public int TwipsPerPixel {
            get  { return nc;}
            // No range check is made; a value of zero makes the integer division in Render throw
            // DivideByZeroException.
            set  { nc = value;}
        }

        /// <summary>
        /// Render 
        /// </summary>
        /// <remarks>
        /// This method renders an adornment in a Graphics object.
        /// </remarks>
        public void Render(AlraLios.FenraBex.ViewerObjectModel.Adornment adornment, AlraLios.Shared.TwipRect contentRect, System.Drawing.Graphics g) {
            // Must come before calcRects so the adornment computes its rectangles with this
            // renderer's conversion rather than its own earlier value.
            adornment.TwipsPerPixel = nc;
            Rectangle outerRect;
            Rectangle innerRect;
            Rectangle fillRect;
            Size shadowSize;
            // calcRects fills all four outputs: fillRect bounds the background, outerRect and
            // innerRect bound the single and double edge strips, and shadowSize gives the
            // drop-shadow thickness.
            adornment.calcRects(contentRect, out fillRect, out innerRect, out outerRect, out shadowSize);
            // The thin pen is raised to at least nc in each direction so edge strips are never
            // thinner than one pixel's worth; for example ThinPenWidth 10 with nc 15 becomes 15 by
            // 15, while 45 stays 45 and gives a lineSize of 3. The clamped size is used directly
            // as a strip extent beside outerRect and innerRect coordinates.
            AlraLios.Shared.TwipSize thinPenSize = new AlraLios.Shared.TwipSize(adornment.ThinPenWidth, adornment.ThinPenWidth);
            if (thinPenSize.Width < nc) thinPenSize.Width = nc;
            if (thinPenSize.Height < nc) thinPenSize.Height = nc;
            Size lineSize = new Size(thinPenSize.Width / nc, thinPenSize.Height / nc);
            if (lineSize.Width < 1) lineSize.Width = 1;
            if (lineSize.Height < 1) lineSize.Height = 1;
            // True only when all four edges share one style that is not BlankLine, the corner
            // ellipse has nonzero width and height, and there is no drop shadow; in that case
            // Render paints neither the fill nor the edges, and since DropShadow is false, no
            // shadow either.
            bool specialEllipseFormat = false;
            if ((((adornment.TopEdgeStyle == adornment.LeftEdgeStyle) && (adornment.TopEdgeStyle == adornment.RightEdgeStyle)) && ((adornment.TopEdgeStyle == adornment.BottomEdgeStyle) && (adornment.TopEdgeStyle != AlraLios.Shared.LineStyle.BlankLine))) && (((adornment.CornerEllipse.Width != 0) && (adornment.CornerEllipse.Height != 0)) && !adornment.DropShadow)) {
                specialEllipseFormat = true;
            }
            // The background is filled only for a real color (not Empty or Transparent), a fill
            // style other than NullFill, and outside the ellipse case; SolidFill uses a solid
            // brush and the other listed styles use the matching hatch pattern in BackColor.
            if (((adornment.BackColor != System.Drawing.Color.Empty) && (adornment.BackColor != System.Drawing.Color.Transparent)) && ((adornment.FillStyle != AlraLios.Shared.FillStyle.NullFill) && !specialEllipseFormat)) {
                Brush brush = null;
                switch (adornment.FillStyle) {
                    case AlraLios.Shared.FillStyle.SolidFill:
                        brush = new System.Drawing.SolidBrush(adornment.BackColor);
                        break;
                    case AlraLios.Shared.FillStyle.HorizontalFill:
                        brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Horizontal, adornment.BackColor);
                        break;
                    case AlraLios.Shared.FillStyle.FDiagonalFill:
                        brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal, adornment.BackColor);
                        break;
                    case AlraLios.Shared.FillStyle.BDiagonalFill:
                        brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, adornment.BackColor);
                        break;
                    case AlraLios.Shared.FillStyle.CrossFill:
                        brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, adornment.BackColor);
                        break;
                    case AlraLios.Shared.FillStyle.VerticalFill:
                        brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Vertical, adornment.BackColor);
                        break;
                    case AlraLios.Shared.FillStyle.DiagCrossFill:
                        brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, adornment.BackColor);
                        break;
                }
                g.FillRectangle(brush, fillRect);
            }
            bool tooSmall = false;
            // Only DrawingObject adornments are checked: if fillRect is narrower or shorter than
            // the thin pen, the whole fillRect is painted in ForeColor and the edge drawing below
            // is skipped, though a drop shadow is still drawn.
            if (adornment.DrawingType == AlraLios.Shared.AdornmentDrawingType.DrawingObject) {
                // if the shape is too small, cease any other drawing techniques :) and just draw it as a small rect
                if ((fillRect.Width < thinPenSize.Width) || (fillRect.Height < thinPenSize.Height)) {
                    drawSingle(fillRect, adornment.ForeColor, g);
                    tooSmall = true;
                }
            }
            // Each edge is handled on its own by its style, and any style not named in a switch
            // draws nothing for that edge. SingleLine fills a pen-thick strip just inside
            // outerRect along that edge. DoubleLine adds a second strip along innerRect. Dash and
            // dot styles draw a pen line nc wide.
            if (!specialEllipseFormat && !tooSmall) {
                switch (adornment.TopEdgeStyle) {
                    case AlraLios.Shared.LineStyle.SingleLine:
                        drawSingle(new System.Drawing.Rectangle((outerRect.X), (outerRect.Y), (outerRect.Width), (thinPenSize.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DoubleLine:
                        drawDouble(new System.Drawing.Rectangle((outerRect.X), (outerRect.Y), (outerRect.Width), (thinPenSize.Height)), new System.Drawing.Rectangle((innerRect.X), (innerRect.Y), (innerRect.Width), (thinPenSize.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DashLine:
                    case AlraLios.Shared.LineStyle.DotLine:
                        // When LineWidth is above 20, a dashed or dotted edge is drawn as the same
                        // solid strip SingleLine would use.
                        if (adornment.LineWidth > 20) {
                            drawSingle(new System.Drawing.Rectangle((outerRect.X), (outerRect.Y), (outerRect.Width), (thinPenSize.Height)), adornment.ForeColor, g);
                        } else {
                            // The dashed edges run clockwise around the box (top left to right,
                            // right top to bottom, bottom right to left, left bottom to top), and
                            // each dash pattern starts at its own start point.
                            drawWithPen(adornment.TopEdgeStyle, new System.Drawing.Point(outerRect.X, outerRect.Y), new System.Drawing.Point(outerRect.Right, outerRect.Y), adornment.ForeColor, g);
                        }
                        break;
                }
                switch (adornment.BottomEdgeStyle) {
                    case AlraLios.Shared.LineStyle.SingleLine:
                        drawSingle(new System.Drawing.Rectangle((outerRect.X), (outerRect.Bottom - thinPenSize.Height), (outerRect.Width), (thinPenSize.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DoubleLine:
                        drawDouble(new System.Drawing.Rectangle((outerRect.X), (outerRect.Bottom - thinPenSize.Height), (outerRect.Width), (thinPenSize.Height)), new System.Drawing.Rectangle((innerRect.X), (innerRect.Bottom - thinPenSize.Height), (innerRect.Width), (thinPenSize.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DashLine:
                    case AlraLios.Shared.LineStyle.DotLine:
                        if (adornment.LineWidth > 20) {
                            drawSingle(new System.Drawing.Rectangle((outerRect.X), (outerRect.Bottom - thinPenSize.Height), (outerRect.Width), (thinPenSize.Height)), adornment.ForeColor, g);
                        } else {
                            // The bottom line sits nc above outerRect.Bottom, and the pen of width
                            // nc is centred on that line.
                            drawWithPen(adornment.BottomEdgeStyle, new System.Drawing.Point((outerRect.Right), (outerRect.Bottom - nc)), new System.Drawing.Point(outerRect.X, outerRect.Bottom - nc), adornment.ForeColor, g);
                        }
                        break;
                }
                switch (adornment.RightEdgeStyle) {
                    case AlraLios.Shared.LineStyle.SingleLine:
                        drawSingle(new System.Drawing.Rectangle((outerRect.Right - thinPenSize.Width), (outerRect.Y), (thinPenSize.Width), (outerRect.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DoubleLine:
                        drawDouble(new System.Drawing.Rectangle((outerRect.Right - thinPenSize.Width), (outerRect.Y), (thinPenSize.Width), (outerRect.Height)), new System.Drawing.Rectangle((innerRect.Right - thinPenSize.Width), (innerRect.Y), (thinPenSize.Width), (innerRect.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DashLine:
                    case AlraLios.Shared.LineStyle.DotLine:
                        if (adornment.LineWidth > 20) {
                            drawSingle(new System.Drawing.Rectangle((outerRect.Right - thinPenSize.Width), (outerRect.Y), (thinPenSize.Width), (outerRect.Height)), adornment.ForeColor, g);
                        } else {
                            // The right line is centred on outerRect.Right and stops
                            // thinPenSize.Height short of the bottom, where the bottom edge
                            // begins.
                            drawWithPen(adornment.RightEdgeStyle, new System.Drawing.Point((outerRect.Right), (outerRect.Y)), new System.Drawing.Point((outerRect.Right), (outerRect.Bottom - thinPenSize.Height)), adornment.ForeColor, g);
                        }
                        break;
                }
                switch (adornment.LeftEdgeStyle) {
                    case AlraLios.Shared.LineStyle.SingleLine:
                        drawSingle(new System.Drawing.Rectangle((outerRect.X), (outerRect.Y), (thinPenSize.Width), (outerRect.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DoubleLine:
                        drawDouble(new System.Drawing.Rectangle((outerRect.X), (outerRect.Y), (thinPenSize.Width), (outerRect.Height)), new System.Drawing.Rectangle((innerRect.X), (innerRect.Y), (thinPenSize.Width), (innerRect.Height)), adornment.ForeColor, g);
                        break;
                    case AlraLios.Shared.LineStyle.DashLine:
                    case AlraLios.Shared.LineStyle.DotLine:
                        if (adornment.LineWidth > 20) {
                            drawSingle(new System.Drawing.Rectangle((outerRect.X), (outerRect.Y), (thinPenSize.Width), (outerRect.Height)), adornment.ForeColor, g);
                        } else {
                            // The left line starts nc above the bottom, the same height as the
                            // bottom dashed line, and runs up to the top.
                            drawWithPen(adornment.LeftEdgeStyle, new System.Drawing.Point((outerRect.X), (outerRect.Bottom - nc)), new System.Drawing.Point((outerRect.X), (outerRect.Y)), adornment.ForeColor, g);
                        }
                        break;
                }
            }
            // The shadow is painted in ForeColor as a vertical strip to the right of outerRect
            // plus, when there is a bottom edge, a horizontal strip below it.
            if (adornment.DropShadow) {
                Rectangle tempRect = new System.Drawing.Rectangle(0, 0, 0, 0);
                SolidBrush shadowBrush = new System.Drawing.SolidBrush(adornment.ForeColor);
                tempRect.X = (outerRect.Right);
                tempRect.Width = (shadowSize.Width);
                // Example with outerRect Y 0 and Height 100, shadow 10 by 10, and top and bottom
                // lines present: Y becomes 10 and Height becomes 0 + 100 - 10 + 10 = 100, so the
                // strip covers 10 to 110 and meets the bottom strip's corner. With a NoLine top
                // the strip starts level with the box instead.
                if ((adornment.TopEdgeStyle == AlraLios.Shared.LineStyle.NoLine)) tempRect.Y = (outerRect.Y); else tempRect.Y = (outerRect.Y) + (shadowSize.Height);
                if ((adornment.BottomEdgeStyle == AlraLios.Shared.LineStyle.NoLine)) tempRect.Height = (outerRect.Y) + (outerRect.Height) - (tempRect.Y); else tempRect.Height = (outerRect.Y) + (outerRect.Height) - (tempRect.Y) + (shadowSize.Height);
                        System.Drawing.Rectangle rect1 = tempRect;
                g.FillRectangle(shadowBrush, rect1);
                // The bottom strip is offset right by the shadow width and spans the outer width,
                // so with X 0 and Width 200 it covers 10 to 210 horizontally and 100 to 110
                // vertically.
                if ((adornment.BottomEdgeStyle != AlraLios.Shared.LineStyle.NoLine)) {
                    tempRect.X = (outerRect.X) + (shadowSize.Width);
                    tempRect.Y = (outerRect.Y) + (outerRect.Height);
                    tempRect.Width = (outerRect.Width);
                    tempRect.Height = (shadowSize.Height);
                        System.Drawing.Rectangle rect2 = tempRect;
                    g.FillRectangle(shadowBrush, rect2);
                }
            }
        }

        /// <remarks>
        /// Helper function for drawing a solid line.
        /// </remarks>
        protected void drawSingle(Rectangle rect, Color color, Graphics g) {
            // A brush is created for each strip and disposed right after the fill.
            System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color);
            g.FillRectangle(brush, rect);
            brush.Dispose();
        }

        /// <remarks>
        /// Helper function for drawing a double line.
        /// </remarks>
        protected void drawDouble(Rectangle pRectOuter, Rectangle pRectInner, Color color, Graphics g) {
            // The outer strip is skipped when it has no area, but the inner strip is always
            // filled.
            if (pRectOuter.Width > 0 && pRectOuter.Height > 0) drawSingle(pRectOuter, color, g);
            drawSingle(pRectInner, color, g);
        }

        /// <remarks>
        /// Helper function for drawing adornments
        /// </remarks>
        protected void drawWithPen(AlraLios.Shared.LineStyle style, Point startPt, Point endPt, Color color, Graphics g) {
            // The pen width is nc; DashLine gives a dashed pattern, and any other style passed in,
            // DotLine included, gives dots.
            System.Drawing.Pen pen = new System.Drawing.Pen(color, (float)(nc));
            pen.DashStyle = ((style == AlraLios.Shared.LineStyle.DashLine)) ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Dot;
            g.DrawLine(pen, startPt, endPt);
            pen.Dispose();
        }
    }
    #endregion

    #region AlraLios.Windows.Forms.ReportSourceConverter
    /// <remarks>
    /// Type converter for the ReportSource property in RaltaNixviewer.
    /// </remarks>
    public class ReportSourceConverter : StringConverter {
        /// <summary>
        /// Assembly-qualified names are resolved at run time with Type.GetType, so these two report
        /// types need no compile-time reference; Type.GetType returns null when the type cannot be
        /// loaded.
        /// </summary>
        private const string reportClassTypeName = "AlraLios.FenraBex.Engine.ReportClass, AlraLios";
        private const string enterpriseReportDocumentTypeName = "AlraLios.ReportAppServer.EnterpriseReportDocument, AlraLios";

        /// <summary>
        /// Both name-based converters are built even when their type does not resolve;
        /// GetStandardValues checks Type.GetType again before querying either of them.
        /// </summary>
        private ReferenceConverter reportReferenceConverter = new ReferenceConverter(Type.GetType(reportClassTypeName));
        private ReferenceConverter cachedReportReferenceConverter = new ReferenceConverter(typeof(AlraLios.ReportSource.ICachedReport));
        private ReferenceConverter reportObjectReferenceConverter = new ReferenceConverter(typeof(SoapHttpClientProtocol));
        private ReferenceConverter reportStringReferenceConverter = new ReferenceConverter(typeof(AlraLios.Shared.IReportComponent));
        private ReferenceConverter enterpriseArgumentReferenceConverter = new ReferenceConverter(Type.GetType(enterpriseReportDocumentTypeName));

        /// <remarks>
        /// Returns a collection of standard objects in the ReportSource set.
        /// This collection constructed only once per type.
        /// </remarks>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // Each ReferenceConverter lists the instances of its type reachable through the
            // context; these three are queried every call without a type check.
            StandardValuesCollection cachedReportValues = this.cachedReportReferenceConverter.GetStandardValues(context);
            StandardValuesCollection objectValues = this.reportObjectReferenceConverter.GetStandardValues(context);
            StandardValuesCollection reportNameValues = this.reportStringReferenceConverter.GetStandardValues(context);
            // The merged list keeps a fixed order (report class, cached reports, SOAP clients,
            // report components, enterprise documents) and drops null entries; nothing removes
            // duplicates, so a component matching two of these types appears once for each match.
            ArrayList valueList = new ArrayList();
            if (Type.GetType(reportClassTypeName) != null) {
                foreach (Object value in this.reportReferenceConverter.GetStandardValues(context)) {
                    if (value != null) valueList.Add(value);
                }
            }
            foreach (Object value in cachedReportValues) {
                if (value != null) valueList.Add(value);
            }
            foreach (Object value in objectValues) {
                if (value != null) valueList.Add(value);
            }
            foreach (Object value in reportNameValues) {
                if (value != null) valueList.Add(value);
            }
            if (Type.GetType(enterpriseReportDocumentTypeName) != null) {
                StandardValuesCollection enterpriseReportDocuments = this.enterpriseArgumentReferenceConverter.GetStandardValues(context);
                foreach (Object value in enterpriseReportDocuments) {
                    if (value != null) valueList.Add(value);
                }
            }
            return new StandardValuesCollection(valueList);
        }
    
        /// <remarks>
        /// Returns a flag signifying the ReportSource is an exclusive list.
        /// </remarks>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
            // Returning true tells the property grid to accept only entries from the list, not
            // typed text.
            return true;
        }

        /// <remarks>
        /// Returns a flag signifying that the ReportSource supports a standard set of values that can be picked from a list.
        /// </remarks>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            // Returning true makes the property grid offer the merged list from GetStandardValues.
            return true;
        }
    }
    #endregion

    #region AlraLios.Windows.Forms.ReportSourceEditor
    /// <summary>
    /// A UITypeEditor that shows a ReportSourceListBox in the property grid's drop-down area;
    /// GetEditStyle returning DropDown makes the grid show an arrow button that calls EditValue.
    /// </summary>
    public class ReportSourceEditor : UITypeEditor {
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
        
            // Without a provider or an IWindowsFormsEditorService, the incoming value is returned
            // unchanged.
            if ((provider != null)) {
                IWindowsFormsEditorService editorService = ((IWindowsFormsEditorService)(provider.GetService(typeof(IWindowsFormsEditorService))));
                if ((editorService != null)) {
                    // Start is called before the list box is shown, DropDownControl blocks until
                    // the drop-down closes, and only then are Cancel and Value read, with End
                    // called last.
                    ReportSourceListBox lb = new ReportSourceListBox(this, context);
                    lb.Start(editorService, value);
                    editorService.DropDownControl(lb);
                    // When the list box reports a cancel, the original value passes through as the
                    // result.
                    if (!lb.Cancel) value = lb.Value;
                    lb.End();
                }
            }
        
            return value;
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }
    }
    #endregion
}
