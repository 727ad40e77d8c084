/*
 * Describes an export request as data that XmlSerializer can write and read. ExportOptions holds
 * the format kind, the destination kind and a FormatOptions object, whose concrete class the
 * XmlInclude list on ExportFormatOptions lets the serializer name and read back.
 * DestinationOptions is left out of the XML. Copying an ExportOptions, through its copy
 * constructor or Clone, clones each non-null option object instead of sharing it.
 * AvailableExportFormat gives one bit per format, so a set of formats fits in one int.
 */
using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// The formats a report exports to; the order is the one the engine converters index by.
    /// </summary>
    public enum ExportFormatType
    {
        /// <summary>
        /// The values run without gaps from 0 to 15. NoFormat, the zero value, is also the default
        /// of ExportOptions.ExportFormatType.
        /// </summary>
        NoFormat = 0,
        RaltaNix = 1,
        RichText = 2,
        WordForWindows = 3,
        Excel = 4,
        PortableDocFormat = 5,
        HTML32 = 6,
        HTML40 = 7,
        ExcelRecord = 8,
        EditableRTF = 9,
        Text = 10,
        CharacterSeparatedValues = 11,
        TabSeperatedText = 12,
        Xml = 13,
        RPTR = 14,
        ExcelWorkbook = 15,
    }

    /// <summary>
    /// Bit flags of the formats that a report source offers, the bits the web viewer's export
    /// dialog reads.
    /// </summary>
    [Flags]
    public enum AvailableExportFormat
    {
        /// <summary>
        /// Each value is a single bit, so formats are combined with | and tested with &amp;, as in
        /// (mask &amp; AvailableExportFormat.PDF) != 0.
        /// </summary>
        PDF = 0x1,
        Excel = 0x2,
        Word = 0x4,
        RTF = 0x8,
        RPT = 0x10,
        ExcelRecord = 0x20,
        EditableRTF = 0x40,
        XML = 0x80,
        RPTR = 0x100,
        ExcelWorkbook = 0x200,
        CSV = 0x400,
        /// <summary>
        /// 0x7ff is 0x1 through 0x400 ORed together, so it sets all eleven single-format bits.
        /// </summary>
        All = 0x7ff,
    }

    /// <summary>
    /// An export: its format, the format's options and where it goes.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class ExportOptions : ICloneable
    {
        /// <summary>
        /// With these defaults, a new ExportOptions names neither a format nor a destination until
        /// the caller sets both.
        /// </summary>
        [XmlAttribute] public ExportFormatType ExportFormatType = ExportFormatType.NoFormat;
        [XmlAttribute] public ExportDestinationType ExportDestinationType = ExportDestinationType.NoDestination;
        /// <summary>
        /// The object must be an instance of a class in the XmlInclude list on ExportFormatOptions,
        /// or XmlSerializer cannot write it; a null value is written as a nil element.
        /// </summary>
        [XmlElement(IsNullable = true)] public ExportFormatOptions FormatOptions;
        /// <summary>
        /// Because this field is not serialized, an ExportOptions read back from XML always has a
        /// null DestinationOptions.
        /// </summary>
        [XmlIgnore] public ExportDestinationOptions DestinationOptions;

        public ExportOptions()
        {
        }

        /// <summary>
        /// options must not be null. The two kind fields are copied by value, and the option
        /// objects are cloned through their own Clone.
        /// </summary>
        public ExportOptions(ExportOptions options)
        {
            ExportFormatType = options.ExportFormatType;
            ExportDestinationType = options.ExportDestinationType;
            // A null option object stays null in the copy, because there is nothing to clone.
            if (options.FormatOptions != null)
                FormatOptions = (ExportFormatOptions)options.FormatOptions.Clone();
            if (options.DestinationOptions != null)
                DestinationOptions = (ExportDestinationOptions)options.DestinationOptions.Clone();
        }

        public virtual object Clone()
        {
            return new ExportOptions(this);
        }

        /// <summary>
        /// Each factory returns a new instance with that class's field defaults, ready to assign to
        /// FormatOptions.
        /// </summary>
        public static ExcelDataOnlyFormatOptions CreateDataOnlyExcelFormatOptions() { return new ExcelDataOnlyFormatOptions(); }
        public static ExcelFormatOptions CreateExcelFormatOptions() { return new ExcelFormatOptions(); }
        public static PdfRtfWordFormatOptions CreatePdfRtfWordFormatOptions() { return new PdfRtfWordFormatOptions(); }
        public static EditableRTFExportFormatOptions CreateEditableRTFExportFormatOptions() { return new EditableRTFExportFormatOptions(); }
        public static PdfFormatOptions CreatePdfFormatOptions() { return new PdfFormatOptions(); }
        public static TextFormatOptions CreateTextFormatOptions() { return new TextFormatOptions(); }
        public static CharacterSeparatedValuesFormatOptions CreateCharacterSeparatedValuesFormatOptions() { return new CharacterSeparatedValuesFormatOptions(); }
        public static XmlExportFormatOptions CreateXmlExportFormatOptions() { return new XmlExportFormatOptions(); }
    }

    /// <summary>
    /// The base of the options of each export format.
    /// </summary>
    [CLSCompliant(true)]
    [XmlInclude(typeof(PdfRtfWordFormatOptions)), XmlInclude(typeof(EditableRTFExportFormatOptions)), XmlInclude(typeof(PdfFormatOptions))]
    [XmlInclude(typeof(CharacterSeparatedValuesFormatOptions)), XmlInclude(typeof(XmlExportFormatOptions))]
    [XmlInclude(typeof(ExcelFormatOptions)), XmlInclude(typeof(ExcelDataOnlyFormatOptions)), XmlInclude(typeof(HTMLFormatOptions)), XmlInclude(typeof(TextFormatOptions))]
    public abstract class ExportFormatOptions : ICloneable
    {
        /// <summary>
        /// Each override returns a copy of its own class, which ExportOptions casts back to
        /// ExportFormatOptions.
        /// </summary>
        public abstract object Clone();
    }

    [CLSCompliant(true)]
    [XmlRoot]
    public class ExcelFormatOptions : ExportFormatOptions
    {
        [XmlAttribute] public AreaSectionKind ExcelAreaType = AreaSectionKind.WholeReport;
        [XmlAttribute] public int ExcelAreaGroupNumber = 1;
        [XmlAttribute] public double ExcelConstantColumnWidth = 1350;
        [XmlAttribute] public bool ExcelUseConstantColumnWidth = true;
        [XmlAttribute] public bool ExcelTabHasColumnHeadings;
        [XmlAttribute] public bool ExportPageBreaksForEachPage;
        [XmlAttribute] public bool ConvertDateValuesToString;
        [XmlAttribute] public bool ShowGridLines;
        [XmlAttribute] public ExportPageAreaKind ExportPageHeadersAndFooters;
        /// <summary>
        /// FirstPageNumber and LastPageNumber form the page range that goes with this flag; by
        /// default the range is page 1 to page 1.
        /// </summary>
        [XmlAttribute] public bool UsePageRange;
        [XmlAttribute] public int FirstPageNumber = 1;
        [XmlAttribute] public int LastPageNumber = 1;

        /// <summary>
        /// MemberwiseClone gives an independent copy here, because every field of this class is a
        /// number, bool or enum.
        /// </summary>
        public override object Clone() { return MemberwiseClone(); }
    }

    [CLSCompliant(true)]
    [XmlRoot]
    public class ExcelDataOnlyFormatOptions : ExportFormatOptions
    {
        [XmlAttribute] public AreaSectionKind ExcelAreaType = AreaSectionKind.WholeReport;
        [XmlAttribute] public double ExcelConstantColumnWidth = 1350;
        [XmlAttribute] public bool ExcelUseConstantColumnWidth;
        [XmlAttribute] public bool ExportObjectFormatting = true;
        [XmlAttribute] public bool ExportImages;
        [XmlAttribute] public bool UseWorksheetFunctionsForSummaries = true;
        [XmlAttribute] public bool MaintainRelativeObjectPosition;
        [XmlAttribute] public bool MaintainColumnAlignment;
        [XmlAttribute] public bool SimplifyPageHeaders;
        [XmlAttribute] public bool ExportPageHeaderAndPageFooter;
        [XmlAttribute] public bool ShowGroupOutlines;

        public override object Clone() { return MemberwiseClone(); }
    }

    [CLSCompliant(true)]
    [XmlRoot]
    public class HTMLFormatOptions : ExportFormatOptions
    {
        /// <summary>
        /// These start as empty strings, not null. MemberwiseClone shares the string references,
        /// which is harmless because strings are immutable.
        /// </summary>
        [XmlAttribute] public string HTMLBaseFolderName = string.Empty;
        [XmlAttribute] public string HTMLFileName = string.Empty;
        [XmlAttribute] public bool HTMLEnableSeparatedPages;
        [XmlAttribute] public bool HTMLHasPageNavigator;
        [XmlAttribute] public bool UsePageRange;
        [XmlAttribute] public int FirstPageNumber = 1;
        [XmlAttribute] public int LastPageNumber = 1;

        public override object Clone() { return MemberwiseClone(); }
    }

    [CLSCompliant(true)]
    [XmlRoot]
    public class TextFormatOptions : ExportFormatOptions
    {
        /// <summary>
        /// LinesPerPage defaults to 60, and CharactersPerInch starts at 0 because it has no
        /// initializer.
        /// </summary>
        [XmlAttribute] public int LinesPerPage = 60;
        [XmlAttribute] public float CharactersPerInch;

        public override object Clone() { return MemberwiseClone(); }
    }
}
