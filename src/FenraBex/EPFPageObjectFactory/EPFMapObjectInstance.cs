/*
 * Map variant of an image object instance. getObjectInstance fills a MapObjectInstance with the
 * shared instance properties plus the graph type and drill-down flag, taken by casting the report
 * object to MapObject.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Summary description for EPFMapObjectInstance.
    /// </summary>
    internal class EPFMapObjectInstance : EPFImageObjectInstance
    {
        internal EPFMapObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.MapObjectInstance;
        }

        override internal  ReportObjectInstance getObjectInstance()
        {
            MapObjectInstance inst = new MapObjectInstance();

            getInstanceProperties(inst);
            inst.GraphType = ((MapObject)m_ReportObject).GraphType;
            inst.AllowDrillDown = ((MapObject)m_ReportObject).AllowDrillDown;
            
            return inst;
        }

    }
}
