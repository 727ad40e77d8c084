/*
 * Holds the per-page state shared by report object instances and reads it from a TSLV record. load
 * reads a flag byte, then three indices resolved through the PageObjectFactory, then optionally
 * bounds and content height. The optional loaders read trailing fields only while the current
 * record still has bytes. getInstanceProperties copies everything into a viewer
 * ReportObjectInstance, and subclasses override it and getObjectInstance to add their own data.
 * The loaders return true when the stream ended.
 */
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using System;
using System.Drawing;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	internal class EPFReportObjectInstance
	{
		protected TwipPoint  m_OffsetInSection;
		protected TwipSize   m_Size;
		protected int        m_ContentHeight;
		
		// flags:
		protected bool		m_SplitAtTop     = false;
		protected bool		m_SplitAtBottom  = false;
		protected bool		m_Visible        = true;

		// consts/enums
		protected string					m_ToolTip          = null;
		protected string					m_HyperLink        = null;
		protected Adornment			m_Adornment        = null;
		protected ObjectFormat		m_ObjectFormat     = null;  
		protected ReportObject		m_ReportObject     = null;
		protected ReportObjectInstanceKind m_Kind      = ReportObjectInstanceKind.UnknownKind;
		protected EPFSectionInstance m_Section            = null;
		protected ReportPartBookmark m_ReportPartBookmark = null;
		protected bool        m_bHasReportPartBookmark = false;
		protected bool        m_bHasReportPartDrillDown = false;
		/// <summary>
		/// Defaults to -1 and is passed on as FieldValueContextIndex.
		/// </summary>
		protected	int		    m_fieldValueDataContexIndex = -1;

        internal EPFReportObjectInstance()
        {
            m_OffsetInSection.X = 0;
            m_OffsetInSection.Y = 0;

            m_Size.Width  = 0;
            m_Size.Height = 0;

            m_ContentHeight = 0;
        }
		internal bool HasReportPartBookmark 
		{
			get {return m_bHasReportPartBookmark;}
		}

		internal bool HasReportPartDrillDown 
		{
			get {return m_bHasReportPartDrillDown;}
		}

        internal ReportObject ReportObject
        {
            get { return m_ReportObject; }
        }
        
        internal ReportObjectInstanceKind Kind
        {
            get { return m_Kind; }
        }
        
        internal TwipPoint OffsetInSection
        {
            get { return m_OffsetInSection; }
        }
        
        internal virtual void getInstanceProperties( ReportObjectInstance instance )
        {
            instance.SplitAtTop    = m_SplitAtTop;
            instance.SplitAtBottom = m_SplitAtBottom;
            instance.Visible = m_Visible;

            instance.Offset = m_OffsetInSection;
            instance.Size = m_Size;
            instance.ContentHeight = m_ContentHeight;

            instance.ToolTip = m_ToolTip;
            instance.HyperLink = m_HyperLink;

            instance.Adornment    = m_Adornment;
            instance.ObjectFormat = m_ObjectFormat;
            instance.ReportObject = m_ReportObject;

            instance.ReportPartBookmark = m_ReportPartBookmark;
            instance.FieldValueContextIndex = m_fieldValueDataContexIndex;
        }

        /// <summary>
        /// The base version yields null; subclasses return their own viewer type.
        /// </summary>
        internal virtual ReportObjectInstance getObjectInstance()
        {
            // to be overwritten
            return null;
        }

		internal virtual bool load( TSLVReader tslvReader, PageObjectFactory factory )
        {
            // The section is taken from the factory before any read, so it is set even if the
            // record ends at once.
            m_Section = factory.getCurSectionInstance();
            bool isEnd = false;

            // Flag bits: 0x01 split at top, 0x02 split at bottom, 0x04 new bounds follow, 0x08
            // visible, 0x40 content height follows, plus the factory's bookmark and drill-down
            // bits. E.g. 0x0D gives split at top, visible, and bounds read from the stream.
            byte flags = tslvReader.ReadByte( ref isEnd );
            if (isEnd) return isEnd;
            m_SplitAtTop    = ( (flags & 0x01) != 0 );
            m_SplitAtBottom = ( (flags & 0x02) != 0 );
            // A clear 0x08 bit hides the object, even though the field defaults to visible.
            m_Visible       = ( (flags & 0x08) != 0 );
			m_bHasReportPartBookmark = ( (flags & PageObjectFactory.FLAGS_RPTPARTBOOKMARK_SAVED) != 0 );
			m_bHasReportPartDrillDown = ( (flags & PageObjectFactory.FLAGS_RPTPARTDRILLDOWN_SAVED) != 0 );

            bool objectBoundsChanged = ( (flags & 0x04) != 0 );
            bool contentHeightChanged = ( (flags & 0x40) != 0 );

            // The same variable holds, in turn, the object format, adornment and report object
            // indices, and this order must match the stream.
            short objectFormatId = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return isEnd;
            m_ObjectFormat = factory.getNthObjectFormat(objectFormatId);

            objectFormatId = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return isEnd;
            m_Adornment = factory.getNthAdornment(objectFormatId);

            objectFormatId = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return isEnd;
            m_ReportObject = factory.getCurReport().getNthReportObject(objectFormatId);

            // if any of them changed, read both 
            if (objectBoundsChanged)
            {   // offset and size changed
                m_OffsetInSection = tslvReader.ReadTwipPoint( ref isEnd );
                if (isEnd) return isEnd;

                m_Size = tslvReader.ReadTwipSize( ref isEnd );
                if (isEnd) return isEnd;
            }
            else
            {
                // Without new bounds, the offset and size come from the report object's design
                // values.
                m_OffsetInSection = m_ReportObject.OffsetInSection;
                m_Size            = m_ReportObject.Size;
            }

            // Content height stays 0 unless the 0x40 flag is set.
            if (contentHeightChanged)
            {
                m_ContentHeight = tslvReader.Read16_32(ref isEnd);
                if (isEnd) return isEnd;
            }
        return isEnd;
        }

		/// <summary>
		/// Tool tip, hyperlink and content height are optional trailing fields: with no unread
		/// bytes left in the current record, they keep their defaults and false is returned.
		/// </summary>
		internal bool loadToolTip( TSLVReader tslvReader )
        {
            bool isEnd = false;
            if (tslvReader.UnreadBytesForCurRec() > 0) 
                m_ToolTip = tslvReader.ReadString( ref isEnd );
            return isEnd;
        }

		internal bool loadHyperLink( TSLVReader tslvReader )
        {
            bool isEnd = false;
            if ( tslvReader.UnreadBytesForCurRec() > 0 ) 
                m_HyperLink = tslvReader.ReadString( ref isEnd );
            return isEnd;
        }

        internal bool loadContentHeight( TSLVReader tslvReader )
        {
            bool isEnd = false;
            if ( tslvReader.UnreadBytesForCurRec() > 0 )
                m_ContentHeight = tslvReader.Read16_32(ref isEnd); 
            return isEnd;
        }

        internal bool loadReportPartBookmark( TSLVReader tslvReader, PageObjectFactory factory )
        {
			// The factory reads the bookmark for this instance and fills m_ReportPartBookmark
			// through the out parameter.
			bool isEnd = factory.loadReportPartBookmark(tslvReader, this, out m_ReportPartBookmark);
			return isEnd;
        }

       /// <summary>
       /// Reads past a field's raw value without keeping it, choosing how much to read from the
       /// FieldObject value type, so the reader moves on to what follows. Value types not listed
       /// read nothing.
       /// </summary>
       internal bool loadRawData(TSLVReader tslvReader)
        {
			bool isEnd = false;
			FieldObject fieldObj = (FieldObject)m_ReportObject;
			switch (fieldObj.ValueType)
					{
					case FieldValueType.Int8sField:
						tslvReader.ReadByte(ref isEnd);
						break;
					case FieldValueType.Int8uField:
						tslvReader.ReadByte(ref isEnd);
						break;
					case FieldValueType.Int16sField:
						tslvReader.ReadInt16(ref isEnd);
						break;
					case FieldValueType.Int16uField:
						tslvReader.ReadInt16(ref isEnd);
						break;
					case FieldValueType.Int32sField:
						tslvReader.ReadInt32(ref isEnd);
						break;
					case FieldValueType.Int32uField:
						tslvReader.ReadInt32(ref isEnd);
						break;
					case FieldValueType.NumberField:
					case FieldValueType.CurrencyField:
						tslvReader.ReadDouble(ref isEnd);
						break;
					case FieldValueType.BooleanField:
						// Booleans are stored as 16-bit values.
						tslvReader.ReadInt16(ref isEnd);
						break;
					case FieldValueType.DateField:
					case FieldValueType.TimeField:
						tslvReader.ReadInt32(ref isEnd);
						break;
					case FieldValueType.DateTimeField:
						// Date-time values take two 32-bit reads in a row.
						tslvReader.ReadInt32(ref isEnd);
						tslvReader.ReadInt32(ref isEnd);
						break;

					case FieldValueType.StringField:
					case FieldValueType.TransientMemoField:
					case FieldValueType.PersistentMemoField:
                        tslvReader.ReadString(ref isEnd);
						break;
					}
            return isEnd;
        }
    }
}
