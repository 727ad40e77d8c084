using System.Collections.Generic;
using System.Drawing;
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// A grid placed on a page (record 52, closed by 53). Its areas (54, 55), labels (56), lines
	/// (88) and cells (57 to 61) follow as records of their own. The record holds the common
	/// instance fields, then, each optional: tooltip, hyperlink, the report part bookmark (when
	/// flagged) and the content height.
	/// </summary>
	internal class EPFGridObjectInstance : EPFReportObjectInstance
	{
		private List<EPFGridRowColumnArea> m_RowColumnAreas = new List<EPFGridRowColumnArea>();
		private List<EPFGridLineInstance> m_GridLineInstances = new List<EPFGridLineInstance>();
		private EPFReportObjectInstances m_InGridReportObjectInstances = new EPFReportObjectInstances();

		internal EPFGridObjectInstance()
		{
			m_Kind = ReportObjectInstanceKind.GridObjectInstance;
		}

		internal List<EPFGridRowColumnArea> RowColumnAreas
		{
			get { return m_RowColumnAreas; }
		}

		internal List<EPFGridLineInstance> GridLineInstances
		{
			get { return m_GridLineInstances; }
		}

		internal EPFReportObjectInstances InGridReportObjectInstances
		{
			get { return m_InGridReportObjectInstances; }
		}

		override internal bool load(TSLVReader tslvReader, PageObjectFactory factory)
		{
			bool hasError = base.load(tslvReader, factory);
			if (hasError) return hasError;
			hasError = loadToolTip(tslvReader);
			if (hasError) return hasError;
			hasError = loadHyperLink(tslvReader);
			if (hasError) return hasError;
			if (HasReportPartBookmark || HasReportPartDrillDown)
			{
				hasError = loadReportPartBookmark(tslvReader, factory);
				if (hasError) return hasError;
			}
			return loadContentHeight(tslvReader);
		}
	}

	/// <summary>
	/// A coloured band of grid rows (record 54) or columns (55): offset TwipPoint and size
	/// TwipSize, in section coordinates; back colour UInt32 (0x00BBGGRR, 0xFFFFFFFF none); flags
	/// byte (0x01 grand total); the row (or column) it starts at 8_16.
	/// </summary>
	internal class EPFGridRowColumnArea
	{
		protected TwipPoint m_Offset;
		protected TwipSize m_Size;
		protected Color m_BackColor = Color.Transparent;
		protected bool m_IsRow = false;
		protected bool m_GrandTotal = false;
		protected short m_RowOrColumnN = 0;

		internal bool loadGridRowColumnArea(TSLVReader tslvReader, bool isRow)
		{
			bool hasError = false;
			m_IsRow = isRow;
			m_Offset = tslvReader.ReadTwipPoint(ref hasError);
			if (hasError) return hasError;
			m_Size = tslvReader.ReadTwipSize(ref hasError);
			if (hasError) return hasError;
			uint clr = tslvReader.ReadUInt32(ref hasError);
			if (hasError) return hasError;
			if (clr != 0xFFFFFFFF)
				m_BackColor = Color.FromArgb((int)(clr & 0xFF), (int)((clr >> 8) & 0xFF), (int)((clr >> 16) & 0xFF));
			byte flags = tslvReader.ReadByte(ref hasError);
			m_GrandTotal = (flags & 0x01) != 0;
			m_RowOrColumnN = tslvReader.Read8_16(ref hasError);
			return hasError;
		}

		protected void getAreaProperties(GridRowColumnArea area, EPFReportObjectInstance grid)
		{
			area.Offset = new TwipPoint(m_Offset.X - grid.OffsetInSection.X, m_Offset.Y - grid.OffsetInSection.Y);
			area.Size = m_Size;
			area.BackColor = m_BackColor;
			area.IsForRow = m_IsRow;
			area.RowOrColumnNumber = m_RowOrColumnN;
			area.GrandTotal = m_GrandTotal;
		}

		/// <summary>
		/// The area with its offset taken relative to the grid.
		/// </summary>
		internal virtual GridRowColumnArea getGridArea(EPFReportObjectInstance grid)
		{
			GridRowColumnArea area = new GridRowColumnArea();
			getAreaProperties(area, grid);
			return area;
		}
	}

	/// <summary>
	/// A row or column label of a grid (record 56): the area fields, then the first and last row
	/// and the first and last column it spans, each 8_16.
	/// </summary>
	internal class EPFGridRowColumnLabel : EPFGridRowColumnArea
	{
		private short m_StartRowN, m_EndRowN, m_StartColumnN, m_EndColumnN;

		internal bool loadGridLabelArea(TSLVReader tslvReader)
		{
			bool hasError = loadGridRowColumnArea(tslvReader, false);
			if (hasError) return hasError;
			m_StartRowN = tslvReader.Read8_16(ref hasError);
			m_EndRowN = tslvReader.Read8_16(ref hasError);
			m_StartColumnN = tslvReader.Read8_16(ref hasError);
			m_EndColumnN = tslvReader.Read8_16(ref hasError);
			return hasError;
		}

		internal override GridRowColumnArea getGridArea(EPFReportObjectInstance grid)
		{
			GridRowColumnLabel label = new GridRowColumnLabel();
			getAreaProperties(label, grid);
			label.StartRowN = m_StartRowN;
			label.EndRowN = m_EndRowN;
			label.StartColumnN = m_StartColumnN;
			label.EndColumnN = m_EndColumnN;
			return label;
		}
	}

	/// <summary>
	/// A line of a grid (record 88): top left and bottom right TwipPoint in section coordinates,
	/// the index 8_16 of its grid line style (record 87), its width Twip.
	/// </summary>
	internal class EPFGridLineInstance
	{
		private TwipPoint m_TopLeft;
		private TwipPoint m_BottomRight;
		private GridLine m_GridLine = null;
		private int m_LineWidth = 0;

		internal bool load(TSLVReader tslvReader, PageObjectFactory factory)
		{
			bool hasError = false;
			m_TopLeft = tslvReader.ReadTwipPoint(ref hasError);
			if (hasError) return hasError;
			m_BottomRight = tslvReader.ReadTwipPoint(ref hasError);
			if (hasError) return hasError;
			short index = tslvReader.Read8_16(ref hasError);
			if (hasError) return hasError;
			m_GridLine = factory.getNthGridLine(index);
			m_LineWidth = tslvReader.ReadTwip(ref hasError);
			return hasError;
		}

		internal LineObjectInstance getGridLine(EPFReportObjectInstance grid)
		{
			if (m_GridLine == null)
				return null;
			LineObjectInstance line = new LineObjectInstance();
			line.TopLeft = new TwipPoint(m_TopLeft.X - grid.OffsetInSection.X, m_TopLeft.Y - grid.OffsetInSection.Y);
			line.BottomRight = new TwipPoint(m_BottomRight.X - grid.OffsetInSection.X, m_BottomRight.Y - grid.OffsetInSection.Y);
			line.LineStyle = m_GridLine.LineStyle;
			line.LineColor = m_GridLine.GridColor;
			line.LineWidth = m_LineWidth;
			return line;
		}
	}

	/// <summary>
	/// A picture placed on a page (record 62); its record is that of EPFImageObjectInstance.
	/// </summary>
	internal class EPFGraphicInstance : EPFImageObjectInstance
	{
		override internal bool load(TSLVReader tslvReader, PageObjectFactory factory)
		{
			return loadImageInstance(tslvReader, factory);
		}

		internal override ReportObjectInstance getObjectInstance()
		{
			ImageObjectInstance instance = new ImageObjectInstance();
			getInstanceProperties(instance);
			return instance;
		}
	}

	/// <summary>
	/// A Flash object placed on a page (record 112): the record of EPFImageObjectInstance, its
	/// image index naming a SWF image (record 113), then, optional: a flags byte (0x01 embedded),
	/// the location String of a linked movie, and the count 8_16 of the movie's variables followed
	/// by each one's name and value Strings.
	/// </summary>
	internal class EPFFlashObjectInstance : EPFImageObjectInstance
	{
		private bool m_IsEmbedded = false;
		private string m_SWFLocation = null;
		private string[] m_ParamNames = new string[0];
		private string[] m_ParamValues = new string[0];

		internal EPFFlashObjectInstance()
		{
			m_Kind = ReportObjectInstanceKind.FlashObjectInstance;
		}

		internal bool loadFlashInstance(TSLVReader tslvReader, PageObjectFactory factory)
		{
			bool hasError = loadImageInstance(tslvReader, factory);
			if (hasError) return hasError;
			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				m_IsEmbedded = (tslvReader.ReadByte(ref hasError) & 0x01) != 0;
				if (hasError) return hasError;
			}
			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				m_SWFLocation = tslvReader.ReadString(ref hasError);
				if (hasError) return hasError;
			}
			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				short count = tslvReader.Read8_16(ref hasError);
				m_ParamNames = new string[count];
				m_ParamValues = new string[count];
				for (int i = 0; i < count && !hasError; i++)
				{
					m_ParamNames[i] = tslvReader.ReadString(ref hasError);
					m_ParamValues[i] = tslvReader.ReadString(ref hasError);
				}
			}
			return hasError;
		}

		internal override void getInstanceProperties(ReportObjectInstance instance)
		{
			base.getInstanceProperties(instance);
			FlashObjectInstance flash = (FlashObjectInstance)instance;
			flash.IsEmbedded = m_IsEmbedded;
			flash.SWFLocation = m_SWFLocation;
			flash.ParamNames.AddRange(m_ParamNames);
			flash.ParamValues.AddRange(m_ParamValues);
			EPFSwfImage swf = m_Report != null ? m_Report.getNthSwfImage(m_ImageIndex) : null;
			if (swf != null)
				flash.PictureData = swf.PictureData;
		}

		internal override ReportObjectInstance getObjectInstance()
		{
			FlashObjectInstance instance = new FlashObjectInstance();
			getInstanceProperties(instance);
			return instance;
		}
	}
}
