/*
 * Reads a box record from a TSLV stream and turns it into a viewer BoxObjectInstance. load must
 * run first. It reads the two page corners, then three table indices resolved through the factory,
 * then a flag byte for closed top and bottom edges. getBoxInstance then derives offset and size
 * from the corners. Through getAdornment, it also copies the line and fill settings from the
 * adornment after adjusting that adornment for open edges and zero widths.
 */
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// Summary description for EPFBoxObjectInstance.
	/// </summary>
	internal class EPFBoxObjectInstance
	{
        protected TwipPoint m_TopLeftOffsetInPage;
		protected TwipPoint m_BottomRightOffsetInPage;

		// "new" fine used linewidth fix
		private const int HAIRLINE_BORDER_WIDTH = 5; //1440/72 = 20, -> 5
		private bool m_TopClosed    = false;
		private bool m_BottomClosed = false;
		protected ReportObject m_ReportObject;
		protected ObjectFormat m_ObjectFormat;
		protected Adornment m_Adornment;


        internal EPFBoxObjectInstance()
        {}

        internal BoxObjectInstance getBoxInstance()
        {
            BoxObjectInstance instance = new BoxObjectInstance();
            instance.Offset = m_TopLeftOffsetInPage;
            instance.Size = new TwipSize(m_BottomRightOffsetInPage.X - instance.Offset.X, 
                                            m_BottomRightOffsetInPage.Y - instance.Offset.Y );

            // Size is the difference between the corners; e.g. corners (100,200) and (1540,920)
            // give 1440 by 720.
            int width = m_BottomRightOffsetInPage.X - m_TopLeftOffsetInPage.X;
            int height = m_BottomRightOffsetInPage.Y - m_TopLeftOffsetInPage.Y;
            instance.Size = new TwipSize(width, height);

            instance.TopClosed = m_TopClosed;
            instance.BottomClosed = m_BottomClosed;

            instance.ObjectName = m_ReportObject.ObjectName;

            instance.StyleSheetName = m_ObjectFormat.StyleSheetName;

            Adornment adorn = getAdornment();
            // Without an adornment, the line, fill and corner properties keep their
            // BoxObjectInstance defaults, and Adornment and ObjectFormat stay unset.
            if (adorn != null)
            {
                instance.LineStyle  = adorn.LeftEdgeStyle;
                instance.LineWidth  = adorn.LineWidth;
                instance.LineColor  = adorn.ForeColor;
                instance.FillColor  = adorn.BackColor;
                instance.FillStyle  = adorn.FillStyle;
                instance.CornerEllipseWidth  = adorn.CornerEllipse.Width;
                instance.CornerEllipseHeight = adorn.CornerEllipse.Height;
                instance.HasDropShadow = adorn.DropShadow;

                instance.Adornment = adorn;
                instance.ObjectFormat = m_ObjectFormat;
            }
            return instance;
        }

		/// <summary>
		/// Changes the referenced Adornment object itself, so anything else holding the same
		/// reference also sees the removed top or bottom edge and the width defaults.
		/// </summary>
		private Adornment getAdornment()
		{
			if( m_Adornment != null )
			{
				if( m_TopClosed == false ) 
					m_Adornment.TopEdgeStyle = LineStyle.NoLine;
				if( m_BottomClosed == false ) 
					m_Adornment.BottomEdgeStyle = LineStyle.NoLine;
				// A zero breadth or width is replaced by HAIRLINE_BORDER_WIDTH; nonzero values are
				// kept.
				if( m_Adornment.SingleLineBreadth == 0 )
					m_Adornment.SingleLineBreadth = HAIRLINE_BORDER_WIDTH;
				if( m_Adornment.LineWidth == 0 )
					m_Adornment.LineWidth = HAIRLINE_BORDER_WIDTH;

			}
			return m_Adornment;
		}

		/// <summary>
		/// Returns true as soon as the record runs out and false when every field was read. Fields
		/// read before the end keep their values, and the rest keep their defaults.
		/// </summary>
		internal bool load(TSLVReader tslvReader, PageObjectFactory factory)
        {
            bool isEnd = false;
            m_TopLeftOffsetInPage = tslvReader.ReadTwipPoint(ref isEnd);
            if (isEnd) return isEnd;

            m_BottomRightOffsetInPage = tslvReader.ReadTwipPoint(ref isEnd);
            if (isEnd) return isEnd;

            short objectIndex = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return isEnd;
            m_ReportObject = factory.getCurReport().getNthReportObject( objectIndex );

            objectIndex = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return isEnd;
			m_ObjectFormat = factory.getNthObjectFormat( objectIndex );

            objectIndex = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return isEnd;
            m_Adornment = factory.getNthAdornment(objectIndex);

            byte bytes = tslvReader.ReadByte(ref isEnd);
            if (isEnd) return isEnd;
            // Bit 0x01 closes the top edge and bit 0x02 the bottom edge; other bits are ignored.
            m_TopClosed    = ( (bytes & 0x01) != 0 );
            m_BottomClosed = ( (bytes & 0x02) != 0 );
            return isEnd;
		}
	}
}
