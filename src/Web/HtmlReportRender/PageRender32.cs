/*
 * Lays out one report page as an HTML table instead of as positioned elements. PreRender first
 * runs CreateTable, which collects the left and right edges of every section and visible report
 * object as column offsets and their top and bottom edges as row offsets, sorted and without
 * repeats. CreateCells then turns each visible object into a cell that starts at its left column
 * in its top row and spans to its right and bottom edges. RenderTable writes a percent-width first
 * row that fixes the column grid, then one table row per gap between row offsets, filling
 * uncovered columns with non-breaking spaces and letting each object's render write the object.
 * Both passes skip the same sections and add offsets the same way, because cells find their rows
 * and columns by exact offset match.
 */
using System;
using System.Web.UI;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;


namespace AlraLios.Web.HtmlReportRender
{
	#region Class PageRender32
    // Render by html table
	internal class PageRender32
	{
        /// <summary>
        /// PreRender fills this table and RenderTable reads it within the same Render call; nothing
        /// here clears it.
        /// </summary>
        private PageLayoutTable32 m_Table = new PageLayoutTable32();
        private const string ZERO = "0";
        private const string PERCENT = "%";
        /// <summary>
        /// Rows without cells that are shorter than this are left out of the table; the value is
        /// compared against differences of row offsets.
        /// </summary>
        private const int MINIMAL_HEIGHT = 120;

		#region Constructors
        
		public PageRender32()
		{
        }

		#endregion

        #region Protected methods
        /// <summary>
        /// CreateTable must run first, because CreateCells looks up row and column indexes in the
        /// sorted lists that CreateTable builds.
        /// </summary>
        protected virtual void PreRender(
            PageObject page, 
            ReportContentRender topRender)
        {
            CreateTable(page, topRender);
            CreateCells(page, topRender);
        }

        #endregion

        #region Public methods

        public virtual void Render(
            PageObject page, 
            ReportContentRender topRender, 
            CrystalHtmlTextWriter writer
            )
        {
            PreRender(page, topRender);
            RenderTable(m_Table, topRender, writer);
        }

        #region internal methods

        /// <summary>
        /// Each section adds its left and right edges as columns and its top and bottom edges as
        /// rows, and each visible object adds four more edges. Rows carry the section's back colour
        /// so that empty rows can be painted. Example: a section at x 0, width 8000, holding one
        /// object at x 2000, width 3000, yields columns 0, 2000, 5000 and 8000.
        /// </summary>
        protected virtual void CreateTable(
            PageObject page,
            ReportContentRender topRender)
        {
            SectionInstances lSections = page.SectionInstances;
            PageTableColumns32 lCols = m_Table.Columns;
            PageTableRows32 lRows = m_Table.Rows;

            int lPageTotalY = 0;
            for (int i = 0, iLim = lSections.Count; i < iLim; ++i)
            {
                SectionInstance lSection = lSections[i];

                // topRender is cast to ReportPageRender here, so any other top render throws. When
                // page sections are not rendered, headers after page 1 and footers before the last
                // page add no edges. Their heights collect in lPageTotalY, which is added to every
                // later row offset.
                if (!((ReportPageRender)topRender).NeedRenderPageSection)
                {
                    if (page.PageNumber != 1 && lSection.Kind == AreaSectionKind.PageHeader
                        ||
                        !page.LastPage && lSection.Kind == AreaSectionKind.PageFooter)
                    {
                        lPageTotalY += lSection.Size.Height;
                        continue;
                    }
                }
                ReportObjectInstances lObjects = lSection.ReportObjectInstances;
                PageTableColumn32 lCol = new PageTableColumn32();
                lCol.Offset = lSection.OffsetInPage.X;
                lCols.Add(lCol);
                PageTableRow32 lRow = new PageTableRow32();
                lRow.Offset = lSection.OffsetInPage.Y + lPageTotalY;
                lRow.BackGroundColor = lSection.BackColor;
                lRows.Add(lRow);

                for (int j = 0; j < lObjects.Count; j++)
                {

                    ReportObjectInstance lObj = lObjects[j];
                    // When a format is present, ObjectFormat.Visible overrides the instance's
                    // Visible flag. Hidden objects add no edges, and CreateCells makes no cell for
                    // them.
                    bool lVisible = lObj.Visible;
                    if (lObj.ObjectFormat != null) lVisible = lObj.ObjectFormat.Visible;
                    if (lVisible)
                    {
                        PageTableColumn32 lColL = new PageTableColumn32();
                        lColL.Offset = lObj.Offset.X + lSection.OffsetInPage.X;
                        lCols.Add(lColL);
                        PageTableColumn32 lColR = new PageTableColumn32();
                        lColR.Offset = lObj.Offset.X + lObj.Size.Width + lSection.OffsetInPage.X;
                        lCols.Add(lColR);

                        PageTableRow32 lRowT = new PageTableRow32();
                        lRowT.Offset = lObj.Offset.Y + lSection.OffsetInPage.Y + lPageTotalY;
                        lRowT.BackGroundColor = lSection.BackColor;
                        lRows.Add(lRowT);
                        PageTableRow32 lRowB = new PageTableRow32();
                        lRowB.Offset = lObj.Offset.Y + lObj.Size.Height + lSection.OffsetInPage.Y + lPageTotalY;
                        lRowB.BackGroundColor = lSection.BackColor;
                        lRows.Add(lRowB);

                    }
                }

                PageTableColumn32 lColR2 = new PageTableColumn32();
                lColR2.Offset = lSection.Size.Width + lSection.OffsetInPage.X;
                lCols.Add(lColR2);
                PageTableRow32 lRowB2 = new PageTableRow32();
                lRowB2.Offset = lSection.Size.Height + lSection.OffsetInPage.Y + lPageTotalY;
                lRowB2.BackGroundColor = lSection.BackColor;
                lRows.Add(lRowB2);
            }

            if (lSections.Count > 0)
            {
                // Sorting orders the offsets ascending and drops repeats, so a shared edge becomes
                // a single column or row. The column sort also sets each column's Percent.
                lCols.Sort();
                lRows.Sort();
            }
        }

        /// <summary>
        /// Repeats CreateTable's section walk, visibility test and offset sums exactly.
        /// GetPositionIndex returns -1 for any offset not already in the lists, and indexing lRows
        /// with -1 would throw.
        /// </summary>
        protected virtual void CreateCells(
            PageObject page, 
            ReportContentRender topRender)
        {
            SectionInstances lSections = page.SectionInstances;
            PageTableColumns32 lCols = m_Table.Columns;
            PageTableRows32 lRows = m_Table.Rows;

            int lPageTotalY = 0;
            for (int i = 0, iLim = lSections.Count; i < iLim; ++i)
            {
                SectionInstance lSection = lSections[i];

                if (!((ReportPageRender)topRender).NeedRenderPageSection)
                {
                    if (page.PageNumber != 1 && lSection.Kind == AreaSectionKind.PageHeader
                        ||
                        !page.LastPage && lSection.Kind == AreaSectionKind.PageFooter)
                    {
                        lPageTotalY += lSection.Size.Height;
                        continue;
                    }

                }
                ReportObjectInstances lObjects = lSection.ReportObjectInstances;
                for (int j = 0; j < lObjects.Count; j++)
                {
                    ReportObjectInstance lObj = lObjects[j];
                    bool lVisible = lObj.Visible;

                    if (lObj.ObjectFormat != null) lVisible = lObj.ObjectFormat.Visible;
                    if (lVisible)
                    {
                        int lRow = lRows.GetPositionIndex(lObj.Offset.Y + lSection.OffsetInPage.Y + lPageTotalY);
                        int lRow2 = lRows.GetPositionIndex(lObj.Offset.Y + lObj.Size.Height + lSection.OffsetInPage.Y +
                                                           lPageTotalY);
                        int lCol = lCols.GetPositionIndex(lObj.Offset.X + lSection.OffsetInPage.X);
                        int lCol2 = lCols.GetPositionIndex(lObj.Offset.X + lObj.Size.Width + lSection.OffsetInPage.X);

                        // The cell's Offset and ColSpan are column indexes, not twips, and RowSpan
                        // counts row gaps. Example: an object whose top and bottom are rows 2 and
                        // 5 and whose sides are columns 1 and 3 gets Offset 1, ColSpan 2 and
                        // RowSpan 3.
                        PageTableCell32 lCell = new PageTableCell32();
                        lCell.Offset = lCol;
                        lCell.ColSpan = lCol2 - lCol;
                        lCell.RowSpan = lRow2 - lRow;
                        lCell.ReportObject = lObj;
                        lCell.SectionOffsetInPage = lSection.OffsetInPage;

                        PageTableCells32 lCells = lRows[lRow].Cells;

                        lCells.Add(lCell);

                        // Each row the span covers below the top row gets a continuation cell with
                        // the same Offset and ColSpan but no ReportObject. RenderTable then skips
                        // those columns there instead of filling them; in the example above, rows
                        // 3 and 4 each get one.
                        for (int k = lRow; k < lRow2 - 1; k++)
                        {
                            PageTableCells32 lTempCells = lRows[k + 1].Cells;

                            PageTableCell32 lTempCell = new PageTableCell32();
                            lTempCell.Offset = lCol;
                            lTempCell.ColSpan = lCell.ColSpan;
                            lTempCells.Add(lTempCell);
                        }


                    }

                }
            }

            for (int i = 0; i < lRows.Count; i++)
            {
                // Each row's cells are ordered by starting column so RenderTable can walk them
                // left to right. Sort also drops a cell whose starting column repeats one already
                // in that row.
                lRows[i].Cells.Sort();
            }
        }

        #endregion
        // Here is the static code that render in html table, it is the same logical as the layoutCell by inline code.        
        public static void RenderTable(
            PageLayoutTable32 table, 
            ReportContentRender topRender, 
            CrystalHtmlTextWriter writer)
        {
            // Border, padding and spacing are zeroed and the table spans the full width, which is
            // the base the column percents are taken against.
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);

            // Render firt row: the crucial point
            if (table.Columns.Count > 1)
            {
                // Writes one empty cell per gap between adjacent column offsets. Each width is
                // formatted to three decimals in the invariant culture, such as 25.000%, so no
                // comma decimal separator appears.
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                {
                    for (int i = 0;
                        i < table.Columns.Count - 1;
                        // The last column is actually inclusive offset to the last report object, so we ignore it
                        i++)
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Width, String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:f3}", table.Columns[i].Percent) +
                                            PERCENT);
                        writer.RenderBeginTag(HtmlTextWriterTag.Td);
                        writer.RenderEndTag(); // </td>
                    }
                }
                writer.RenderEndTag();// </tr>
            }

            // render row: based on report objects
            for (int i = 0; (i < (table.Rows.Count - 1)); i++)
            {
                // Rows.Count - 1 gaps are rendered; the last row offset only closes the final gap.
                PageTableCells32 lCells = table.Rows[i].Cells;

                if (lCells.Count == 0)
                {
                    // A row with no cells becomes one spacer row of its own height spanning all
                    // columns, unless it is shorter than MINIMAL_HEIGHT. Example: offsets 1000 and
                    // 1100 give 100, which is below 120, so nothing is written.
                    int lCellHeight = (table.Rows[i + 1].Offset - table.Rows[i].Offset);
                    if (lCellHeight < MINIMAL_HEIGHT)
                        continue;


                    // The colour is queued before RenderBeginTag so it lands on the tr.
                    if (ReportObjectRender.HasColor(table.Rows[i].BackGroundColor))
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, ColorTranslator.ToHtml(table.Rows[i].BackGroundColor));
                    }

                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    {
                        int lCellWidth = table.Columns.Count - 1;
                        writer.writeAttributeInPixels(HtmlTextWriterAttribute.Height, lCellHeight);
                        // Colspan is written only above 1, since 1 is the HTML default.
                        if (lCellWidth > 1)
                        {
                            writer.AddAttribute(HtmlTextWriterAttribute.Colspan, lCellWidth.ToString());
                        }
                        writer.RenderBeginTag(HtmlTextWriterTag.Td);
                        writer.Write("&nbsp;");
                        writer.RenderEndTag();

                    }
                    writer.RenderEndTag();// </tr>

                }
                else
                {
                    if (ReportObjectRender.HasColor(table.Rows[i].BackGroundColor))
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, ColorTranslator.ToHtml(table.Rows[i].BackGroundColor));
                    }

                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    {
                        // x is the next column index not yet covered in this row. Each cell first
                        // gets a filler td for any gap before it, then moves x past its own span.
                        // Example: with 6 column gaps and cells at 1 spanning 2 and at 4 spanning
                        // 1, fillers cover columns 0, 3 and 5.
                        int x = 0;
                        for (int j = 0; j < lCells.Count; j++)
                        {
                            PageTableCell32 lCell = (PageTableCell32)lCells[j];

                            if (lCell.Offset > x)
                            {
                                int lCellWidth = lCell.Offset - x;
                                if (lCellWidth > 1)
                                {
                                    writer.AddAttribute(HtmlTextWriterAttribute.Colspan, lCellWidth.ToString());
                                }
                                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                                writer.Write("&nbsp;");
                                writer.RenderEndTag(); // </td>
                            }
                            x = lCell.Offset + lCell.ColSpan;

                            // Continuation cells from row spans have no ReportObject, so they only
                            // advance x and write nothing.
                            if (lCell.ReportObject != null)
                            {
                                ReportObjectRender lRender =
                                    ReportContentRender.CreateObjectRender(lCell.ReportObject, topRender);
                                if (lRender != null)
                                {
                                    // The cell's handlers are attached before Render, so any
                                    // object tag or detail tag event raised while rendering
                                    // reaches this cell, which holds the object's spans and
                                    // adornment.
                                    lRender.BeforeRenderObjectTag +=
                                        new BeforeRenderObjectTagEventHandler(lCell.OnBeforeRenderObjectTag);
                                    lRender.BeforeRenderDetailTag +=
                                        new RenderDetailTagEventHandler(lCell.OnBeforeRenderDetailTag);
                                    lRender.AfterRenderDetailTag +=
                                        new RenderDetailTagEventHandler(lCell.OnAfterRenderDetailTag);
                                    lRender.SectionOffsetInPage = lCell.SectionOffsetInPage;
                                    lRender.Render(lCell.ReportObject, topRender, writer);
                                }
                            }
                        }

                        // A trailing filler up to the last column gap completes the row.
                        if (x < table.Columns.Count - 1)
                        {
                            int lCellWidth = table.Columns.Count - 1 - x;
                            if (lCellWidth > 1)
                            {
                                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, lCellWidth.ToString());
                            }
                            writer.RenderBeginTag(HtmlTextWriterTag.Td);
                            writer.Write("&nbsp;");
                            writer.RenderEndTag(); // </td>
                        }
                    }
                    writer.RenderEndTag();// </tr>
                }
            }
            writer.RenderEndTag(); // </table>
        }
        #endregion
    }
	#endregion
}
