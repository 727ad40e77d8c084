/*
 * Turns a crosstab grid object into HTML. The grid's row/column labels and the report objects
 * placed in its cells are gathered into a table model (TableRenderer, then RowRenderer, then
 * CellRenderer), all keyed by row and column number. PreRender builds that model and RenderContent
 * writes it out, then throws it away, so each grid needs PreRender before its RenderContent. The
 * same table is written whether or not topRender.RenderCrosstabAsTable is set; that flag changes
 * only the table and cell styling. When the flag is off, absolutely positioned background divs for
 * the row/column areas and the grid lines are also drawn over the table.
 */
namespace AlraLios.Web.HtmlReportRender
{
    using AlraLios.FenraBex.ViewerObjectModel;
    using AlraLios.Shared;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Web.UI;

    internal class GridObjectRender : ReportObjectRender
    {
        /// <summary>
        /// Z-index offsets above the grid's own Z_Index set the stacking order: plain area
        /// backgrounds at +1, grand-total area backgrounds at +2, the table and its cell contents
        /// at +3, and grid lines on top at +4.
        /// </summary>
        private static readonly int GRID_AREA_Z_INDEX_OFFSET = 1;
        private static readonly int GRID_AREA_GRAND_TOTAL_Z_INDEX_OFFSET = 2;
        private static readonly int CONTENT_Z_INDEX_OFFSET = 3;
        private static readonly int LINE_Z_INDEX_OFFSET = 4;
        /// <summary>
        /// Built and filled in PreRender, then written, disposed and set to null in RenderContent,
        /// so it only lives between those two calls for one grid.
        /// </summary>
        private TableRenderer m_TableRenderer;

        public GridObjectRender() : base()
        {
        }

        protected override bool isTransparentBgNeeded(Adornment adornment)
        {
            return false;
        }

        protected override int GetReportObjectTag(ReportObjectInstance reportObject)
        {
            return 0x1f5;
        }

        protected override bool NeedRenderEndTag(ReportObjectInstance reportObject)
        {
            return false;
        }

        /// <summary>
        /// Checks the type first and throws an ArgumentException with a localized message for
        /// anything that is not a GridObjectInstance. It then sets up a fresh TableRenderer with
        /// the grid's absolute offset, clip bounds, group counts and indentation flags. Labels are
        /// added before report objects, but either order gives the same spans, because both find or
        /// create the same cell by row and column number.
        /// </summary>
        protected override void PreRender(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            if (!(reportObject is GridObjectInstance))
            {
                throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
            }
            GridObjectInstance instance = (GridObjectInstance)reportObject;
            // The table's z-index is derived from this one, so Z_Index has to be set before the
            // table renderer is set up.
            base.Z_Index = topRender.GetReportObjectZIndex(reportObject);
            this.m_TableRenderer = new TableRenderer();
            this.m_TableRenderer.Z_Index = base.Z_Index + CONTENT_Z_INDEX_OFFSET;
            // The table's parent offset is this renderer's parent offset plus the grid's own
            // offset. Cell contents drawn in absolute mode are then placed relative to the grid's
            // top-left corner.
            this.m_TableRenderer.ParentOffsetXInTwips = base.ParentOffsetXInTwips + instance.Offset.X;
            this.m_TableRenderer.ParentOffsetYInTwips = base.ParentOffsetYInTwips + instance.Offset.Y;
            this.m_TableRenderer.NColumnGroups = instance.NumberOfColumnGroups;
            this.m_TableRenderer.NRowGroups = instance.NumberOfRowGroups;
            this.m_TableRenderer.RowGroupIndentationEnabled = instance.RowGroupIndentationEnabled;
            this.m_TableRenderer.ColumnGroupIndentationEnabled = instance.ColumnGroupIndentationEnabled;
            this.m_TableRenderer.RightClipInTwips = base.RightClipInTwips;
            this.m_TableRenderer.BottomClipInTwips = base.BottomClipInTwips;
            // Only GridRowColumnLabel areas go into the table model, where they only set cell
            // spans. Other area kinds are drawn only as background divs in RenderContent.
            for (int i = 0; i < instance.RowColumnAreas.Count; i++)
            {
                GridRowColumnArea area = instance.RowColumnAreas[i];
                if (area is GridRowColumnLabel)
                {
                    this.m_TableRenderer.addGridLabel((GridRowColumnLabel)area);
                }
            }
            // Only instances that implement IObjectInGrid carry a RowNumber and ColumnNumber, so
            // any other contained object is not placed in the table.
            for (int j = 0; j < instance.ReportObjectInstances.Count; j++)
            {
                if (instance.ReportObjectInstances[j] is IObjectInGrid)
                {
                    this.m_TableRenderer.addReportObject((IObjectInGrid)instance.ReportObjectInstances[j]);
                }
            }
        }

        /// <summary>
        /// Writes the table built in PreRender, then disposes it and clears the field. If PreRender
        /// did not run first, or this is a second call, no table is written. In absolute mode
        /// (RenderCrosstabAsTable false) it then paints each area's background and each grid line
        /// as separate positioned elements above or below the table by z-index.
        /// </summary>
        protected override void RenderContent(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            if (!(reportObject is GridObjectInstance))
            {
                throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
            }
            if (this.m_TableRenderer != null)
            {
                this.m_TableRenderer.Render(topRender, writer);
                this.m_TableRenderer.dispose();
                this.m_TableRenderer = null;
            }
            if (!topRender.RenderCrosstabAsTable)
            {
                GridObjectInstance instance = (GridObjectInstance)reportObject;
                int num = 0;
                while (num < instance.RowColumnAreas.Count)
                {
                    GridRowColumnArea gridRowColumnArea = instance.RowColumnAreas[num];
                    this.RenderGridRowColumnArea(gridRowColumnArea, instance.Offset, writer);
                    num++;
                }
                int index = 0;
                while (index < instance.GridLineInstances.Count)
                {
                    LineObjectInstance lineInstance = instance.GridLineInstances[index];
                    // A new LineObjectRender is made for each line, and each one gets the grid's
                    // line z-index, its clip bounds, and the same absolute offset the table uses,
                    // so lines line up with the cell contents.
                    LineObjectRender dyna = new LineObjectRender();
                    dyna.Z_Index = base.Z_Index + LINE_Z_INDEX_OFFSET;
                    dyna.RightClipInTwips = base.RightClipInTwips;
                    dyna.BottomClipInTwips = base.BottomClipInTwips;
                    dyna.ParentOffsetXInTwips = base.ParentOffsetXInTwips + instance.Offset.X;
                    dyna.ParentOffsetYInTwips = base.ParentOffsetYInTwips + instance.Offset.Y;
                    dyna.Render(lineInstance, topRender, writer);
                    index++;
                }
            }
        }

        /// <summary>
        /// Emits an empty positioned div filled with the area's back color. Areas for which
        /// HasColor is false produce no output. Grand-total areas get a z-index one step above
        /// plain areas, so where they overlap the grand-total background shows. The position adds
        /// the area's offset to the parent and grid offsets; for example, an area X of 100 with a
        /// parent X of 1440 and a grid X of 200 gives 1740 twips.
        /// </summary>
        protected virtual void RenderGridRowColumnArea(GridRowColumnArea gridRowColumnArea, TwipPoint offset, CrystalHtmlTextWriter writer)
        {
            if (ReportObjectRender.HasColor(gridRowColumnArea.BackColor))
            {
                if (gridRowColumnArea.GrandTotal)
                {
                    // The value written under the FW_MEDIUM style key is the layered z-index, not
                    // a weight.
                    writer.AddStyleAttribute(StyleKey.FW_MEDIUM, (Z_Index + GRID_AREA_GRAND_TOTAL_Z_INDEX_OFFSET).ToString());
                }
                else
                {
                    writer.AddStyleAttribute(StyleKey.FW_MEDIUM, (Z_Index + GRID_AREA_Z_INDEX_OFFSET).ToString());
                }
                int x = gridRowColumnArea.Offset.X + ParentOffsetXInTwips + offset.X;
                int y = gridRowColumnArea.Offset.Y + ParentOffsetYInTwips + offset.Y;
                writer.writeActualTwipsPositionSize(gridRowColumnArea.Size.Width, gridRowColumnArea.Size.Height, x, y);
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(gridRowColumnArea.BackColor));
                // Raw Attributes.
                writer.AddStyleAttribute(StyleKey.BACKGROUND_COLOR, ColorTranslator.ToHtml(gridRowColumnArea.BackColor));
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.RenderEndTag();
            }
        }

        /// <summary>
        /// Sparse table model for one grid. Rows are created only when a label or object falls in
        /// them, and the min/max row and column numbers seen so far set the loop bounds for
        /// rendering and disposal. Gaps inside those bounds are either filled with empty cells or
        /// left out, depending on header status and the indentation flags.
        /// </summary>
        private class TableRenderer
        {
            /// <summary>
            /// Maps a row number, boxed as a short key, to its RowRenderer. A missing key returns
            /// null from the indexer, and getRow relies on that.
            /// </summary>
            private Hashtable m_rows;
            private int m_parentOffsetXInTwips = 0;
            private int m_parentOffsetYInTwips = 0;
            private int m_rightClipInTwips = 0;
            private int m_bottomClipInTwips = 0;
            /// <summary>
            /// Max starts at short.MinValue and min at short.MaxValue, so the first
            /// updateTableRowColCount call sets both bounds. If nothing is added, min stays above
            /// max, every row and column loop runs zero times, and only an empty TABLE element is
            /// written.
            /// </summary>
            private short m_maxRowNumber = short.MinValue;
            private short m_maxColNumber = short.MinValue;
            private short m_minRowNumber = 0x7fff;
            private short m_minColNumber = 0x7fff;
            private int m_nRowGroups = 0;
            private int m_nColumnGroups = 0;
            private bool m_rowGroupIndentationEnabled = false;
            private bool m_columnGroupIndentationEnabled = false;
            private int m_zIndex = 0;

            public TableRenderer()
            {
                this.m_rows = new Hashtable(10);
            }

            public int RightClipInTwips
            {
                get
                {
                    return this.m_rightClipInTwips;
                }
                set
                {
                    this.m_rightClipInTwips = value;
                }
            }

            public int BottomClipInTwips
            {
                get
                {
                    return this.m_bottomClipInTwips;
                }
                set
                {
                    this.m_bottomClipInTwips = value;
                }
            }

            /// <summary>
            /// A label is registered in the row and column where it starts, and the table bounds
            /// grow to include that start cell only, not its end row or end column. The row then
            /// turns the label's extent into spans on that start cell.
            /// </summary>
            public void addGridLabel(GridRowColumnLabel label)
            {
                short startRowN = label.StartRowN;
                short startColumnN = label.StartColumnN;
                if (!this.isRowAdded(startRowN))
                {
                    this.addNewRow(startRowN);
                }
                this.updateTableRowColCount(startRowN, startColumnN);
                RowRenderer row = this.getRow(startRowN);
                row.addGridLabel(label);
            }

            /// <summary>
            /// Creates the object's row if needed, widens the table bounds, and hands the object to
            /// the row, which files it in the cell for its ColumnNumber. Several objects with the
            /// same row and column share one cell and are rendered in the order they were added.
            /// </summary>
            public void addReportObject(IObjectInGrid obj)
            {
                short rowNumber = obj.RowNumber;
                short columnNumber = obj.ColumnNumber;
                if (!this.isRowAdded(rowNumber))
                {
                    this.addNewRow(rowNumber);
                }
                this.updateTableRowColCount(rowNumber, columnNumber);
                RowRenderer row = this.getRow(rowNumber);
                row.addReportObject(obj);
            }

            /// <summary>
            /// The three steps run in this order so the attributes queued in RenderStyle are in
            /// place before RenderContent opens the TABLE tag they belong to.
            /// </summary>
            public void Render(ReportContentRender topRender, CrystalHtmlTextWriter writer)
            {
                this.PreRender(topRender, writer);
                this.RenderStyle(topRender, writer);
                this.RenderContent(topRender, writer);
            }

            private void PreRender(ReportContentRender topRender, CrystalHtmlTextWriter writer)
            {
            }

            public int Z_Index
            {
                get
                {
                    return this.m_zIndex;
                }
                set
                {
                    this.m_zIndex = value;
                }
            }

            public int NColumnGroups
            {
                get
                {
                    return this.m_nColumnGroups;
                }
                set
                {
                    this.m_nColumnGroups = value;
                }
            }

            public bool RowGroupIndentationEnabled
            {
                get
                {
                    return this.m_rowGroupIndentationEnabled;
                }
                set
                {
                    this.m_rowGroupIndentationEnabled = value;
                }
            }

            public bool ColumnGroupIndentationEnabled
            {
                get
                {
                    return this.m_columnGroupIndentationEnabled;
                }
                set
                {
                    this.m_columnGroupIndentationEnabled = value;
                }
            }

            public int NRowGroups
            {
                get
                {
                    return this.m_nRowGroups;
                }
                set
                {
                    this.m_nRowGroups = value;
                }
            }

            public short MinRowNumber
            {
                get
                {
                    return this.m_minRowNumber;
                }
                set
                {
                    this.m_minRowNumber = value;
                }
            }

            public short MaxRowNumber
            {
                get
                {
                    return this.m_maxRowNumber;
                }
                set
                {
                    this.m_maxRowNumber = value;
                }
            }

            public short MinColNumber
            {
                get
                {
                    return this.m_minColNumber;
                }
                set
                {
                    this.m_minColNumber = value;
                }
            }

            public short MaxColNumber
            {
                get
                {
                    return this.m_maxColNumber;
                }
                set
                {
                    this.m_maxColNumber = value;
                }
            }

            /// <summary>
            /// Walks every row number from min to max. Existing rows are rendered. A missing row is
            /// created empty and rendered only when its number is below NColumnGroups, which makes
            /// it a column-header row. Missing rows at or above that count are left out entirely.
            /// For example, with NColumnGroups 2 and rows 0 and 3 present, row 1 is created and
            /// written, and row 2 is skipped.
            /// </summary>
            private void RenderContent(ReportContentRender topRender, CrystalHtmlTextWriter writer)
            {
                writer.RenderBeginTag(StyleKey.TABLE);
                for (short i = this.MinRowNumber; i <= this.MaxRowNumber; i = (short)(i + 1))
                {
                    if (this.getRow(i) != null)
                    {
                        this.getRow(i).Render(topRender, writer);
                    }
                    else if (i < this.NColumnGroups)
                    {
                        this.addNewRow(i);
                        this.getRow(i).Render(topRender, writer);
                    }
                }
                writer.RenderEndTag();
            }

            /// <summary>
            /// In table mode it adds a style block that makes divs inside cells relatively
            /// positioned, sets collapsed borders and places the table at the parent offset. In
            /// every mode it left-aligns header cells, marks the table with the crossTab class and
            /// datatable="1", and sets the table's z-index. These attributes all attach to the
            /// TABLE tag that RenderContent opens next.
            /// </summary>
            private void RenderStyle(ReportContentRender topRender, CrystalHtmlTextWriter writer)
            {
                if (topRender.RenderCrosstabAsTable)
                {
                    writer.Write("<style>table.crossTab td div{position:relative;}</style>");
                    writer.AddStyleAttribute(StyleKey.BORDER_COLLAPSE, "collapse");
                    writer.writeTwipsPosition(this.ParentOffsetYInTwips, this.ParentOffsetXInTwips);
                }
                writer.Write("<style>table.crossTab th {text-align:left;}</style>");
                writer.AddAttribute(StyleKey.CLASS, "crossTab");
                writer.AddAttribute("datatable", "1", false);
                writer.AddStyleAttribute(StyleKey.FW_MEDIUM, this.Z_Index.ToString());
            }

            private bool isRowAdded(short rowNumber)
            {
                return this.m_rows.ContainsKey(rowNumber);
            }

            private RowRenderer getRow(short rowNumber)
            {
                return (RowRenderer)this.m_rows[rowNumber];
            }

            /// <summary>
            /// The guard lets callers call this without checking first; adding an existing key to a
            /// Hashtable would throw.
            /// </summary>
            private void addNewRow(short rowNumber)
            {
                if (!this.isRowAdded(rowNumber))
                {
                    this.m_rows.Add(rowNumber, new RowRenderer(rowNumber, this));
                }
            }

            /// <summary>
            /// Only the start row and start column of each item are included, so the bounds cover
            /// where items start, not where spans end.
            /// </summary>
            private void updateTableRowColCount(short rowNumber, short colNumber)
            {
                this.MaxRowNumber = Math.Max(rowNumber, this.MaxRowNumber);
                this.MaxColNumber = Math.Max(colNumber, this.MaxColNumber);
                this.MinRowNumber = Math.Min(rowNumber, this.MinRowNumber);
                this.MinColNumber = Math.Min(colNumber, this.MinColNumber);
            }

            /// <summary>
            /// Clears each cell's object list and each row's cell map, then the row map. Afterwards
            /// the renderer holds no report objects and should not be rendered again.
            /// </summary>
            public void dispose()
            {
                for (short i = this.MinRowNumber; i <= this.MaxRowNumber; i = (short)(i + 1))
                {
                    if (this.getRow(i) != null)
                    {
                        this.getRow(i).dispose();
                    }
                }
                this.m_rows.Clear();
            }

            /// <summary>
            /// Holds one table row's cells, keyed by column number. The back-reference to the table
            /// gives it the shared bounds, group counts and indentation flags that the span and
            /// filler decisions depend on.
            /// </summary>
            private class RowRenderer
            {
                private Hashtable m_columns;
                private GridObjectRender.TableRenderer m_parent;
                protected short m_rowNumber = 0;

                public RowRenderer(short rowNumber, GridObjectRender.TableRenderer parent)
                {
                    this.m_columns = new Hashtable(10);
                    this.m_rowNumber = rowNumber;
                    this.Parent = parent;
                }

                public void addReportObject(IObjectInGrid obj)
                {
                    short columnNumber = obj.ColumnNumber;
                    if (!this.isColumnAdded(columnNumber))
                    {
                        this.addNewColumn(columnNumber);
                    }
                    this.getColumn(columnNumber).addReportObject((ReportObjectInstance)obj);
                }

                public GridObjectRender.TableRenderer Parent
                {
                    get
                    {
                        return this.m_parent;
                    }
                    set
                    {
                        this.m_parent = value;
                    }
                }

                /// <summary>
                /// Turns a label's inclusive extent into spans on the cell at the label's start
                /// column. For example, a label covering rows 2 to 3 and columns 1 to 4 gives
                /// rowSpan 2 and colSpan 4. A later label starting at the same cell replaces those
                /// spans.
                /// </summary>
                public void addGridLabel(GridRowColumnLabel label)
                {
                    short startColumnN = label.StartColumnN;
                    short colSpan = (short)((label.EndColumnN - label.StartColumnN) + 1);
                    short rowSpan = (short)((label.EndRowN - label.StartRowN) + 1);
                    if (!this.isColumnAdded(startColumnN))
                    {
                        this.addNewColumn(startColumnN);
                    }
                    this.getColumn(startColumnN).updateSpans(rowSpan, colSpan);
                }

                public short RowNumber
                {
                    get
                    {
                        return this.m_rowNumber;
                    }
                }

                private CellRenderer getColumn(short colNumber)
                {
                    return (CellRenderer)this.m_columns[colNumber];
                }

                public bool isColumnAdded(short colNumber)
                {
                    return this.m_columns.ContainsKey(colNumber);
                }

                public void addNewColumn(short colNumber)
                {
                    if (!this.isColumnAdded(colNumber))
                    {
                        CellRenderer renderer = new CellRenderer(colNumber, this);
                        renderer.Parent = this;
                        this.m_columns.Add(colNumber, renderer);
                    }
                }

                /// <summary>
                /// Decides whether an absent cell in this row is covered by a cell above it. It
                /// searches upward for the first row that has a cell in this column; that cell
                /// covers the target only if its RowSpan reaches down this far. The needed span
                /// starts at 2 for the row directly above and grows by one for each row further up.
                /// A row with its own cell in that column is never counted as spanned.
                /// </summary>
                public bool isColumnSpannedByTopCell(short whichColNumber)
                {
                    if (this.isColumnAdded(whichColNumber))
                    {
                        return false;
                    }
                    short num = 2;
                    for (short i = (short)(this.RowNumber - 1); i >= this.Parent.MinRowNumber; i = (short)(i - 1))
                    {
                        RowRenderer renderer = this.Parent.getRow(i);
                        if (renderer != null && renderer.isColumnAdded(whichColNumber))
                        {
                            if (renderer.getColumn(whichColNumber).RowSpan >= num)
                            {
                                return true;
                            }
                            return false;
                        }
                        num = (short)(num + 1);
                    }
                    return false;
                }

                /// <summary>
                /// The same test, leftward within this row. Starting just left of the target
                /// column, the first existing cell covers the target if its ColSpan is at least the
                /// distance plus one. For example, for target column 5 with a cell at column 3 and
                /// none at 4, the needed span is 3, so a ColSpan of 3 or more covers column 5.
                /// </summary>
                public bool isColumnSpannedByLeftCell(short whichColNumber)
                {
                    if (this.isColumnAdded(whichColNumber))
                    {
                        return false;
                    }
                    int num = 2;
                    for (short i = (short)(whichColNumber - 1); i >= this.Parent.MinColNumber; i = (short)(i - 1))
                    {
                        if (this.isColumnAdded(i))
                        {
                            if (this.getColumn(i).ColSpan >= num)
                            {
                                return true;
                            }
                            return false;
                        }
                        num++;
                    }
                    return false;
                }

                /// <summary>
                /// Runs before the row writes its cells. Only the table's first row, when it has no
                /// cell at the minimum column, gets a filler corner cell.
                /// </summary>
                public void PreRender(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                {
                    if ((this.RowNumber == this.Parent.MinRowNumber) && !this.isColumnAdded(this.Parent.MinColNumber))
                    {
                        this.addTopLeftMostCell();
                    }
                }

                /// <summary>
                /// Builds the empty top-left corner cell. With column-group indentation it spans
                /// one row. Otherwise it spans down until the first row that has a cell in the
                /// minimum column. Across, it spans until the first existing cell in this row. Both
                /// counts start on this empty position and so are at least 1. For example, if rows
                /// 0 and 1 lack column 0 and row 2 has it, and this row's first cell is at column
                /// 2, the corner cell gets rowSpan 2 and colSpan 2.
                /// </summary>
                private void addTopLeftMostCell()
                {
                    if (this.RowNumber == this.Parent.MinRowNumber)
                    {
                        if (!this.isColumnAdded(this.Parent.MinColNumber))
                        {
                            short colSpan = 0;
                            short rowSpan = 0;
                            if (this.Parent.ColumnGroupIndentationEnabled)
                            {
                                rowSpan = 1;
                            }
                            else
                            {
                                for (short i = this.Parent.MinRowNumber; i <= this.Parent.MaxRowNumber; i = (short)(i + 1))
                                {
                                    if (this.Parent.getRow(i) != null && this.Parent.getRow(i).isColumnAdded(this.Parent.MinColNumber))
                                    {
                                        break;
                                    }
                                    rowSpan = (short)(rowSpan + 1);
                                }
                            }
                            for (short j = this.Parent.MinColNumber; j <= this.Parent.MaxColNumber; j = (short)(j + 1))
                            {
                                if (this.isColumnAdded(j))
                                {
                                    break;
                                }
                                colSpan = (short)(colSpan + 1);
                            }
                            this.addNewColumn(this.Parent.MinColNumber);
                            this.getColumn(this.Parent.MinColNumber).updateSpans(rowSpan, colSpan);
                        }
                    }
                }

                /// <summary>
                /// PreRender runs first so any corner cell it adds is written in the same pass.
                /// </summary>
                public void Render(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                {
                    this.PreRender(topRender, writer);
                    this.RenderStyle(topRender, writer);
                    this.RenderContent(topRender, writer);
                }

                public void RenderStyle(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                {
                }

                /// <summary>
                /// Writes one TR over the full column range. Existing cells are rendered. A gap is
                /// filled with a new empty cell only when column-group indentation is on, the row
                /// is a column-header row, and no cell to the left spans into the gap. Every other
                /// gap is left out, on the expectation that a span from another cell covers it.
                /// </summary>
                private void RenderContent(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                {
                    writer.RenderBeginTag(StyleKey.TR);
                    for (short i = this.Parent.MinColNumber; i <= this.Parent.MaxColNumber; i = (short)(i + 1))
                    {
                        if (this.getColumn(i) != null)
                        {
                            this.getColumn(i).Render(topRender, writer);
                        }
                        else if ((this.Parent.ColumnGroupIndentationEnabled && (this.RowNumber < this.Parent.NColumnGroups)) && !this.isColumnSpannedByLeftCell(i))
                        {
                            this.addNewColumn(i);
                            this.getColumn(i).Render(topRender, writer);
                        }
                    }
                    writer.RenderEndTag();
                }

                /// <summary>
                /// Clears each cell's objects within the table's column bounds, then drops the
                /// cells from this row.
                /// </summary>
                public void dispose()
                {
                    for (short i = this.Parent.MinColNumber; i <= this.Parent.MaxColNumber; i = (short)(i + 1))
                    {
                        if (this.getColumn(i) != null)
                        {
                            this.getColumn(i).dispose();
                        }
                    }
                    this.m_columns.Clear();
                }

                /// <summary>
                /// One table cell. It holds the report objects placed at its position plus its row
                /// and column spans. Spans default to 1 and are set by labels or the corner-cell
                /// logic, then adjusted once more in PreRender just before the cell is written.
                /// </summary>
                private class CellRenderer
                {
                    ReportObjectInstances m_reportObjects;
                    private GridObjectRender.TableRenderer.RowRenderer m_parent;
                    private short m_rowSpan = 1;
                    private short m_colspan = 1;
                    private short m_colNumber = 0;

                    public CellRenderer(short colNumber, GridObjectRender.TableRenderer.RowRenderer parent)
                    {
                        this.m_colNumber = colNumber;
                        this.m_reportObjects = new ReportObjectInstances();
                        this.Parent = parent;
                    }

                    public GridObjectRender.TableRenderer.RowRenderer Parent
                    {
                        get
                        {
                            return this.m_parent;
                        }
                        set
                        {
                            this.m_parent = value;
                        }
                    }

                    public void addReportObject(ReportObjectInstance obj)
                    {
                        this.m_reportObjects.Add(obj);
                    }

                    private bool isEmpty()
                    {
                        return (this.m_reportObjects.Count == 0);
                    }

                    public void updateSpans(short rowSpan, short colSpan)
                    {
                        this.m_rowSpan = rowSpan;
                        this.m_colspan = colSpan;
                    }

                    public void Render(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                    {
                        this.PreRender(topRender, writer);
                        this.RenderStyle(topRender, writer);
                        this.RenderContent(topRender, writer);
                    }

                    /// <summary>
                    /// With row-group indentation, a cell below the column-header rows widens its
                    /// colspan to the right over absent columns, up to and including column
                    /// NRowGroups, stopping at the first existing cell. For example, with
                    /// NRowGroups 2, a cell at column 0 with span 1 and columns 1 and 2 absent
                    /// grows to span 3. With column-group indentation, header-row cells are then
                    /// forced to a row span of 1.
                    /// </summary>
                    public void PreRender(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                    {
                        if (Parent.Parent.RowGroupIndentationEnabled)
                        {
                            if (!(this.RowNumber < this.Parent.Parent.NColumnGroups))
                            {
                                // The loop variable is recomputed from the growing colspan on each
                                // pass, so it always checks the column just past the cell's
                                // current right edge.
                                for (short i = (short)(this.ColNumber + this.ColSpan); i <= this.Parent.Parent.NRowGroups; i = (short)(this.ColNumber + this.ColSpan))
                                {
                                    if (!this.Parent.isColumnAdded(i))
                                    {
                                        this.m_colspan = (short)(this.m_colspan + 1);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (Parent.Parent.ColumnGroupIndentationEnabled && (this.RowNumber < Parent.Parent.NColumnGroups))
                        {
                            this.m_rowSpan = 1;
                        }
                    }

                    /// <summary>
                    /// Rows numbered below NColumnGroups hold column headers. With NColumnGroups 2,
                    /// rows 0 and 1 qualify.
                    /// </summary>
                    private bool IsColHeader
                    {
                        get
                        {
                            return (this.RowNumber < this.Parent.Parent.NColumnGroups);
                        }
                    }

                    /// <summary>
                    /// Columns numbered below NRowGroups hold row headers. Header cells of either
                    /// kind are written as TH instead of TD.
                    /// </summary>
                    private bool IsRowHeader
                    {
                        get
                        {
                            return (this.ColNumber < this.Parent.Parent.NRowGroups);
                        }
                    }

                    /// <summary>
                    /// Queues attributes for the TH/TD that RenderContent opens next. Spans are
                    /// written only when greater than 1. In table mode the cell gets a name of its
                    /// row and column joined by a space (for example "3 1") and a thin black solid
                    /// border. A scope attribute goes only on non-empty header cells, and a cell
                    /// that is both a column and a row header gets "col".
                    /// </summary>
                    private void RenderStyle(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                    {
                        if (this.m_colspan > 1)
                        {
                            writer.AddAttribute(StyleKey.COLSPAN, this.m_colspan.ToString());
                        }
                        if (this.m_rowSpan > 1)
                        {
                            writer.AddAttribute(StyleKey.ROWSPAN, this.m_rowSpan.ToString());
                        }
                        if (topRender.RenderCrosstabAsTable)
                        {
                            writer.AddAttribute(StyleKey.NAME, this.RowNumber.ToString() + " " + this.ColNumber.ToString());
                            writer.AddStyleAttribute(StyleKey.POSITION, "relative");
                            writer.AddStyleAttribute(StyleKey.BORDER_COLOR, "#000000");
                            writer.AddStyleAttribute(StyleKey.BORDER_WIDTH, "1px");
                            writer.AddStyleAttribute(StyleKey.BORDER_STYLE, "solid");
                            writer.AddStyleAttribute(StyleKey.VERTICAL_ALIGN, "top");
                        }

                        if (!this.isEmpty())
                        {
                            if (this.IsColHeader)
                            {
                                writer.AddAttribute(StyleKey.SCOPE, "col");
                            }
                            else if (this.IsRowHeader)
                            {
                                writer.AddAttribute(StyleKey.SCOPE, "row");
                            }
                        }
                    }

                    /// <summary>
                    /// Each object is drawn by a renderer from
                    /// ReportContentRender.CreateObjectRender, using the table's clip bounds and
                    /// z-index. In table mode the object's Offset is set to (0,0) so it sits at the
                    /// cell's origin, which changes the instance itself. Otherwise its Offset stays
                    /// as it is, and the grid's absolute offset becomes the parent offset.
                    /// </summary>
                    private void RenderContent(ReportContentRender topRender, CrystalHtmlTextWriter writer)
                    {
                        if (this.IsColHeader || this.IsRowHeader)
                        {
                            writer.RenderBeginTag(StyleKey.TH);
                        }
                        else
                        {
                            writer.RenderBeginTag(StyleKey.TD);
                        }
                        if (!this.isEmpty())
                        {
                            for (int i = 0; i < this.m_reportObjects.Count; i++)
                            {
                                ReportObjectInstance instance = this.m_reportObjects[i];
                                ReportObjectRender objectRender = ReportContentRender.CreateObjectRender(instance, topRender);
                                objectRender.RightClipInTwips = this.Parent.Parent.RightClipInTwips;
                                objectRender.BottomClipInTwips = this.Parent.Parent.BottomClipInTwips;
                                objectRender.Z_Index = this.Parent.Parent.Z_Index;
                                if (topRender.RenderCrosstabAsTable)
                                {
                                    TwipPoint point = new TwipPoint(0, 0);
                                    instance.Offset = point;
                                }
                                else
                                {
                                    objectRender.ParentOffsetXInTwips = this.Parent.Parent.ParentOffsetXInTwips;
                                    objectRender.ParentOffsetYInTwips = this.Parent.Parent.ParentOffsetYInTwips;
                                }
                                objectRender.Render(instance, topRender, writer);
                            }
                        }
                        else
                        {
                            // Filler, because some browsers don't display empty cells.
                            writer.Write("&nbsp;");
                        }
                        writer.RenderEndTag();
                    }

                    /// <summary>
                    /// A cell does not store its own row; it reads it from the row that owns it.
                    /// </summary>
                    public short RowNumber
                    {
                        get
                        {
                            return this.Parent.RowNumber;
                        }
                    }

                    public short ColNumber
                    {
                        get
                        {
                            return this.m_colNumber;
                        }
                    }

                    public short ColSpan
                    {
                        get
                        {
                            return this.m_colspan;
                        }
                    }

                    public short RowSpan
                    {
                        get
                        {
                            return this.m_rowSpan;
                        }
                    }

                    /// <summary>
                    /// Drops the cell's references to its report objects; the objects themselves
                    /// are only cleared from the list.
                    /// </summary>
                    public void dispose()
                    {
                        this.m_reportObjects.Clear();
                    }
                }
            }

            public int ParentOffsetYInTwips
            {
                get
                {
                    return this.m_parentOffsetYInTwips;
                }
                set
                {
                    this.m_parentOffsetYInTwips = value;
                }
            }

            public int ParentOffsetXInTwips
            {
                get
                {
                    return this.m_parentOffsetXInTwips;
                }
                set
                {
                    this.m_parentOffsetXInTwips = value;
                }
            }
        }
    }
}
