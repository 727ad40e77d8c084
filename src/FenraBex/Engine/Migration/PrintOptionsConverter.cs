/*
 * Translates page-setup enum values (orientation, paper size, paper source and duplex) between the
 * Cr*Enum family and the PaperOrientation, PaperSize, PaperSource and PrinterDuplex family, in
 * both directions. Each conversion casts its input to int and uses that number as an index into a
 * static array that holds the target values in matching order, so each pair of arrays must stay
 * aligned position by position. Paper size and paper source fall back to a plain numeric cast for
 * values past the end of their tables. Paper source also rejects the table slots marked -1. All
 * members are static and keep no other state.
 */
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;
using System;
using System.Security.Permissions;

namespace AlraLios.FenraBex.Engine.Migration
{
    public class PrintOptionsConverter
    {
        // Helper method.
        public static PaperOrientation EROMPaperOrientationToDNETPaperOrientation(CrPaperOrientationEnum ePaperOrientation)
        {
            // The input's integer value is the index, so only 0 to 2 are accepted and any other
            // value throws IndexOutOfRangeException from the array access; for example, 2 picks
            // PaperOrientation.Landscape.
            return sm_dnetPaperOrientations[(int)ePaperOrientation];
        }

        // Helper method.
        public static CrPaperOrientationEnum DNETPaperOrientationToEROMPaperOrientation(PaperOrientation ePaperOrientation)
        {
            // This is the reverse of the method above over a parallel 3-entry table, so the same 0
            // to 2 range applies; for example, 1 gives crPaperOrientationPortrait.
            return sm_eromPaperOrientations[(int)ePaperOrientation];
        }

        // Helper method.
        public static PaperSize EROMPaperSizeToDNETPaperSize(CrPaperSizeEnum ePaperSize)
        {
            // Values 0 to 41 come from the 42-entry table (for example, 9 returns PaperA4). Values
            // of 42 and above skip the table and are cast across with the same number.
            if ((int) ePaperSize < sm_dnetPaperSizes.Length)
                return sm_dnetPaperSizes[(int) ePaperSize];
            return (PaperSize) ePaperSize;
        }

        // Helper method.
        public static CrPaperSizeEnum DNETPaperSizeToEROMPaperSize(PaperSize ePaperSize)
        {
            // This mirrors the method above: 0 to 41 are looked up in sm_eromPaperSizes and larger
            // values keep their number through a direct cast.
            if ((int) ePaperSize < sm_eromPaperSizes.Length)
                return sm_eromPaperSizes[(int) ePaperSize];
            return (CrPaperSizeEnum) ePaperSize;
        }


        // Helper method.
        public static PaperSource EROMPaperSourceToDNETPaperSource(CrPaperSourceEnum ePaperSource)
        {
            // Values 0 to 15 are looked up in the 16-entry table, and larger values are cast
            // across with the same number.
            PaperSource ret = (int)ePaperSource < sm_dnetPaperSources.Length
                                  ? sm_dnetPaperSources[(int)ePaperSource]
                                  : (PaperSource)ePaperSource;
            // Table slots 0, 12 and 13 hold -1, so those inputs end here with
            // NotSupportedException. For example, 12 gives -1 and throws, while 14 gives
            // PaperSource.Cassette. Values cast directly (16 and above) are not negative, so they
            // pass this check.
            if ((int)ret < 0)
            {
                throw new NotSupportedException();
            }
            return ret;
            
        }

        // Helper method.
        public static CrPaperSourceEnum DNETPaperSourceToEROMPaperSource(PaperSource ePaperSource)
        {
            // This uses the same lookup-or-cast rule as the method above over sm_eromPaperSources,
            // whose -1 slots sit at the same positions 0, 12 and 13.
            CrPaperSourceEnum ret = (int)ePaperSource < sm_eromPaperSources.Length
                                        ? sm_eromPaperSources[(int)ePaperSource]
                                        : (CrPaperSourceEnum)ePaperSource;
            // The -1 sentinel from those slots is turned into NotSupportedException here, so such
            // values are never returned.
            if ((int)ret < 0)
            {
                throw new NotSupportedException();
            }
            return ret;
        }

        // Helper method.
        public static PrinterDuplex EROMPrinterDuplexToDNETPrinterDuplex(CrPrinterDuplexEnum ePrinterDuplex)
        {
            // Only 0 to 3 index the table (for example, 3 gives PrinterDuplex.Vertical), and any
            // other value throws IndexOutOfRangeException.
            return sm_dnetPrinterDuplex[(int)ePrinterDuplex];
        }

        // Helper method.
        public static CrPrinterDuplexEnum DNETPrinterDuplexToEROMPrinterDuplex(PrinterDuplex ePrinterDuplex)
        {
            // This is the reverse lookup over the parallel 4-entry table, so it has the same 0 to
            // 3 range; for example, 1 gives crPrinterDuplexSimplex.
            return sm_eromPrinterDuplex[(int)ePrinterDuplex];
        }

        #region Data Members

        /// <summary>
        /// Each erom/dnet array pair is read by the same position, so entry i of one array is the
        /// counterpart of entry i of the other. Inserting or reordering an entry in only one array
        /// shifts every later mapping.
        /// </summary>
        private static CrPaperOrientationEnum[] sm_eromPaperOrientations = new CrPaperOrientationEnum[] { CrPaperOrientationEnum.crPaperOrientationDefault, CrPaperOrientationEnum.crPaperOrientationPortrait, CrPaperOrientationEnum.crPaperOrientationLandscape };
        private static PaperOrientation[] sm_dnetPaperOrientations = new PaperOrientation[] { PaperOrientation.DefaultPaperOrientation, PaperOrientation.Portrait, PaperOrientation.Landscape };
        /// <summary>
        /// This table has 42 entries, and its length sets the point where
        /// DNETPaperSizeToEROMPaperSize switches from lookup to a direct cast.
        /// </summary>
        private static CrPaperSizeEnum[] sm_eromPaperSizes = new CrPaperSizeEnum[] { CrPaperSizeEnum.crPaperSizeDefault, CrPaperSizeEnum.crPaperSizePaperLetter, CrPaperSizeEnum.crPaperSizePaperLetterSmall, CrPaperSizeEnum.crPaperSizePaperTabloid, CrPaperSizeEnum.crPaperSizePaperLedger, CrPaperSizeEnum.crPaperSizePaperLegal, CrPaperSizeEnum.crPaperSizePaperStatement, CrPaperSizeEnum.crPaperSizePaperExecutive, CrPaperSizeEnum.crPaperSizePaperA3, CrPaperSizeEnum.crPaperSizePaperA4, CrPaperSizeEnum.crPaperSizePaperA4Small, CrPaperSizeEnum.crPaperSizePaperA5, CrPaperSizeEnum.crPaperSizePaperB4, CrPaperSizeEnum.crPaperSizePaperB5, CrPaperSizeEnum.crPaperSizePaperFolio, CrPaperSizeEnum.crPaperSizePaperQuarto, CrPaperSizeEnum.crPaperSizePaper10x14, CrPaperSizeEnum.crPaperSizePaper11x17, CrPaperSizeEnum.crPaperSizePaperNote, CrPaperSizeEnum.crPaperSizePaperEnvelope9, CrPaperSizeEnum.crPaperSizePaperEnvelope10, CrPaperSizeEnum.crPaperSizePaperEnvelope11, CrPaperSizeEnum.crPaperSizePaperEnvelope12, CrPaperSizeEnum.crPaperSizePaperEnvelope14, CrPaperSizeEnum.crPaperSizePaperCsheet, CrPaperSizeEnum.crPaperSizePaperDsheet, CrPaperSizeEnum.crPaperSizePaperEsheet, CrPaperSizeEnum.crPaperSizePaperEnvelopeDL, CrPaperSizeEnum.crPaperSizePaperEnvelopeC5, CrPaperSizeEnum.crPaperSizePaperEnvelopeC3, CrPaperSizeEnum.crPaperSizePaperEnvelopeC4, CrPaperSizeEnum.crPaperSizePaperEnvelopeC6, CrPaperSizeEnum.crPaperSizePaperEnvelopeC65, CrPaperSizeEnum.crPaperSizePaperEnvelopeB4, CrPaperSizeEnum.crPaperSizePaperEnvelopeB5, CrPaperSizeEnum.crPaperSizePaperEnvelopeB6, CrPaperSizeEnum.crPaperSizePaperEnvelopeItaly, CrPaperSizeEnum.crPaperSizePaperEnvelopeMonarch, CrPaperSizeEnum.crPaperSizePaperEnvelopePersonal, CrPaperSizeEnum.crPaperSizePaperFanfoldUS, CrPaperSizeEnum.crPaperSizePaperFanfoldStdGerman, CrPaperSizeEnum.crPaperSizePaperFanfoldLegalGerman };
        private static PaperSize[] sm_dnetPaperSizes = new PaperSize[] { PaperSize.DefaultPaperSize, PaperSize.PaperLetter, PaperSize.PaperLetterSmall, PaperSize.PaperTabloid, PaperSize.PaperLedger, PaperSize.PaperLegal, PaperSize.PaperStatement, PaperSize.PaperExecutive, PaperSize.PaperA3, PaperSize.PaperA4, PaperSize.PaperA4Small, PaperSize.PaperA5, PaperSize.PaperB4, PaperSize.PaperB5, PaperSize.PaperFolio, PaperSize.PaperQuarto, PaperSize.Paper10x14, PaperSize.Paper11x17, PaperSize.PaperNote, PaperSize.PaperEnvelope9, PaperSize.PaperEnvelope10, PaperSize.PaperEnvelope11, PaperSize.PaperEnvelope12, PaperSize.PaperEnvelope14, PaperSize.PaperCsheet, PaperSize.PaperDsheet, PaperSize.PaperEsheet, PaperSize.PaperEnvelopeDL, PaperSize.PaperEnvelopeC5, PaperSize.PaperEnvelopeC3, PaperSize.PaperEnvelopeC4, PaperSize.PaperEnvelopeC6, PaperSize.PaperEnvelopeC65, PaperSize.PaperEnvelopeB4, PaperSize.PaperEnvelopeB5, PaperSize.PaperEnvelopeB6, PaperSize.PaperEnvelopeItaly, PaperSize.PaperEnvelopeMonarch, PaperSize.PaperEnvelopePersonal, PaperSize.PaperFanfoldUS, PaperSize.PaperFanfoldStdGerman, PaperSize.PaperFanfoldLegalGerman };
        /// <summary>
        /// This table has 16 entries. The (CrPaperSourceEnum)(-1) slots mark input numbers with no
        /// counterpart and make the conversion throw NotSupportedException.
        /// </summary>
        private static CrPaperSourceEnum[] sm_eromPaperSources = new CrPaperSourceEnum[] { (CrPaperSourceEnum)(-1), CrPaperSourceEnum.crPaperSourceUpper, CrPaperSourceEnum.crPaperSourceLower, CrPaperSourceEnum.crPaperSourceMiddle, CrPaperSourceEnum.crPaperSourceManual, CrPaperSourceEnum.crPaperSourceEnvelope, CrPaperSourceEnum.crPaperSourceEnvManual, CrPaperSourceEnum.crPaperSourceAuto, CrPaperSourceEnum.crPaperSourceTractor, CrPaperSourceEnum.crPaperSourceSmallFmt, CrPaperSourceEnum.crPaperSourceLargeFmt, CrPaperSourceEnum.crPaperSourceLargeCapacity, (CrPaperSourceEnum)(-1), (CrPaperSourceEnum)(-1), CrPaperSourceEnum.crPaperSourceCassette, CrPaperSourceEnum.crPaperSourceFormSource };
        private static PaperSource[] sm_dnetPaperSources = new PaperSource[] { (PaperSource)(-1), PaperSource.Upper, PaperSource.Lower, PaperSource.Middle, PaperSource.Manual, PaperSource.Envelope, PaperSource.EnvManual, PaperSource.Auto, PaperSource.Tractor, PaperSource.SmallFormat, PaperSource.LargeFormat, PaperSource.LargeCapacity, (PaperSource)(-1), (PaperSource)(-1), PaperSource.Cassette, PaperSource.FormSource };
        private static CrPrinterDuplexEnum[] sm_eromPrinterDuplex = new CrPrinterDuplexEnum[] { CrPrinterDuplexEnum.crPrinterDuplexDefault, CrPrinterDuplexEnum.crPrinterDuplexSimplex, CrPrinterDuplexEnum.crPrinterDuplexHorizontal, CrPrinterDuplexEnum.crPrinterDuplexVertical };
        private static PrinterDuplex[] sm_dnetPrinterDuplex = new PrinterDuplex[] { PrinterDuplex.Default, PrinterDuplex.Simplex, PrinterDuplex.Horizontal, PrinterDuplex.Vertical };
        #endregion


    }
}
