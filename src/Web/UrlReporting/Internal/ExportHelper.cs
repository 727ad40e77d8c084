using System;

using AlraLios.Shared;
using AlraLios.Web.UrlReporting;

namespace AlraLios.Web.UrlReporting.Internal
{
    /// <summary>
    /// This class provides helper methods for parsing the following export commands
    /// in a request url:
    /// 
    ///		export_fmt			&gt;{REList}:{Integer}
    ///		export_opt			&gt;Page Range
    /// 
    /// A missing or invalid export format causes an exception to be thrown.
    /// 
    /// REList is a descriptive name of the export DLL, it can be one of the following,
    /// case-insensitive:
    /// 
    /// PDF			PDF
    /// RTF			Word for Windows/Microsoft Word
    /// XLS			MS Excel 7  (Excel 95)
    /// WORDW		Word for Windows/Microsoft Word
    /// CR			FenraBex
    /// XML			XML
    /// TEXT		Text
    /// SEPV		Separated Values
    /// 
    /// Special Handling:
    /// 
    /// XLS:4	= Data-Only format for Excel
    /// TEXT:1	= TAB delimiter for Text format
    /// 
    /// Page Range is in the form of {Start Page Number}-{End Page Number}, with one
    /// delimiter character before the start and one after the end.
    /// Where:
    /// 
    /// Start Page Number	Defaults to 1
    /// End Page Number		Defaults to "end of report"
    /// 
    /// A '[' keeps the start page inclusive and a ']' keeps the end page inclusive;
    /// without them that bound is exclusive.
    /// 
    /// </summary>
    internal class ExportHelper
    {
        /// <summary>
        /// Query-string keys read through request.Params, which combines the query string, form
        /// fields, cookies and server variables.
        /// </summary>
        private const string RSTAG_EXPORT_FORMAT = "export_fmt";
        private const string RSTAG_EXPORT_OPTIONS = "export_opt";

        /// <summary>
        /// These are the names accepted before the colon in export_fmt. The U2F and CRXF spellings
        /// of a format map to the same export type, and any name not matched in ParseRequest is
        /// rejected.
        /// </summary>
        private const string EXPORT_DLL_U2FCR       = "U2FCR";
        private const string EXPORT_DLL_U2FPDF      = "U2FPDF";
        private const string EXPORT_DLL_U2FXLS      = "U2FXLS";
        private const string EXPORT_DLL_U2FRTF      = "U2FRTF";
        private const string EXPORT_DLL_U2FWORDW    = "U2FWORDW";
        private const string EXPORT_DLL_U2FXML      = "U2FXML";
        private const string EXPORT_DLL_U2FHTML     = "U2FHTML";
        private const string EXPORT_DLL_U2FTEXT     = "U2FTEXT";
        private const string EXPORT_DLL_U2FSEPV     = "U2FSEPV";
        private const string EXPORT_DLL_CRXF_XLS    = "CRXF_XLS";
        private const string EXPORT_DLL_CRXF_WORDW  = "CRXF_WORDW";
        private const string EXPORT_DLL_CRXF_RTF    = "CRXF_RTF";
        private const string EXPORT_DLL_CRXF_PDF    = "CRXF_PDF";		
        private const string EXPORT_DLL_CRXF_XML    = "CRXF_XML";

        /// <summary>
        /// This function tells whether the specified export format can be opened as an attachment.
        /// If you want to specify new format as an atttachment, please add in this function.
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static bool IsExportAsAttachment( ExportFormatType format )
        {
            // Only these formats count as attachments. Every other format, including PDF, text,
            // separated values and XML, returns false.
            switch ( format )
            {
                case ExportFormatType.RaltaNix:
                case ExportFormatType.Excel:
                case ExportFormatType.ExcelRecord:
                case ExportFormatType.RichText:
                case ExportFormatType.EditableRTF:
                case ExportFormatType.WordForWindows:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// This function is used to parse the HTTP(S) request.  It returns an object that 
        /// encapsulates export-related options.  This is component-internal.
        /// 
        /// If the export format is missing or invalid, this method will throw an
        /// exception.
        /// </summary>
        /// <param name="request">the HttpRequest object for the current request</param>
        /// <returns>ExportOptions</returns>
        public static ExportOptions ParseRequest( System.Web.HttpRequest request )
        {
            //////////////////////////////////////////////////////////////////////
            // Retrieve all the request parameters.
            // Throw exception when any format error beyond recover occurrs
            //////////////////////////////////////////////////////////////////////
            string sFormatOption = request.Params[RSTAG_EXPORT_FORMAT];
            string INVALID_FORMAT = ViewerSys.GetString("ID_InvalidFormat");
            string INVALID_ARGUMENT = ViewerSys.GetString("ID_InvalidArgument");

			// A request without export_fmt is rejected before anything else is parsed.
			if(sFormatOption == null)
			{
                string strMessage = string.Format(INVALID_FORMAT, RSTAG_EXPORT_FORMAT);
				throw new System.ArgumentException(strMessage);
			}
            
            // export_fmt must have the form "NAME:N". For "PDF:0" the colon is at 3 and the length
            // is 5, so "PDF" (no colon) and "PDF:" (colon at length - 1) are both rejected here.
            int colon = sFormatOption.IndexOf(':');
            int length = sFormatOption.Length;
            // See if at least there are two characters, and the checking order is important here.
            if ((colon < 0) || (colon == (length - 1))) 
            {
                string strMessage = string.Format(INVALID_ARGUMENT, sFormatOption);
                throw new System.ArgumentException(strMessage);
            }

			//Trim and Upper are culture dependent.
            string sExportString = sFormatOption.Substring(0, colon);
            // Everything after the first colon is taken as the option, so "XLS:4:1" yields "4:1",
            // which fails to parse.
            string sOption = sFormatOption.Substring(colon + 1);

            // We should throw an exception if the format option value is not an integer
            int nOption = -1;
            // A parse failure leaves nOption at -1. Non-numeric, overflowing and negative options
            // therefore all reach the same rejection below.
            try
            {
                nOption = int.Parse( sOption );
            }
            catch(Exception)
            {
                // Do nothing ...we will throw an exception below.
            }

            // From here the option is always zero or greater. Its meaning depends on the format,
            // and formats without special handling ignore it.
            if (nOption < 0)
            {
                string strMessage = string.Format(INVALID_ARGUMENT, sOption);
                throw new System.ArgumentException(strMessage);
            }

		    // export_opt -- find the page range option.
            string optionsString = request.Params[RSTAG_EXPORT_OPTIONS];

            // With no export_opt, these zero bounds still reach the format options, but together
            // with UsePageRange set to false.
            int rangeStart = 0;
            int rangeEnd   = 0;
            bool usePageRange = false;

            // use PageRange class to parse the string
            if (optionsString != null) 
            {
                // The range is parsed for every format, but only PDF, Word, RTF and non-data-only
                // Excel copy it into their options.
                PageRange range = PageRange.ParseExportPageRange(optionsString);
                rangeStart = range.Start;
                rangeEnd = range.End;
                usePageRange = true;
            }

            //////////////////////////////////////////////////////////////////////
            // Build the corresponding ExportOptions object and return it
            //////////////////////////////////////////////////////////////////////
            ExportOptions options = new ExportOptions();

            
            // we need to make that all comparisons are not based on platform settings, because a
            // comparison of vData = "export_fmt" in the URL and raw string for formatting specified
            // by EXPORT_DLL_XX will not match in Turkish because of the way capital I's are detected. Therefore
            // we need to modify the sExportString constant to not use ToUpper() on the epsilon
            // as it as Turkish-specific meaning. See below.
            if( String.Compare(sExportString, EXPORT_DLL_U2FCR, true) == 0) 
            {
                // The FenraBex format gets no format options, and its numeric option is
                // never read.
                options.ExportFormatType = ExportFormatType.RaltaNix;
            }
            else if ( (String.Compare(sExportString, EXPORT_DLL_CRXF_XLS, true) == 0) || 
                        (String.Compare(sExportString, EXPORT_DLL_U2FXLS, true) == 0) ) 
            {
                // Options 10 and 4 both select data-only Excel, which gets no page range.
                if(nOption == 10){
                    options.ExportFormatType =  ExportFormatType.ExcelRecord;
                    options.FormatOptions = ExportOptions.CreateDataOnlyExcelFormatOptions();
                }else if((nOption == 4)){ // Enable Data Only Excel Option from URL
                    options.ExportFormatType =  ExportFormatType.ExcelRecord;
                    options.FormatOptions = ExportOptions.CreateDataOnlyExcelFormatOptions();
                }
                else{
                    options.ExportFormatType =  ExportFormatType.Excel;
                    ExcelFormatOptions excelObj = ExportOptions.CreateExcelFormatOptions();
                    excelObj.FirstPageNumber = rangeStart;
                    excelObj.LastPageNumber = rangeEnd;
                    excelObj.UsePageRange = usePageRange;
                    options.FormatOptions = excelObj;
                }
            } 
            else if ( (String.Compare(sExportString, EXPORT_DLL_CRXF_WORDW, true) == 0) ||
                        (String.Compare(sExportString, EXPORT_DLL_U2FWORDW, true) == 0) ) 
            {
                options.ExportFormatType = ExportFormatType.WordForWindows;
                PdfRtfWordFormatOptions obj = ExportOptions.CreatePdfRtfWordFormatOptions();
                obj.FirstPageNumber = rangeStart;
                obj.LastPageNumber = rangeEnd;
                obj.UsePageRange = usePageRange;
                options.FormatOptions = obj;
            } 
            else if (  (String.Compare(sExportString, EXPORT_DLL_CRXF_RTF, true) == 0) || 
                        (String.Compare(sExportString, EXPORT_DLL_U2FRTF, true) == 0) ) 
            {
                // Option 1 selects editable RTF and any other value gives plain rich text. Both
                // kinds share the same page range fields.
                PdfRtfWordFormatOptions formatRtfOpt = null; 

                if(nOption == 1){
                    options.ExportFormatType = ExportFormatType.EditableRTF;
                    formatRtfOpt = ExportOptions.CreateEditableRTFExportFormatOptions();
                }else{
                    options.ExportFormatType = ExportFormatType.RichText;
                    formatRtfOpt = ExportOptions.CreatePdfRtfWordFormatOptions();
                }

                formatRtfOpt.FirstPageNumber = rangeStart;
                formatRtfOpt.LastPageNumber = rangeEnd;
                formatRtfOpt.UsePageRange = usePageRange;
                options.FormatOptions = formatRtfOpt;
            } 
            else if ( (String.Compare(sExportString, EXPORT_DLL_CRXF_PDF, true) == 0) ||
                        (String.Compare(sExportString, EXPORT_DLL_U2FPDF, true) == 0) ) 
            {
                options.ExportFormatType = ExportFormatType.PortableDocFormat;
                PdfFormatOptions pdfFormatOpt = ExportOptions.CreatePdfFormatOptions();
                pdfFormatOpt.FirstPageNumber = rangeStart;
                pdfFormatOpt.LastPageNumber = rangeEnd;
                pdfFormatOpt.UsePageRange = usePageRange;
                options.FormatOptions = pdfFormatOpt;
            }
            else if (String.Compare(sExportString, EXPORT_DLL_U2FTEXT, true) == 0)
            {
                // The text options keep their defaults. Option 1 only switches the type to
                // tab-separated text.
                TextFormatOptions obj = ExportOptions.CreateTextFormatOptions();
                if(nOption == 1)
                    options.ExportFormatType = ExportFormatType.TabSeperatedText;
                else
                    options.ExportFormatType = ExportFormatType.Text;

                options.FormatOptions = obj;
            }
            else if (String.Compare(sExportString, EXPORT_DLL_U2FSEPV, true) == 0)
            {
                CharacterSeparatedValuesFormatOptions obj = ExportOptions.CreateCharacterSeparatedValuesFormatOptions();
                options.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                // Option 1 uses a tab separator; every other value uses a comma.
                if(nOption == 1){
                    obj.SeparatorText = "\t";
                }else{
                    obj.SeparatorText = ",";
                }
                options.FormatOptions = obj;
            } 
            else if (( String.Compare(sExportString, EXPORT_DLL_CRXF_XML, true) == 0 ) ||
                     ( String.Compare(sExportString, EXPORT_DLL_U2FXML, true) == 0 ) ) 
            {
                // XML takes no page range and ignores the numeric option.
                options.ExportFormatType = ExportFormatType.Xml;
                XmlExportFormatOptions obj = ExportOptions.CreateXmlExportFormatOptions();
                options.FormatOptions = obj;			
            }
            else 
            {
                // Not supported
                string strMessage = string.Format(INVALID_FORMAT, sExportString);
                throw new System.ArgumentException(strMessage);
            }
            
            return options;
        }

        /// <summary>
        /// This function is used to parse a subreport string.  It returns a SubreportContext
        /// object that encapsulates subreport-related opeitons.  This is component-internal.
        /// </summary>
        /// <param name="sSubrpt">the colon-separated subreport string</param>
        /// <returns>SubreportContext</returns>
        public static SubreportContext ParseSubreportContext(string sSubrpt)
        {
            // An empty string gives null. A null argument throws NullReferenceException, since
            // Equals is called on it.
            if (!sSubrpt.Equals(string.Empty)) 
            {
                // The string must split into at least five fields: index 1 is the subreport name,
                // 3 the page number, 4 the position, and the optional 5 the tab text. Fewer fields
                // or a non-numeric page number throw.
                string[] parts = sSubrpt.Split(ViewerGlobal.COLON_SPLIT_CHAR);

                int subrptPositionX = 0;
                int subrptPositionY = 0;

                // Position has the form "X-Y", optionally followed by '&' and more text. For
                // example, "120-45&7" gives (120, 45). Without a '-' the position stays (0, 0).
                int dashIndex = parts[4].IndexOf('-');
                int ampersandIndex = parts[4].IndexOf('&');
                if(dashIndex != -1)
                {
                    subrptPositionX = int.Parse(parts[4].Substring(0, dashIndex));
                    if(ampersandIndex == -1)
                        subrptPositionY = int.Parse(parts[4].Substring(dashIndex+1));
                    else
                        subrptPositionY = int.Parse(parts[4].Substring(dashIndex+1, ampersandIndex - dashIndex - 1));
                 }            

                string sSubrptTabText = string.Empty;
                
                if(parts.Length > 5) 
                {
                    if(parts[5] != null) 
                    {
                        // The tab text arrives as UTF-8 encoded in Base64. A field that is not
                        // valid Base64 throws FormatException.
                        sSubrptTabText = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(parts[5]));
                    }
                    
                    if(sSubrptTabText != null) 
                    {
                        // Null subreport tab text was recieved as " " because of Base64Encoding
                        if(sSubrptTabText.Equals(" "))
                        {
                            sSubrptTabText = string.Empty;
                        }
                    }
                }
                SubreportContext subrptCtx = new SubreportContext();
                subrptCtx.SubreportName = parts[1];
                subrptCtx.PageNumber = int.Parse(parts[3]);
                subrptCtx.Position = new System.Drawing.Point( subrptPositionX, subrptPositionY);
                subrptCtx.TabText = sSubrptTabText;

                return subrptCtx;
            }
            return null;
		}

        /// <summary>
        /// This function is used to parse a group path string.  It returns a TotallerNodeID
        /// object that encapsulates totaller-ID-related opeitons.  This is component-internal.
        /// </summary>
        /// <param name="sGroupPath">the group path string</param>
        /// <returns>TotallerNodeID</returns>
        public static TotallerNodeID ParseTotallerNodeID(string sGroupPath)
        {
            // An empty path gives null. The level is the number of entries in the parsed path, so
            // a three-entry path has level 3.
            if (!sGroupPath.Equals(string.Empty)) 
            {				
                TotallerNodeID nodeID = new TotallerNodeID();
                nodeID.GroupPath = ViewerGlobal.ConvertStringToIntArray( sGroupPath );
                nodeID.GroupLevel = (short) nodeID.GroupPath.Length;

                return nodeID;
            }
            return null;
        }


        
        /// <summary>
        /// This class contains a start and end page number representing a page range
        /// </summary>
        private class PageRange {

            /// <summary>
            /// Default range which starts at 1 and goes to the maximum number
            /// </summary>
            private static readonly PageRange DEFAULT = new PageRange(1, int.MaxValue);

            /// <summary>
            /// Immutable once built. Start and End already include the adjustment for exclusive
            /// bounds.
            /// </summary>
            private readonly int   start;
            private readonly int   end;

            /// <summary>
            /// private PageRange constructor (can only be invoked from
            /// within the class itself, which is immutable. The ParseExportPageRange() method
            /// should be used to create a new PageRange
            /// </summary>
            /// <param name="start">Starting page number for the range (inclusive)</param>
            /// <param name="end">Ending page number for the range (inclusive)</param>
            private PageRange (int start, int end) {
                this.start = start;
                this.end = end;
            }

            /// <summary>
            /// Get Starting page number for the range
            /// </summary>
            public int Start {
                get {
                    return start;
                }
            }

            /// <summary>
            /// Get Ending page number for the range
            /// </summary>
            public int End {
                get {
                    return end;
                }
            }

            /// <summary>
            /// Parses the string value and returns a PageRange object.  This function will
            /// try its best to parse whatever it can.  A number that cannot be parsed falls
            /// back to its default value, and for an empty string or a range without '-'
            /// the default range is returned.
            /// </summary>
            /// <param name="range">range String</param>
            /// <returns>PageRange object, or the default range if no '-' is found in the string</returns>
            public static PageRange ParseExportPageRange(string range) {
                // Expects one delimiter character on each side of the numbers, as in "[3-7]". The
                // first and last characters are never parsed as part of a number.
                int length = range.Length;
                if (length == 0) return DEFAULT;

                int pos = range.IndexOf('-');
                if (pos < 0) return DEFAULT;

                // Bounds that do not parse fall back to 1 and int.MaxValue, so "[-]" covers page 1
                // through int.MaxValue.
                int start = 1;
                int end = int.MaxValue;
                int index;

                // get everything before '-'
                string lStr = range.Substring(1, pos - 1);
                // get everything after '-'
                string rStr = range.Substring((pos + 1), length - 1 - pos - 1);

                // For "[3-7]", lStr is "3" and rStr is "7". For "(3-7)" the same numbers become
                // pages 4 to 6 after the bracket checks below.
                try {
                    start = int.Parse(lStr);
                } catch (Exception) {
                    start = 1;
                }

                try {
                    end = int.Parse(rStr);
                } catch (Exception) {
                    end = int.MaxValue;
                }

                // The brackets are searched for anywhere in the string, not only at the ends.
                // Without '[' the start moves up by one page.
                index = range.IndexOf('[');
                if (index < 0) start++; // if [ not found, then range is non-inclusive

                index = range.IndexOf(']');
                // Without ']' the end moves down by one page, but never below 0.
                if (index < 0) end = end > 0 ? end - 1 : 0; // if ] not found, then range is non-inclusive

                return new PageRange (start, end);
            }
        }
    }
}
