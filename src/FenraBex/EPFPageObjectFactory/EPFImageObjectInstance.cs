/*
 * Base for image-like report objects: after the common fields it loads an image index, and when
 * building the viewer object it attaches the matching image data from the report.
 * loadImageInstance reads its fields in a fixed stream order and calls two virtual hooks that
 * subclasses override to read extra bytes. getInstanceProperties depends on m_Report, which
 * loading assigns only after all reads succeed.
 */
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;


namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// Summary description for EPFImageObjectInstance.
	/// </summary>
	internal class EPFImageObjectInstance : EPFReportObjectInstance
	{
		protected short m_ImageIndex;
		protected EPFReport m_Report;

        internal EPFImageObjectInstance()
        { }

        internal short ImageIndex
        {
            get {return m_ImageIndex;}
            set {m_ImageIndex = value;}
        }
        internal EPFReport Report
        {
            get { return m_Report; }
            set { m_Report = value; }
        }

        internal override void getInstanceProperties( ReportObjectInstance instance )  
        {
            base.getInstanceProperties( instance );
            ImageObjectInstance imageInstance = (ImageObjectInstance)instance;

			// The EMF table is tried first and the general image table second, with the same
			// index. If neither has the image, only the common properties are set.
			EPFImage epfImage = m_Report.getNthEmfImage( m_ImageIndex );
			if( epfImage == null )
				epfImage = m_Report.getNthImage( m_ImageIndex );
			if( epfImage == null )
				return;
			imageInstance.ImageFormatType = epfImage.ImageFormatType;

			// DIB images carry a bitmap, while EMF and PNG images carry raw picture data; any
			// other format sets only ImageFormatType.
			if (epfImage.ImageFormatType == ImageFormat.DIBImage)
				imageInstance.bitmap = epfImage.bitmap;
			else if( epfImage.ImageFormatType == ImageFormat.EmfImage ||
				epfImage.ImageFormatType == ImageFormat.PNGImage )
				imageInstance.PictureData = epfImage.PictureData;
	   }

        internal bool loadImageInstance( TSLVReader tslvReader, PageObjectFactory factory )
        {
            bool isEnd = false;

            isEnd = base.load( tslvReader, factory );   
            if (isEnd) return isEnd;
            
            m_ImageIndex = tslvReader.Read8_16(ref isEnd);
            if (isEnd) return isEnd;

			isEnd = loadToolTip( tslvReader );
            if (isEnd) return isEnd;

			isEnd = loadHyperLink( tslvReader );
            if (isEnd) return isEnd;

			isEnd = loadOleImageFlagsIfNeeded( tslvReader );
            if (isEnd) return isEnd;

			// Bookmark
			if (HasReportPartBookmark || HasReportPartDrillDown)
			{
				// Read only when the flag byte from base.load announced a bookmark or a
				// drill-down.
				isEnd = loadReportPartBookmark( tslvReader, factory );
				if (isEnd) return isEnd;
			}

			isEnd = loadChartTypeIfNeeded( tslvReader );
            if (isEnd) return isEnd;

			m_Report = factory.getCurReport();
            return isEnd;
        }

		internal virtual bool loadOleImageFlagsIfNeeded( TSLVReader tslvReader )
		{ return false; }

		internal virtual bool loadChartTypeIfNeeded( TSLVReader tslvReader )
		{ return false; }
	}
}
