/*
 * Renders a grid report object as nested HTML tables. PreRender must run before RenderContent.
 * PreRender sizes m_Table from the largest row and column numbers among the grid's objects and
 * places each object in its cell. It then paints backgrounds from the grid's row, column and label
 * areas, merges label ranges into spanning cells and flags an upper-left block as fake.
 * RenderContent walks m_Table row by row, writing one TD per cell not covered by a span, and hands
 * each contained object to the renderer that ReportContentRender.CreateObjectRender picks for it.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Security;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using AlraLios;
using AlraLios.ReportSource;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.HtmlReportRender
{
    internal class GridObjectRender32 : ReportObjectRender
    {
		/// <summary>
		/// Layout built by PreRender and read by RenderContent; every cell added to it is a
		/// GridTableCell32.
		/// </summary>
		private PageLayoutTable32 m_Table = new PageLayoutTable32();

		public GridObjectRender32()
		{
		}

		protected override void PreRender(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			if(!(reportObject is GridObjectInstance))
				throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));

			GridObjectInstance gr = (GridObjectInstance)reportObject;

			// The order matters: InitCells indexes the rows and cells that CreateTable made, and
			// MarkFakeCells indexes the same table.
			CreateTable(gr);
			InitCells(gr);
			MarkFakeCells(gr);
		}

		protected override void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
		{
			if(!(reportObject is GridObjectInstance))
				throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));

			RenderDetailTagEvent ev = new RenderDetailTagEvent(writer, false);
			OnBeforeRenderDetailTag(ev);

			GridObjectInstance gr = (GridObjectInstance)reportObject;
			// Explicit border and spacing attributes are written only when the grid has grid
			// lines.
			if (gr.GridLineInstances.Count > 0)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Height, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			// Rows share the height equally, so four rows give "25%" each; CreateTable always
			// makes at least one row, so after PreRender the divisor is not zero.
			float rowPart = 100.0f/m_Table.Rows.Count;
			string rowHeight = rowPart.ToString() + "%";
			for(int rn = 0; rn < m_Table.Rows.Count; rn++)
			{
				PageTableCells32 cells = m_Table.Rows[rn].Cells;

				writer.AddAttribute(HtmlTextWriterAttribute.Height, rowHeight);
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);

				for(int cn = 0; cn < cells.Count; cn++)
				{
					GridTableCell32 cell = (GridTableCell32) cells[cn];
					// Cells covered by another cell's rowspan or colspan write no TD, leaving room
					// for the anchor cell's spans.
					if(cell.IsSpaned)
						continue;

					// Fake cells still produce a TD, but without span or colour attributes.
					if (!cell.IsFake)
					{
						if(cell.ColSpan > 1)
							writer.AddAttribute(HtmlTextWriterAttribute.Colspan, cell.ColSpan.ToString());
						if(cell.RowSpan > 1)
							writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, cell.RowSpan.ToString());
						if(ReportObjectRender.HasColor(cell.BackGroundColor))
						{
							writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, ColorTranslator.ToHtml(cell.BackGroundColor));
						}
					}

					if(cell.ReportObjects.Count == 0)
					{
						writer.RenderBeginTag(HtmlTextWriterTag.Td);
						
						writer.RenderEndTag(); // </TD>
					}
					else
					{
						writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "true");
						writer.RenderBeginTag(HtmlTextWriterTag.Td);
						
						writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
						writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
						writer.RenderBeginTag(HtmlTextWriterTag.Table);
						// Each object gets its own row of an inner table; when no renderer is
						// created, that row stays empty.
						for(int i = 0; i < cell.ReportObjects.Count; i++)
						{
							writer.RenderBeginTag(HtmlTextWriterTag.Tr);
							ReportObjectRender objRender = ReportContentRender.CreateObjectRender(cell.ReportObjects[i], topRender);
							if(objRender !=  null)
							{
								objRender.Render(cell.ReportObjects[i], topRender, writer);
							}
							writer.RenderEndTag(); // </TR>
						}
						writer.RenderEndTag(); // </TABLE>
						
						writer.RenderEndTag(); // </TD>
					}
				}
				writer.RenderEndTag(); // </TR>
			}
			
			writer.RenderEndTag(); // </TABLE>

			RenderDetailTagEvent evEnd = new RenderDetailTagEvent(writer, false);
			OnAfterRenderDetailTag(evEnd);
		}

		/// <summary>
		/// Objects of any other kind keep row and column 0, so they land in the first cell.
		/// </summary>
		protected void GetObjectColNandRowN(ReportObjectInstance reportObjectInGrid, out int colN, out int rowN)
		{
			colN = rowN = 0;

			switch(reportObjectInGrid.Kind)
			{
				case ReportObjectInstanceKind.FieldInstanceInGridObject:
					colN = ((FieldInstanceInGridObject) reportObjectInGrid).ColumnNumber;
					rowN = ((FieldInstanceInGridObject) reportObjectInGrid).RowNumber;
					break;

				case ReportObjectInstanceKind.NumericFieldInstanceInGridObject:
					colN = ((NumericFieldInstanceInGridObject) reportObjectInGrid).ColumnNumber;
					rowN = ((NumericFieldInstanceInGridObject) reportObjectInGrid).RowNumber;
					break;

				case ReportObjectInstanceKind.TextInstanceInGridObject:
				case ReportObjectInstanceKind.TextFieldInstanceInGridObject:
					colN = ((TextInstanceInGridObject) reportObjectInGrid).ColumnNumber;
					rowN = ((TextInstanceInGridObject) reportObjectInGrid).RowNumber; 
					break;
			}
		}

		/// <summary>
		/// Example: largest numbers column 2 and row 1 give 2 rows of 3 cells; a grid with no
		/// objects gets a single cell.
		/// </summary>
		private void CreateTable(GridObjectInstance gridObject)
		{
			int maxColN = 0;
			int maxRowN = 0;
			for(int i = 0; i < gridObject.ReportObjectInstances.Count; i++)
			{
				ReportObjectInstance reportObjectInGrid = gridObject.ReportObjectInstances[i];
				int rowN=0, colN=0;
				GetObjectColNandRowN(reportObjectInGrid, out colN, out rowN);
				if(maxColN < colN)
					maxColN = colN;
				if(maxRowN < rowN)
					maxRowN = rowN;
			}

			for(int rn = 0; rn <= maxRowN; rn++)
			{
				PageTableRow32 row = new PageTableRow32();
				row.Offset = rn;
				m_Table.Rows.Add(row);
				for(int cn = 0; cn <= maxColN; cn++)
				{
					GridTableCell32 cell = new GridTableCell32();
					cell.Offset = cn;
					row.Cells.Add(cell);
				}
			}
		}

		private void InitCells(GridObjectInstance gridObject)
		{
			PageTableRows32 rows = m_Table.Rows;
			for(int i = 0; i < gridObject.ReportObjectInstances.Count; i++)
			{
				ReportObjectInstance reportObjectInGrid = gridObject.ReportObjectInstances[i];
				int rowN=0, colN=0;
				GetObjectColNandRowN(reportObjectInGrid, out colN, out rowN);

				// Objects with the same row and column share one cell and are stacked in its inner
				// table when rendered.
				GridTableCell32 cell = (GridTableCell32) rows[rowN].Cells[colN];
				cell.ReportObjects.Add(reportObjectInGrid);
			}


			// Row areas are coloured first, column areas next and labels last, so where they
			// overlap a later pass overwrites the earlier colour.
			GridRowColumnAreas areas = gridObject.RowColumnAreas;
			int indexGrandTotal = -1;
			for(int i = 0; i < areas.Count; i++)
			{
				if (areas[i].IsForRow)
				{
					// Only the last grand-total row area is kept; it is applied after the column
					// pass, and to the row object rather than its cells.
					if (areas[i].GrandTotal)
						indexGrandTotal = i;
					else if(areas[i].RowOrColumnNumber < m_Table.Rows.Count)
					{
						PageTableRow32 thisRow = m_Table.Rows[areas[i].RowOrColumnNumber];
						for(int celln = 0; celln < thisRow.Cells.Count; celln++)
						{
							// Row areas are applied without a HasColor check, unlike the column
							// areas below.
							thisRow.Cells[celln].BackGroundColor = areas[i].BackColor;
						}
					}
				}
			}

			for(int i = 0; i < areas.Count; i++)
			{
				if (!areas[i].IsForRow && ReportObjectRender.HasColor(areas[i].BackColor))
				{
					for(int rown=0; rown < m_Table.Rows.Count; rown++)
					{
						// An area whose column number lies beyond the table is skipped.
						if (areas[i].RowOrColumnNumber < m_Table.Rows[rown].Cells.Count)
							m_Table.Rows[rown].Cells[areas[i].RowOrColumnNumber].BackGroundColor = areas[i].BackColor;
					}
				}
			}

			if(indexGrandTotal > -1)
				if (areas[indexGrandTotal].RowOrColumnNumber < m_Table.Rows.Count) 
				{
					m_Table.Rows[areas[indexGrandTotal].RowOrColumnNumber].BackGroundColor = areas[indexGrandTotal].BackColor;
				}
            
			for(int i = 0; i < areas.Count; i++)
			{
				if(areas[i] is GridRowColumnLabel)
				{
					GridRowColumnLabel lbl = (GridRowColumnLabel) areas[i];
					{
						// A label lying wholly inside the table is merged; one reaching past the
						// last row or column is ignored. Every row has the same cell count, so the
						// start row's count stands for all rows.
						if(lbl.StartRowN < m_Table.Rows.Count &&
						   lbl.EndRowN < m_Table.Rows.Count &&
						   lbl.StartColumnN < m_Table.Rows[lbl.StartRowN].Cells.Count &&
						   lbl.EndColumnN < m_Table.Rows[lbl.StartRowN].Cells.Count
							)
						{
							for(int rown = lbl.StartRowN; rown <= lbl.EndRowN; rown++)
							{
								for(int celln = lbl.StartColumnN; celln <= lbl.EndColumnN; celln++)
								{
									m_Table.Rows[rown].Cells[celln].BackGroundColor = lbl.BackColor;
									((GridTableCell32)m_Table.Rows[rown].Cells[celln]).IsSpaned = true;
								}
							}
							// Example: a label from row 1, column 2 to row 3, column 2 gives its
							// anchor cell RowSpan 3 and ColSpan 1. The anchor's IsSpaned flag is
							// then cleared so it alone is rendered.
							m_Table.Rows[lbl.StartRowN].Cells[lbl.StartColumnN].RowSpan = lbl.EndRowN - lbl.StartRowN + 1;
							m_Table.Rows[lbl.StartRowN].Cells[lbl.StartColumnN].ColSpan = lbl.EndColumnN - lbl.StartColumnN + 1;
							((GridTableCell32)m_Table.Rows[lbl.StartRowN].Cells[lbl.StartColumnN]).IsSpaned = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Marks as fake the cells above the topmost label row and left of the leftmost label
		/// column. Example: labels starting at (row 2, column 1) and (row 1, column 3) give
		/// minimums row 1 and column 1, so only cell (0,0) is fake.
		/// </summary>
		private void MarkFakeCells(GridObjectInstance gridObject)
		{
			GridRowColumnAreas areas = gridObject.RowColumnAreas;
			int minStartColN = 10000;
			int minStartRowN = 10000;
			for(int i = 0; i < areas.Count; i++)
			{
				if(areas[i] is GridRowColumnLabel)
				{
					GridRowColumnLabel lbl = (GridRowColumnLabel) areas[i];
					{				
						if (lbl.StartColumnN < minStartColN)
						{
							minStartColN = lbl.StartColumnN;
						}

						if (lbl.StartRowN < minStartRowN)
						{
							minStartRowN = lbl.StartRowN;
						}
					}
				}
			}

			// Without labels both minimums fall back to 0, and no cell is marked.
			if(minStartColN == 10000)
				minStartColN = 0;
			if(minStartRowN == 10000)
				minStartRowN = 0;

			for(int rown = 0; rown < minStartRowN; rown++)
			{
				for(int celln = 0; celln < minStartColN; celln++)
				{
						((GridTableCell32)m_Table.Rows[rown].Cells[celln]).IsFake = true;
				}
			}
		}
    }
}
