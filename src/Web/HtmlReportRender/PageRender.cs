/*
 * Writes one report page as an HTML div carrying the page's margins, size and position in twips.
 * Inside that div it writes the page's boxes, then hidden inputs for the field data context, then
 * its lines, and finally each section through SectionRender. When the top render is a
 * ReportPageRender that does not need the page sections rendered, page headers after page 1 and
 * footers before the last page are dropped. getPageSectionOffset finds the vertical band the kept
 * sections occupy, and getAdjustBoxY and getAdjustLineY map each box and line into that band or
 * skip it. The dropped section heights are handed to SectionRender as an offset adjustment.
 * Nothing is written for any other kind of top render.
 */
using System;
using System.Web.UI;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;


namespace AlraLios.Web.HtmlReportRender
{
    #region Class PageRender
    // Render by inline code
    internal class PageRender
    {
        #region Constructors

        public PageRender()
        {
        }

        #endregion

        #region Public methods

        public void Render(PageObject page, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            // Only a ReportPageRender supplies the page offsets and section flags read below, so
            // any other top render ends the call with no output.
            if (!(topRender is ReportPageRender))
            {
                return;
            }

            PageMargins marginInfo = page.Margins;

            // So we now have the separate page setting, and page and last page... all four combinations to handle.
            if (((ReportPageRender)topRender).SeparatePages)
            {
                // With separate pages, every page gets both vertical margins. In one continuous
                // flow only the first page gets a top margin and only the last gets a bottom
                // margin, so no margin appears between consecutive pages.
                writer.AddStyleAttributeInPixel(System.Web.UI.HtmlTextWriterStyle.MarginTop, page.Margins.topMargin);
                writer.AddStyleAttributeInPixel(System.Web.UI.HtmlTextWriterStyle.MarginBottom, page.Margins.bottomMargin);
            }
            else
            {
                if (page.PageNumber == 1)
                {
                    writer.AddStyleAttributeInPixel(System.Web.UI.HtmlTextWriterStyle.MarginTop, page.Margins.topMargin);
                }
                if (page.LastPage)
                {
                    writer.AddStyleAttributeInPixel(System.Web.UI.HtmlTextWriterStyle.MarginBottom, page.Margins.bottomMargin);
                }
            }
            writer.AddStyleAttributeInPixel(System.Web.UI.HtmlTextWriterStyle.MarginLeft, page.Margins.leftMargin);   // first and last pages likely have the same side margins
            writer.AddStyleAttributeInPixel(System.Web.UI.HtmlTextWriterStyle.MarginRight, page.Margins.rightMargin);

            // When page sections are dropped, the div takes the height the page reports without
            // them, instead of the full page height.
            int adjustedPageHeight = page.Size.Height;
            if (!((ReportPageRender)topRender).NeedRenderPageSection)
            {
                adjustedPageHeight = page.getPageHeightWithoutRenderPageSection();
            }
            writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, "crystalstyle");
            writer.writeActualTwipsPositionSize(page.Size.Width,  // width is probably pointless, since the div can't have content,
                                                                 // but it's a more proper representation of the page.
                                                adjustedPageHeight,
                                                ((ReportPageRender)topRender).PageXOffset,
                                                ((ReportPageRender)topRender).PageYOffset);
            // The "Min-height" style causes problems with Safari.  Use Overflow:hidden as a hack to
            //  make the div tall enough to contains its contents.
            writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Overflow, "hidden");

            // Every attribute and style queued since the start of the method is written onto this
            // one div tag: margins, class, position, size and overflow.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);   // Begin 'Div' tag for the whole Report Page.

            // Never offset all objects in page for ever rendering
            int pageOffsetX = 0;
            int pageOffsetY = 0;
            // These receive the top and bottom of the kept vertical band; despite the X and Y in
            // their names, both are Y values. They stay 0 when page sections are rendered, and in
            // that case nothing reads them.
            int pageSectionOffsetX = 0;
            int pageSectionOffsetY = 0;

            if (!((ReportPageRender)topRender).NeedRenderPageSection)
            {
                getPageSectionOffset(page, ref pageSectionOffsetX, ref pageSectionOffsetY);
            } 

            BoxObjectRender boxRender = new BoxObjectRender();
            // Boxes are placed relative to the page origin, since both parent offsets are 0. They
            // are clipped to the full page width and height, not to the adjusted height.
            boxRender.ParentOffsetXInTwips = pageOffsetX;
            boxRender.ParentOffsetYInTwips = pageOffsetY;
            boxRender.RightClipInTwips = pageOffsetX + page.Size.Width;
            boxRender.BottomClipInTwips = pageOffsetY + page.Size.Height;
            for (int i = 0, iLim = page.boxInstancesN; i < iLim; ++i)
            {
                BoxObjectInstance box = page.getBoxObjectInstance(i);

                if (box != null)
                {
                    bool bSkip = false;

                    int newTopY   = box.Offset.Y;
                    int newBottomY = (box.Offset.Y + box.Size.Height);
                    if (!((ReportPageRender)topRender).NeedRenderPageSection)
                    {
                        getAdjustBoxY(box, pageSectionOffsetX, pageSectionOffsetY, ref newTopY, ref newBottomY, ref bSkip);
                    }

                    if (!bSkip)
                    {
                        // The box instance belongs to the page, so its top and height are
                        // overwritten only for the Render call and then restored. Example: in band
                        // 720..4220, a box at 1000 with height 500 renders at 280 with height 500,
                        // then returns to 1000.
                        int tempTopY = box.Offset.Y;
                        int tempBottomY =  (box.Offset.Y + box.Size.Height);
                        box.Offset = new TwipPoint(box.Offset.X, newTopY);
                        box.Size = new TwipSize(box.Size.Width, newBottomY - newTopY);
                        boxRender.Render(box, topRender, writer);
                        box.Offset = new TwipPoint(box.Offset.X, tempTopY);
                        box.Size = new TwipSize(box.Size.Width, tempBottomY - tempTopY);
                    }
                }
            }

            #region Write the data context for later data bindings.

            if (topRender is ReportPageRender)
            {
                // One hidden input per field value data context is written inside the page div,
                // with its id taken from the top render and its value from the page.
                for (int i = 0; i < page.GetFieldValueDataContextListSize(); i++)
                {
                    writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Id, ((ReportPageRender)topRender).GetNthFieldValueDataContextId(i));
                    writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Value, page.GetNthFieldValueDataContext(i));
                    writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Type, "hidden");
                    writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
            }

            #endregion

            // Writer the DHTML for lines on report page
            LineObjectRender lineRender = new LineObjectRender();
            // Lines use the same page origin and the same full-page clip as boxes.
            lineRender.ParentOffsetXInTwips = pageOffsetX;
            lineRender.ParentOffsetYInTwips = pageOffsetY;
            lineRender.RightClipInTwips = pageOffsetX + page.Size.Width;
            lineRender.BottomClipInTwips = pageOffsetY + page.Size.Height;
            for (int i = 0, iLim = page.lineInstancesN; i < iLim; ++i)
            {
                LineObjectInstance line = page.getLineObjectInstance(i);

                if (line != null)
                {
                    bool bSkip = false;

                    int newTopY = line.TopLeft.Y;
                    int newBottomY = line.BottomRight.Y;
                    if (!((ReportPageRender)topRender).NeedRenderPageSection)
                    {
                        getAdjustLineY(line, pageSectionOffsetX,pageSectionOffsetY, ref  newTopY, ref newBottomY, ref bSkip);
                    }

                    if (!bSkip)
                    {
                        // As with boxes, only the Y of the two end points is swapped in for the
                        // Render call and restored afterwards; X is left as it is.
                        int tempTopY = line.TopLeft.Y;
                        int tempBottomY = line.BottomRight.Y;
                        line.TopLeft = new TwipPoint(line.TopLeft.X, newTopY);
                        line.BottomRight = new TwipPoint(line.BottomRight.X, newBottomY);
                        lineRender.Render(line, topRender, writer);
                        line.TopLeft = new TwipPoint(line.TopLeft.X, tempTopY);
                        line.BottomRight = new TwipPoint(line.BottomRight.X, tempBottomY);
                    }
                }
            }

            // Render every sections in this page.
            SectionInstances sections = page.SectionInstances;
            int totalOffsetY = 0;       // the cumulative height of objects in previous page

            SectionRender renderSection = new SectionRender();
            for (int i = 0, iLim = sections.Count; i < iLim; ++i)
            {
                SectionInstance section = sections[i];
                // Each section takes the page's ForExport flag before it is rendered.
                section.ForExport = page.ForExport;
                if (!((ReportPageRender)topRender).NeedRenderPageSection)
                {

                    // On pages after the first, a non-underlay page header is not rendered. Its
                    // height is added to totalOffsetY, so every later section receives it through
                    // OffsetAdjustY. Example: a 720 twip header on page 2 gives each following
                    // section an OffsetAdjustY of 720.
                    if (page.PageNumber != 1 && section.Kind == AreaSectionKind.PageHeader && !section.IsUnderlaySection)
                    {
                        totalOffsetY += section.Size.Height; // adjust PageheaderBackground's offset 
                        continue;
                    }

                    // adjust PageFooterBackground's offset 
                    if (!page.LastPage && section.Kind == AreaSectionKind.PageFooter)
                    {
                        // Page footers are dropped on every page but the last, whether or not they
                        // are underlays; on the last page they render normally.
                        totalOffsetY += section.Size.Height;
                        continue;
                    }
                }

                // This is set before each Render call because one SectionRender instance is reused
                // for all sections.
                renderSection.OffsetAdjustY = totalOffsetY;
                renderSection.Render(section, topRender, writer);
            }


            // Closes the page div opened before the boxes, so boxes, hidden inputs, lines and
            // sections all sit inside it.
            writer.RenderEndTag();
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Maps a line's Y into the kept band [topMargin, bottomMargin]. A line wholly outside or
        /// on the band edge is skipped. A sloped or vertical line reaching into it is clamped, so
        /// its top becomes 0 and its bottom becomes bottomMargin - topMargin. Example: with band
        /// 500..3000, a line from 200 to 4000 becomes 0..2500.
        /// </summary>
        protected virtual void getAdjustLineY(LineObjectInstance line, int topMargin, int bottomMargin, ref int newTopY, ref int newBottomY, ref bool bSkip)
        {
            // A null line leaves all three ref values as the caller set them.
            if (line == null)
                return;
            // The shift by topMargin applies to every line, and bSkip is set for every non-null
            // line. A horizontal line gets only the shift, with no clamping. Example: a horizontal
            // line at 1000 in band 500..3000 becomes 500.
            newTopY = line.TopLeft.Y - topMargin;
            newBottomY = line.BottomRight.Y - topMargin;

            bSkip = (line.TopLeft.Y <= topMargin && line.BottomRight.Y <= topMargin) ||
                    (line.TopLeft.Y >= bottomMargin && line.BottomRight.Y >= bottomMargin);
            if (line.TopLeft.Y != line.BottomRight.Y)
            {
                if (!(line.TopLeft.Y > topMargin))
                {
                    newTopY = 0;
                }
                if (!(line.BottomRight.Y < bottomMargin))
                {
                    newBottomY = -topMargin + bottomMargin;
                }
            }
        }

        /// <summary>
        /// Maps a box's top and bottom into the band topMargin..bottomMargin as getAdjustLineY does
        /// for lines, but clamps every box that is not skipped, whatever its height. Example: in
        /// band 500..3000, a box from 400 to 1400 becomes 0..900, and a box from 3000 to 3200 is
        /// skipped because it starts on the bottom edge.
        /// </summary>
        protected virtual void getAdjustBoxY(BoxObjectInstance box, int topMargin, int bottomMargin, ref int newTopY, ref int newBottomY, ref bool bSkip)
        {
            if (box == null)
                return;
            newTopY = box.Offset.Y - topMargin;
            newBottomY = box.Offset.Y + box.Size.Height - topMargin;

            if ((box.Offset.Y <= topMargin && (box.Offset.Y + box.Size.Height) <= topMargin) ||
                (box.Offset.Y >= bottomMargin && (box.Offset.Y + box.Size.Height) >= bottomMargin))
            {
                bSkip = true;
            }
            else
            {
                bSkip = false;

                if (!(box.Offset.Y > topMargin))
                {
                    newTopY = 0;
                }
                if (!((box.Offset.Y + box.Size.Height) < bottomMargin))
                {

                    newBottomY = -topMargin + bottomMargin;
                }
            }
        }

        /// <summary>
        /// Computes the kept band. pageTotalTopOffset sums the heights of the non-underlay page
        /// headers dropped on pages after the first. pageTotalBottomOffset is the last section's
        /// bottom on the last page; on other pages it is the top plus the heights of the
        /// non-footer, non-underlay sections that were kept. Example: page 3 of 5, with a 720
        /// header, details of 2000 and 1500 and a 600 footer, gives 720..4220.
        /// </summary>
        protected virtual void getPageSectionOffset(PageObject page, ref int pageTotalTopOffset, ref int pageTotalBottomOffset)
        {
            pageTotalTopOffset = 0;
            pageTotalBottomOffset = 0;
            int heightSectionWithoutHeaderFooter = 0;
            SectionInstances sections = page.SectionInstances;
            for (int i = 0, iLim = sections.Count; i < iLim; ++i)
            {
                SectionInstance section = sections[i];
                // On page 1 the header is not dropped, so the top stays 0 and the header's height
                // counts toward the kept height.
                if (page.PageNumber != 1 && section.Kind == AreaSectionKind.PageHeader && !section.IsUnderlaySection)
                {
                    pageTotalTopOffset = pageTotalTopOffset + section.Size.Height;
                    continue;
                }

                if (section.Kind != AreaSectionKind.PageFooter && !section.IsUnderlaySection)
                {
                    heightSectionWithoutHeaderFooter += section.Size.Height;
                }
            }

            if (page.LastPage)
            {
                // The last page takes the last section's actual bottom, which needs at least one
                // section.
                SectionInstance section = (SectionInstance)sections[sections.Count - 1];
                pageTotalBottomOffset = section.OffsetInPage.Y + section.Size.Height;
            }
            else
            {
                pageTotalBottomOffset = pageTotalTopOffset + heightSectionWithoutHeaderFooter;
            }
        }

        #endregion
    }
    #endregion
}
