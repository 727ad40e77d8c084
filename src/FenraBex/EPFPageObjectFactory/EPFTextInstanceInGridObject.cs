/*
 * Reads a text object that sits in a grid cell and turns it into a viewer instance placed relative
 * to its grid. loadTextinGrid reads the shared text fields plus row and column numbers.
 * getTextInstanceInGrid then needs the grid's own instance to work out the relative offset and,
 * when the name is empty, a derived name.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.TSLV;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	internal class EPFTextInstanceInGridObject: EPFTextObjectInstance
	{
		private short m_RowN = 0;
		private short m_ColumnN = 0;

		internal EPFTextInstanceInGridObject()
		{
            m_Kind = ReportObjectInstanceKind.TextInstanceInGridObject;
		}

		internal ReportObjectInstance getTextInstanceInGrid(EPFReportObjectInstance EPFGridInstance)
		{
			TextInstanceInGridObject instance;

			if (m_ReportObject as FieldObject != null)
				instance = new TextFieldInstanceInGridObject();
			else
				instance = new TextInstanceInGridObject();

			getInstanceProperties(instance);
			instance.RowNumber = m_RowN;
			instance.ColumnNumber = m_ColumnN;

			// set the text objects offset relative to the grid object
			TwipPoint point;
			// The offset is the difference between the two section offsets: text at (1500, 300) in
			// a grid at (1000, 100) gives (500, 200).
			point.X = m_OffsetInSection.X - EPFGridInstance.OffsetInSection.X;
			point.Y = m_OffsetInSection.Y - EPFGridInstance.OffsetInSection.Y;
			instance.Offset = point;
			// Only an empty string triggers naming, not null; the derived name joins the grid
			// name, row, column and relative offset with dashes, so grid "G", row 2, column 3 at
			// (500, 200) gives G-2-3-500-200.
			if (instance.ObjectName == "")
			{
				string str = EPFGridInstance.ReportObject.ObjectName;		// get a valid object name
				str += "-";
				str += m_RowN;
				str += "-";
				str += m_ColumnN;
				str += "-";
				str += point.X;
				str += "-";
				str += point.Y;
				instance.ObjectName = str;
			}

			return instance;
		}


		/// <summary>
		/// Same sequence as loadTextInstance, with three differences: row and column follow the
		/// line numbers, a totaller index and two further values may follow the bookmark and are
		/// read only to advance the reader, and no data-context index is read.
		/// </summary>
		internal bool loadTextinGrid(TSLVReader tslvReader, PageObjectFactory factory)
		{
            bool bError = false;
            factoryReference = factory;

			bError = base.load(tslvReader, factory);
			if (bError)
				return bError;

			m_StartLineN = tslvReader.Read8_16(ref bError);

			if (bError)
				return bError;

			m_EndLineN = tslvReader.Read8_16(ref bError);
			if (bError)
				return bError;

			m_RowN = tslvReader.Read8_16(ref bError);

			if (bError)
				return bError;

			m_ColumnN = tslvReader.Read8_16(ref bError);
			if (bError)
				return bError;

			bError = loadToolTip(tslvReader);
			if (bError)
				return bError;

            bError = loadHyperLink(tslvReader);
            if (bError)
                return bError;

			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				m_YStartOffset = tslvReader.Read16_32(ref bError);

				if (bError)
					return bError;
			}

			bool rValue = false;
			bError = loadFlags(tslvReader, out rValue);

			if (bError)
				return bError;

			if (rValue == true)
			{
				bError = loadRawData(tslvReader);
				if (bError)
					return bError;
			}

			if (this.HasReportPartBookmark || this.HasReportPartDrillDown)
			{
				bError = loadReportPartBookmark(tslvReader, factory);
				if (bError)
				{
					return bError;
				}
			}

			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				/* Totaler Section id */
				tslvReader.Read8_16(ref bError);
				if (bError)
					return bError;
			}

			// not currently used
			if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				/* resolution of the borders */
				tslvReader.Read16_32(ref bError);
				if (bError)
					return bError;
				/* ref to the header of the textobject in the grid */
				tslvReader.Read16_32(ref bError);
				if (bError)
					return bError;
			}

            bError = loadContentHeight(tslvReader);

            return bError;
		}
	}
}
