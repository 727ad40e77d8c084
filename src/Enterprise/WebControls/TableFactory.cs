using System;
using System.Web.UI.WebControls;

namespace  AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// A factory to hide the details of HTML table creation and array 
	/// handling.  
	/// </summary>
	/// <remarks>
	/// This class is designed to hide the masses of boilerplate code 
	/// for creating Table HTML.  It is designed to facilitate row/cell
	/// abstraction.
	/// 
	/// For any kind of complex use, TableFactory is much better at 
	/// managing the HTML tables as objects rather than raw HTML.
	/// </remarks>
	internal class TableFactory
	{
		private Table table = null;

		/// <summary>
		/// Initialize a new instance using the number of table rows and number
		/// of columns as the cell structure.
		/// </summary>
		/// <param name="r">Row count</param>
		/// <param name="c">Column count</param>
		internal TableFactory(int r, int c)
		{
			// Builds a full r by c grid up front; zero or negative counts give an empty table or
			// empty rows.
			table = new Table();
			for(int row=0;row<r;row++)
			{
				TableRow tr = new TableRow();
				table.Rows.Add(tr);
				for(int column=0;column<c;column++)
				{
					TableCell tcell = new TableCell();
					tr.Cells.Add(tcell);
				}
			}
		}

		/// <summary>
		/// Returns the actual Table object
		/// </summary>
		/// <returns>Table object</returns>
		internal Table GetTable()
		{
			return table;
		}

		/// <summary>
		/// Returns the TableRow at the given index.
		/// </summary>
		/// <param name="row">Row index</param>
		/// <returns>TableRow object</returns>
		internal TableRow GetTableRow(int row)
		{
			// Index must lie in 0 to Rows.Count - 1.
			if( row >= table.Rows.Count || row < 0)
				throw new ArgumentOutOfRangeException("row");
			
			return table.Rows[row];
		}

		internal TableCell GetTableCell(int row, int column)
		{
			if( row >= table.Rows.Count || row < 0)
				throw new ArgumentOutOfRangeException("row");
			// Rows can have different cell counts after a merge, so the column is checked against
			// this row only.
			if( column >= table.Rows[row].Cells.Count || column < 0)
				throw new ArgumentOutOfRangeException("column");
			
			return table.Rows[row].Cells[column];
		}

		/// <summary>
		/// Replaces numc cells starting at startc with one cell that spans them. The span is
		/// clipped at the row end: with 5 cells, startc 3 and numc 4, endc becomes 4 and the span
		/// is 2. A numc of 0 or 1 removes nothing and sets the span to 1.
		/// </summary>
		internal void MergeTableCells(int row, int startc, int numc)
		{
			if( row >= table.Rows.Count || row < 0)
				throw new ArgumentOutOfRangeException("row");
			if(startc >= table.Rows[row].Cells.Count || startc < 0)
				throw new ArgumentOutOfRangeException("startc");

			TableRow tr = table.Rows[row];
			int endc = startc + numc - 1;
			endc = endc > tr.Cells.Count - 1 ? tr.Cells.Count - 1: endc;

			// Removing at startc + 1 each pass works because the next cell slides into that slot;
			// the loop counter only sets how many are removed.
			for(int i=startc+1; i<=endc; i++)
				tr.Cells.RemoveAt(startc + 1);

			TableCell tc = tr.Cells[startc];
			tc.ColumnSpan = endc - startc + 1;
		}
	}
}
