namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System.Collections;
    using System.Drawing;
    using AlraLios.Shared;

    /// <summary>
    /// A cross-tab or OLAP grid on a page: its coloured row and column areas and labels, its grid
    /// lines and the cells (text and field instances in the grid); offsets are relative to the
    /// grid.
    /// </summary>
    public class GridObjectInstance : ReportObjectInstance
    {
        private GridRowColumnAreas m_RowColumnAreas = new GridRowColumnAreas();
        private LineObjectInstances m_GridLineInstances = new LineObjectInstances();
        private ReportObjectInstances m_ReportObjectInstances = new ReportObjectInstances();

        public GridObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.GridObjectInstance;
        }

        public GridRowColumnAreas RowColumnAreas
        {
            get { return m_RowColumnAreas; }
        }

        public LineObjectInstances GridLineInstances
        {
            get { return m_GridLineInstances; }
        }

        public ReportObjectInstances ReportObjectInstances
        {
            get { return m_ReportObjectInstances; }
        }

        public int NumberOfRowGroups
        {
            get { return m_ReportObject is GridObject ? ((GridObject)m_ReportObject).NRowGroups : 0; }
        }

        public int NumberOfColumnGroups
        {
            get { return m_ReportObject is GridObject ? ((GridObject)m_ReportObject).NColumnGroups : 0; }
        }

        public bool RowGroupIndentationEnabled
        {
            get { return m_ReportObject is GridObject && ((GridObject)m_ReportObject).RowGroupIndentationEnabled; }
        }

        public bool ColumnGroupIndentationEnabled
        {
            get { return m_ReportObject is GridObject && ((GridObject)m_ReportObject).ColumnGroupIndentationEnabled; }
        }
    }

    /// <summary>
    /// An OLAP grid: the grid proper and the section head in front of it.
    /// </summary>
    public class OlapGridObjectInstance : ReportObjectInstance
    {
        public OlapGridObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.OlapGridObjectInstance;
        }

        public GridObjectInstance GridObjectInstance { get; set; }
        public OlapGridSectionHeadInstance OlapSectionHead { get; set; }
    }

    public class OlapGridSectionHeadInstance : ReportObjectInstance
    {
        private ReportObjectInstances m_ReportObjectInstances = new ReportObjectInstances();

        public OlapGridSectionHeadInstance()
        {
            m_Kind = ReportObjectInstanceKind.OlapGridSectionHeadInstance;
        }

        public ReportObjectInstances ReportObjectInstances
        {
            get { return m_ReportObjectInstances; }
        }
    }

    /// <summary>
    /// A coloured band of grid rows or columns.
    /// </summary>
    public class GridRowColumnArea
    {
        public TwipPoint Offset { get; set; }
        public TwipSize Size { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
        public bool IsForRow { get; set; }
        public bool GrandTotal { get; set; }

        /// <summary>
        /// The row (or column) the band starts at.
        /// </summary>
        public short RowOrColumnNumber { get; set; }
    }

    /// <summary>
    /// A row or column label of a grid, spanning rows StartRowN..EndRowN and columns
    /// StartColumnN..EndColumnN.
    /// </summary>
    public class GridRowColumnLabel : GridRowColumnArea
    {
        public short StartRowN { get; set; }
        public short EndRowN { get; set; }
        public short StartColumnN { get; set; }
        public short EndColumnN { get; set; }
    }

    public class GridRowColumnAreas
    {
        private ArrayList m_Areas = new ArrayList();

        public int Count
        {
            get { return m_Areas.Count; }
        }

        public GridRowColumnArea this[int index]
        {
            get { return (GridRowColumnArea)m_Areas[index]; }
        }

        public void Add(GridRowColumnArea area)
        {
            m_Areas.Add(area);
        }

        public IEnumerator GetEnumerator()
        {
            return m_Areas.GetEnumerator();
        }
    }
}
