/*
 * Holds diagnostic identifiers for a print job read from one TSLV record: a job id, a process id,
 * a timestamp string and a record id. Each stays -1 or null until load runs. load reads them in a
 * fixed order and stops at the first read that sets the error flag.
 */
using AlraLios.FenraBex.TSLV;
namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    internal class EPFDebugInfo
    {
        private short m_nPrintJobID = -1;
        private int m_nProcessID = -1;
        private string m_sDataDateTimeStamp = null;
        private int m_nDebugRecordID = -1;

        internal EPFDebugInfo()
        { 
        }
                                      
        internal short PrintJobID
        {
            get { return m_nPrintJobID; }
            set { m_nPrintJobID = value; }
        }

        internal int ProcessID
        {
            get { return m_nProcessID; }
            set { m_nProcessID = value; }
        }

        internal string DataDateTimeStamp
        {
            get { return m_sDataDateTimeStamp; }
            set { m_sDataDateTimeStamp = value; }
        }

        internal int RecordID
        {
            get { return m_nDebugRecordID; }
            set { m_nDebugRecordID = value; }
        }

        /// <summary>
        /// Returns true on failure. Fields up to and including the failed read are overwritten with
        /// whatever the reader returned, and the later ones keep their defaults. The read order
        /// must match the record layout, since the reader is sequential.
        /// </summary>
        internal bool load(TSLVReader tslvReader)
        {
            bool err = false;

            m_nPrintJobID = tslvReader.Read8_16(ref err);
            if (err) return err;
            m_nProcessID = tslvReader.Read16_32(ref err);
            if (err) return err;
            m_sDataDateTimeStamp = tslvReader.ReadString(ref err); 
            if (err) return err;
            m_nDebugRecordID = tslvReader.ReadInt32(ref err);
            if (err) return err;
            return err;
        }

    }
}
