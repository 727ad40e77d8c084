/*
 * Viewer options read from a TSLV record: one flag byte followed by a 16-bit zoom factor. Zoom
 * defaults to 1 and the group tree is shown by default.
 */
using System;
using AlraLios.FenraBex.TSLV;
using AlraLios.Shared;
namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    internal class EPFReportOptions
    {
        private short m_ZoomFactor = 1;
        private bool m_ShowGroupTree = true;

        internal EPFReportOptions()
        { 
        }

        internal short ZoomFactor
        {
            get { return m_ZoomFactor; }
            set { m_ZoomFactor = value; }
        }
           
        internal bool ShowGroupTree
        {
            get { return m_ShowGroupTree; }
            set { m_ShowGroupTree = value; }
        }
 
        /// <summary>
        /// Both reads must succeed before either field is assigned, so a failed load leaves both
        /// defaults in place. Bit 0 of the flag byte controls whether the group tree is shown.
        /// </summary>
        internal bool load(TSLVReader tslvReader)
        {
            bool err = false;

            Byte flag = tslvReader.ReadByte(ref err);
            if (err) return err;
            short zoomfactor = tslvReader.ReadInt16(ref err);
            if(err) return err;
            m_ShowGroupTree = ((flag & 0x01) != 0) ? true : false;
            m_ZoomFactor = zoomfactor;
            
            return err;
        }

    }
}
