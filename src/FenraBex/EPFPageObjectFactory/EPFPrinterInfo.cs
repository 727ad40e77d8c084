/*
 * Printer settings read from a TSLV record: driver, printer and port names, orientation, paper
 * size, paper length and width, and two optional flags saying whether to use the default printer
 * and its settings. The properties also allow each value to be set directly. load reads the values
 * in a fixed order and stops at the first read that reports an error.
 */
using System;
using AlraLios.FenraBex.TSLV;
using AlraLios.Shared;
namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    internal class EPFPrinterInfo
    {
        private string m_PrinterName = null;
        private string m_DriverName = null;
        private string m_PortName = null;
        private PaperSize m_PaperSize = PaperSize.DefaultPaperSize;
        private short m_PaperLength = 0;
        private short m_PaperWidth = 0;
        private PaperOrientation m_Orientation = PaperOrientation.DefaultPaperOrientation;
        private bool m_UseDefaultPrinter = false;
        private bool m_UseDefaultPrinterSettings = false;

        internal EPFPrinterInfo()
        { 
        }

        internal string PrinterName
        {
            get { return m_PrinterName; }
            set { m_PrinterName = value; }
        }

        internal string DriverName
        {
            get { return m_DriverName; }
            set { m_DriverName = value; }
        }

        internal string PortName
        {
            get { return m_PortName; }
            set { m_PortName = value; }
        }

        internal PaperSize PaperSize
        {
            get { return m_PaperSize; }
            set { m_PaperSize = value; }
        }

        internal short PaperLength
        {
            get { return m_PaperLength; }
            set { m_PaperLength = value; }
        }

        internal short PaperWidth
        {
            get { return m_PaperWidth; }
            set { m_PaperWidth = value; }
        }

        internal PaperOrientation Orientation
        {
            get { return m_Orientation; }
            set { m_Orientation = value; }
        }

        internal bool UseDefaultPrinter
        {
            get { return m_UseDefaultPrinter; }
            set { m_UseDefaultPrinter = value; }
        }

        internal bool UseDefaultPrinterSettings
        {
            get { return m_UseDefaultPrinterSettings; }
            set { m_UseDefaultPrinterSettings = value; }
        }

        /// <summary>
        /// Returns true on failure. Values read before the failing read keep their new values.
        /// </summary>
        internal bool load(TSLVReader tslvReader)
        {
            bool err = false;

            // In the stream, the driver name comes before the printer name, which is not the order
            // in which the fields are declared.
            m_DriverName = tslvReader.ReadString(ref err);
            if (err) return err;
            m_PrinterName = tslvReader.ReadString(ref err);
            if (err) return err;
            m_PortName = tslvReader.ReadString(ref err);
            if (err) return err;
            // The raw 16-bit values are cast to the enums without any range check, so an undefined
            // number is kept as it is.
            m_Orientation = (PaperOrientation)tslvReader.ReadUInt16(ref err);
            if (err) return err;
            m_PaperSize = (PaperSize)tslvReader.ReadUInt16(ref err);
            if (err) return err;
            // Values above 32767 become negative when cast to short; for example, 40000 becomes
            // -25536.
            m_PaperLength = (short)tslvReader.ReadUInt16(ref err);
            if (err) return err;
            m_PaperWidth = (short)tslvReader.ReadUInt16(ref err);
            if (err) return err;
            // The flag byte is optional, and when it is absent both flags stay false. Bit 0
            // selects the default printer and bit 1 selects the default printer settings.
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                Byte flag = tslvReader.ReadByte(ref err);
                if (err) return err;
                m_UseDefaultPrinter = ((flag & 0x01) != 0) ? true : false;
                m_UseDefaultPrinterSettings = ((flag & 0x02) != 0) ? true : false;
            }
            return err;
        }

    }
}
