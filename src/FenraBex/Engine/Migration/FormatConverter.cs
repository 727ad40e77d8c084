/*
 * Translates font and number, date and time formatting settings between the report definition
 * model (ISCRFont and the Cr*Enum types) and System.Drawing.Font plus the AlraLios.Shared enums.
 * Fonts are rebuilt property by property. Each enum pair is converted through two parallel static
 * arrays: a converter casts its argument to int and reads that slot of the opposite array, so slot
 * i on one side answers slot i on the other. Some converters check the looked-up value and throw
 * NotSupportedException when it is negative. Every member is static and the methods only read the
 * arrays, so no call order is required.
 */
namespace AlraLios.FenraBex.Engine.Migration
{
    using System;
    using System.Drawing;
    using AlraLios.ReportAppServer.ReportDefModel;
    using AlraLios.Shared;

    /// <summary>
    /// The two attributes demand ASP.NET hosting permission from any class that derives from this
    /// one and, at link time, from each immediate caller of its members.
    /// </summary>
    [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand), System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand)]
    internal class FormatConverter
    {
        /// <summary>
        /// Each erom/dnet array pair below is a lookup table keyed by the integer value of the
        /// source enum. A converter casts its argument to int and reads that slot of the opposite
        /// array, so both arrays must list their values in the same order and match the numeric
        /// values of the enum being converted. This line-style table has seven slots against five
        /// in sm_dnetLineStyles; slots 5 and 6 hold -1.
        /// </summary>
        private static CrLineStyleEnum[] sm_eromLineStyles = new CrLineStyleEnum[] { CrLineStyleEnum.crLineStyleNoLine, CrLineStyleEnum.crLineStyleSingle, CrLineStyleEnum.crLineStyleDouble, CrLineStyleEnum.crLineStyleDash, CrLineStyleEnum.crLineStyleDot, (CrLineStyleEnum) (-1), (CrLineStyleEnum) (-1) };
        private static AlraLios.Shared.LineStyle[] sm_dnetLineStyles = new AlraLios.Shared.LineStyle[] { AlraLios.Shared.LineStyle.NoLine, AlraLios.Shared.LineStyle.SingleLine, AlraLios.Shared.LineStyle.DoubleLine, AlraLios.Shared.LineStyle.DashLine, AlraLios.Shared.LineStyle.DotLine };
        /// <summary>
        /// Slot 5 holds -1, so an alignment whose integer value is 5 finds -1 here;
        /// DNETAlignmentToEROMAlignment turns that into NotSupportedException.
        /// </summary>
        private static CrAlignmentEnum[] sm_eromAlignments = new CrAlignmentEnum[] { CrAlignmentEnum.crAlignmentDefault, CrAlignmentEnum.crAlignmentLeft, CrAlignmentEnum.crAlignmentHorizontalCenter, CrAlignmentEnum.crAlignmentRight, CrAlignmentEnum.crAlignmentJustified, (CrAlignmentEnum) (-1) };
        private static AlraLios.Shared.Alignment[] sm_dnetAlignments = new AlraLios.Shared.Alignment[] { AlraLios.Shared.Alignment.DefaultAlign, AlraLios.Shared.Alignment.LeftAlign, AlraLios.Shared.Alignment.HorizontalCenterAlign, AlraLios.Shared.Alignment.RightAlign, AlraLios.Shared.Alignment.Justified };
        /// <summary>
        /// The two boolean tables have five slots in the same order, so slot 3 pairs
        /// crBooleanOutputFormatYOrN with YOrN.
        /// </summary>
        private static CrBooleanOutputFormatEnum[] sm_eromBooleanOutputFormats = new CrBooleanOutputFormatEnum[] { CrBooleanOutputFormatEnum.crBooleanOutputFormatTrueOrFalse, CrBooleanOutputFormatEnum.crBooleanOutputFormatTOrF, CrBooleanOutputFormatEnum.crBooleanOutputFormatYesOrNo, CrBooleanOutputFormatEnum.crBooleanOutputFormatYOrN, CrBooleanOutputFormatEnum.crBooleanOutputFormatOneOrZero };
        private static AlraLios.Shared.BooleanOutputType[] sm_dnetBooleanOutputTypes = new AlraLios.Shared.BooleanOutputType[] { AlraLios.Shared.BooleanOutputType.TrueOrFalse, AlraLios.Shared.BooleanOutputType.TOrF, AlraLios.Shared.BooleanOutputType.YesOrNo, AlraLios.Shared.BooleanOutputType.YOrN, AlraLios.Shared.BooleanOutputType.OneOrZero };
        private static CrDayFormatEnum[] sm_eromDayFormats = new CrDayFormatEnum[] { CrDayFormatEnum.crDayFormatNumericDay, CrDayFormatEnum.crDayFormatLeadingZeroNumericDay, CrDayFormatEnum.crDayFormatNoDay };
        private static AlraLios.Shared.DayFormat[] sm_dnetDayFormats = new AlraLios.Shared.DayFormat[] { AlraLios.Shared.DayFormat.NumericDay, AlraLios.Shared.DayFormat.LeadingZeroNumericDay, AlraLios.Shared.DayFormat.NoDay };
        /// <summary>
        /// The month tables line up slot for slot: 0 numeric, 1 leading-zero numeric, 2 short, 3
        /// long and 4 no month, in both directions.
        /// </summary>
        private static CrMonthFormatEnum[] sm_eromMonthFormats = new CrMonthFormatEnum[] { CrMonthFormatEnum.crMonthFormatNumericMonth, CrMonthFormatEnum.crMonthFormatLeadingZeroNumericMonth, CrMonthFormatEnum.crMonthFormatShortMonth, CrMonthFormatEnum.crMonthFormatLongMonth, CrMonthFormatEnum.crMonthFormatNoMonth };
        private static AlraLios.Shared.MonthFormat[] sm_dnetMonthFormats = new AlraLios.Shared.MonthFormat[] { AlraLios.Shared.MonthFormat.NumericMonth, AlraLios.Shared.MonthFormat.LeadingZeroNumericMonth, AlraLios.Shared.MonthFormat.ShortMonth, AlraLios.Shared.MonthFormat.LongMonth, AlraLios.Shared.MonthFormat.NoMonth };
        private static CrYearFormatEnum[] sm_eromYearFormats = new CrYearFormatEnum[] { CrYearFormatEnum.crYearFormatShortYear, CrYearFormatEnum.crYearFormatLongYear, CrYearFormatEnum.crYearFormatNoYear };
        private static AlraLios.Shared.YearFormat[] sm_dnetYearFormats = new AlraLios.Shared.YearFormat[] { AlraLios.Shared.YearFormat.ShortYear, AlraLios.Shared.YearFormat.LongYear, AlraLios.Shared.YearFormat.NoYear };
        private static CrCurrencySymbolTypeEnum[] sm_eromCurrencySymbolTypes = new CrCurrencySymbolTypeEnum[] { CrCurrencySymbolTypeEnum.crCurrencySymbolTypeNoSymbol, CrCurrencySymbolTypeEnum.crCurrencySymbolTypeFixedSymbol, CrCurrencySymbolTypeEnum.crCurrencySymbolTypeFloatingSymbol };
        private static AlraLios.Shared.CurrencySymbolFormat[] sm_dnetCurrencySymbolFormats = new AlraLios.Shared.CurrencySymbolFormat[] { AlraLios.Shared.CurrencySymbolFormat.NoSymbol, AlraLios.Shared.CurrencySymbolFormat.FixedSymbol, AlraLios.Shared.CurrencySymbolFormat.FloatingSymbol };
        private static CrNegativeTypeEnum[] sm_eromNegativeTypes = new CrNegativeTypeEnum[] { CrNegativeTypeEnum.crNegativeTypeNotNegative, CrNegativeTypeEnum.crNegativeTypeLeadingMinus, CrNegativeTypeEnum.crNegativeTypeTrailingMinus, CrNegativeTypeEnum.crNegativeTypeBracketed };
        private static AlraLios.Shared.NegativeFormat[] sm_dnetNegativeFormats = new AlraLios.Shared.NegativeFormat[] { AlraLios.Shared.NegativeFormat.NotNegative, AlraLios.Shared.NegativeFormat.LeadingMinus, AlraLios.Shared.NegativeFormat.TrailingMinus, AlraLios.Shared.NegativeFormat.Bracketed };
        /// <summary>
        /// Slot 0 holds -1 in both rounding tables, so integer 0 is unsupported in either
        /// direction. Slots 1 through 17 run from ten-billionths up to millions; for example, slot
        /// 11 pairs crRoundingTypeRoundToUnit with RoundToUnit. Both arrays must keep eighteen
        /// slots in this order.
        /// </summary>
        private static CrRoundingTypeEnum[] sm_eromRoundingTypes = new CrRoundingTypeEnum[] { (CrRoundingTypeEnum) (-1), CrRoundingTypeEnum.crRoundingTypeRoundToTenBillionth, CrRoundingTypeEnum.crRoundingTypeRoundToBillionth, CrRoundingTypeEnum.crRoundingTypeRoundToHundredMillionth, CrRoundingTypeEnum.crRoundingTypeRoundToTenMillionth, CrRoundingTypeEnum.crRoundingTypeRoundToMillionth, CrRoundingTypeEnum.crRoundingTypeRoundToHundredThousandth, CrRoundingTypeEnum.crRoundingTypeRoundToTenThousandth, CrRoundingTypeEnum.crRoundingTypeRoundToThousandth, CrRoundingTypeEnum.crRoundingTypeRoundToHundredth, CrRoundingTypeEnum.crRoundingTypeRoundToTenth, CrRoundingTypeEnum.crRoundingTypeRoundToUnit, CrRoundingTypeEnum.crRoundingTypeRoundToTen, CrRoundingTypeEnum.crRoundingTypeRoundToHundred, CrRoundingTypeEnum.crRoundingTypeRoundToThousand, CrRoundingTypeEnum.crRoundingTypeRoundToTenThousand, CrRoundingTypeEnum.crRoundingTypeRoundToHundredThousand, CrRoundingTypeEnum.crRoundingTypeRoundToMillion };
        private static AlraLios.Shared.RoundingFormat[] sm_dnetRoundingFormats = new AlraLios.Shared.RoundingFormat[] { (AlraLios.Shared.RoundingFormat) (-1), AlraLios.Shared.RoundingFormat.RoundToTenBillionth, AlraLios.Shared.RoundingFormat.RoundToBillionth, AlraLios.Shared.RoundingFormat.RoundToHundredMillionth, AlraLios.Shared.RoundingFormat.RoundToTenMillionth, AlraLios.Shared.RoundingFormat.RoundToMillionth, AlraLios.Shared.RoundingFormat.RoundToHundredThousandth, AlraLios.Shared.RoundingFormat.RoundToTenThousandth, AlraLios.Shared.RoundingFormat.RoundToThousandth, AlraLios.Shared.RoundingFormat.RoundToHundredth, AlraLios.Shared.RoundingFormat.RoundToTenth, AlraLios.Shared.RoundingFormat.RoundToUnit, AlraLios.Shared.RoundingFormat.RoundToTen, AlraLios.Shared.RoundingFormat.RoundToHundred, AlraLios.Shared.RoundingFormat.RoundToThousand, AlraLios.Shared.RoundingFormat.RoundToTenThousand, AlraLios.Shared.RoundingFormat.RoundToHundredThousand, AlraLios.Shared.RoundingFormat.RoundToMillion };
        private static CrAMPMFormatEnum[] sm_eromAMPMFormats = new CrAMPMFormatEnum[] { CrAMPMFormatEnum.crAMPMFormatAmPmBefore, CrAMPMFormatEnum.crAMPMFormatAmPmAfter };
        private static AlraLios.Shared.AMPMFormat[] sm_dnetAMPMFormats = new AlraLios.Shared.AMPMFormat[] { AlraLios.Shared.AMPMFormat.AMPMBefore, AlraLios.Shared.AMPMFormat.AMPMAfter };
        private static CrHourFormatEnum[] sm_eromHourFormats = new CrHourFormatEnum[] { CrHourFormatEnum.crHourFormatNumericHour, CrHourFormatEnum.crHourFormatNumericHourNoLeadingZero, CrHourFormatEnum.crHourFormatNoHour };
        private static AlraLios.Shared.HourFormat[] sm_dnetHourFormats = new AlraLios.Shared.HourFormat[] { AlraLios.Shared.HourFormat.NumericHour, AlraLios.Shared.HourFormat.NumericHourNoLeadingZero, AlraLios.Shared.HourFormat.NoHour };
        private static CrMinuteFormatEnum[] sm_eromMinuteFormats = new CrMinuteFormatEnum[] { CrMinuteFormatEnum.crMinuteFormatNumericMinute, CrMinuteFormatEnum.crMinuteFormatNumericMinuteNoLeadingZero, CrMinuteFormatEnum.crMinuteFormatNoMinute };
        private static AlraLios.Shared.MinuteFormat[] sm_dnetMinuteFormats = new AlraLios.Shared.MinuteFormat[] { AlraLios.Shared.MinuteFormat.NumericMinute, AlraLios.Shared.MinuteFormat.NumericMinuteNoLeadingZero, AlraLios.Shared.MinuteFormat.NoMinute };
        private static CrSecondFormatEnum[] sm_eromSecondFormats = new CrSecondFormatEnum[] { CrSecondFormatEnum.crSecondFormatNumericSecond, CrSecondFormatEnum.crSecondFormatNumericSecondNoLeadingZero, CrSecondFormatEnum.crSecondFormatNoSecond };
        /// <summary>
        /// Slot 2 pairs crSecondFormatNoSecond with NumericNoSecond; the other slots pair names
        /// that match.
        /// </summary>
        private static AlraLios.Shared.SecondFormat[] sm_dnetSecondFormats = new AlraLios.Shared.SecondFormat[] { AlraLios.Shared.SecondFormat.NumericSecond, AlraLios.Shared.SecondFormat.NumericSecondNoLeadingZero, AlraLios.Shared.SecondFormat.NumericNoSecond };
        private static CrTimeBaseEnum[] sm_eromTimeBases = new CrTimeBaseEnum[] { CrTimeBaseEnum.crTimeBase12Hour, CrTimeBaseEnum.crTimeBase24Hour };
        private static AlraLios.Shared.TimeBase[] sm_dnetTimeBases = new AlraLios.Shared.TimeBase[] { AlraLios.Shared.TimeBase.On12Hour, AlraLios.Shared.TimeBase.On24Hour };

        /// <summary>
        /// Builds the font style by starting from Regular and OR-ing in one FontStyle flag for each
        /// set boolean on the source font. It then creates a new System.Drawing.Font from the
        /// source name, size and charset, always measured in points.
        /// </summary>
        public static System.Drawing.Font EROMFontToDNETFont(AlraLios.ReportAppServer.ReportDefModel.ISCRFont eromFont)
        {
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            if (eromFont.Bold)
            {
                fontStyle |= System.Drawing.FontStyle.Bold;
            }
            if (eromFont.Italic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            if (eromFont.Strikethrough)
            {
                fontStyle |= System.Drawing.FontStyle.Strikeout;
            }
            if (eromFont.Underline)
            {
                fontStyle |= System.Drawing.FontStyle.Underline;
            }
            // A weight above 400 also makes the font bold even when Bold is false. For example,
            // weight 700 with Bold false gives Bold, while weight 400 leaves the style unchanged.
            // If Bold is already set, OR-ing the flag again has no effect.
            if (eromFont.Weight > 400)
            {
                fontStyle |= System.Drawing.FontStyle.Bold;
            }
            // Size is a decimal narrowed to float and read as points. Charset is cast to byte,
            // which in the default unchecked context keeps only its low 8 bits.
            return new System.Drawing.Font(eromFont.Name, (float) ((float) eromFont.Size), fontStyle, System.Drawing.GraphicsUnit.Point, (byte) eromFont.Charset);
        }

        public static AlraLios.ReportAppServer.ReportDefModel.Font DNETFontToEROMFont(System.Drawing.Font dnetFont)
        {
            // Creates a new FontClass and sets each property through the ISCRFont interface,
            // copying the bold, italic, strikeout and underline flags, the name and the GDI
            // charset. Size comes from SizeInPoints, so a source font measured in pixels or
            // another unit still yields a point size here.
            AlraLios.ReportAppServer.ReportDefModel.Font font = new AlraLios.ReportAppServer.ReportDefModel.FontClass();
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Bold = dnetFont.Bold;
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Italic = dnetFont.Italic;
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Strikethrough = dnetFont.Strikeout;
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Underline = dnetFont.Underline;
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Name = dnetFont.Name;
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Size = (decimal) ((float) dnetFont.SizeInPoints);
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Charset = (short) dnetFont.GdiCharSet;
            ((AlraLios.ReportAppServer.ReportDefModel.ISCRFont) font).Weight = dnetFont.Bold ? ((short) 700) : ((short) 400);
            // The weight written is 700 for a bold font and 400 otherwise. On a round trip,
            // EROMFontToDNETFont adds Bold only for weights above 400, so a weight of 700 comes
            // back bold and a weight of 400 does not, matching the Bold flag copied above.
            return font;
        }

        public static AlraLios.Shared.LineStyle EROMLineStyleToDNETLineStyle(AlraLios.ReportAppServer.ReportDefModel.CrLineStyleEnum eLineStyle)
        {
            // The integer value of the argument indexes the five-slot dnet table: 0 to 4 map
            // position for position, for example 3 gives DashLine. Any other integer throws
            // IndexOutOfRangeException from the array access before the check below is reached.
            AlraLios.Shared.LineStyle style = sm_dnetLineStyles[(int) eLineStyle];
            if ((int) style < 0)
            {
                throw new System.NotSupportedException();
            }
            return style;
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrLineStyleEnum DNETLineStyleToEROMLineStyle(AlraLios.Shared.LineStyle eLineStyle)
        {
            // Reads the seven-slot erom table with no sign check, so integers above 6 or below 0
            // throw IndexOutOfRangeException.
            return sm_eromLineStyles[(int) eLineStyle];
        }

        public static AlraLios.Shared.Alignment EROMAlignmentToDNETAlignment(AlraLios.ReportAppServer.ReportDefModel.CrAlignmentEnum eAlignment)
        {
            // The dnet alignment table has five slots, so integers 0 to 4 map position for
            // position; for example 2 gives HorizontalCenterAlign. Any other integer throws
            // IndexOutOfRangeException.
            return sm_dnetAlignments[(int) eAlignment];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrAlignmentEnum DNETAlignmentToEROMAlignment(AlraLios.Shared.Alignment eAlignment)
        {
            // Integers 0 to 4 return the matching alignment, for example 4 gives
            // crAlignmentJustified.
            AlraLios.ReportAppServer.ReportDefModel.CrAlignmentEnum enum2 = sm_eromAlignments[(int) eAlignment];
            // Integer 5 reads the -1 slot and is reported here as NotSupportedException. Integers
            // above 5 or below 0 fail earlier with IndexOutOfRangeException.
            if ((int) enum2 < 0)
            {
                throw new System.NotSupportedException();
            }
            return enum2;
        }

        public static AlraLios.Shared.BooleanOutputType EROMBooleanOutputFormatToDNETBooleanOutputType(AlraLios.ReportAppServer.ReportDefModel.CrBooleanOutputFormatEnum eBooleanOutputFormat)
        {
            // Integers outside 0 to 4 throw IndexOutOfRangeException, and no converter for these
            // boolean formats checks for a negative slot.
            return sm_dnetBooleanOutputTypes[(int) eBooleanOutputFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrBooleanOutputFormatEnum DNETBooleanOutputTypeToEROMBooleanOutputFormat(AlraLios.Shared.BooleanOutputType eBooleanOutputType)
        {
            return sm_eromBooleanOutputFormats[(int) eBooleanOutputType];
        }

        public static AlraLios.Shared.DayFormat EROMDayFormatToDNETDayFormat(AlraLios.ReportAppServer.ReportDefModel.CrDayFormatEnum eDayFormat)
        {
            // Three slots: 0 numeric day, 1 leading-zero numeric day, 2 no day. Other integers
            // throw IndexOutOfRangeException.
            return sm_dnetDayFormats[(int) eDayFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrDayFormatEnum DNETDayFormatToEROMDayFormat(AlraLios.Shared.DayFormat eDayFormat)
        {
            return sm_eromDayFormats[(int) eDayFormat];
        }

        public static AlraLios.Shared.MonthFormat EROMMonthFormatToDNETMonthFormat(AlraLios.ReportAppServer.ReportDefModel.CrMonthFormatEnum eMonthFormat)
        {
            // For example, integer 2 gives ShortMonth; integers outside 0 to 4 throw
            // IndexOutOfRangeException.
            return sm_dnetMonthFormats[(int) eMonthFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrMonthFormatEnum DNETMonthFormatToEROMMonthFormat(AlraLios.Shared.MonthFormat eMonthFormat)
        {
            return sm_eromMonthFormats[(int) eMonthFormat];
        }

        public static AlraLios.Shared.YearFormat EROMYearFormatToDNETYearFormat(AlraLios.ReportAppServer.ReportDefModel.CrYearFormatEnum eYearFormat)
        {
            // Three slots: 0 short year, 1 long year, 2 no year. The reverse converter below reads
            // the same positions.
            return sm_dnetYearFormats[(int) eYearFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrYearFormatEnum DNETYearFormatToEROMYearFormat(AlraLios.Shared.YearFormat eYearFormat)
        {
            return sm_eromYearFormats[(int) eYearFormat];
        }

        public static AlraLios.Shared.CurrencySymbolFormat EROMCurrencySymbolTypeToDNETCurrencySymbolFormat(AlraLios.ReportAppServer.ReportDefModel.CrCurrencySymbolTypeEnum eCurrencySymbolType)
        {
            // Slot 0 is no symbol, 1 fixed and 2 floating, on both sides. Other integers throw
            // IndexOutOfRangeException.
            return sm_dnetCurrencySymbolFormats[(int) eCurrencySymbolType];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrCurrencySymbolTypeEnum DNETCurrencySymbolFormatToEROMCurrencySymbolType(AlraLios.Shared.CurrencySymbolFormat eCurrencySymbolFormat)
        {
            return sm_eromCurrencySymbolTypes[(int) eCurrencySymbolFormat];
        }

        public static AlraLios.Shared.NegativeFormat EROMNegativeTypeToDNETNegativeFormat(AlraLios.ReportAppServer.ReportDefModel.CrNegativeTypeEnum eNegativeFormat)
        {
            // Four slots, for example integer 3 gives Bracketed. The parameter and method names
            // are swapped between this converter and its reverse, but both index by the same
            // positions.
            return sm_dnetNegativeFormats[(int) eNegativeFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrNegativeTypeEnum DNETNegativeFormatToEROMNegativeType(AlraLios.Shared.NegativeFormat eNegativeType)
        {
            return sm_eromNegativeTypes[(int) eNegativeType];
        }

        public static AlraLios.Shared.RoundingFormat EROMRoundingTypeToDNETRoundingFormat(AlraLios.ReportAppServer.ReportDefModel.CrRoundingTypeEnum eRoundingType)
        {
            // Integer 0 reads the -1 slot and throws NotSupportedException. Integers 1 to 17 map
            // directly, for example 10 gives RoundToTenth. Integers above 17 throw
            // IndexOutOfRangeException from the array access.
            AlraLios.Shared.RoundingFormat format = sm_dnetRoundingFormats[(int) eRoundingType];
            if ((int) format < 0)
            {
                throw new System.NotSupportedException();
            }
            return format;
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrRoundingTypeEnum DNETRoundingFormatToEROMRoundingType(AlraLios.Shared.RoundingFormat eRoundingFormat)
        {
            // Mirrors the check above: integer 0 reads -1 and throws NotSupportedException, while
            // 17 gives crRoundingTypeRoundToMillion.
            AlraLios.ReportAppServer.ReportDefModel.CrRoundingTypeEnum enum2 = sm_eromRoundingTypes[(int) eRoundingFormat];
            if ((int) enum2 < 0)
            {
                throw new System.NotSupportedException();
            }
            return enum2;
        }

        public static AlraLios.Shared.AMPMFormat EROMAMPMFormatToDNETAMPMFormat(AlraLios.ReportAppServer.ReportDefModel.CrAMPMFormatEnum eAMPMFormat)
        {
            // Two slots: 0 is am/pm before, 1 is am/pm after. Any other integer throws
            // IndexOutOfRangeException.
            return sm_dnetAMPMFormats[(int) eAMPMFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrAMPMFormatEnum DNETAMPMFormatToEROMAMPMFormat(AlraLios.Shared.AMPMFormat eAMPMFormat)
        {
            return sm_eromAMPMFormats[(int) eAMPMFormat];
        }

        public static AlraLios.Shared.HourFormat EROMHourFormatToDNETHourFormat(AlraLios.ReportAppServer.ReportDefModel.CrHourFormatEnum eHourFormat)
        {
            // Three slots: 0 numeric hour, 1 without leading zero, 2 no hour. The minute and
            // second converters below follow the same three-slot layout.
            return sm_dnetHourFormats[(int) eHourFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrHourFormatEnum DNETHourFormatToEROMHourFormat(AlraLios.Shared.HourFormat eHourFormat)
        {
            return sm_eromHourFormats[(int) eHourFormat];
        }

        public static AlraLios.Shared.MinuteFormat EROMMinuteFormatToDNETMinuteFormat(AlraLios.ReportAppServer.ReportDefModel.CrMinuteFormatEnum eMinuteFormat)
        {
            return sm_dnetMinuteFormats[(int) eMinuteFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrMinuteFormatEnum DNETMinuteFormatToEROMMinuteFormat(AlraLios.Shared.MinuteFormat eMinuteFormat)
        {
            return sm_eromMinuteFormats[(int) eMinuteFormat];
        }

        public static AlraLios.Shared.SecondFormat EROMSecondFormatToDNETSecondFormat(AlraLios.ReportAppServer.ReportDefModel.CrSecondFormatEnum eSecondFormat)
        {
            // For example, integer 2 gives NumericNoSecond.
            return sm_dnetSecondFormats[(int) eSecondFormat];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrSecondFormatEnum DNETSecondFormatToEROMSecondFormat(AlraLios.Shared.SecondFormat eSecondFormat)
        {
            return sm_eromSecondFormats[(int) eSecondFormat];
        }

        public static AlraLios.Shared.TimeBase EROMTimeBaseToDNETTimeBase(AlraLios.ReportAppServer.ReportDefModel.CrTimeBaseEnum eTimeBase)
        {
            // Slot 0 is the 12-hour base and slot 1 the 24-hour base, in both directions.
            return sm_dnetTimeBases[(int) eTimeBase];
        }

        public static AlraLios.ReportAppServer.ReportDefModel.CrTimeBaseEnum DNETTimeBaseToEROMTimeBase(AlraLios.Shared.TimeBase eTimeBase)
        {
            return sm_eromTimeBases[(int) eTimeBase];
        }
    }
}
