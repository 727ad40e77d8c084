/*
 * Holds a page's drill-down context: group identity, drill-down level, report name, containing
 * page and group, and an X/Y offset. The load method fills every field from one stream record in a
 * fixed order, and the properties let callers read or override each value afterwards.
 */
using AlraLios.FenraBex.TSLV;
namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Drill-down context for a page. Numeric fields default to -1 and strings default to null
    /// until they are loaded.
    /// </summary>
    internal class EPFViewContext
    {
        private string m_sGroupPath = null;
        private string m_sGroupName = null;
        private short m_nDrillDownLevel = -1;
        private string m_sReportName = null;
        private int m_nContainingPageN = -1;
        private string m_sContainingGroupPath = null;
        private string m_sContainingGroupName = null;
        private int m_nXOffset = -1;
        private int m_nYOffset = -1;

        internal EPFViewContext()
        { 
        }
                                      
        internal string GroupPath
        {
            get { return m_sGroupPath; }
            set { m_sGroupPath = value; }
        }

        internal string GroupName
        {
            get { return m_sGroupName; }
            set { m_sGroupName = value; }
        }

        internal short DrillDownLevel
        {
            get { return m_nDrillDownLevel; }
            set { m_nDrillDownLevel = value; }
        }

        internal string ReportName
        {
            get { return m_sReportName; }
            set { m_sReportName = value; }
        }

        internal int ContainingPageN
        {
            get { return m_nContainingPageN; }
            set { m_nContainingPageN = value; }
        }

        internal string ContainingGroupPath
        {
            get { return m_sContainingGroupPath; }
            set { m_sContainingGroupPath = value; }
        }

        internal string ContainingGroupName
        {
            get { return m_sContainingGroupName; }
            set { m_sContainingGroupName = value; }
        }

        internal int XOffset
        {
            get { return m_nXOffset; }
            set { m_nXOffset = value; }
        }

        internal int YOffset
        {
            get { return m_nYOffset; }
            set { m_nYOffset = value; }
        }

        /// <summary>
        /// Returns true when a read fails. Fields are assigned one at a time as they are read, so a
        /// failure partway through keeps the values already read and leaves the later fields at
        /// their defaults.
        /// </summary>
        internal bool load(TSLVReader tslvReader)
        {
            bool err = false;

            // The whole block is optional. An empty record returns false and leaves every field at
            // its default.
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                // The stream order must be kept exactly, since strings and variable-width numbers
                // are mixed and one wrong read shifts every field after it.
                m_sGroupPath = tslvReader.ReadString(ref err);
                if (err) return err;
                m_sGroupName = tslvReader.ReadString(ref err);
                if (err) return err;
                // The drill-down level uses the 8-or-16-bit variable-width read.
                m_nDrillDownLevel = tslvReader.Read8_16(ref err);
                if (err) return err;
                m_sReportName = tslvReader.ReadString(ref err);
                if (err) return err;
                // The containing page number and both offsets use the 16-or-32-bit variable-width
                // read.
                m_nContainingPageN = tslvReader.Read16_32(ref err);
                if (err) return err;
                m_sContainingGroupPath = tslvReader.ReadString(ref err);
                if (err) return err;
                m_sContainingGroupName = tslvReader.ReadString(ref err);
                if (err) return err;
                m_nXOffset = tslvReader.Read16_32(ref err);
                if (err) return err;
                // This last read has no early return of its own, so its error flag reaches the
                // final return directly.
                m_nYOffset = tslvReader.Read16_32(ref err);
            }
            return err;
        }
    }
}
