/*
 * Describes one line drawn on a page: two corner points, plus a report object, an object format
 * and an adornment, each resolved by index through the PageObjectFactory during load.
 * getLineInstance then copies these into a viewer LineObjectInstance, so it relies on load having
 * succeeded first.
 */
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    internal class EPFLineObjectInstance
    {
        protected AlraLios.Shared.TwipPoint m_TopLeftOffsetInPage;
        protected AlraLios.Shared.TwipPoint m_BottomRightOffsetInPage;
        protected ReportObject m_ReportObject = null;
        protected ObjectFormat m_ObjectFormat = null;
        protected Adornment m_Adornment = null;
        internal EPFLineObjectInstance()
        {
        }

        /// <summary>
        /// The cast requires the resolved report object to be a LineObject. If any of the three
        /// lookups returned null, this method throws.
        /// </summary>
        internal LineObjectInstance getLineInstance()
        {
            LineObjectInstance line = new LineObjectInstance();
            line.TopLeft = m_TopLeftOffsetInPage;
            line.BottomRight = m_BottomRightOffsetInPage;
            line.LineColor = m_Adornment.ForeColor;
            LineObject lineObj = (LineObject)m_ReportObject;
            // A horizontal line takes its style from the adornment's top edge, and a vertical line
            // takes it from the left edge.
            if (lineObj.IsHoriz)
                line.LineStyle = m_Adornment.TopEdgeStyle;
            else
                line.LineStyle = m_Adornment.LeftEdgeStyle;
            line.LineWidth = m_Adornment.LineWidth;
            line.ObjectName = m_ReportObject.ObjectName;
            line.StyleSheetName = m_ObjectFormat.StyleSheetName;
            return line;
        }

        virtual internal bool load(TSLVReader tslvReader, PageObjectFactory factory)
        {
            bool err = false;
            m_TopLeftOffsetInPage = tslvReader.ReadTwipPoint(ref err);
            if (err)
                return err;
            m_BottomRightOffsetInPage = tslvReader.ReadTwipPoint(ref err);
            if (err)
                return err;

            // The same variable is reused for three indexes, read in this order: report object in
            // the current report, object format, then adornment. An out-of-range report object
            // index yields null rather than failing the load.
            short nReportObject = tslvReader.Read8_16(ref err);
            if (err)
                return err;
            m_ReportObject = factory.getCurReport().getNthReportObject(nReportObject);
            nReportObject = tslvReader.Read8_16(ref err);
            if (err)
                return err;
            m_ObjectFormat = factory.getNthObjectFormat(nReportObject);
            nReportObject = tslvReader.Read8_16(ref err);
            if (err)
                return err;
            m_Adornment = factory.getNthAdornment(nReportObject);
            
            return err;
        }

    }
}
