/*
 * Renders a box report object into HTML. Boxes with round corners become a positioned div holding
 * a PNG drawn from the box; all other boxes go through the inherited image-object rendering. For
 * round-corner boxes, Render raises the before-render event, calls PreRender to draw the bitmap
 * into the box, then writes the id, z-index, class and twip position. It then opens a div, lets
 * RenderContent emit the image, closes the div and raises the after-render event. The image size
 * comes from getImageWidth and getImageHeight, which include any drop shadow, and
 * AdjustOffsetAndSizeForAdornments trims the size for the border lines.
 */
using System.Drawing;
using System.Drawing.Imaging;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.Web.HtmlReportRender.RenderingHelper;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
    internal class BoxObjectRender : ImageObjectRender
    {
        public BoxObjectRender()
            : base()
        {
            // Boxes start at z-index 10. Render writes a z-index style whenever this value is not
            // 25, so with this default the style is always emitted.
            Z_Index = 10;
        }
        public virtual void PreRender(BoxObjectInstance boxObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            // Only round-corner boxes get a new bitmap; other boxes reach base.PreRender with
            // their bitmap as it was.
            if (boxObject.isRoundCorner())
                boxObject.bitmap = getPNGImage(boxObject, topRender.ZoomFactor, topRender.RenderingDPI);
            base.PreRender(boxObject, topRender, writer);
        }

        public virtual void Render(BoxObjectInstance boxObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            // Only round-corner boxes are written here as a div wrapping the generated image;
            // every other box is handed to the base Render.
            if (boxObject.isRoundCorner())
            {
                //Event
                BeforeRenderObjectEvent e = new BeforeRenderObjectEvent();
                e.Object = boxObject;
                topRender.OnBeforeRenderObject(e);

                //Pre-Render
                PreRender(boxObject, topRender, writer);

                //Render StyleSheet
                string styleName = boxObject.StyleSheetName;
                bool isStylePresent = IsValid(styleName);
                // Element ids are written only when the top render is a page render with
                // ShowAllPageIds set.
                if (topRender is ReportPageRender && (topRender as ReportPageRender).ShowAllPageIds)
                {
                    RenderId(boxObject, topRender, writer);
                }
                if (Z_Index != 25)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, Z_Index.ToString());
                }
                if (isStylePresent)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, styleName);
                }

                // The position is the box offset plus the parent offset, both in twips, passed as
                // Y then X.
                writer.writeTwipsPosition(
                       boxObject.Offset.Y + ParentOffsetYInTwips,
                       boxObject.Offset.X + ParentOffsetXInTwips
                );

                // Attributes and styles queued above attach to the tag opened here, so they must
                // be added before RenderBeginTag.
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                //C - Render Content
                RenderContent(boxObject, topRender, writer);

                //D - Render DIV end-tag
                writer.RenderEndTag();

                //Event
                AfterRenderObjectEvent e2 = new AfterRenderObjectEvent();
                e2.Object = boxObject;
                topRender.OnAfterRenderObject(e2);
            }
            else
            {
                base.Render(boxObject, topRender, writer);
            }

        }

        protected override void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            BoxObjectInstance boxObject = reportObject as BoxObjectInstance;
            // Boxes without round corners produce no inner content from this override.
            if (boxObject.isRoundCorner())
                base.RenderContent(reportObject, topRender, writer);
        }

        protected override int getImageWidth(ReportObjectInstance reportObject)
        {
            if (reportObject is BoxObjectInstance)
            {
                BoxObjectInstance box = (BoxObjectInstance)reportObject;
                // A drop shadow widens the image by DropShadowWidth; for example, a width of 2000
                // with a shadow of 60 gives 2060 twips. Non-box objects use the base width.
                return box.HasDropShadow ? box.Size.Width + box.DropShadowWidth : box.Size.Width;
            }
            else
                return base.getImageWidth(reportObject);
        }

        protected override int getImageHeight(ReportObjectInstance reportObject)
        {
            if (reportObject is BoxObjectInstance)
            {
                BoxObjectInstance box = (BoxObjectInstance)reportObject;
                // The shadow adds the same DropShadowWidth to the height, so a height of 1000 with
                // a shadow of 60 becomes 1060.
                return box.HasDropShadow ? box.Size.Height + box.DropShadowWidth : box.Size.Height;
            }
            else
                return base.getImageHeight(reportObject);
        }


        /// <summary>
        /// Draws the box into a new 32-bit ARGB bitmap sized in pixels and returns it. The caller
        /// owns the bitmap, while the Graphics object is disposed here.
        /// </summary>
        private Bitmap getPNGImage(BoxObjectInstance box, double zoomFactor, int res)
        {
            int width = getImageWidth(box);
            int height = getImageHeight(box);
            // The twip size is scaled by the zoom before conversion, so a zoom of 2 roughly
            // doubles the pixel size.
            int pageWidth = CrystalHtmlTextWriter.TwipsToPixels((int)(width * zoomFactor), res);
            int pageHeight = CrystalHtmlTextWriter.TwipsToPixels((int)(height * zoomFactor), res);
            Bitmap image = new Bitmap(pageWidth, pageHeight, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(image);
            g.PageUnit = GraphicsUnit.Pixel;
            // With PageUnit set to pixels, a PageScale of 1/1440 and a transform of zoom times
            // resolution, one drawing unit maps to zoom*res/1440 pixels. At zoom 1 and 96 dpi,
            // 1440 units span 96 pixels, so one unit acts as one twip.
            float Scale = (1 / 72F) * (1 / 20F);
            g.PageScale = Scale;
            g.ScaleTransform((float)zoomFactor * res, (float)zoomFactor * res);
            BoxDrawer drawBox = new BoxDrawer((float)zoomFactor);
            drawBox.draw(box, g);
            g.Dispose();
            return image;
        }

        protected override bool isTransparentBgNeeded(Adornment adornment)
        {
            // Box adornments never request a transparent background.
            return false;
        }

        internal override void AdjustOffsetAndSizeForAdornments(ReportObjectInstance reportObject, ReportContentRender topRender, ref int offsetX, ref int offsetY, ref int width, ref int height)
        {
            // Objects other than boxes leave all four values unchanged, and this override never
            // changes the offsets.
            BoxObjectInstance boxObject = reportObject as BoxObjectInstance;
            if (null == boxObject)
                return;

            int lineWidth = boxObject.LineWidth;
            LineStyle leftStyle = reportObject.Adornment.LeftEdgeStyle;
            LineStyle topStyle = reportObject.Adornment.TopEdgeStyle;

            // The left edge style decides the width reduction for both side lines. A single line
            // removes twice the line width; a dashed or dotted line removes twice the line width
            // divided by the zoom. With a line width of 20 and a zoom of 2, a width of 1000
            // becomes 960 or 980. Other styles leave the width unchanged.
            if (leftStyle == LineStyle.SingleLine)
            {
                width = width - 2 * lineWidth;
            }
            else if (leftStyle == LineStyle.DashLine || leftStyle == LineStyle.DotLine)
            {
                width = width - 2 * (int)(lineWidth / topRender.ZoomFactor);
            }

            // Each closed top or bottom removes one line width from the height, scaled the same
            // way as the width. The top edge style governs both, and an open side leaves the
            // height unchanged.
            if (boxObject.TopClosed)
            {
                if (topStyle == LineStyle.SingleLine)
                {
                    height = height - lineWidth;
                }
                else if (topStyle == LineStyle.DashLine || topStyle == LineStyle.DotLine)
                {
                    height = height - (int)(lineWidth / topRender.ZoomFactor);
                }
            }
            if (boxObject.BottomClosed)
            {
                if (topStyle == LineStyle.SingleLine)
                {
                    height = height - lineWidth;
                }
                else if (topStyle == LineStyle.DashLine || topStyle == LineStyle.DotLine)
                {
                    height = height - (int)(lineWidth / topRender.ZoomFactor);
                }
            }
        }
    }
}
