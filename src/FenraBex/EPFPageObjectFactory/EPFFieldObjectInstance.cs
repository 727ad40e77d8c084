using System.Drawing;
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// A field value placed on a page (record 48), until it becomes a FieldObjectInstance, or a
	/// NumericFieldObjectInstance for a number. The record holds, after the common instance
	/// fields: font index 8_16, field format index 8_16 (0x7fff none), line count 8_16 and each line
	/// as a String; then, each optional: tooltip, hyperlink, flags byte (0x01 raw value follows,
	/// as EPFReportObjectInstance.loadRawData reads it), the report part bookmark (when flagged),
	/// the field value data context index 8_16, the numeric parts (flags byte: 0x01 fixed left
	/// aligned left, 0x02 fixed right aligned right; Strings prefix, fixed left, fixed right,
	/// suffix; then the text each keeps room for, Strings in the same order) and the content height
	/// 16_32.
	/// </summary>
	internal class EPFFieldObjectInstance : EPFReportObjectInstance
	{
		protected FontColor m_FontColor = null;
		protected FieldFormat m_FieldFormat = null;
		protected string[] m_TextLines = new string[0];
		protected bool m_HasNumericParts = false;
		protected byte m_NumericFlags = 0;
		protected string[] m_NumericParts = new string[4];
		protected string[] m_NumericReserves = new string[4];

		internal EPFFieldObjectInstance()
		{
			m_Kind = ReportObjectInstanceKind.FieldObjectInstance;
		}

		internal override void getInstanceProperties(ReportObjectInstance instance)
		{
			base.getInstanceProperties(instance);
			FieldObjectInstance fieldInstance = (FieldObjectInstance)instance;
			fieldInstance.FontColor = m_FontColor;
			fieldInstance.FieldFormat = m_FieldFormat;
			fieldInstance.TextLines.AddRange(m_TextLines);
			NumericFieldObjectInstance number = instance as NumericFieldObjectInstance;
			if (number != null && m_HasNumericParts)
			{
				number.LeftAlignFixedLeft = (m_NumericFlags & 0x01) != 0;
				number.RightAlignFixedRight = (m_NumericFlags & 0x02) != 0;
				number.Prefix = m_NumericParts[0];
				number.FixedLeft = m_NumericParts[1];
				number.FixedRight = m_NumericParts[2];
				number.Suffix = m_NumericParts[3];
				number.PrefixReserve = m_NumericReserves[0];
				number.FixedLeftReserve = m_NumericReserves[1];
				number.FixedRightReserve = m_NumericReserves[2];
				number.SuffixReserve = m_NumericReserves[3];
			}
		}

		internal override ReportObjectInstance getObjectInstance()
		{
			FieldObject fieldObject = m_ReportObject as FieldObject;
			FieldObjectInstance instance = fieldObject != null && fieldObject.IsNumeric ? new NumericFieldObjectInstance() : new FieldObjectInstance();
			getInstanceProperties(instance);
			return instance;
		}

		internal bool loadFieldInstance(TSLVReader tslvReader, PageObjectFactory factory)
		{
			bool hasError = base.load(tslvReader, factory);
			if (hasError) return hasError;

			short index = tslvReader.Read8_16(ref hasError);
			if (hasError) return hasError;
			m_FontColor = factory.getNthFontColour(index);

			index = tslvReader.Read8_16(ref hasError);
			if (hasError) return hasError;
			if (index != 0x7fff)
				m_FieldFormat = factory.getNthFieldFormat(index);

			short nLines = tslvReader.Read8_16(ref hasError);
			if (hasError) return hasError;
			m_TextLines = new string[nLines];
			for (int i = 0; i < nLines; i++)
			{
				m_TextLines[i] = tslvReader.ReadString(ref hasError);
				if (hasError) return hasError;
			}

			hasError = loadToolTip(tslvReader);
			if (hasError) return hasError;
			hasError = loadHyperLink(tslvReader);
			if (hasError) return hasError;

			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				byte flags = tslvReader.ReadByte(ref hasError);
				if (hasError) return hasError;
				if ((flags & 0x01) != 0)
				{
					hasError = loadRawData(tslvReader);
					if (hasError) return hasError;
				}
			}

			if (HasReportPartBookmark || HasReportPartDrillDown)
			{
				hasError = loadReportPartBookmark(tslvReader, factory);
				if (hasError) return hasError;
			}

			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				m_fieldValueDataContexIndex = tslvReader.Read8_16(ref hasError);
				if (hasError) return hasError;
			}

			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				m_HasNumericParts = true;
				m_NumericFlags = tslvReader.ReadByte(ref hasError);
				for (int i = 0; i < 4 && !hasError; i++)
					m_NumericParts[i] = tslvReader.ReadString(ref hasError);
				for (int i = 0; i < 4 && !hasError; i++)
					m_NumericReserves[i] = tslvReader.ReadString(ref hasError);
				if (hasError) return hasError;
			}

			return loadContentHeight(tslvReader);
		}
	}

	/// <summary>
	/// A field value in a grid cell (records 57 and 58): the row and column 8_16, then the record
	/// of EPFFieldObjectInstance.
	/// </summary>
	internal class EPFFieldInstanceInGridObject : EPFFieldObjectInstance
	{
		private short m_RowN = 0;
		private short m_ColumnN = 0;

		internal EPFFieldInstanceInGridObject()
		{
			m_Kind = ReportObjectInstanceKind.FieldInstanceInGridObject;
		}

		internal bool loadFieldinGrid(TSLVReader tslvReader, PageObjectFactory factory)
		{
			bool hasError = false;
			m_RowN = tslvReader.Read8_16(ref hasError);
			if (hasError) return hasError;
			m_ColumnN = tslvReader.Read8_16(ref hasError);
			if (hasError) return hasError;
			return loadFieldInstance(tslvReader, factory);
		}

		/// <summary>
		/// The cell with its offset taken relative to the grid it stands in.
		/// </summary>
		internal ReportObjectInstance getFieldInstanceInGrid(EPFReportObjectInstance EPFGridInstance)
		{
			FieldObjectInstance instance;
			IObjectInGrid cell;
			if (getObjectInstance() is NumericFieldObjectInstance)
			{
				NumericFieldInstanceInGridObject number = new NumericFieldInstanceInGridObject();
				instance = number;
				cell = number;
			}
			else
			{
				FieldInstanceInGridObject cellField = new FieldInstanceInGridObject();
				instance = cellField;
				cell = cellField;
			}
			getInstanceProperties(instance);
			cell.RowNumber = m_RowN;
			cell.ColumnNumber = m_ColumnN;
			instance.Offset = new TwipPoint(m_OffsetInSection.X - EPFGridInstance.OffsetInSection.X,
				m_OffsetInSection.Y - EPFGridInstance.OffsetInSection.Y);
			return instance;
		}
	}
}
