/*
 * Stores print settings: printer, driver and port names, paper size and dimensions, orientation,
 * and whether the default printer and its default settings apply. It is a plain value holder with
 * no checks, so any combination of values can be set, including names while the default-printer
 * flags are true.
 */
using System;
using AlraLios.Shared;


namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class PrinterInfo
    {
        private String m_PrinterName = null;
        private String m_DriverName = null;
        private String m_PortName = null;
        /// <summary>
        /// Paper size and orientation start at the enum members named for defaults, and both
        /// default-printer flags start true, so an untouched instance carries default choices
        /// throughout.
        /// </summary>
        private PaperSize m_PaperSize = PaperSize.DefaultPaperSize;
        /// <summary>
        /// Length and width start at 0 and are 16-bit, so values above 32767 cannot be stored.
        /// </summary>
        private short m_PaperLength = 0;
        private short m_PaperWidth = 0;
        private PaperOrientation m_Orientation = PaperOrientation.DefaultPaperOrientation;
        private bool m_UseDefaultPrinter = true;
        private bool m_UseDefaultPrinterSettings = true;

        public PrinterInfo()
        {
        }
        public String PrinterName
        {
            get{return m_PrinterName;}
            set{m_PrinterName = value;}
        }
        public String DriverName
        {
            get{return m_DriverName;}
            set{m_DriverName = value;}
        }
        public String PortName
        {
            get{return m_PortName;}
            set{m_PortName = value;}
        }
        public PaperSize PaperSize
        {
            get{return m_PaperSize;}
            set{m_PaperSize = value;}
        }
        public short PaperLength
        {
            get{return m_PaperLength;}
            set{m_PaperLength = value;}
        }
        public short PaperWidth
        {
            get{return m_PaperWidth;}
            set{m_PaperWidth = value;}
        }
        public PaperOrientation Orientation
        {
            get{return m_Orientation;}
            set{m_Orientation = value;}
        }
        public bool UseDefaultPrinter
        {
            get{return m_UseDefaultPrinter;}
            set{m_UseDefaultPrinter = value;}
        }
        public bool UseDefaultPrinterSettings
        {
            get{return m_UseDefaultPrinterSettings;}
            set{m_UseDefaultPrinterSettings = value;}
        }
    }
}
