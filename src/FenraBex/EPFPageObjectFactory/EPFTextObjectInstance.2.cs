/*
 * Holds the loaded state of a plain text object and copies it onto a viewer TextObjectInstance, or
 * onto a TextFieldObjectInstance when the report object is a FieldObject. loadTextInstance fills
 * line numbers, the optional Y offset, flags, raw data and bookmark data in record order, and
 * loadFlags is shared with the grid subclass. The factory kept during loading supplies the
 * tab-unit setting when the properties are copied.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.TSLV;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	internal class EPFTextObjectInstance: EPFReportObjectInstance
	{
		protected short m_StartLineN = 0;
		protected short m_EndLineN = 0;
		protected int m_YStartOffset = 0;
		protected InteractiveSortStatus m_SortStatus = InteractiveSortStatus.NoSort;
        /// <summary>
        /// Set by the load methods; while it is null, getInstanceProperties leaves UsingTabUnits
        /// untouched.
        /// </summary>
        protected PageObjectFactory factoryReference = null;

        protected Paragraphs m_Paragraphs = new Paragraphs();

        internal EPFTextObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.TextObjectInstance;
        }


		internal Paragraphs Paragraphs
		{
			get
			{
				return m_Paragraphs;
			}
		}


		/// <summary>
		/// Paragraphs are appended one by one to the target's list, so the target gains entries
		/// rather than having its list replaced; sort group details are copied only when the report
		/// object is a TextObject.
		/// </summary>
		internal override void getInstanceProperties(ReportObjectInstance instance)
		{
			base.getInstanceProperties(instance);

			TextObjectInstance textInstance = 
				instance as TextObjectInstance;

            if (textInstance != null)
			{
				textInstance.StartLineN = m_StartLineN;
				textInstance.EndLineN = m_EndLineN;
				textInstance.YStartOffset = m_YStartOffset;
				textInstance.SortStatus = m_SortStatus;

				TextObject objTextObject =
					m_ReportObject as TextObject;
				if (objTextObject != null)
				{
					textInstance.SortGroupNumber = objTextObject.SortGroupNumber;
					textInstance.SortFieldFormulaName = objTextObject.SortFieldFormulaName;
				}

				for (int i = 0; i < m_Paragraphs.Count; i++)
					textInstance.Paragraphs.Add(m_Paragraphs[i]);
				
				if (this.factoryReference != null)
					textInstance.UsingTabUnits = this.factoryReference.m_textObjectsUsingTabUnits;
			}
		}

		internal override ReportObjectInstance getObjectInstance()
		{
            TextObjectInstance instance;
            
            if (m_ReportObject as FieldObject != null)
                instance = new TextFieldObjectInstance();
            else
                instance = new TextObjectInstance();

			getInstanceProperties(instance);

			return instance;
		}

		/// <summary>
		/// The field order is fixed: base fields, start and end line, tooltip, hyperlink, optional
		/// Y start offset, flags, raw data when flagged, bookmark data, optional data-context index
		/// and content height. Returns true on the first failed read.
		/// </summary>
		internal bool loadTextInstance(TSLVReader tslvReader, PageObjectFactory factory)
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
                this.m_fieldValueDataContexIndex = tslvReader.Read8_16(ref bError);
                if (bError)
                {
                    return bError;
                }
            }

            bError = loadContentHeight(tslvReader);

            return bError;
		}

        /// <summary>
        /// Reads nothing when the record is used up, which leaves the raw-value flag false and the
        /// sort status unchanged. Bit 0 marks a raw value and bits 1-2 give the sort status, so
        /// flags 0x05 sets the raw value and sort status 2.
        /// </summary>
        internal bool loadFlags(TSLVReader tslvReader, out bool bHasRawValue)
        {
            bHasRawValue = false;
            bool bError = false;
            if (tslvReader.UnreadBytesForCurRec() > 0)
			{
				byte flags = tslvReader.ReadByte(ref bError);
				if (bError)
					return bError;
                                    
                bHasRawValue = (flags & 0x01) == 0 ? false : true;

                m_SortStatus = (InteractiveSortStatus)((flags&0x06) >> 1);
			}

            return bError;
        }
	}
}
