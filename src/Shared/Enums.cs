/*
 * Declares shared enumerations for report, parameter, formatting, export and rendering settings;
 * the types hold only named integer constants and no behavior. Most carry CLSCompliant(true), two
 * carry XmlEnum attributes so XmlSerializer uses lowercase tokens, and ParameterFieldUsage2 is a
 * [Flags] set replacing the obsolete ParameterFieldUsage. Values are often non-contiguous or start
 * above zero, so stored or transmitted integers must match these exact numbers. Several enums
 * reuse member names with different numbers, so convert between them by name rather than by cast.
 */
using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    [System.CLSCompliant(true)]
    public enum DateTimeCondition
    {
        /// <summary>
        /// Values 0–7 name calendar periods and 8–11 sub-day units, so numeric order does not run
        /// from shortest to longest period.
        /// </summary>
        Daily = 0,
        Weekly = 1,
        Biweekly = 2,
        Semimonthly = 3,
        Monthly = 4,
        Quarterly = 5,
        SemiAnnually = 6,
        Annually = 7,
        BySecond = 8,
        ByMinute = 9,
        ByHour = 10,
        ByAMPM = 11,
    }

    [System.CLSCompliant(true)]
    public enum DayFormat
    {
        NumericDay = 0,
        LeadingZeroNumericDay = 1,
        NoDay = 2,
    }

    [System.CLSCompliant(true)]
    public enum DefaultValueDisplayType
    {
        Description = 0,
        DescriptionAndValue = 1,
    }

    [System.CLSCompliant(true)]
    public enum DefaultValueSortMethod
    {
        BasedOnValue = 0,
        BasedOnDescription = 1,
    }

    [System.CLSCompliant(true)]
    public enum DefaultValueSortOrder
    {
        /// <summary>
        /// After NoSort, each kind takes an ascending/descending pair with ascending odd and
        /// descending even, e.g. NumericAscending 3 and NumericDescending 4.
        /// </summary>
        NoSort = 0,
        AlphabeticalAscending = 1,
        AlphabeticalDescending = 2,
        NumericAscending = 3,
        NumericDescending = 4,
        DateTimeAscending = 5,
        DateTimeDescending = 6,
    }

    [System.CLSCompliant(true)]
    public enum DiscreteOrRangeKind
    {
        /// <summary>
        /// DiscreteAndRangeValue is its own value (2), not the bitwise OR of the other two (0 | 1 =
        /// 1), so test for it by equality.
        /// </summary>
        DiscreteValue = 0,
        RangeValue = 1,
        DiscreteAndRangeValue = 2,
    }

    public enum DocumentViewType
    {
        WebLayout = 0,
        PrintLayout = 1,
    }

    [System.CLSCompliant(true)]
    public enum EnumEnterpriseObjectType
    {
        /// <summary>
        /// XmlEnum makes XmlSerializer read and write the quoted lowercase token instead of the
        /// member name, e.g. FOLDER appears as folder.
        /// </summary>
        [XmlEnum("invalid")]
        INVALID = 0,
        [XmlEnum("folder")]
        FOLDER = 1,
        [XmlEnum("report")]
        REPORT = 2,
        /// <summary>
        /// UNKNOWN_CONTAINER is int.MaxValue - 1 and UNKNOWN is int.MaxValue (2147483647), at the
        /// top of the int range and far from the low values 0–2 above.
        /// </summary>
        [XmlEnum("unknown_container")]
        UNKNOWN_CONTAINER = 2147483646,
        [XmlEnum("unknown")]
        UNKNOWN = 2147483647,
    }

    /// <summary>
    /// Shares names, XML tokens and values 0–2 with the first three members of
    /// EnumEnterpriseObjectType, so an int cast maps INVALID, FOLDER and REPORT onto each other;
    /// the two unknown values have no counterpart here.
    /// </summary>
    public enum EnumServerFileType
    {
        [XmlEnum("invalid")]
        INVALID = 0,
        [XmlEnum("folder")]
        FOLDER = 1,
        [XmlEnum("report")]
        REPORT = 2,
    }

    [System.CLSCompliant(true)]
    public enum EventLogLevel
    {
        /// <summary>
        /// NoLogging is 0, so default(EventLogLevel) is NoLogging.
        /// </summary>
        NoLogging = 0,
        LogEngineErrors = 1,
        LogCRPEAPIErrors = 2,
    }

    [System.CLSCompliant(true)]
    public enum ExchangeDestinationType
    {
        /// <summary>
        /// The only member is 1011, so default(ExchangeDestinationType), which is 0, names no
        /// member.
        /// </summary>
        ExchangePostDocMessage = 1011,
    }

    [System.CLSCompliant(true)]
    public enum ExportDestinationType
    {
        NoDestination = 0,
        DiskFile = 1,
        MicrosoftMail = 2,
        ExchangeFolder = 3,
    }

    public enum ExportPageAreaKind
    {
        None = 0,
        OncePerReport = 1,
        OnEachPage = 2,
    }

    [System.CLSCompliant(true)]
    public enum FieldDefinitionType
    {
        /// <summary>
        /// Shares several names with FieldKind under different numbers (FormulaField is 5 here and
        /// 2 there), so convert between the two by name, not by cast.
        /// </summary>
        UnknownFieldDefType = 0,
        DatabaseField = 1,
        OlapDimensionField = 2,
        OlapDataField = 3,
        OlapCrossTabField = 4,
        FormulaField = 5,
        SummaryField = 6,
        SpecialVarField = 7,
        GroupNameField = 8,
        PromptingVarField = 9,
    }

    [System.CLSCompliant(true)]
    public enum FieldKind
    {
        /// <summary>
        /// Starts at 1, so default(FieldKind) is 0 and names no member; ParameterField,
        /// RunningTotalField and SQLExpressionField have no counterpart in FieldDefinitionType.
        /// </summary>
        DatabaseField = 1,
        FormulaField = 2,
        SummaryField = 3,
        SpecialVarField = 4,
        GroupNameField = 5,
        ParameterField = 6,
        RunningTotalField = 7,
        SQLExpressionField = 8,
    }

    [System.CLSCompliant(true)]
    public enum FillStyle
    {
        NullFill = 0,
        SolidFill = 1,
        HorizontalFill = 2,
        VerticalFill = 3,
        CrossFill = 4,
        BDiagonalFill = 5,
        FDiagonalFill = 6,
        DiagCrossFill = 7,
        PatternFill = 8,
        /// <summary>
        /// FirstInvalidFillStyle is one past PatternFill, so the members before it cover the
        /// contiguous range 0–8.
        /// </summary>
        FirstInvalidFillStyle = 9,
    }

    [System.CLSCompliant(true)]
    public enum FontColorProperty
    {
        Color = 1,
        Font = 2,
    }

    [System.CLSCompliant(true)]
    public enum HourFormat
    {
        NumericHour = 0,
        NumericHourNoLeadingZero = 1,
        NoHour = 2,
    }

    public enum ImageConversionKind
    {
        ImageConversionKindRetain = 0,
        ImageConversionKindPNG = 1,
        ImageConversionKindJPEG = 2,
    }

    [System.CLSCompliant(true)]
    public enum ImageFormat
    {
        DIBImage = 1,
        JPEGImage = 2,
        EmfImage = 3,
        SWFImage = 4,
        PNGImage = 5,
    }

    [System.CLSCompliant(true)]
    public enum InteractiveSortStatus
    {
        /// <summary>
        /// NoSort is 0 here but SortDirection's NoSortOrder is 2, so the two sort enums cannot be
        /// cast into each other.
        /// </summary>
        NoSort = 0,
        Ascending = 1,
        Descending = 2,
        Inactive = 3,
    }

    [System.CLSCompliant(true)]
    public enum LineSpacingType
    {
        MultipleSpacing = 0,
        ExactSpacing = 1,
    }

    [System.CLSCompliant(true)]
    public enum LineStyle
    {
        NoLine = 0,
        SingleLine = 1,
        DoubleLine = 2,
        DashLine = 3,
        DotLine = 4,
        /// <summary>
        /// BlankLine (6) lies after FirstInvalidLineStyle (5), so it falls outside the contiguous
        /// 0–4 run that precedes that member.
        /// </summary>
        FirstInvalidLineStyle = 5,
        BlankLine = 6,
    }

    [System.CLSCompliant(true)]
    public enum LinkJoinType
    {
        /// <summary>
        /// Values start at 4 and skip 7, so 0–3 and 7 cast to this type give values with no name;
        /// Enum.IsDefined tells them apart from members.
        /// </summary>
        Equal = 4,
        LeftOuter = 5,
        RightOuter = 6,
        GreaterThan = 8,
        LessThan = 9,
        GreaterOrEqual = 10,
        LessOrEqual = 11,
        NotEqual = 12,
    }

    [System.CLSCompliant(true)]
    public enum MinuteFormat
    {
        NumericMinute = 0,
        NumericMinuteNoLeadingZero = 1,
        NoMinute = 2,
    }

    [System.CLSCompliant(true)]
    public enum MonthFormat
    {
        NumericMonth = 0,
        LeadingZeroNumericMonth = 1,
        ShortMonth = 2,
        LongMonth = 3,
        /// <summary>
        /// NoMonth follows ShortMonth and LongMonth at 4, unlike the value-2 "no" member of
        /// DayFormat, HourFormat, MinuteFormat, SecondFormat and YearFormat, so no single number
        /// means "omit" across these enums.
        /// </summary>
        NoMonth = 4,
    }

    [System.CLSCompliant(true)]
    public enum NegativeFormat
    {
        NotNegative = 0,
        LeadingMinus = 1,
        TrailingMinus = 2,
        Bracketed = 3,
    }

    [System.CLSCompliant(true)]
    public enum ObjectFormatProperty
    {
        Visible = 1,
        SplitAdornment = 2,
        CanGrow = 3,
        HorizontalAlignment = 4,
        Rotation = 5,
        StyleSheet = 6,
        VerticalAlignment = 7,
    }

    [System.CLSCompliant(true)]
    public enum ObjectScope
    {
        AllSections = 0,
        ReportHeaderSections = 1,
        PageHeaderSections = 2,
        GroupHeaderSections = 3,
        DetailSections = 4,
        GroupFooterSections = 5,
        PageFooterSections = 7,
        ReportFooterSections = 8,
        AllSummaryObjects = 10,
        /// <summary>
        /// Each AllReportObjects* value is 20 plus the matching section scope, e.g. AllSections 0
        /// gives 20, PageHeaderSections 2 gives 22 and ReportFooterSections 8 gives 28; no member
        /// uses 6 or 9 in the section range or 26 in the report-object range.
        /// </summary>
        AllReportObjects = 20,
        AllReportObjectsInReportHeaderSections = 21,
        AllReportObjectsInPageHeaderSections = 22,
        AllReportObjectsInGroupHeaderSections = 23,
        AllReportObjectsInDetailSections = 24,
        AllReportObjectsInGroupFooterSections = 25,
        AllReportObjectsInPageFooterSections = 27,
        AllReportObjectsInReportFooterSections = 28,
    }

    [System.CLSCompliant(true)]
    public enum OpenReportMethod
    {
        OpenReportByDefault = 0,
        OpenReportByTempCopy = 1,
    }

    [System.CLSCompliant(true)]
    public enum PaperOrientation
    {
        /// <summary>
        /// DefaultPaperOrientation is 0, so an unset field of this type reads as it.
        /// </summary>
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2,
    }

    [System.CLSCompliant(true)]
    public enum ParagraphElementKind
    {
        TextElement = 1,
        TabElement = 2,
    }

    /// <summary>
    /// Marked obsolete, so every use is flagged with the message naming ParameterFieldUsage2; that
    /// enum reuses these names under other numbers (Unknown is 3 here and 0 there,
    /// CurrentValuesProvidedByServer 0 here and 4 there), so convert by name.
    /// </summary>
    [System.Obsolete("ParameterFieldUsage enum has been deprecated.  Please use ParameterFieldUsage2 instead.")]
    [System.CLSCompliant(true)]
    public enum ParameterFieldUsage
    {
        CurrentValuesProvidedByServer = 0,
        InUse = 1,
        NotInUse = 2,
        Unknown = 3,
    }

    /// <summary>
    /// Members are distinct bits combined with |, e.g. InUse | ShowOnPanel | IsLinked is 1 + 8 + 64
    /// = 73, and ToString lists the set names; Unknown is 0, so HasFlag(Unknown) is true for every
    /// value and must be tested by equality.
    /// </summary>
    [System.Flags]
    [System.CLSCompliant(true)]
    public enum ParameterFieldUsage2
    {
        Unknown = 0,
        InUse = 1,
        NotInUse = 2,
        CurrentValuesProvidedByServer = 4,
        ShowOnPanel = 8,
        EditableOnPanel = 16,
        DataFetching = 32,
        IsLinked = 64,
    }

    [System.CLSCompliant(true)]
    public enum ParameterType
    {
        ReportParameter = 0,
        StoreProcedureParameter = 1,
        QueryParameter = 2,
        ConnectionParameter = 3,
        MetaDataParameter = 4,
    }

    [System.CLSCompliant(true)]
    public enum ParameterValueKind
    {
        NumberParameter = 0,
        CurrencyParameter = 1,
        BooleanParameter = 2,
        DateParameter = 3,
        StringParameter = 4,
        DateTimeParameter = 5,
        TimeParameter = 6,
        NativeStringParameter = 7,
        MemberParameter = 8,
    }

    [System.CLSCompliant(true)]
    public enum PlaceHolderType
    {
        /// <summary>
        /// Values are distinct bits, so DelayTotalPageCountCalc | Graphics = 5 keeps each option
        /// testable by mask; without [Flags], ToString of such a sum prints 5.
        /// </summary>
        DelayTotalPageCountCalc = 1,
        AllowPlaceHolders = 2,
        Graphics = 4,
    }

    [System.CLSCompliant(true)]
    public enum PrinterDuplex
    {
        Default = 0,
        Simplex = 1,
        Vertical = 2,
        Horizontal = 3,
    }

    [System.CLSCompliant(true)]
    public enum RangeBoundType
    {
        /// <summary>
        /// NoBound is 0, so a bound type left at its default is NoBound.
        /// </summary>
        NoBound = 0,
        BoundExclusive = 1,
        BoundInclusive = 2,
    }

    [System.CLSCompliant(true)]
    public enum ReportEngineType
    {
        ReportEngineTypeJRC = 0,
        ReportEngineTypeCRPE = 1,
    }

    [System.CLSCompliant(true)]
    public enum ReportFileFormat
    {
        VSNetFileFormat = 4096,
    }

    [System.CLSCompliant(true)]
    public enum ReportKind
    {
        ColumnarReport = 0,
        LabelReport = 1,
        MultiColumnReport = 2,
    }

    [System.CLSCompliant(true)]
    public enum ReportObjectInstanceKind
    {
        UnknownKind = 0,
        /// <summary>
        /// Kinds 1–8 alternate a standalone instance with its in-grid form, e.g. TextObjectInstance
        /// 5 and TextInstanceInGridObject 6; from 9 on, each kind has a single value.
        /// </summary>
        FieldObjectInstance = 1,
        FieldInstanceInGridObject = 2,
        NumericFieldObjectInstance = 3,
        NumericFieldInstanceInGridObject = 4,
        TextObjectInstance = 5,
        TextInstanceInGridObject = 6,
        TextFieldObjectInstance = 7,
        TextFieldInstanceInGridObject = 8,
        SubreportObjectInstance = 9,
        OleObjectInstance = 10,
        ChartObjectInstance = 11,
        BlobFieldObjectInstance = 12,
        MapObjectInstance = 13,
        PlaceHolderObjectInstance = 14,
        GridObjectInstance = 15,
        OlapGridObjectInstance = 16,
        OlapGridSectionHeadInstance = 17,
        FlashObjectInstance = 18,
    }

    [System.CLSCompliant(true)]
    public enum ReportObjectKind
    {
        FieldObject = 1,
        TextObject = 2,
        LineObject = 3,
        BoxObject = 4,
        SubreportObject = 5,
        PictureObject = 6,
        ChartObject = 7,
        CrossTabObject = 8,
        BlobFieldObject = 9,
        MapObject = 10,
        OlapGridObject = 11,
        FieldHeadingObject = 12,
        FlashObject = 13,
    }

    [System.CLSCompliant(true)]
    public enum ReportPartBookmarkType
    {
        Bookmark = 0,
        Drilldown = 1,
    }

    [System.CLSCompliant(true)]
    public enum RoundingFormat
    {
        /// <summary>
        /// Each step is one power of ten: value n rounds to 10^(n − 11), so RoundToUnit 11 gives
        /// 10^0, RoundToHundredth 9 gives 10^-2 and RoundToMillion 17 gives 10^6.
        /// </summary>
        RoundToTenBillionth = 1,
        RoundToBillionth = 2,
        RoundToHundredMillionth = 3,
        RoundToTenMillionth = 4,
        RoundToMillionth = 5,
        RoundToHundredThousandth = 6,
        RoundToTenThousandth = 7,
        RoundToThousandth = 8,
        RoundToHundredth = 9,
        RoundToTenth = 10,
        RoundToUnit = 11,
        RoundToTen = 12,
        RoundToHundred = 13,
        RoundToThousand = 14,
        RoundToTenThousand = 15,
        RoundToHundredThousand = 16,
        RoundToMillion = 17,
    }

    [System.CLSCompliant(true)]
    public enum RunningTotalCondition
    {
        NoCondition = 0,
        OnChangeOfField = 1,
        OnChangeOfGroup = 2,
        OnFormula = 3,
    }

    [System.CLSCompliant(true)]
    public enum SearchDirection
    {
        Forward = 0,
        Backward = 1,
    }

    [System.CLSCompliant(true)]
    public enum SecondFormat
    {
        NumericSecond = 0,
        NumericSecondNoLeadingZero = 1,
        NumericNoSecond = 2,
    }

    [System.CLSCompliant(true)]
    public enum SectionOptionsProperty
    {
        Visible = 1,
        IsUnderlaySection = 2,
        BackColor = 3,
        StyleSheet = 4,
        SectionOption_CanGrow = 5,
        SectionOption_SuppressBlank = 6,
        SectionOption_HasAlterData = 7,
        SectionOption_KeepTogether = 8,
    }

    [System.CLSCompliant(true)]
    public enum ServerMessageKind
    {
        ErrorMessage = 1,
        PageNumberMessage = 2,
        GroupPathMessage = 3,
        BoolSearchMessage = 4,
        LogonInfoRecordMessage = 5,
        PromptInfoRecordMessage = 6,
        ServerVersionRecordMessage = 7,
    }

    [System.CLSCompliant(true)]
    public enum SortDirection
    {
        /// <summary>
        /// DescendingOrder is 0, so default(SortDirection) is descending; values skip 3, leaving
        /// TopNOrder 4 and BottomNOrder 5 after NoSortOrder 2.
        /// </summary>
        DescendingOrder = 0,
        AscendingOrder = 1,
        NoSortOrder = 2,
        TopNOrder = 4,
        BottomNOrder = 5,
    }

    [System.CLSCompliant(true)]
    public enum SortFieldType
    {
        GroupSortField = 0,
        RecordSortField = 1,
    }

    [System.CLSCompliant(true)]
    public enum SpecialVarType
    {
        PrintDate = 0,
        PrintTime = 1,
        ModificationDate = 2,
        ModificationTime = 3,
        DataDate = 4,
        DataTime = 5,
        RecordNumber = 6,
        PageNumber = 7,
        GroupNumber = 8,
        TotalPageCount = 9,
        ReportTitle = 10,
        ReportComments = 11,
        RecordSelection = 12,
        GroupSelection = 13,
        Filename = 14,
        FileAuthor = 15,
        FileCreationDate = 16,
        PageNofM = 17,
        GroupName = 18,
        DataTimeStamp = 19,
        PrintTimeStamp = 20,
    }

    [System.CLSCompliant(true)]
    public enum SummaryOperation
    {
        /// <summary>
        /// Sum is 0, so default(SummaryOperation) is Sum; values run without gaps up to
        /// NthMostFrequent 18.
        /// </summary>
        Sum = 0,
        Average = 1,
        SampleVariance = 2,
        SampleStandardDeviation = 3,
        Maximum = 4,
        Minimum = 5,
        Count = 6,
        PopVariance = 7,
        PopStandardDeviation = 8,
        DistinctCount = 9,
        Correlation = 10,
        Covariance = 11,
        WeightedAvg = 12,
        Median = 13,
        Percentile = 14,
        NthLargest = 15,
        NthSmallest = 16,
        Mode = 17,
        NthMostFrequent = 18,
    }

    [System.CLSCompliant(true)]
    public enum TimeBase
    {
        On12Hour = 0,
        On24Hour = 1,
    }

    [System.CLSCompliant(true)]
    public enum ValueOptions
    {
        /// <summary>
        /// Distinct bits 1, 2, 4 and 8 without [Flags]; IncludeFieldValues | Zoomed is 9, and
        /// (value &amp; Zoomed) != 0 tests one option.
        /// </summary>
        IncludeFieldValues = 1,
        IncludeHiddenFields = 2,
        AllowComplexFieldFormatting = 4,
        Zoomed = 8,
    }

    [System.CLSCompliant(true)]
    public enum YearFormat
    {
        ShortYear = 0,
        LongYear = 1,
        NoYear = 2,
    }
}
