/*
 * Builds a ChartObjectInstance from a loaded chart record. It adds the graph type and drill-down
 * setting of the report object, which must be a GraphicObject, plus a chart kind flag read from an
 * optional trailing byte.
 */
using AlraLios.FenraBex.TSLV;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;


namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// Summary description for EPFChartObjectInstance.
	/// </summary>
	internal class EPFChartObjectInstance : EPFImageObjectInstance
	{
        bool m_isBGChart = false;

        internal EPFChartObjectInstance()
        {  
            m_Kind = ReportObjectInstanceKind.ChartObjectInstance;
        }

        internal override ReportObjectInstance getObjectInstance()
        {
            ChartObjectInstance instance = new ChartObjectInstance();
            getInstanceProperties( instance );
            instance.GraphType = ( (GraphicObject) m_ReportObject ).GraphType;
			instance.AllowDrillDown = ((GraphicObject) m_ReportObject).AllowDrillDown;
            instance.IsBGChart = m_isBGChart;
			return instance;
        }

		internal override bool loadChartTypeIfNeeded( TSLVReader tslvReader )
		{
			bool isEnd = false;
			// The byte is optional: with no bytes left in the record, m_isBGChart stays false, and
			// only a value of 2 sets it.
			if( tslvReader.UnreadBytesForCurRec() > 0 )
				m_isBGChart = tslvReader.ReadByte(ref isEnd) == 2;
			return isEnd;
		}
	}
}
