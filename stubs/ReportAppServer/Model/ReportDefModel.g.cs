// Stand-in for the report application server's type library (ReportDefModel): the plain managed data model
// of the stand-in engine in stubs/ReportAppServer. Written by gen.py from model.spec; only the
// members that the parts use.
using System;
using System.Collections;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.CubeDefModel;
using AlraLios.ReportAppServer.CommonObjectModel;
namespace AlraLios.ReportAppServer.ReportDefModel
{
    public enum CrReportExportFormatEnum { crReportExportFormatRaltaNixReport = 0, crReportExportFormatMSWord = 1, crReportExportFormatMSExcel = 2, crReportExportFormatRTF = 3, crReportExportFormatHTML = 4, crReportExportFormatPDF = 5, crReportExportFormatRecordToMSExcel = 6, crReportExportFormatEditableRTF = 7, crReportExportFormatText = 8, crReportExportFormatCharacterSeparatedValues = 9, crReportExportFormatTabSeparatedText = 10, crReportExportFormatXML = 11, crReportExportFormatXLSX = 16, crReportExportFormatRPTR = 17 }
    public enum CrCSVExportSectionsOptionEnum { crCSVExportSectionsOptionExport = 0, crCSVExportSectionsOptionDoNotExport = 1, crCSVExportSectionsOptionExportIsolated = 2 }
    public enum CrExportPageAreaKindEnum { crExportPageAreaKindOncePerReport = 0, crExportPageAreaKindForEachPage = 1, crExportPageAreaKindDoNotExport = 2 }
    public enum CrSearchModeEnum { crSearchModeMatchCase = 1, crSearchModeWholeWord = 2, crSearchModeRegularExpression = 4 }
    public enum CrReportStyleEnum { crReportStyleStandard = 0, crReportStyleLeadingBreak = 1, crReportStyleTrailingBreak = 2, crReportStyleTable = 3 }
    public enum CrPageMarginConditionFormulaTypeEnum { crPageMarginConditionFormulaTypeLeft = 0, crPageMarginConditionFormulaTypeRight = 1, crPageMarginConditionFormulaTypeTop = 2, crPageMarginConditionFormulaTypeBottom = 3 }
    public enum CrAMPMFormatEnum { crAMPMFormatAmPmBefore = 0, crAMPMFormatAmPmAfter = 1 }
    public enum CrAlignmentEnum { crAlignmentDefault = 0, crAlignmentLeft = 1, crAlignmentHorizontalCenter = 2, crAlignmentRight = 3, crAlignmentJustified = 4 }
    public enum CrAreaSectionKindEnum { crAreaSectionKindUnknown = 0, crAreaSectionKindReportHeader = 1, crAreaSectionKindPageHeader = 2, crAreaSectionKindGroupHeader = 3, crAreaSectionKindDetail = 4, crAreaSectionKindGroupFooter = 5, crAreaSectionKindPageFooter = 7, crAreaSectionKindReportFooter = 8 }
    public enum CrBooleanOutputFormatEnum { crBooleanOutputFormatTrueOrFalse = 0, crBooleanOutputFormatTOrF = 1, crBooleanOutputFormatYesOrNo = 2, crBooleanOutputFormatYOrN = 3, crBooleanOutputFormatOneOrZero = 4 }
    public enum CrCurrencySymbolTypeEnum { crCurrencySymbolTypeNoSymbol = 0, crCurrencySymbolTypeFixedSymbol = 1, crCurrencySymbolTypeFloatingSymbol = 2 }
    public enum CrDayFormatEnum { crDayFormatNumericDay = 0, crDayFormatLeadingZeroNumericDay = 1, crDayFormatNoDay = 2 }
    public enum CrHourFormatEnum { crHourFormatNumericHour = 0, crHourFormatNumericHourNoLeadingZero = 1, crHourFormatNoHour = 2 }
    public enum CrLineStyleEnum { crLineStyleNoLine = 0, crLineStyleSingle = 1, crLineStyleDouble = 2, crLineStyleDash = 3, crLineStyleDot = 4 }
    public enum CrMinuteFormatEnum { crMinuteFormatNumericMinute = 0, crMinuteFormatNumericMinuteNoLeadingZero = 1, crMinuteFormatNoMinute = 2 }
    public enum CrMonthFormatEnum { crMonthFormatNumericMonth = 0, crMonthFormatLeadingZeroNumericMonth = 1, crMonthFormatShortMonth = 2, crMonthFormatLongMonth = 3, crMonthFormatNoMonth = 4 }
    public enum CrNegativeTypeEnum { crNegativeTypeNotNegative = 0, crNegativeTypeLeadingMinus = 1, crNegativeTypeTrailingMinus = 2, crNegativeTypeBracketed = 3 }
    public enum CrReportObjectKindEnum { crReportObjectKindField = 1, crReportObjectKindText = 2, crReportObjectKindLine = 3, crReportObjectKindBox = 4, crReportObjectKindSubreport = 5, crReportObjectKindPicture = 6, crReportObjectKindChart = 7, crReportObjectKindCrossTab = 8, crReportObjectKindBlobField = 9, crReportObjectKindMap = 10, crReportObjectKindOlapGrid = 11, crReportObjectKindFieldHeading = 12, crReportObjectKindFlash = 13 }
    public enum CrRoundingTypeEnum { crRoundingTypeRoundToTenBillionth = 0, crRoundingTypeRoundToBillionth = 1, crRoundingTypeRoundToHundredMillionth = 2, crRoundingTypeRoundToTenMillionth = 3, crRoundingTypeRoundToMillionth = 4, crRoundingTypeRoundToHundredThousandth = 5, crRoundingTypeRoundToTenThousandth = 6, crRoundingTypeRoundToThousandth = 7, crRoundingTypeRoundToHundredth = 8, crRoundingTypeRoundToTenth = 9, crRoundingTypeRoundToUnit = 10, crRoundingTypeRoundToTen = 11, crRoundingTypeRoundToHundred = 12, crRoundingTypeRoundToThousand = 13, crRoundingTypeRoundToTenThousand = 14, crRoundingTypeRoundToHundredThousand = 15, crRoundingTypeRoundToMillion = 16 }
    public enum CrSecondFormatEnum { crSecondFormatNumericSecond = 0, crSecondFormatNumericSecondNoLeadingZero = 1, crSecondFormatNoSecond = 2 }
    public enum CrTimeBaseEnum { crTimeBase12Hour = 0, crTimeBase24Hour = 1 }
    public enum CrYearFormatEnum { crYearFormatShortYear = 0, crYearFormatLongYear = 1, crYearFormatNoYear = 2 }
    public enum CrPaperSizeEnum { crPaperSizeDefault = 0, crPaperSizeLetter = 1, crPaperSizePaperLetter = 1, crPaperSizeLetterSmall = 2, crPaperSizePaperLetterSmall = 2, crPaperSizeTabloid = 3, crPaperSizePaperTabloid = 3, crPaperSizeLedger = 4, crPaperSizePaperLedger = 4, crPaperSizeLegal = 5, crPaperSizePaperLegal = 5, crPaperSizeStatement = 6, crPaperSizePaperStatement = 6, crPaperSizeExecutive = 7, crPaperSizePaperExecutive = 7, crPaperSizeA3 = 8, crPaperSizePaperA3 = 8, crPaperSizeA4 = 9, crPaperSizePaperA4 = 9, crPaperSizeA4Small = 10, crPaperSizePaperA4Small = 10, crPaperSizeA5 = 11, crPaperSizePaperA5 = 11, crPaperSizeB4 = 12, crPaperSizePaperB4 = 12, crPaperSizeB5 = 13, crPaperSizePaperB5 = 13, crPaperSizeFolio = 14, crPaperSizePaperFolio = 14, crPaperSizeQuarto = 15, crPaperSizePaperQuarto = 15, crPaperSize10x14 = 16, crPaperSizePaper10x14 = 16, crPaperSize11x17 = 17, crPaperSizePaper11x17 = 17, crPaperSizeNote = 18, crPaperSizePaperNote = 18, crPaperSizeEnvelope9 = 19, crPaperSizePaperEnvelope9 = 19, crPaperSizeEnvelope10 = 20, crPaperSizePaperEnvelope10 = 20, crPaperSizeEnvelope11 = 21, crPaperSizePaperEnvelope11 = 21, crPaperSizeEnvelope12 = 22, crPaperSizePaperEnvelope12 = 22, crPaperSizeEnvelope14 = 23, crPaperSizePaperEnvelope14 = 23, crPaperSizeCsheet = 24, crPaperSizePaperCsheet = 24, crPaperSizeDsheet = 25, crPaperSizePaperDsheet = 25, crPaperSizeEsheet = 26, crPaperSizePaperEsheet = 26, crPaperSizeEnvelopeDL = 27, crPaperSizePaperEnvelopeDL = 27, crPaperSizeEnvelopeC5 = 28, crPaperSizePaperEnvelopeC5 = 28, crPaperSizeEnvelopeC3 = 29, crPaperSizePaperEnvelopeC3 = 29, crPaperSizeEnvelopeC4 = 30, crPaperSizePaperEnvelopeC4 = 30, crPaperSizeEnvelopeC6 = 31, crPaperSizePaperEnvelopeC6 = 31, crPaperSizeEnvelopeC65 = 32, crPaperSizePaperEnvelopeC65 = 32, crPaperSizeEnvelopeB4 = 33, crPaperSizePaperEnvelopeB4 = 33, crPaperSizeEnvelopeB5 = 34, crPaperSizePaperEnvelopeB5 = 34, crPaperSizeEnvelopeB6 = 35, crPaperSizePaperEnvelopeB6 = 35, crPaperSizeEnvelopeItaly = 36, crPaperSizePaperEnvelopeItaly = 36, crPaperSizeEnvelopeMonarch = 37, crPaperSizePaperEnvelopeMonarch = 37, crPaperSizeEnvelopePersonal = 38, crPaperSizePaperEnvelopePersonal = 38, crPaperSizeFanfoldUS = 39, crPaperSizePaperFanfoldUS = 39, crPaperSizeFanfoldStdGerman = 40, crPaperSizePaperFanfoldStdGerman = 40, crPaperSizeFanfoldLegalGerman = 41, crPaperSizePaperFanfoldLegalGerman = 41 }
    public enum CrPaperSourceEnum { crPaperSourceUpper = 1, crPaperSourceLower = 2, crPaperSourceMiddle = 3, crPaperSourceManual = 4, crPaperSourceManualFeed = 4, crPaperSourceEnvelope = 5, crPaperSourceEnvManual = 6, crPaperSourceAuto = 7, crPaperSourceAutomaticFeed = 7, crPaperSourceTractor = 8, crPaperSourceTractorFeed = 8, crPaperSourceSmallFmt = 9, crPaperSourceSmallFormat = 9, crPaperSourceLargeFmt = 10, crPaperSourceLargeFormat = 10, crPaperSourceLargeCapacity = 11, crPaperSourceCassette = 14, crPaperSourceFormSource = 15 }
    public enum CrPrinterDuplexEnum { crPrinterDuplexDefault = 0, crPrinterDuplexSimplex = 1, crPrinterDuplexVertical = 2, crPrinterDuplexHorizontal = 3 }
    public enum CrPaperOrientationEnum { crPaperOrientationDefault = 0, crPaperOrientationPortrait = 1, crPaperOrientationLandscape = 2 }
    public enum CrCSVExportModeEnum { crCSVExportModeStandard = 0, crCSVExportModeLegacy = 1 }
    public partial interface ISCRFont { Font Clone(bool DeepClone); void CopyTo(Font Target, bool DeepCopy); string ClassName { get; } bool Bold { get; set; } short Charset { get; set; } bool Italic { get; set; } string Name { get; set; } decimal Size { get; set; } bool Strikethrough { get; set; } bool Underline { get; set; } short Weight { get; set; } }
    public partial interface Font : ISCRFont { }
    public partial class FontClass : ModelObject, Font
    {
        Font ISCRFont.Clone(bool DeepClone) => (Font)CloneModel(DeepClone);
        void ISCRFont.CopyTo(Font Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool Bold { get; set; }
        public short Charset { get; set; }
        public bool Italic { get; set; }
        public string Name { get; set; }
        public decimal Size { get; set; }
        public bool Strikethrough { get; set; }
        public bool Underline { get; set; }
        public short Weight { get; set; }
    }
    public partial interface ISCRFontColor { FontColor Clone(bool DeepClone); void CopyTo(FontColor Target, bool DeepCopy); string ClassName { get; } Font Font { get; set; } uint Color { get; set; } }
    public partial interface FontColor : ISCRFontColor { }
    public partial class FontColorClass : ModelObject, FontColor
    {
        FontColor ISCRFontColor.Clone(bool DeepClone) => (FontColor)CloneModel(DeepClone);
        void ISCRFontColor.CopyTo(FontColor Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public Font Font { get; set; } = new FontClass();
        public uint Color { get; set; }
    }
    public partial interface ISCRBorder { Border Clone(bool DeepClone); void CopyTo(Border Target, bool DeepCopy); string ClassName { get; } uint BackgroundColor { get; set; } uint BorderColor { get; set; } CrLineStyleEnum BottomLineStyle { get; set; } CrLineStyleEnum LeftLineStyle { get; set; } CrLineStyleEnum RightLineStyle { get; set; } CrLineStyleEnum TopLineStyle { get; set; } bool HasDropShadow { get; set; } }
    public partial interface Border : ISCRBorder { }
    public partial class BorderClass : ModelObject, Border
    {
        Border ISCRBorder.Clone(bool DeepClone) => (Border)CloneModel(DeepClone);
        void ISCRBorder.CopyTo(Border Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public uint BackgroundColor { get; set; }
        public uint BorderColor { get; set; }
        public CrLineStyleEnum BottomLineStyle { get; set; }
        public CrLineStyleEnum LeftLineStyle { get; set; }
        public CrLineStyleEnum RightLineStyle { get; set; }
        public CrLineStyleEnum TopLineStyle { get; set; }
        public bool HasDropShadow { get; set; }
    }
    public partial interface ISCRObjectFormat { ObjectFormat Clone(bool DeepClone); void CopyTo(ObjectFormat Target, bool DeepCopy); string ClassName { get; } string CssClass { get; set; } bool EnableCanGrow { get; set; } bool EnableCloseAtPageBreak { get; set; } bool EnableKeepTogether { get; set; } bool EnableSuppress { get; set; } CrAlignmentEnum HorizontalAlignment { get; set; } }
    public partial interface ObjectFormat : ISCRObjectFormat { }
    public partial class ObjectFormatClass : ModelObject, ObjectFormat
    {
        ObjectFormat ISCRObjectFormat.Clone(bool DeepClone) => (ObjectFormat)CloneModel(DeepClone);
        void ISCRObjectFormat.CopyTo(ObjectFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string CssClass { get; set; }
        public bool EnableCanGrow { get; set; }
        public bool EnableCloseAtPageBreak { get; set; }
        public bool EnableKeepTogether { get; set; }
        public bool EnableSuppress { get; set; }
        public CrAlignmentEnum HorizontalAlignment { get; set; }
    }
    public partial interface ISCRCommonFieldFormat { CommonFieldFormat Clone(bool DeepClone); void CopyTo(CommonFieldFormat Target, bool DeepCopy); string ClassName { get; } bool EnableSuppressIfDuplicated { get; set; } bool EnableSystemDefault { get; set; } }
    public partial interface CommonFieldFormat : ISCRCommonFieldFormat { }
    public partial class CommonFieldFormatClass : ModelObject, CommonFieldFormat
    {
        CommonFieldFormat ISCRCommonFieldFormat.Clone(bool DeepClone) => (CommonFieldFormat)CloneModel(DeepClone);
        void ISCRCommonFieldFormat.CopyTo(CommonFieldFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool EnableSuppressIfDuplicated { get; set; }
        public bool EnableSystemDefault { get; set; }
    }
    public partial interface ISCRNumericFieldFormat { NumericFieldFormat Clone(bool DeepClone); void CopyTo(NumericFieldFormat Target, bool DeepCopy); string ClassName { get; } CrCurrencySymbolTypeEnum CurrencySymbolFormat { get; set; } bool EnableUseLeadZero { get; set; } int NDecimalPlaces { get; set; } CrNegativeTypeEnum NegativeFormat { get; set; } CrRoundingTypeEnum RoundingFormat { get; set; } }
    public partial interface NumericFieldFormat : ISCRNumericFieldFormat { }
    public partial class NumericFieldFormatClass : ModelObject, NumericFieldFormat
    {
        NumericFieldFormat ISCRNumericFieldFormat.Clone(bool DeepClone) => (NumericFieldFormat)CloneModel(DeepClone);
        void ISCRNumericFieldFormat.CopyTo(NumericFieldFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrCurrencySymbolTypeEnum CurrencySymbolFormat { get; set; }
        public bool EnableUseLeadZero { get; set; }
        public int NDecimalPlaces { get; set; }
        public CrNegativeTypeEnum NegativeFormat { get; set; }
        public CrRoundingTypeEnum RoundingFormat { get; set; }
    }
    public partial interface ISCRDateFieldFormat { DateFieldFormat Clone(bool DeepClone); void CopyTo(DateFieldFormat Target, bool DeepCopy); string ClassName { get; } CrDayFormatEnum DayFormat { get; set; } CrMonthFormatEnum MonthFormat { get; set; } CrYearFormatEnum YearFormat { get; set; } }
    public partial interface DateFieldFormat : ISCRDateFieldFormat { }
    public partial class DateFieldFormatClass : ModelObject, DateFieldFormat
    {
        DateFieldFormat ISCRDateFieldFormat.Clone(bool DeepClone) => (DateFieldFormat)CloneModel(DeepClone);
        void ISCRDateFieldFormat.CopyTo(DateFieldFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrDayFormatEnum DayFormat { get; set; }
        public CrMonthFormatEnum MonthFormat { get; set; }
        public CrYearFormatEnum YearFormat { get; set; }
    }
    public partial interface ISCRTimeFieldFormat { TimeFieldFormat Clone(bool DeepClone); void CopyTo(TimeFieldFormat Target, bool DeepCopy); string ClassName { get; } CrHourFormatEnum HourFormat { get; set; } CrMinuteFormatEnum MinuteFormat { get; set; } CrSecondFormatEnum SecondFormat { get; set; } CrAMPMFormatEnum AMPMFormat { get; set; } CrTimeBaseEnum TimeBase { get; set; } }
    public partial interface TimeFieldFormat : ISCRTimeFieldFormat { }
    public partial class TimeFieldFormatClass : ModelObject, TimeFieldFormat
    {
        TimeFieldFormat ISCRTimeFieldFormat.Clone(bool DeepClone) => (TimeFieldFormat)CloneModel(DeepClone);
        void ISCRTimeFieldFormat.CopyTo(TimeFieldFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrHourFormatEnum HourFormat { get; set; }
        public CrMinuteFormatEnum MinuteFormat { get; set; }
        public CrSecondFormatEnum SecondFormat { get; set; }
        public CrAMPMFormatEnum AMPMFormat { get; set; }
        public CrTimeBaseEnum TimeBase { get; set; }
    }
    public partial interface ISCRDateTimeFieldFormat { DateTimeFieldFormat Clone(bool DeepClone); void CopyTo(DateTimeFieldFormat Target, bool DeepCopy); string ClassName { get; } DateFieldFormat DateFormat { get; set; } TimeFieldFormat TimeFormat { get; set; } string DateTimeSeparator { get; set; } }
    public partial interface DateTimeFieldFormat : ISCRDateTimeFieldFormat { }
    public partial class DateTimeFieldFormatClass : ModelObject, DateTimeFieldFormat
    {
        DateTimeFieldFormat ISCRDateTimeFieldFormat.Clone(bool DeepClone) => (DateTimeFieldFormat)CloneModel(DeepClone);
        void ISCRDateTimeFieldFormat.CopyTo(DateTimeFieldFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public DateFieldFormat DateFormat { get; set; } = new DateFieldFormatClass();
        public TimeFieldFormat TimeFormat { get; set; } = new TimeFieldFormatClass();
        public string DateTimeSeparator { get; set; }
    }
    public partial interface ISCRBooleanFieldFormat { BooleanFieldFormat Clone(bool DeepClone); void CopyTo(BooleanFieldFormat Target, bool DeepCopy); string ClassName { get; } CrBooleanOutputFormatEnum OutputFormat { get; set; } }
    public partial interface BooleanFieldFormat : ISCRBooleanFieldFormat { }
    public partial class BooleanFieldFormatClass : ModelObject, BooleanFieldFormat
    {
        BooleanFieldFormat ISCRBooleanFieldFormat.Clone(bool DeepClone) => (BooleanFieldFormat)CloneModel(DeepClone);
        void ISCRBooleanFieldFormat.CopyTo(BooleanFieldFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrBooleanOutputFormatEnum OutputFormat { get; set; }
    }
    public partial interface ISCRFieldFormat { FieldFormat Clone(bool DeepClone); void CopyTo(FieldFormat Target, bool DeepCopy); string ClassName { get; } BooleanFieldFormat BooleanFormat { get; set; } CommonFieldFormat CommonFormat { get; set; } DateFieldFormat DateFormat { get; set; } DateTimeFieldFormat DateTimeFormat { get; set; } NumericFieldFormat NumericFormat { get; set; } TimeFieldFormat TimeFormat { get; set; } }
    public partial interface FieldFormat : ISCRFieldFormat { }
    public partial class FieldFormatClass : ModelObject, FieldFormat
    {
        FieldFormat ISCRFieldFormat.Clone(bool DeepClone) => (FieldFormat)CloneModel(DeepClone);
        void ISCRFieldFormat.CopyTo(FieldFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public BooleanFieldFormat BooleanFormat { get; set; } = new BooleanFieldFormatClass();
        public CommonFieldFormat CommonFormat { get; set; } = new CommonFieldFormatClass();
        public DateFieldFormat DateFormat { get; set; } = new DateFieldFormatClass();
        public DateTimeFieldFormat DateTimeFormat { get; set; } = new DateTimeFieldFormatClass();
        public NumericFieldFormat NumericFormat { get; set; } = new NumericFieldFormatClass();
        public TimeFieldFormat TimeFormat { get; set; } = new TimeFieldFormatClass();
    }
    public partial interface ISCRReportObject { ReportObject Clone(bool DeepClone); void CopyTo(ReportObject Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } CrReportObjectKindEnum Kind { get; set; } int Left { get; set; } int Top { get; set; } int Width { get; set; } int Height { get; set; } Border Border { get; set; } ObjectFormat Format { get; set; } }
    public partial interface ReportObject : ISCRReportObject { }
    public partial class ReportObjectClass : ModelObject, ReportObject
    {
        ReportObject ISCRReportObject.Clone(bool DeepClone) => (ReportObject)CloneModel(DeepClone);
        void ISCRReportObject.CopyTo(ReportObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public CrReportObjectKindEnum Kind { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Border Border { get; set; } = new BorderClass();
        public ObjectFormat Format { get; set; } = new ObjectFormatClass();
    }
    public partial interface ISCRFieldObject : ISCRReportObject { new FieldObject Clone(bool DeepClone); void CopyTo(FieldObject Target, bool DeepCopy); string DataSource { get; set; } CrFieldValueTypeEnum FieldValueType { get; set; } FontColor FontColor { get; set; } FieldFormat FieldFormat { get; set; } }
    public partial interface FieldObject : ISCRFieldObject { }
    public partial class FieldObjectClass : ReportObjectClass, FieldObject
    {
        FieldObject ISCRFieldObject.Clone(bool DeepClone) => (FieldObject)CloneModel(DeepClone);
        void ISCRFieldObject.CopyTo(FieldObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string DataSource { get; set; }
        public CrFieldValueTypeEnum FieldValueType { get; set; }
        public FontColor FontColor { get; set; }
        public FieldFormat FieldFormat { get; set; } = new FieldFormatClass();
    }
    public partial interface ISCRFieldHeadingObject : ISCRTextObject { new FieldHeadingObject Clone(bool DeepClone); void CopyTo(FieldHeadingObject Target, bool DeepCopy); string FieldObjectName { get; set; } }
    public partial interface FieldHeadingObject : ISCRFieldHeadingObject { }
    public partial class FieldHeadingObjectClass : TextObjectClass, FieldHeadingObject
    {
        FieldHeadingObject ISCRFieldHeadingObject.Clone(bool DeepClone) => (FieldHeadingObject)CloneModel(DeepClone);
        void ISCRFieldHeadingObject.CopyTo(FieldHeadingObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string FieldObjectName { get; set; }
    }
    public partial interface ISCRTextObject : ISCRReportObject { new TextObject Clone(bool DeepClone); void CopyTo(TextObject Target, bool DeepCopy); string Text { get; set; } FontColor FontColor { get; set; } Paragraphs Paragraphs { get; set; } }
    public partial interface TextObject : ISCRTextObject { }
    public partial class TextObjectClass : ReportObjectClass, TextObject
    {
        TextObject ISCRTextObject.Clone(bool DeepClone) => (TextObject)CloneModel(DeepClone);
        void ISCRTextObject.CopyTo(TextObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Text { get; set; }
        public FontColor FontColor { get; set; } = new FontColorClass();
        public Paragraphs Paragraphs { get; set; } = new ParagraphsClass();
    }
    public partial interface ISCRBoxObject : ISCRReportObject { new BoxObject Clone(bool DeepClone); void CopyTo(BoxObject Target, bool DeepCopy); uint FillColor { get; set; } }
    public partial interface BoxObject : ISCRBoxObject { }
    public partial class BoxObjectClass : ReportObjectClass, BoxObject
    {
        BoxObject ISCRBoxObject.Clone(bool DeepClone) => (BoxObject)CloneModel(DeepClone);
        void ISCRBoxObject.CopyTo(BoxObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public uint FillColor { get; set; }
    }
    public partial interface ISCRLineObject : ISCRReportObject { new LineObject Clone(bool DeepClone); void CopyTo(LineObject Target, bool DeepCopy); }
    public partial interface LineObject : ISCRLineObject { }
    public partial class LineObjectClass : ReportObjectClass, LineObject
    {
        LineObject ISCRLineObject.Clone(bool DeepClone) => (LineObject)CloneModel(DeepClone);
        void ISCRLineObject.CopyTo(LineObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRPictureObject : ISCRReportObject { new PictureObject Clone(bool DeepClone); void CopyTo(PictureObject Target, bool DeepCopy); }
    public partial interface PictureObject : ISCRPictureObject { }
    public partial class PictureObjectClass : ReportObjectClass, PictureObject
    {
        PictureObject ISCRPictureObject.Clone(bool DeepClone) => (PictureObject)CloneModel(DeepClone);
        void ISCRPictureObject.CopyTo(PictureObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRChartObject : ISCRReportObject { new ChartObject Clone(bool DeepClone); void CopyTo(ChartObject Target, bool DeepCopy); }
    public partial interface ChartObject : ISCRChartObject { }
    public partial class ChartObjectClass : ReportObjectClass, ChartObject
    {
        ChartObject ISCRChartObject.Clone(bool DeepClone) => (ChartObject)CloneModel(DeepClone);
        void ISCRChartObject.CopyTo(ChartObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRSubreportObject : ISCRReportObject { new SubreportObject Clone(bool DeepClone); void CopyTo(SubreportObject Target, bool DeepCopy); bool EnableOnDemand { get; set; } string SubreportName { get; set; } }
    public partial interface SubreportObject : ISCRSubreportObject { }
    public partial class SubreportObjectClass : ReportObjectClass, SubreportObject
    {
        SubreportObject ISCRSubreportObject.Clone(bool DeepClone) => (SubreportObject)CloneModel(DeepClone);
        void ISCRSubreportObject.CopyTo(SubreportObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool EnableOnDemand { get; set; }
        public string SubreportName { get; set; }
    }
    public partial interface ISCRBlobFieldObject : ISCRReportObject { new BlobFieldObject Clone(bool DeepClone); void CopyTo(BlobFieldObject Target, bool DeepCopy); string DataSourceName { get; set; } }
    public partial interface BlobFieldObject : ISCRBlobFieldObject { }
    public partial class BlobFieldObjectClass : ReportObjectClass, BlobFieldObject
    {
        BlobFieldObject ISCRBlobFieldObject.Clone(bool DeepClone) => (BlobFieldObject)CloneModel(DeepClone);
        void ISCRBlobFieldObject.CopyTo(BlobFieldObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string DataSourceName { get; set; }
    }
    public partial interface ISCROlapGridObject : ISCRReportObject { new OlapGridObject Clone(bool DeepClone); void CopyTo(OlapGridObject Target, bool DeepCopy); }
    public partial interface OlapGridObject : ISCROlapGridObject { }
    public partial class OlapGridObjectClass : ReportObjectClass, OlapGridObject
    {
        OlapGridObject ISCROlapGridObject.Clone(bool DeepClone) => (OlapGridObject)CloneModel(DeepClone);
        void ISCROlapGridObject.CopyTo(OlapGridObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRCrossTabObject : ISCRReportObject { new CrossTabObject Clone(bool DeepClone); void CopyTo(CrossTabObject Target, bool DeepCopy); }
    public partial interface CrossTabObject : ISCRCrossTabObject { }
    public partial class CrossTabObjectClass : ReportObjectClass, CrossTabObject
    {
        CrossTabObject ISCRCrossTabObject.Clone(bool DeepClone) => (CrossTabObject)CloneModel(DeepClone);
        void ISCRCrossTabObject.CopyTo(CrossTabObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRMapObject : ISCRReportObject { new MapObject Clone(bool DeepClone); void CopyTo(MapObject Target, bool DeepCopy); }
    public partial interface MapObject : ISCRMapObject { }
    public partial class MapObjectClass : ReportObjectClass, MapObject
    {
        MapObject ISCRMapObject.Clone(bool DeepClone) => (MapObject)CloneModel(DeepClone);
        void ISCRMapObject.CopyTo(MapObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFlashObject : ISCRReportObject { new FlashObject Clone(bool DeepClone); void CopyTo(FlashObject Target, bool DeepCopy); }
    public partial interface FlashObject : ISCRFlashObject { }
    public partial class FlashObjectClass : ReportObjectClass, FlashObject
    {
        FlashObject ISCRFlashObject.Clone(bool DeepClone) => (FlashObject)CloneModel(DeepClone);
        void ISCRFlashObject.CopyTo(FlashObject Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRReportObjects : IEnumerable { ReportObjects Clone(bool DeepClone); void CopyTo(ReportObjects Target, bool DeepCopy); string ClassName { get; } ISCRReportObject this[int Index] { get; set; } int Count { get; } void Add(ISCRReportObject Item); void Remove(int Index); void Insert(int Index, ISCRReportObject Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRReportObject Item); }
    public partial interface ReportObjects : ISCRReportObjects { }
    public partial class ReportObjectsClass : ModelCollection<ISCRReportObject>, ReportObjects
    {
        ReportObjects ISCRReportObjects.Clone(bool DeepClone) => (ReportObjects)CloneModel(DeepClone);
        void ISCRReportObjects.CopyTo(ReportObjects Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRParagraphElement { ParagraphElement Clone(bool DeepClone); void CopyTo(ParagraphElement Target, bool DeepCopy); string ClassName { get; } }
    public partial interface ParagraphElement : ISCRParagraphElement { }
    public partial class ParagraphElementClass : ModelObject, ParagraphElement
    {
        ParagraphElement ISCRParagraphElement.Clone(bool DeepClone) => (ParagraphElement)CloneModel(DeepClone);
        void ISCRParagraphElement.CopyTo(ParagraphElement Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRParagraphTextElement : ISCRParagraphElement { new ParagraphTextElement Clone(bool DeepClone); void CopyTo(ParagraphTextElement Target, bool DeepCopy); string Text { get; set; } }
    public partial interface ParagraphTextElement : ISCRParagraphTextElement { }
    public partial class ParagraphTextElementClass : ParagraphElementClass, ParagraphTextElement
    {
        ParagraphTextElement ISCRParagraphTextElement.Clone(bool DeepClone) => (ParagraphTextElement)CloneModel(DeepClone);
        void ISCRParagraphTextElement.CopyTo(ParagraphTextElement Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Text { get; set; }
    }
    public partial interface ISCRParagraphElements : IEnumerable { ParagraphElements Clone(bool DeepClone); void CopyTo(ParagraphElements Target, bool DeepCopy); string ClassName { get; } ISCRParagraphElement this[int Index] { get; set; } int Count { get; } void Add(ISCRParagraphElement Item); void Remove(int Index); void Insert(int Index, ISCRParagraphElement Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ISCRParagraphElement Item); }
    public partial interface ParagraphElements : ISCRParagraphElements { }
    public partial class ParagraphElementsClass : ModelCollection<ISCRParagraphElement>, ParagraphElements
    {
        ParagraphElements ISCRParagraphElements.Clone(bool DeepClone) => (ParagraphElements)CloneModel(DeepClone);
        void ISCRParagraphElements.CopyTo(ParagraphElements Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRParagraph { Paragraph Clone(bool DeepClone); void CopyTo(Paragraph Target, bool DeepCopy); string ClassName { get; } CrAlignmentEnum Alignment { get; set; } ParagraphElements ParagraphElements { get; set; } }
    public partial interface Paragraph : ISCRParagraph { }
    public partial class ParagraphClass : ModelObject, Paragraph
    {
        Paragraph ISCRParagraph.Clone(bool DeepClone) => (Paragraph)CloneModel(DeepClone);
        void ISCRParagraph.CopyTo(Paragraph Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrAlignmentEnum Alignment { get; set; }
        public ParagraphElements ParagraphElements { get; set; } = new ParagraphElementsClass();
    }
    public partial interface ISCRParagraphs : IEnumerable { Paragraphs Clone(bool DeepClone); void CopyTo(Paragraphs Target, bool DeepCopy); string ClassName { get; } Paragraph this[int Index] { get; set; } int Count { get; } void Add(Paragraph Item); void Remove(int Index); void Insert(int Index, Paragraph Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(Paragraph Item); }
    public partial interface Paragraphs : ISCRParagraphs { }
    public partial class ParagraphsClass : ModelCollection<Paragraph>, Paragraphs
    {
        Paragraphs ISCRParagraphs.Clone(bool DeepClone) => (Paragraphs)CloneModel(DeepClone);
        void ISCRParagraphs.CopyTo(Paragraphs Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRSectionFormat { SectionFormat Clone(bool DeepClone); void CopyTo(SectionFormat Target, bool DeepCopy); string ClassName { get; } uint BackgroundColor { get; set; } string CssClass { get; set; } bool EnableKeepTogether { get; set; } bool EnableNewPageAfter { get; set; } bool EnableNewPageBefore { get; set; } bool EnablePrintAtBottomOfPage { get; set; } bool EnableResetPageNumberAfter { get; set; } bool EnableSuppress { get; set; } bool EnableSuppressIfBlank { get; set; } bool EnableUnderlaySection { get; set; } CrPaperOrientationEnum PageOrientation { get; set; } }
    public partial interface SectionFormat : ISCRSectionFormat { }
    public partial class SectionFormatClass : ModelObject, SectionFormat
    {
        SectionFormat ISCRSectionFormat.Clone(bool DeepClone) => (SectionFormat)CloneModel(DeepClone);
        void ISCRSectionFormat.CopyTo(SectionFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public uint BackgroundColor { get; set; }
        public string CssClass { get; set; }
        public bool EnableKeepTogether { get; set; }
        public bool EnableNewPageAfter { get; set; }
        public bool EnableNewPageBefore { get; set; }
        public bool EnablePrintAtBottomOfPage { get; set; }
        public bool EnableResetPageNumberAfter { get; set; }
        public bool EnableSuppress { get; set; }
        public bool EnableSuppressIfBlank { get; set; }
        public bool EnableUnderlaySection { get; set; }
        public CrPaperOrientationEnum PageOrientation { get; set; }
    }
    public partial interface ISCRAreaFormat { AreaFormat Clone(bool DeepClone); void CopyTo(AreaFormat Target, bool DeepCopy); string ClassName { get; } bool EnableClampPageFooter { get; set; } bool EnableHideForDrillDown { get; set; } bool EnableKeepTogether { get; set; } bool EnableNewPageAfter { get; set; } bool EnableNewPageBefore { get; set; } bool EnablePrintAtBottomOfPage { get; set; } bool EnableResetPageNumberAfter { get; set; } bool EnableSuppress { get; set; } int VisibleRecordNumberPerPage { get; set; } bool EnableKeepGroupTogether { get; set; } bool EnableRepeatGroupHeader { get; set; } int VisibleGroupNumberPerPage { get; set; } }
    public partial interface AreaFormat : ISCRAreaFormat { }
    public partial class AreaFormatClass : ModelObject, AreaFormat
    {
        AreaFormat ISCRAreaFormat.Clone(bool DeepClone) => (AreaFormat)CloneModel(DeepClone);
        void ISCRAreaFormat.CopyTo(AreaFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool EnableClampPageFooter { get; set; }
        public bool EnableHideForDrillDown { get; set; }
        public bool EnableKeepTogether { get; set; }
        public bool EnableNewPageAfter { get; set; }
        public bool EnableNewPageBefore { get; set; }
        public bool EnablePrintAtBottomOfPage { get; set; }
        public bool EnableResetPageNumberAfter { get; set; }
        public bool EnableSuppress { get; set; }
        public int VisibleRecordNumberPerPage { get; set; }
        public bool EnableKeepGroupTogether { get; set; }
        public bool EnableRepeatGroupHeader { get; set; }
        public int VisibleGroupNumberPerPage { get; set; }
    }
    public partial interface ISCRGroupAreaFormat : ISCRAreaFormat { new GroupAreaFormat Clone(bool DeepClone); void CopyTo(GroupAreaFormat Target, bool DeepCopy); }
    public partial interface GroupAreaFormat : ISCRGroupAreaFormat { }
    public partial class GroupAreaFormatClass : AreaFormatClass, GroupAreaFormat
    {
        GroupAreaFormat ISCRGroupAreaFormat.Clone(bool DeepClone) => (GroupAreaFormat)CloneModel(DeepClone);
        void ISCRGroupAreaFormat.CopyTo(GroupAreaFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRSection { Section Clone(bool DeepClone); void CopyTo(Section Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } CrAreaSectionKindEnum Kind { get; set; } int Height { get; set; } int Width { get; set; } SectionFormat Format { get; set; } ReportObjects ReportObjects { get; set; } }
    public partial interface Section : ISCRSection { }
    public partial class SectionClass : ModelObject, Section
    {
        Section ISCRSection.Clone(bool DeepClone) => (Section)CloneModel(DeepClone);
        void ISCRSection.CopyTo(Section Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public CrAreaSectionKindEnum Kind { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public SectionFormat Format { get; set; } = new SectionFormatClass();
        public ReportObjects ReportObjects { get; set; } = new ReportObjectsClass();
    }
    public partial interface ISCRSections : IEnumerable { Sections Clone(bool DeepClone); void CopyTo(Sections Target, bool DeepCopy); string ClassName { get; } Section this[int Index] { get; set; } int Count { get; } void Add(Section Item); void Remove(int Index); void Insert(int Index, Section Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(Section Item); }
    public partial interface Sections : ISCRSections { }
    public partial class SectionsClass : ModelCollection<Section>, Sections
    {
        Sections ISCRSections.Clone(bool DeepClone) => (Sections)CloneModel(DeepClone);
        void ISCRSections.CopyTo(Sections Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRArea { Area Clone(bool DeepClone); void CopyTo(Area Target, bool DeepCopy); string ClassName { get; } string Name { get; set; } CrAreaSectionKindEnum Kind { get; set; } AreaFormat Format { get; set; } Sections Sections { get; set; } int GroupIndex { get; set; } }
    public partial interface Area : ISCRArea { }
    public partial class AreaClass : ModelObject, Area
    {
        Area ISCRArea.Clone(bool DeepClone) => (Area)CloneModel(DeepClone);
        void ISCRArea.CopyTo(Area Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Name { get; set; }
        public CrAreaSectionKindEnum Kind { get; set; }
        public AreaFormat Format { get; set; } = new AreaFormatClass();
        public Sections Sections { get; set; } = new SectionsClass();
        public int GroupIndex { get; set; }
    }
    public partial interface ISCRAreas : IEnumerable { Areas Clone(bool DeepClone); void CopyTo(Areas Target, bool DeepCopy); string ClassName { get; } Area this[int Index] { get; set; } int Count { get; } void Add(Area Item); void Remove(int Index); void Insert(int Index, Area Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(Area Item); }
    public partial interface Areas : ISCRAreas { }
    public partial class AreasClass : ModelCollection<Area>, Areas
    {
        Areas ISCRAreas.Clone(bool DeepClone) => (Areas)CloneModel(DeepClone);
        void ISCRAreas.CopyTo(Areas Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRConditionFormula { ConditionFormula Clone(bool DeepClone); void CopyTo(ConditionFormula Target, bool DeepCopy); string ClassName { get; } }
    public partial interface ConditionFormula : ISCRConditionFormula { }
    public partial class ConditionFormulaClass : ModelObject, ConditionFormula
    {
        ConditionFormula ISCRConditionFormula.Clone(bool DeepClone) => (ConditionFormula)CloneModel(DeepClone);
        void ISCRConditionFormula.CopyTo(ConditionFormula Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRPageMargins { PageMargins Clone(bool DeepClone); void CopyTo(PageMargins Target, bool DeepCopy); string ClassName { get; } int Left { get; set; } int Top { get; set; } int Right { get; set; } int Bottom { get; set; } }
    public partial interface PageMargins : ISCRPageMargins { }
    public partial class PageMarginsClass : ModelObject, PageMargins
    {
        PageMargins ISCRPageMargins.Clone(bool DeepClone) => (PageMargins)CloneModel(DeepClone);
        void ISCRPageMargins.CopyTo(PageMargins Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
    public partial interface ISCRPrintOptions { PrintOptions Clone(bool DeepClone); void CopyTo(PrintOptions Target, bool DeepCopy); string ClassName { get; } CrPaperSizeEnum PaperSize { get; set; } CrPaperSourceEnum PaperSource { get; set; } CrPaperOrientationEnum PaperOrientation { get; set; } CrPrinterDuplexEnum PrinterDuplex { get; set; } PageMargins PageMargins { get; set; } string PrinterName { get; set; } }
    public partial interface PrintOptions : ISCRPrintOptions { }
    public partial class PrintOptionsClass : ModelObject, PrintOptions
    {
        PrintOptions ISCRPrintOptions.Clone(bool DeepClone) => (PrintOptions)CloneModel(DeepClone);
        void ISCRPrintOptions.CopyTo(PrintOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrPaperSizeEnum PaperSize { get; set; }
        public CrPaperSourceEnum PaperSource { get; set; }
        public CrPaperOrientationEnum PaperOrientation { get; set; }
        public CrPrinterDuplexEnum PrinterDuplex { get; set; }
        public PageMargins PageMargins { get; set; } = new PageMarginsClass();
        public string PrinterName { get; set; }
    }
    public partial interface ISCRReportOptions { ReportOptions Clone(bool DeepClone); void CopyTo(ReportOptions Target, bool DeepCopy); string ClassName { get; } }
    public partial interface ReportOptions : ISCRReportOptions { }
    public partial class ReportOptionsClass : ModelObject, ReportOptions
    {
        ReportOptions ISCRReportOptions.Clone(bool DeepClone) => (ReportOptions)CloneModel(DeepClone);
        void ISCRReportOptions.CopyTo(ReportOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRExportOptions { ExportOptions Clone(bool DeepClone); void CopyTo(ExportOptions Target, bool DeepCopy); string ClassName { get; } CrReportExportFormatEnum ExportFormatType { get; set; } object FormatOptions { get; set; } }
    public partial interface ExportOptions : ISCRExportOptions { }
    public partial class ExportOptionsClass : ModelObject, ExportOptions
    {
        ExportOptions ISCRExportOptions.Clone(bool DeepClone) => (ExportOptions)CloneModel(DeepClone);
        void ISCRExportOptions.CopyTo(ExportOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public CrReportExportFormatEnum ExportFormatType { get; set; }
        public object FormatOptions { get; set; }
    }
    public partial interface ISCRExportFormatOptions { ExportFormatOptions Clone(bool DeepClone); void CopyTo(ExportFormatOptions Target, bool DeepCopy); string ClassName { get; } int StartPageNumber { get; set; } int EndPageNumber { get; set; } }
    public partial interface ExportFormatOptions : ISCRExportFormatOptions { }
    public partial class ExportFormatOptionsClass : ModelObject, ExportFormatOptions
    {
        ExportFormatOptions ISCRExportFormatOptions.Clone(bool DeepClone) => (ExportFormatOptions)CloneModel(DeepClone);
        void ISCRExportFormatOptions.CopyTo(ExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int StartPageNumber { get; set; }
        public int EndPageNumber { get; set; }
    }
    public partial interface ISCRPDFExportFormatOptions : ISCRExportFormatOptions { new PDFExportFormatOptions Clone(bool DeepClone); void CopyTo(PDFExportFormatOptions Target, bool DeepCopy); bool CreateBookmarksFromGroupTree { get; set; } bool PrintOnLoad { get; set; } }
    public partial interface PDFExportFormatOptions : ISCRPDFExportFormatOptions { }
    public partial class PDFExportFormatOptionsClass : ExportFormatOptionsClass, PDFExportFormatOptions
    {
        PDFExportFormatOptions ISCRPDFExportFormatOptions.Clone(bool DeepClone) => (PDFExportFormatOptions)CloneModel(DeepClone);
        void ISCRPDFExportFormatOptions.CopyTo(PDFExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool CreateBookmarksFromGroupTree { get; set; }
        public bool PrintOnLoad { get; set; }
    }
    public partial interface ISCRRTFWordExportFormatOptions : ISCRExportFormatOptions { new RTFWordExportFormatOptions Clone(bool DeepClone); void CopyTo(RTFWordExportFormatOptions Target, bool DeepCopy); }
    public partial interface RTFWordExportFormatOptions : ISCRRTFWordExportFormatOptions { }
    public partial class RTFWordExportFormatOptionsClass : ExportFormatOptionsClass, RTFWordExportFormatOptions
    {
        RTFWordExportFormatOptions ISCRRTFWordExportFormatOptions.Clone(bool DeepClone) => (RTFWordExportFormatOptions)CloneModel(DeepClone);
        void ISCRRTFWordExportFormatOptions.CopyTo(RTFWordExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCREditableRTFExportFormatOptions : ISCRExportFormatOptions { new EditableRTFExportFormatOptions Clone(bool DeepClone); void CopyTo(EditableRTFExportFormatOptions Target, bool DeepCopy); bool InsertPageBreaks { get; set; } }
    public partial interface EditableRTFExportFormatOptions : ISCREditableRTFExportFormatOptions { }
    public partial class EditableRTFExportFormatOptionsClass : ExportFormatOptionsClass, EditableRTFExportFormatOptions
    {
        EditableRTFExportFormatOptions ISCREditableRTFExportFormatOptions.Clone(bool DeepClone) => (EditableRTFExportFormatOptions)CloneModel(DeepClone);
        void ISCREditableRTFExportFormatOptions.CopyTo(EditableRTFExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool InsertPageBreaks { get; set; }
    }
    public partial interface ISCRExcelExportFormatOptions : ISCRExportFormatOptions { new ExcelExportFormatOptions Clone(bool DeepClone); void CopyTo(ExcelExportFormatOptions Target, bool DeepCopy); int BaseAreaGroupNumber { get; set; } CrAreaSectionKindEnum BaseAreaType { get; set; } int ConstantColWidth { get; set; } bool ConvertDatesToStrings { get; set; } bool ExcelTabHasColumnHeadings { get; set; } CrExportPageAreaKindEnum ExportPageAreaPairType { get; set; } bool ExportPageBreaks { get; set; } bool ShowGridlines { get; set; } bool UseConstantColWidth { get; set; } }
    public partial interface ExcelExportFormatOptions : ISCRExcelExportFormatOptions { }
    public partial class ExcelExportFormatOptionsClass : ExportFormatOptionsClass, ExcelExportFormatOptions
    {
        ExcelExportFormatOptions ISCRExcelExportFormatOptions.Clone(bool DeepClone) => (ExcelExportFormatOptions)CloneModel(DeepClone);
        void ISCRExcelExportFormatOptions.CopyTo(ExcelExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int BaseAreaGroupNumber { get; set; }
        public CrAreaSectionKindEnum BaseAreaType { get; set; }
        public int ConstantColWidth { get; set; }
        public bool ConvertDatesToStrings { get; set; }
        public bool ExcelTabHasColumnHeadings { get; set; }
        public CrExportPageAreaKindEnum ExportPageAreaPairType { get; set; }
        public bool ExportPageBreaks { get; set; }
        public bool ShowGridlines { get; set; }
        public bool UseConstantColWidth { get; set; }
    }
    public partial interface ISCRDataOnlyExcelExportFormatOptions : ISCRExportFormatOptions { new DataOnlyExcelExportFormatOptions Clone(bool DeepClone); void CopyTo(DataOnlyExcelExportFormatOptions Target, bool DeepCopy); int BaseAreaGroupNumber { get; set; } CrAreaSectionKindEnum BaseAreaType { get; set; } int ConstantColWidth { get; set; } bool ExportImages { get; set; } bool ExportObjectFormatting { get; set; } bool ExportPageHeaderAndFooter { get; set; } bool MaintainColumnAlignment { get; set; } bool MaintainRelativeObjectPosition { get; set; } bool ShowGroupOutlines { get; set; } bool SimplifyPageHeaders { get; set; } bool UseConstantColWidth { get; set; } bool UseWorksheetFunctionsForSummaries { get; set; } }
    public partial interface DataOnlyExcelExportFormatOptions : ISCRDataOnlyExcelExportFormatOptions { }
    public partial class DataOnlyExcelExportFormatOptionsClass : ExportFormatOptionsClass, DataOnlyExcelExportFormatOptions
    {
        DataOnlyExcelExportFormatOptions ISCRDataOnlyExcelExportFormatOptions.Clone(bool DeepClone) => (DataOnlyExcelExportFormatOptions)CloneModel(DeepClone);
        void ISCRDataOnlyExcelExportFormatOptions.CopyTo(DataOnlyExcelExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int BaseAreaGroupNumber { get; set; }
        public CrAreaSectionKindEnum BaseAreaType { get; set; }
        public int ConstantColWidth { get; set; }
        public bool ExportImages { get; set; }
        public bool ExportObjectFormatting { get; set; }
        public bool ExportPageHeaderAndFooter { get; set; }
        public bool MaintainColumnAlignment { get; set; }
        public bool MaintainRelativeObjectPosition { get; set; }
        public bool ShowGroupOutlines { get; set; }
        public bool SimplifyPageHeaders { get; set; }
        public bool UseConstantColWidth { get; set; }
        public bool UseWorksheetFunctionsForSummaries { get; set; }
    }
    public partial interface ISCRCharacterSeparatedValuesExportFormatOptions : ISCRExportFormatOptions { new CharacterSeparatedValuesExportFormatOptions Clone(bool DeepClone); void CopyTo(CharacterSeparatedValuesExportFormatOptions Target, bool DeepCopy); string Delimiter { get; set; } CrCSVExportModeEnum ExportMode { get; set; } CrCSVExportSectionsOptionEnum GroupSectionsOption { get; set; } bool PreserveDateFormatting { get; set; } bool PreserveNumberFormatting { get; set; } CrCSVExportSectionsOptionEnum ReportSectionsOption { get; set; } string Separator { get; set; } }
    public partial interface CharacterSeparatedValuesExportFormatOptions : ISCRCharacterSeparatedValuesExportFormatOptions { }
    public partial class CharacterSeparatedValuesExportFormatOptionsClass : ExportFormatOptionsClass, CharacterSeparatedValuesExportFormatOptions
    {
        CharacterSeparatedValuesExportFormatOptions ISCRCharacterSeparatedValuesExportFormatOptions.Clone(bool DeepClone) => (CharacterSeparatedValuesExportFormatOptions)CloneModel(DeepClone);
        void ISCRCharacterSeparatedValuesExportFormatOptions.CopyTo(CharacterSeparatedValuesExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Delimiter { get; set; }
        public CrCSVExportModeEnum ExportMode { get; set; }
        public CrCSVExportSectionsOptionEnum GroupSectionsOption { get; set; }
        public bool PreserveDateFormatting { get; set; }
        public bool PreserveNumberFormatting { get; set; }
        public CrCSVExportSectionsOptionEnum ReportSectionsOption { get; set; }
        public string Separator { get; set; }
    }
    public partial interface ISCRTextExportFormatOptions : ISCRExportFormatOptions { new TextExportFormatOptions Clone(bool DeepClone); void CopyTo(TextExportFormatOptions Target, bool DeepCopy); int CharactersPerInch { get; set; } int LinesPerPage { get; set; } }
    public partial interface TextExportFormatOptions : ISCRTextExportFormatOptions { }
    public partial class TextExportFormatOptionsClass : ExportFormatOptionsClass, TextExportFormatOptions
    {
        TextExportFormatOptions ISCRTextExportFormatOptions.Clone(bool DeepClone) => (TextExportFormatOptions)CloneModel(DeepClone);
        void ISCRTextExportFormatOptions.CopyTo(TextExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int CharactersPerInch { get; set; }
        public int LinesPerPage { get; set; }
    }
    public partial interface ISCRHTMLExportFormatOptions : ISCRExportFormatOptions { new HTMLExportFormatOptions Clone(bool DeepClone); void CopyTo(HTMLExportFormatOptions Target, bool DeepCopy); string BaseFile { get; set; } bool PageNavigator { get; set; } bool SeparatePages { get; set; } }
    public partial interface HTMLExportFormatOptions : ISCRHTMLExportFormatOptions { }
    public partial class HTMLExportFormatOptionsClass : ExportFormatOptionsClass, HTMLExportFormatOptions
    {
        HTMLExportFormatOptions ISCRHTMLExportFormatOptions.Clone(bool DeepClone) => (HTMLExportFormatOptions)CloneModel(DeepClone);
        void ISCRHTMLExportFormatOptions.CopyTo(HTMLExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string BaseFile { get; set; }
        public bool PageNavigator { get; set; }
        public bool SeparatePages { get; set; }
    }
    public partial interface ISCRXMLExportFormatOptions : ISCRExportFormatOptions { new XMLExportFormatOptions Clone(bool DeepClone); void CopyTo(XMLExportFormatOptions Target, bool DeepCopy); int ExportSelection { get; set; } }
    public partial interface XMLExportFormatOptions : ISCRXMLExportFormatOptions { }
    public partial class XMLExportFormatOptionsClass : ExportFormatOptionsClass, XMLExportFormatOptions
    {
        XMLExportFormatOptions ISCRXMLExportFormatOptions.Clone(bool DeepClone) => (XMLExportFormatOptions)CloneModel(DeepClone);
        void ISCRXMLExportFormatOptions.CopyTo(XMLExportFormatOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int ExportSelection { get; set; }
    }
    public partial interface ISCRXMLExportFormat { XMLExportFormat Clone(bool DeepClone); void CopyTo(XMLExportFormat Target, bool DeepCopy); string ClassName { get; } string Description { get; set; } bool ExportBlobField { get; set; } string FileExtension { get; set; } string Name { get; set; } }
    public partial interface XMLExportFormat : ISCRXMLExportFormat { }
    public partial class XMLExportFormatClass : ModelObject, XMLExportFormat
    {
        XMLExportFormat ISCRXMLExportFormat.Clone(bool DeepClone) => (XMLExportFormat)CloneModel(DeepClone);
        void ISCRXMLExportFormat.CopyTo(XMLExportFormat Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string Description { get; set; }
        public bool ExportBlobField { get; set; }
        public string FileExtension { get; set; }
        public string Name { get; set; }
    }
    public partial interface ISCRXMLExportFormats : IEnumerable { XMLExportFormats Clone(bool DeepClone); void CopyTo(XMLExportFormats Target, bool DeepCopy); string ClassName { get; } XMLExportFormat this[int Index] { get; set; } int Count { get; } void Add(XMLExportFormat Item); void Remove(int Index); void Insert(int Index, XMLExportFormat Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(XMLExportFormat Item); int DefaultExportSelection { get; set; } }
    public partial interface XMLExportFormats : ISCRXMLExportFormats { }
    public partial class XMLExportFormatsClass : ModelCollection<XMLExportFormat>, XMLExportFormats
    {
        XMLExportFormats ISCRXMLExportFormats.Clone(bool DeepClone) => (XMLExportFormats)CloneModel(DeepClone);
        void ISCRXMLExportFormats.CopyTo(XMLExportFormats Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int DefaultExportSelection { get; set; }
    }
    public partial interface ISCRExportOptionsList : IEnumerable { ExportOptionsList Clone(bool DeepClone); void CopyTo(ExportOptionsList Target, bool DeepCopy); string ClassName { get; } ExportOptions this[int Index] { get; set; } int Count { get; } void Add(ExportOptions Item); void Remove(int Index); void Insert(int Index, ExportOptions Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ExportOptions Item); }
    public partial interface ExportOptionsList : ISCRExportOptionsList { }
    public partial class ExportOptionsListClass : ModelCollection<ExportOptions>, ExportOptionsList
    {
        ExportOptionsList ISCRExportOptionsList.Clone(bool DeepClone) => (ExportOptionsList)CloneModel(DeepClone);
        void ISCRExportOptionsList.CopyTo(ExportOptionsList Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRRequestContext { RequestContext Clone(bool DeepClone); void CopyTo(RequestContext Target, bool DeepCopy); string ClassName { get; } int ClientCapability { get; set; } bool FetchFromServer { get; set; } ReportStateInfo ReportStateInfo { get; set; } SubreportRequestContext SubreportRequestContext { get; set; } TotallerNodeID TotallerNodeID { get; set; } }
    public partial interface RequestContext : ISCRRequestContext { }
    public partial class RequestContextClass : ModelObject, RequestContext
    {
        RequestContext ISCRRequestContext.Clone(bool DeepClone) => (RequestContext)CloneModel(DeepClone);
        void ISCRRequestContext.CopyTo(RequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int ClientCapability { get; set; }
        public bool FetchFromServer { get; set; }
        public ReportStateInfo ReportStateInfo { get; set; }
        public SubreportRequestContext SubreportRequestContext { get; set; }
        public TotallerNodeID TotallerNodeID { get; set; }
    }
    public partial interface ISCRPageRequestContext : ISCRRequestContext { new PageRequestContext Clone(bool DeepClone); void CopyTo(PageRequestContext Target, bool DeepCopy); int PageNumber { get; set; } RequestContext RequestContext { get; set; } }
    public partial interface PageRequestContext : ISCRPageRequestContext { }
    public partial class PageRequestContextClass : RequestContextClass, PageRequestContext
    {
        PageRequestContext ISCRPageRequestContext.Clone(bool DeepClone) => (PageRequestContext)CloneModel(DeepClone);
        void ISCRPageRequestContext.CopyTo(PageRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int PageNumber { get; set; }
        public RequestContext RequestContext { get; set; }
    }
    public partial interface ISCRDrillDownRequestContext : ISCRRequestContext { new DrillDownRequestContext Clone(bool DeepClone); void CopyTo(DrillDownRequestContext Target, bool DeepCopy); }
    public partial interface DrillDownRequestContext : ISCRDrillDownRequestContext { }
    public partial class DrillDownRequestContextClass : RequestContextClass, DrillDownRequestContext
    {
        DrillDownRequestContext ISCRDrillDownRequestContext.Clone(bool DeepClone) => (DrillDownRequestContext)CloneModel(DeepClone);
        void ISCRDrillDownRequestContext.CopyTo(DrillDownRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRDrillReportPartRequestContext : ISCRRequestContext { new DrillReportPartRequestContext Clone(bool DeepClone); void CopyTo(DrillReportPartRequestContext Target, bool DeepCopy); ReportPartIDs ReportPartIDs { get; set; } int XOffset { get; set; } int YOffset { get; set; } }
    public partial interface DrillReportPartRequestContext : ISCRDrillReportPartRequestContext { }
    public partial class DrillReportPartRequestContextClass : RequestContextClass, DrillReportPartRequestContext
    {
        DrillReportPartRequestContext ISCRDrillReportPartRequestContext.Clone(bool DeepClone) => (DrillReportPartRequestContext)CloneModel(DeepClone);
        void ISCRDrillReportPartRequestContext.CopyTo(DrillReportPartRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public ReportPartIDs ReportPartIDs { get; set; } = new ReportPartIDsClass();
        public int XOffset { get; set; }
        public int YOffset { get; set; }
    }
    public partial interface ISCRFindGroupRequestContext : ISCRRequestContext { new FindGroupRequestContext Clone(bool DeepClone); void CopyTo(FindGroupRequestContext Target, bool DeepCopy); }
    public partial interface FindGroupRequestContext : ISCRFindGroupRequestContext { }
    public partial class FindGroupRequestContextClass : RequestContextClass, FindGroupRequestContext
    {
        FindGroupRequestContext ISCRFindGroupRequestContext.Clone(bool DeepClone) => (FindGroupRequestContext)CloneModel(DeepClone);
        void ISCRFindGroupRequestContext.CopyTo(FindGroupRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRFindTextRequestContext : ISCRRequestContext { new FindTextRequestContext Clone(bool DeepClone); void CopyTo(FindTextRequestContext Target, bool DeepCopy); int PageNumber { get; set; } CrSearchModeEnum SearchMode { get; set; } string Text { get; set; } }
    public partial interface FindTextRequestContext : ISCRFindTextRequestContext { }
    public partial class FindTextRequestContextClass : RequestContextClass, FindTextRequestContext
    {
        FindTextRequestContext ISCRFindTextRequestContext.Clone(bool DeepClone) => (FindTextRequestContext)CloneModel(DeepClone);
        void ISCRFindTextRequestContext.CopyTo(FindTextRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int PageNumber { get; set; }
        public CrSearchModeEnum SearchMode { get; set; }
        public string Text { get; set; }
    }
    public partial interface ISCRGetExportInfoRequestContext : ISCRRequestContext { new GetExportInfoRequestContext Clone(bool DeepClone); void CopyTo(GetExportInfoRequestContext Target, bool DeepCopy); }
    public partial interface GetExportInfoRequestContext : ISCRGetExportInfoRequestContext { }
    public partial class GetExportInfoRequestContextClass : RequestContextClass, GetExportInfoRequestContext
    {
        GetExportInfoRequestContext ISCRGetExportInfoRequestContext.Clone(bool DeepClone) => (GetExportInfoRequestContext)CloneModel(DeepClone);
        void ISCRGetExportInfoRequestContext.CopyTo(GetExportInfoRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRReportPartRequestContext : ISCRRequestContext { new ReportPartRequestContext Clone(bool DeepClone); void CopyTo(ReportPartRequestContext Target, bool DeepCopy); ReportPartIDs ReportPartIDs { get; set; } ReportPartFetchOptions ReportPartFetchOptions { get; set; } }
    public partial interface ReportPartRequestContext : ISCRReportPartRequestContext { }
    public partial class ReportPartRequestContextClass : RequestContextClass, ReportPartRequestContext
    {
        ReportPartRequestContext ISCRReportPartRequestContext.Clone(bool DeepClone) => (ReportPartRequestContext)CloneModel(DeepClone);
        void ISCRReportPartRequestContext.CopyTo(ReportPartRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public ReportPartIDs ReportPartIDs { get; set; } = new ReportPartIDsClass();
        public ReportPartFetchOptions ReportPartFetchOptions { get; set; }
    }
    public partial interface ISCRReportPartNavigationRequestContext : ISCRRequestContext { new ReportPartNavigationRequestContext Clone(bool DeepClone); void CopyTo(ReportPartNavigationRequestContext Target, bool DeepCopy); ReportPartID ReportPart { get; set; } }
    public partial interface ReportPartNavigationRequestContext : ISCRReportPartNavigationRequestContext { }
    public partial class ReportPartNavigationRequestContextClass : RequestContextClass, ReportPartNavigationRequestContext
    {
        ReportPartNavigationRequestContext ISCRReportPartNavigationRequestContext.Clone(bool DeepClone) => (ReportPartNavigationRequestContext)CloneModel(DeepClone);
        void ISCRReportPartNavigationRequestContext.CopyTo(ReportPartNavigationRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public ReportPartID ReportPart { get; set; }
    }
    public partial interface ISCRTotallerRequestContext : ISCRRequestContext { new TotallerRequestContext Clone(bool DeepClone); void CopyTo(TotallerRequestContext Target, bool DeepCopy); }
    public partial interface TotallerRequestContext : ISCRTotallerRequestContext { }
    public partial class TotallerRequestContextClass : RequestContextClass, TotallerRequestContext
    {
        TotallerRequestContext ISCRTotallerRequestContext.Clone(bool DeepClone) => (TotallerRequestContext)CloneModel(DeepClone);
        void ISCRTotallerRequestContext.CopyTo(TotallerRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRSubreportRequestContext { SubreportRequestContext Clone(bool DeepClone); void CopyTo(SubreportRequestContext Target, bool DeepCopy); string ClassName { get; } int PageNumber { get; set; } string SubreportName { get; set; } TotallerNodeID TotallerNodeID { get; set; } int XPosition { get; set; } int YPosition { get; set; } }
    public partial interface SubreportRequestContext : ISCRSubreportRequestContext { }
    public partial class SubreportRequestContextClass : ModelObject, SubreportRequestContext
    {
        SubreportRequestContext ISCRSubreportRequestContext.Clone(bool DeepClone) => (SubreportRequestContext)CloneModel(DeepClone);
        void ISCRSubreportRequestContext.CopyTo(SubreportRequestContext Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int PageNumber { get; set; }
        public string SubreportName { get; set; }
        public TotallerNodeID TotallerNodeID { get; set; }
        public int XPosition { get; set; }
        public int YPosition { get; set; }
    }
    public partial interface ISCRPromptingRequestInfo { PromptingRequestInfo Clone(bool DeepClone); void CopyTo(PromptingRequestInfo Target, bool DeepCopy); string ClassName { get; } bool All { get; set; } bool FetchFromServer { get; set; } bool IncludeOndemandSubreport { get; set; } string ReportName { get; set; } object RequestOptions { get; set; } }
    public partial interface PromptingRequestInfo : ISCRPromptingRequestInfo { }
    public partial class PromptingRequestInfoClass : ModelObject, PromptingRequestInfo
    {
        PromptingRequestInfo ISCRPromptingRequestInfo.Clone(bool DeepClone) => (PromptingRequestInfo)CloneModel(DeepClone);
        void ISCRPromptingRequestInfo.CopyTo(PromptingRequestInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool All { get; set; }
        public bool FetchFromServer { get; set; }
        public bool IncludeOndemandSubreport { get; set; }
        public string ReportName { get; set; }
        public object RequestOptions { get; set; }
    }
    public partial interface ISCRReportStateInfo { ReportStateInfo Clone(bool DeepClone); void CopyTo(ReportStateInfo Target, bool DeepCopy); string ClassName { get; } bool ClientSupportsCaching { get; set; } ConnectionInfos DatabaseLogOnInfos { get; set; } SortInfos InteractiveSortInfos { get; set; } Fields ParameterFields { get; set; } string SelectionFormula { get; set; } string ViewTimeSelectionFormula { get; set; } }
    public partial interface ReportStateInfo : ISCRReportStateInfo { }
    public partial class ReportStateInfoClass : ModelObject, ReportStateInfo
    {
        ReportStateInfo ISCRReportStateInfo.Clone(bool DeepClone) => (ReportStateInfo)CloneModel(DeepClone);
        void ISCRReportStateInfo.CopyTo(ReportStateInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public bool ClientSupportsCaching { get; set; }
        public ConnectionInfos DatabaseLogOnInfos { get; set; } = new ConnectionInfosClass();
        public SortInfos InteractiveSortInfos { get; set; } = new SortInfosClass();
        public Fields ParameterFields { get; set; } = new FieldsClass();
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }
    }
    public partial interface ISCRSortInfo { SortInfo Clone(bool DeepClone); void CopyTo(SortInfo Target, bool DeepCopy); string ClassName { get; } int GroupNumber { get; set; } CrSortDirectionEnum SortDirection { get; set; } string SortFieldName { get; set; } }
    public partial interface SortInfo : ISCRSortInfo { }
    public partial class SortInfoClass : ModelObject, SortInfo
    {
        SortInfo ISCRSortInfo.Clone(bool DeepClone) => (SortInfo)CloneModel(DeepClone);
        void ISCRSortInfo.CopyTo(SortInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int GroupNumber { get; set; }
        public CrSortDirectionEnum SortDirection { get; set; }
        public string SortFieldName { get; set; }
    }
    public partial interface ISCRSortInfos : IEnumerable { SortInfos Clone(bool DeepClone); void CopyTo(SortInfos Target, bool DeepCopy); string ClassName { get; } SortInfo this[int Index] { get; set; } int Count { get; } void Add(SortInfo Item); void Remove(int Index); void Insert(int Index, SortInfo Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(SortInfo Item); }
    public partial interface SortInfos : ISCRSortInfos { }
    public partial class SortInfosClass : ModelCollection<SortInfo>, SortInfos
    {
        SortInfos ISCRSortInfos.Clone(bool DeepClone) => (SortInfos)CloneModel(DeepClone);
        void ISCRSortInfos.CopyTo(SortInfos Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRReportPartID { ReportPartID Clone(bool DeepClone); void CopyTo(ReportPartID Target, bool DeepCopy); string ClassName { get; } string DataContext { get; set; } string Name { get; set; } }
    public partial interface ReportPartID : ISCRReportPartID { }
    public partial class ReportPartIDClass : ModelObject, ReportPartID
    {
        ReportPartID ISCRReportPartID.Clone(bool DeepClone) => (ReportPartID)CloneModel(DeepClone);
        void ISCRReportPartID.CopyTo(ReportPartID Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string DataContext { get; set; }
        public string Name { get; set; }
    }
    public partial interface ISCRReportPartIDs : IEnumerable { ReportPartIDs Clone(bool DeepClone); void CopyTo(ReportPartIDs Target, bool DeepCopy); string ClassName { get; } ReportPartID this[int Index] { get; set; } int Count { get; } void Add(ReportPartID Item); void Remove(int Index); void Insert(int Index, ReportPartID Item); void RemoveAll(); void EnsureCapacity(int MaxCapacity); int FindIndexOf(ReportPartID Item); }
    public partial interface ReportPartIDs : ISCRReportPartIDs { }
    public partial class ReportPartIDsClass : ModelCollection<ReportPartID>, ReportPartIDs
    {
        ReportPartIDs ISCRReportPartIDs.Clone(bool DeepClone) => (ReportPartIDs)CloneModel(DeepClone);
        void ISCRReportPartIDs.CopyTo(ReportPartIDs Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRReportPartFetchOptions { ReportPartFetchOptions Clone(bool DeepClone); void CopyTo(ReportPartFetchOptions Target, bool DeepCopy); string ClassName { get; } string BookmarkDataContext { get; set; } bool IsSearchForward { get; set; } int PageNumber { get; set; } int PageSize { get; set; } }
    public partial interface ReportPartFetchOptions : ISCRReportPartFetchOptions { }
    public partial class ReportPartFetchOptionsClass : ModelObject, ReportPartFetchOptions
    {
        ReportPartFetchOptions ISCRReportPartFetchOptions.Clone(bool DeepClone) => (ReportPartFetchOptions)CloneModel(DeepClone);
        void ISCRReportPartFetchOptions.CopyTo(ReportPartFetchOptions Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string BookmarkDataContext { get; set; }
        public bool IsSearchForward { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
    }
    public partial interface ISCRReportPartNavigationResult { ReportPartNavigationResult Clone(bool DeepClone); void CopyTo(ReportPartNavigationResult Target, bool DeepCopy); string ClassName { get; } TotallerNodeID DrillDownContext { get; set; } int PageNumber { get; set; } int SectionNumber { get; set; } }
    public partial interface ReportPartNavigationResult : ISCRReportPartNavigationResult { }
    public partial class ReportPartNavigationResultClass : ModelObject, ReportPartNavigationResult
    {
        ReportPartNavigationResult ISCRReportPartNavigationResult.Clone(bool DeepClone) => (ReportPartNavigationResult)CloneModel(DeepClone);
        void ISCRReportPartNavigationResult.CopyTo(ReportPartNavigationResult Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public TotallerNodeID DrillDownContext { get; set; }
        public int PageNumber { get; set; }
        public int SectionNumber { get; set; }
    }
    public partial interface ISCRTotallerNodeID { TotallerNodeID Clone(bool DeepClone); void CopyTo(TotallerNodeID Target, bool DeepCopy); string ClassName { get; } string GroupName { get; set; } string GroupNamePath { get; set; } GroupPath GroupPath { get; set; } }
    public partial interface TotallerNodeID : ISCRTotallerNodeID { }
    public partial class TotallerNodeIDClass : ModelObject, TotallerNodeID
    {
        TotallerNodeID ISCRTotallerNodeID.Clone(bool DeepClone) => (TotallerNodeID)CloneModel(DeepClone);
        void ISCRTotallerNodeID.CopyTo(TotallerNodeID Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public string GroupName { get; set; }
        public string GroupNamePath { get; set; }
        public GroupPath GroupPath { get; set; } = new GroupPathClass();
    }
    public partial interface ISCRReportDocument { ReportDocument Clone(bool DeepClone); void CopyTo(ReportDocument Target, bool DeepCopy); string ClassName { get; } }
    public partial interface ReportDocument : ISCRReportDocument { }
    public partial class ReportDocumentClass : ModelObject, ReportDocument
    {
        ReportDocument ISCRReportDocument.Clone(bool DeepClone) => (ReportDocument)CloneModel(DeepClone);
        void ISCRReportDocument.CopyTo(ReportDocument Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
    }
    public partial interface ISCRReportDefinition { ReportDefinition Clone(bool DeepClone); void CopyTo(ReportDefinition Target, bool DeepCopy); string ClassName { get; } Areas Areas { get; set; } }
    public partial interface ReportDefinition : ISCRReportDefinition { }
    public partial class ReportDefinitionClass : ModelObject, ReportDefinition
    {
        ReportDefinition ISCRReportDefinition.Clone(bool DeepClone) => (ReportDefinition)CloneModel(DeepClone);
        void ISCRReportDefinition.CopyTo(ReportDefinition Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public Areas Areas { get; set; } = new AreasClass();
    }
    public partial interface ISCRReportInfo { ReportInfo Clone(bool DeepClone); void CopyTo(ReportInfo Target, bool DeepCopy); string ClassName { get; } int PageCount { get; set; } int RecordCount { get; set; } }
    public partial interface ReportInfo : ISCRReportInfo { }
    public partial class ReportInfoClass : ModelObject, ReportInfo
    {
        ReportInfo ISCRReportInfo.Clone(bool DeepClone) => (ReportInfo)CloneModel(DeepClone);
        void ISCRReportInfo.CopyTo(ReportInfo Target, bool DeepCopy) => CopyModel(Target, DeepCopy);
        public int PageCount { get; set; }
        public int RecordCount { get; set; }
    }
}
