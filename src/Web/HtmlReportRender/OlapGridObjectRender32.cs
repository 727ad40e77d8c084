using System;
using System.Web.UI;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
	/// <summary>
	/// Lays out an OLAP grid as an outer table with a heading table built from the section head's
	/// objects, placed beside or above the grid.
	/// </summary>
	internal class OlapGridObjectRender32 : GridObjectRender32
	{
		/// <summary>
		/// The heading table is built during PreRender and only read during RenderContent, so
		/// PreRender must run first on the same instance.
		/// </summary>
		private PageLayoutTable32 m_HeadingTable = new PageLayoutTable32();
		public OlapGridObjectRender32()
		{

		}

		protected override void PreRender( ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer )
		{
			if( !(reportObject is OlapGridObjectInstance) )
			{
				throw new System.ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			}
			OlapGridObjectInstance gridObject = (OlapGridObjectInstance)reportObject;
			// Columns and rows must exist and be sorted before cells are placed, because cell
			// placement looks up their indices.
			CreateHeadingTable( gridObject);
			CreateHeadingTableCells( gridObject ); 
			base.PreRender(gridObject.GridObjectInstance, topRender, writer);
		}

		protected override void RenderContent( ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer )
		{
			if( !(reportObject is OlapGridObjectInstance) )
			{
				throw new System.ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			}

			RenderDetailTagEvent beforeRenderDetailTagEvent = new RenderDetailTagEvent(writer, false);
			OnBeforeRenderDetailTag(beforeRenderDetailTagEvent);

			// In order to have a better control of the display, we will display Olap table in a big
			// table.  In this big table, we will display Olap head on top of the table,then display
			// the Olap grid below with indent.

			bool isHeadInSameRow = IsHeadingInSameRow(reportObject);

			// generate a table first
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			// generate a row in this table to hold Olap head
			writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.RenderBeginTag(HtmlTextWriterTag.Td);

			// render the Olap head
			PageRender32.RenderTable(m_HeadingTable, topRender, writer);

			writer.RenderEndTag();		// hold Olap head

			// When the grid is not at the top of the object, the head row is closed and the grid
			// goes into a second row. Otherwise the grid cell shares the head's row.
			if (!isHeadInSameRow)
			{
				// Olap head is in the seperate row from Olap grid
				// end the Olap head row
				writer.RenderEndTag();

				// generate another row to hold Olap grid
				writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			}

			// render the Olap grid
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			OlapGridObjectInstance olapGrid = (OlapGridObjectInstance) reportObject;
			base.RenderContent(olapGrid.GridObjectInstance, topRender, writer);
			writer.RenderEndTag();
                  
			// This closes whichever row is still open, the shared one or the second one.
			writer.RenderEndTag();		// hold Olap grid
			writer.RenderEndTag();		// table

			RenderDetailTagEvent afterRenderDetailTagEvent = new RenderDetailTagEvent(writer, false);
			OnAfterRenderDetailTag(afterRenderDetailTagEvent);
		}

		private void CreateHeadingTable( OlapGridObjectInstance gridObject )
		{
			OlapGridSectionHeadInstance oghead = gridObject.OlapSectionHead;
			
			PageTableColumns32 columns = m_HeadingTable.Columns;
			PageTableRows32 rows = m_HeadingTable.Rows;

			// Create columns and rows for OLAP table head
			PageTableColumn32 col = new PageTableColumn32();
			col.Offset = 0;
			columns.Add(col);

			PageTableRow32 row = new PageTableRow32();
			row.Offset = 0;
			row.BackGroundColor = oghead.Adornment.BackColor;
			rows.Add(row);

			for (int i = 0; i < oghead.ReportObjectInstances.Count; i++)
			{
				ReportObjectInstance roi = oghead.ReportObjectInstances[i];
				// Format visibility, when present, overrides the object's own Visible flag, and
				// hidden objects add no boundaries.
				bool visible = roi.Visible;
				if( roi.ObjectFormat != null )
					visible = roi.ObjectFormat.Visible;
				if(!visible)
					continue;
				PageTableColumn32 col1 = new PageTableColumn32();
				col1.Offset = roi.Offset.X;
				columns.Add(col1);
				
				PageTableColumn32 col2 = new PageTableColumn32();
				col2.Offset = roi.Offset.X + roi.Size.Width;
				columns.Add(col2);

				PageTableRow32 row1 = new PageTableRow32();
				// The start and end rows both use the absolute Offset.Y, which is what cells are
				// looked up by.
				row1.Offset = roi.Offset.Y;
				row1.BackGroundColor = oghead.Adornment.BackColor;
				rows.Add(row1);

				PageTableRow32 row2 = new PageTableRow32();
				row2.Offset = roi.Offset.Y + roi.Size.Height;
				row2.BackGroundColor = oghead.Adornment.BackColor;
				rows.Add(row2);			
			}

			PageTableColumn32 colend = new PageTableColumn32();
			colend.Offset = oghead.Size.Width;
			columns.Add(colend);
			
			PageTableRow32 rowend = new PageTableRow32();
			rowend.Offset = oghead.Size.Height;
			rowend.BackGroundColor = oghead.Adornment.BackColor;
			rows.Add(rowend);

			// Sorting puts the boundaries in position order, which is what the index lookups rely
			// on.
			columns.Sort();
			rows.Sort();
		}

		private void CreateHeadingTableCells( OlapGridObjectInstance gridObject )
		{
			OlapGridSectionHeadInstance oghead = gridObject.OlapSectionHead;
			
			PageTableColumns32 columns = m_HeadingTable.Columns;
			PageTableRows32 rows = m_HeadingTable.Rows;
			
			for (int i = 0; i < oghead.ReportObjectInstances.Count; i++)
			{
				ReportObjectInstance roi = oghead.ReportObjectInstances[i];
				bool visible = roi.Visible;
				if( roi.ObjectFormat != null ) 
					visible = roi.ObjectFormat.Visible;
				if(!visible)
					continue;
				// Spans are counted in boundaries. For example, an object from column boundary 1
				// to 3 gets ColSpan 2.
				int startRowIndex = rows.GetPositionIndex(roi.Offset.Y);
				int endRowIndex = rows.GetPositionIndex(roi.Offset.Y + roi.Size.Height);
				int startColumnIndex = columns.GetPositionIndex(roi.Offset.X);
				int endColumnIndex = columns.GetPositionIndex(roi.Offset.X + roi.Size.Width);
				
				PageTableCell32 cell = new PageTableCell32();         
				cell.Offset = startColumnIndex;
				cell.ColSpan = endColumnIndex - startColumnIndex;
				cell.RowSpan = endRowIndex - startRowIndex;
				cell.ReportObject = roi;
					
				PageTableCells32 cells1 = rows[startRowIndex].Cells;
				cells1.Add(cell);

				// Span to cells
				for (int j = startRowIndex; j < endRowIndex - 1; j++)
				{
					PageTableCells32 cells2 = rows[j + 1].Cells;
					PageTableCell32 cellSpan = new PageTableCell32();
					cellSpan.Offset = startColumnIndex;
					cellSpan.ColSpan = cell.ColSpan;
					cells2.Add(cellSpan);
				}
			}
			for (int k = 0; k < rows.Count; k++)
			{
				// Cells are sorted so each row lists them in order no matter which object added
				// them.
				rows[k].Cells.Sort();
			}
		}

		private bool IsHeadingInSameRow( ReportObjectInstance reportObject )
		{
			// This function will determine whether the Olap head is in the same row as the Olap grid,
			// if it is the same row, we will put them in the same table
			// Or else, we will put them in seperate tables.
			if( !(reportObject is OlapGridObjectInstance) )
			{
				throw new System.ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			}

			OlapGridObjectInstance olapGrid = (OlapGridObjectInstance) reportObject;
			// A grid at Y offset 0 starts level with the head, so both go in one row.
			return olapGrid.GridObjectInstance.Offset.Y == 0;
		}
	}
}
