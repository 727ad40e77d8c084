/*
 * Report object instance for an OLAP grid section head, holding its own list of the instances that
 * sit inside the grid. load reads the base fields, then the tooltip, the hyperlink, the optional
 * report-part bookmark and the content height. It stops at the first read that reports an error.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Summary description for EPFOlapGridSectionHeadInstance.
    /// </summary>
    internal class EPFOlapGridSectionHeadInstance : EPFReportObjectInstance
    {
        /// <summary>
        /// Created empty; nothing in this class adds to it.
        /// </summary>
        private EPFReportObjectInstances m_InGridReportObjectInstances = new EPFReportObjectInstances();

        internal EPFOlapGridSectionHeadInstance()
        {
            m_Kind = ReportObjectInstanceKind.OlapGridSectionHeadInstance;
        }

        internal EPFReportObjectInstances InGridReportObjectInstances
        {
            get { return m_InGridReportObjectInstances; }
        }


        /// <summary>
        /// The order of calls must follow the stream layout, because each helper consumes bytes
        /// from the same sequential reader.
        /// </summary>
        override internal  bool load(TSLVReader tslvReader, PageObjectFactory factory)
        {
            bool err = false;
            err = base.load(tslvReader, factory);
            if (err)
                return err;
            err = loadToolTip(tslvReader);
            if (err)
                return err;
            err = loadHyperLink(tslvReader);
            if (err)
                return err;
            // The bookmark block is present only when one of these flags is set. The flags come
            // from the base class, so base.load has to run first.
            if (HasReportPartBookmark || HasReportPartDrillDown)
            {
                // load the reportpart bookmark and drill down level
                err = loadReportPartBookmark(tslvReader, factory);
                if (err)
                {
                    return err;
                }
            }
            err = loadContentHeight(tslvReader);
            return err;
        }


    }
}
