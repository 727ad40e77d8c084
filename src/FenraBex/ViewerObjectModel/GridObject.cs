using System;
using System.Drawing;

using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel 
{
	public class GridLine 
	{
		#region Variables
		/// <summary>
		/// new Color() is Color.Empty, not black, so the colour reads as unset until assigned.
		/// </summary>
		protected Color m_GridColor = new Color();
		/// <summary>
		/// NoLine by default, so a GridLine draws nothing until a style is set.
		/// </summary>
		protected LineStyle m_LineStyle = LineStyle.NoLine;
		#endregion

		#region Constructor
		internal GridLine()
		{
		}
		#endregion

		#region Properties
		internal Color GridColor
		{
			get{return m_GridColor;}
			set{m_GridColor = value;}
		}

		internal LineStyle LineStyle
		{
			get{return m_LineStyle;}
			set{m_LineStyle = value;}
		}
		#endregion
	}


	/// <summary>
	/// Base layout record for any object placed in a report section; offsets and sizes are kept in
	/// twips.
	/// </summary>
	public class ReportObject 
	{
		#region Variables
		protected TwipPoint m_OffsetInSection;
		protected TwipSize m_Size;
		protected PageMargins m_Margins;
		protected string m_ToolTip = null;
		protected string m_ObjectName = null;
		protected ReportPartBookmark m_ReportPartBookmark = null;
        protected bool m_ShowDefaultTooltip = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Position, size and margins always start as fresh instances, so they are non-null until a
		/// caller assigns null.
		/// </summary>
		internal ReportObject()
		{
			m_OffsetInSection = new TwipPoint();
			m_Size = new TwipSize();
			m_Margins = new PageMargins();
		}
		#endregion

		#region Properties
		internal TwipPoint OffsetInSection
		{
			get{return m_OffsetInSection;}
			set{m_OffsetInSection = value;}
		}

		internal TwipSize Size
		{
			get{return m_Size;}
			set{m_Size = value;}
		}

		internal PageMargins Margins
		{
			get{return m_Margins;}
			set{m_Margins = value;}
		}
		    
		internal virtual string ToolTip
		{
			get{return m_ToolTip;}
			set{m_ToolTip = value;}
		}

		internal string ObjectName
		{
			get{return m_ObjectName;}
			set{m_ObjectName = value;}
		}

		internal ReportPartBookmark ReportPartBookmark
		{
			get{return m_ReportPartBookmark;}
			set{m_ReportPartBookmark = value;}
		}
		#endregion
	
	}

	/// <summary>
	/// Cross-tab or OLAP grid layout; adds line-drawing flags, group counts and grid bounds to the
	/// base object.
	/// </summary>
	internal class GridObject : ReportObject
	{

		#region Variables

		//Boolean indicatees if Grid row/column label lines should 
		//be drawn around the report
		protected bool m_DrawLabelGrid = false;

		//Boolean indicatees if Grid row/column cell lines should 
		//be drawn around the report
		protected bool m_DrawCellGrid = false;

		//Indicates the Viewer whether or not grid line instances should be drawn
		protected bool m_DrawGridLineInstances=false;

		//Use OLAP Grid object tooltip for this grid.
		protected bool m_UseOLAPGridTooltip = false;

		//Grid line color
		protected Color m_GridColour = new Color();
		
		//# of row group headers
		protected int m_NRowGroups = 0;

		//# of column group headers
		protected int m_NColumnGroups = 0;

		//Determines whether the column group headers are indented
		protected bool m_ColumnGroupIndentationEnabled = false;

		//Determines whether the row group headers are indented
		protected bool m_RowGroupIndentationEnabled = false;

		//Store the grid X offset, Y offset, Width and Height
		//into the grid object.
		protected int m_gridXOffset = 0;
		/// <summary>
		/// These grid bounds are kept apart from the inherited OffsetInSection and Size, and
		/// nothing here keeps the two in step.
		/// </summary>
		protected int m_gridYOffset = 0;
		protected int m_gridWidth = 0;
		protected int m_gridHeight = 0;

		#endregion //Variables

        #region Constructor
        internal GridObject() {}
		#endregion //Constructor

		#region Properties

		// TRUE if an outline should be drawn around the row/column groups
		internal bool DrawLabelGrid
		{
			get
			{
				return m_DrawLabelGrid;
			}
			set
			{
				m_DrawLabelGrid = value;
			}
		}

		// TRUE if the row group names are indented
		internal bool RowGroupIndentationEnabled
		{
			get
			{
				return m_RowGroupIndentationEnabled;
			}
			set
			{
				m_RowGroupIndentationEnabled = value;
			}
		}

		// TRUE if the column group names are indented
		internal bool ColumnGroupIndentationEnabled
		{
			get
			{
				return m_ColumnGroupIndentationEnabled;
			}
			set
			{
				m_ColumnGroupIndentationEnabled = value;
			}
		}
    
		// TRUE if an outline should be drawn around the cells (body) of the grid
		internal bool DrawCellGrid
		{
			get
			{
				return m_DrawCellGrid;
			}
			set
			{
				m_DrawCellGrid = value;
			}
		}

		// TRUE if grid lines should be drawn around each cell instance of the grid. 
		internal bool DrawGridLineInstances
		{
			get
			{
				return m_DrawGridLineInstances;
			}
			set
			{
				m_DrawGridLineInstances = value;
			}
		}

		// TRUE if this grid is an OLAP grid, use the OLAP Grid Object tooltip.
		internal bool UseOLAPGridTooltip
		{
			get
			{
				return m_UseOLAPGridTooltip;
			}
			set
			{
				m_UseOLAPGridTooltip = value;
			}
		}

		// Color for the row and column group lines
		internal Color GridColour
		{
			get
			{
				return m_GridColour;
			}
			set
			{
				m_GridColour = value;
			}
		}

		// # of row groups in grid
		internal int NRowGroups
		{
			// Stored as given; no check stops a negative count.
			get
			{
				return m_NRowGroups;
			}
			set
			{
				m_NRowGroups = value;
			}
		}

		// # of column groups in grid
		internal int NColumnGroups
		{
			get
			{
				return m_NColumnGroups;
			}
			set
			{
				m_NColumnGroups = value;
			}
		}
    
		/// <summary>
		/// There is no setter here, but the base ReportObject setter still assigns m_ToolTip, which
		/// this getter then returns if non-empty.
		/// </summary>
		internal override string ToolTip
		{
			get
			{
                // A non-empty stored tooltip always wins; an empty or null one falls through and
                // is rebuilt on every read.
                if(m_ToolTip != null && m_ToolTip.Length > 0)
                    return m_ToolTip;

                // The getter writes back into the field, so a later read of the base ReportObject
                // field sees "" rather than null.
                m_ToolTip = "";
				// m_ShowDefaultTooltip is never set in this file and starts false, so a grid's
				// tooltip stays "" unless a subclass turns it on.
				if (m_ShowDefaultTooltip)
				{
                    // The OLAP wording takes precedence; any grid without that flag gets the
                    // cross-tab string.
                    if (m_UseOLAPGridTooltip)
                        m_ToolTip = SharedSys.GetString("IDS_OLAP_GRID");
                    else
                        m_ToolTip = SharedSys.GetString("IDS_CROSSTAB");
				}

				return m_ToolTip;
			}
		}

		internal int XOffset
		{
			get
			{
				return m_gridXOffset;
			}
			set
			{
				m_gridXOffset = value;
			}
		}

		internal int YOffset
		{
			get
			{
				return m_gridYOffset;
			}
			set
			{
				m_gridYOffset = value;
			}
		}

		internal int Width
		{
			get
			{
				return m_gridWidth;
			}
			set
			{
				m_gridWidth = value;
			}
		}

		internal int Height
		{
			get
			{
				return m_gridHeight;
			}
			set
			{
				m_gridHeight = value;
			}
		}
		#endregion
	}
}
