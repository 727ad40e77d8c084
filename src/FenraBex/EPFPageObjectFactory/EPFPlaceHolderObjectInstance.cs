/*
 * Placeholder report object instance. loadPlaceHolder reads the offset within the section, the
 * size and an optional tooltip. getObjectInstance wraps the shared instance properties in a
 * PlaceHolderObjectInstance.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Summary description for EPFPlaceHolderObjectInstance.
    /// </summary>
    internal class EPFPlaceHolderObjectInstance : EPFReportObjectInstance
    {
        internal EPFPlaceHolderObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.PlaceHolderObjectInstance;
        }

        override internal  ReportObjectInstance getObjectInstance()
        {
            PlaceHolderObjectInstance inst = new PlaceHolderObjectInstance();

            getInstanceProperties(inst);
            
            return inst;
        }

        /// <summary>
        /// Returns true on failure. The tooltip is read only when the record has bytes left after
        /// the size; otherwise m_ToolTip keeps its prior value.
        /// </summary>
        internal bool loadPlaceHolder(TSLVReader tslvReader)
        {
            bool err = false;
            m_OffsetInSection = tslvReader.ReadTwipPoint(ref err);
            if (err)
                return err;
            m_Size = tslvReader.ReadTwipSize(ref err);
            if (err)
                return err;
            //
            //Read project 9.5 tool tip if there are more bytes to read...
            //
            if (tslvReader.UnreadBytesForCurRec() > 0)
                m_ToolTip = tslvReader.ReadString(ref err);
            return err;
        }
 }
}
