/*
 * Translates printer settings between System.Drawing.Printing types and the report model's enums
 * and margin objects, in both directions. Most enum conversions are table lookups: a static array
 * is indexed by the source value's integer, so each array's element order must follow the numeric
 * values of the enum that indexes it. Slots with no counterpart hold a -1 sentinel, and a
 * converter that lands on one throws NotSupportedException. Margins are scaled arithmetically
 * between twips and hundredths of an inch. All members are static, and nothing here writes to the
 * tables after initialization.
 */
using System;
using System.Drawing.Printing;

using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;

using Debug = System.Diagnostics.Debug;
using PageMargins = AlraLios.ReportAppServer.ReportDefModel.PageMargins;

namespace AlraLios.ReportAppServer.Utilities
{
	/// <summary>
	/// This class handles all conversions between DotNet System.Drawing.Printing types and EROM's ReportDefModel.Print
	/// printing types and values.
	/// </summary>
	public class PrintingConverter
	{

        /// <summary>
        /// 1440 twips make one inch, while Margins counts 100 units per inch, so the margin methods
        /// scale by 100/1440 one way and 1440/100 the other.
        /// </summary>
        internal const int TWIPS_PER_INCH = 1440;

        /// <summary>
        /// These -1 values mark table slots with no counterpart; the converters detect them by
        /// testing the integer for less than zero, not by comparing with these constants.
        /// </summary>
        private const PaperKind NotSupportedPaperKind = (PaperKind)(-1);
        private const PaperSourceKind NotSupportedPaperSourceKind = (PaperSourceKind)(-1);
        private const AlraLios.Shared.PaperSource NotSupportedPaperSource = (AlraLios.Shared.PaperSource)(-1);
        private const CrPaperSourceEnum NotSupportedEromPaperSource = (CrPaperSourceEnum)(-1);

        /// <summary>
        /// Indexed by the integer value of CrPrinterDuplexEnum, so its four entries must follow
        /// that enum's numbering.
        /// </summary>
        private static Duplex[] sm_Duplex = new Duplex[]{Duplex.Default, Duplex.Simplex, Duplex.Vertical, Duplex.Horizontal};
        /// <summary>
        /// Indexed by the Duplex integer: Simplex is 1, Vertical 2 and Horizontal 3, matching slots
        /// 1 to 3. Duplex.Default is -1 and is handled before any lookup.
        /// </summary>
        private static CrPrinterDuplexEnum[] sm_PrinterDuplex =
		    new CrPrinterDuplexEnum[]{CrPrinterDuplexEnum.crPrinterDuplexDefault, CrPrinterDuplexEnum.crPrinterDuplexSimplex,
		                                 CrPrinterDuplexEnum.crPrinterDuplexVertical, CrPrinterDuplexEnum.crPrinterDuplexHorizontal};

        /// <summary>
        /// Indexed by the CrPaperSizeEnum integer and holds 42 entries, following PaperKind
        /// numbering from Letter (1) to GermanLegalFanfold (41). Slot 0 is the sentinel, so the
        /// size value that is numerically 0 throws.
        /// </summary>
        private static PaperKind[] sm_PaperKind = new PaperKind[]{NotSupportedPaperKind, PaperKind.Letter,
         PaperKind.LetterSmall, PaperKind.Tabloid, PaperKind.Ledger, PaperKind.Legal,
         PaperKind.Statement, PaperKind.Executive, PaperKind.A3, PaperKind.A4, PaperKind.A4Small,
         PaperKind.A5, PaperKind.B4, PaperKind.B5, PaperKind.Folio, PaperKind.Quarto, PaperKind.Standard10x14,
         PaperKind.Standard11x17, PaperKind.Note, PaperKind.Number9Envelope, PaperKind.Number10Envelope,
         PaperKind.Number11Envelope, PaperKind.Number12Envelope, PaperKind.Number14Envelope,
         PaperKind.CSheet, PaperKind.DSheet, PaperKind.ESheet, PaperKind.DLEnvelope, PaperKind.C5Envelope,
         PaperKind.C3Envelope, PaperKind.C4Envelope, PaperKind.C6Envelope, PaperKind.C65Envelope, 
         PaperKind.B4Envelope, PaperKind.B5Envelope, PaperKind.B6Envelope, PaperKind.ItalyEnvelope, 
         PaperKind.MonarchEnvelope, PaperKind.PersonalEnvelope, PaperKind.USStandardFanfold,
            PaperKind.GermanStandardFanfold, PaperKind.GermanLegalFanfold};

        /// <summary>
        /// Indexed by the PaperKind integer: Custom (0) maps to crPaperSizeDefault and A4 (9) reads
        /// slot 9, crPaperSizePaperA4. Inserting an entry would shift every later mapping.
        /// </summary>
        private static CrPaperSizeEnum[] sm_PaperSize = new CrPaperSizeEnum[]{CrPaperSizeEnum.crPaperSizeDefault,
                                                                                 CrPaperSizeEnum.crPaperSizePaperLetter, CrPaperSizeEnum.crPaperSizePaperLetterSmall,
                                                                                 CrPaperSizeEnum.crPaperSizePaperTabloid, CrPaperSizeEnum.crPaperSizePaperLedger,
                                                                                 CrPaperSizeEnum.crPaperSizePaperLegal, CrPaperSizeEnum.crPaperSizePaperStatement,
                                                                                 CrPaperSizeEnum.crPaperSizePaperExecutive, CrPaperSizeEnum.crPaperSizePaperA3,
                                                                                 CrPaperSizeEnum.crPaperSizePaperA4, CrPaperSizeEnum.crPaperSizePaperA4Small,
                                                                                 CrPaperSizeEnum.crPaperSizePaperA5, CrPaperSizeEnum.crPaperSizePaperB4,
                                                                                 CrPaperSizeEnum.crPaperSizePaperB5, CrPaperSizeEnum.crPaperSizePaperFolio,
                                                                                 CrPaperSizeEnum.crPaperSizePaperQuarto, CrPaperSizeEnum.crPaperSizePaper10x14,
                                                                                 CrPaperSizeEnum.crPaperSizePaper11x17, CrPaperSizeEnum.crPaperSizePaperNote,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelope9, CrPaperSizeEnum.crPaperSizePaperEnvelope10,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelope11, CrPaperSizeEnum.crPaperSizePaperEnvelope12,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelope14, CrPaperSizeEnum.crPaperSizePaperCsheet,
                                                                                 CrPaperSizeEnum.crPaperSizePaperDsheet, CrPaperSizeEnum.crPaperSizePaperEsheet,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelopeDL, CrPaperSizeEnum.crPaperSizePaperEnvelopeC5,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelopeC3, CrPaperSizeEnum.crPaperSizePaperEnvelopeC4,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelopeC6, CrPaperSizeEnum.crPaperSizePaperEnvelopeC65,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelopeB4, CrPaperSizeEnum.crPaperSizePaperEnvelopeB5,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelopeB6, CrPaperSizeEnum.crPaperSizePaperEnvelopeItaly,
                                                                                 CrPaperSizeEnum.crPaperSizePaperEnvelopeMonarch, CrPaperSizeEnum.crPaperSizePaperEnvelopePersonal,
                                                                                 CrPaperSizeEnum.crPaperSizePaperFanfoldUS, CrPaperSizeEnum.crPaperSizePaperFanfoldStdGerman,
                                                                                 CrPaperSizeEnum.crPaperSizePaperFanfoldLegalGerman};

        /// <summary>
        /// Indexed by the PaperSourceKind integer over 16 slots, 0 to 15. PaperSourceKind has no
        /// members numbered 0, 12 or 13, so those slots hold sentinels; Cassette is 14 and
        /// FormSource 15.
        /// </summary>
        private static AlraLios.Shared.PaperSource[] sm_PaperSource = new AlraLios.Shared.PaperSource[]{NotSupportedPaperSource, AlraLios.Shared.PaperSource.Upper,
         AlraLios.Shared.PaperSource.Lower, AlraLios.Shared.PaperSource.Middle, AlraLios.Shared.PaperSource.Manual, AlraLios.Shared.PaperSource.Envelope,
         AlraLios.Shared.PaperSource.EnvManual, AlraLios.Shared.PaperSource.Auto, AlraLios.Shared.PaperSource.Tractor, AlraLios.Shared.PaperSource.SmallFormat,
         AlraLios.Shared.PaperSource.LargeFormat, AlraLios.Shared.PaperSource.LargeCapacity, NotSupportedPaperSource, NotSupportedPaperSource,
         AlraLios.Shared.PaperSource.Cassette, AlraLios.Shared.PaperSource.FormSource};

        /// <summary>
        /// The reverse of sm_PaperSource, indexed by the AlraLios.Shared.PaperSource integer, with
        /// the same sentinel gaps at 0, 12 and 13.
        /// </summary>
        private static PaperSourceKind[] sm_PaperSourceKind = new PaperSourceKind[]{ NotSupportedPaperSourceKind, PaperSourceKind.Upper,
         PaperSourceKind.Lower, PaperSourceKind.Middle, PaperSourceKind.Manual, PaperSourceKind.Envelope,
         PaperSourceKind.ManualFeed, PaperSourceKind.AutomaticFeed, PaperSourceKind.TractorFeed,
         PaperSourceKind.SmallFormat, PaperSourceKind.LargeFormat, PaperSourceKind.LargeCapacity,
         NotSupportedPaperSourceKind, NotSupportedPaperSourceKind, PaperSourceKind.Cassette, PaperSourceKind.FormSource};

        /// <summary>
        /// Indexed by the AlraLios.Shared.PaperSource integer for conversion to the report enum,
        /// using the same 16-slot layout with sentinels at 0, 12 and 13.
        /// </summary>
        private static CrPaperSourceEnum[] sm_eromPaperSources = new CrPaperSourceEnum[]{NotSupportedEromPaperSource,
                                                                                                   CrPaperSourceEnum.crPaperSourceUpper, CrPaperSourceEnum.crPaperSourceLower,
                                                                                                   CrPaperSourceEnum.crPaperSourceMiddle, CrPaperSourceEnum.crPaperSourceManual,
                                                                                                   CrPaperSourceEnum.crPaperSourceEnvelope, CrPaperSourceEnum.crPaperSourceEnvManual,
                                                                                                   CrPaperSourceEnum.crPaperSourceAuto, CrPaperSourceEnum.crPaperSourceTractor,
                                                                                                   CrPaperSourceEnum.crPaperSourceSmallFmt, CrPaperSourceEnum.crPaperSourceLargeFmt,
                                                                                                   CrPaperSourceEnum.crPaperSourceLargeCapacity,
                                                                                                   NotSupportedEromPaperSource, NotSupportedEromPaperSource,
                                                                                                   CrPaperSourceEnum.crPaperSourceCassette, CrPaperSourceEnum.crPaperSourceFormSource};

                /// <summary>
                /// Holds the same elements in the same order as sm_PaperSource, but is indexed by
                /// the CrPaperSourceEnum integer.
                /// </summary>
                private static AlraLios.Shared.PaperSource[] sm_dnetPaperSources = new AlraLios.Shared.PaperSource[]{NotSupportedPaperSource,
                                                                                     AlraLios.Shared.PaperSource.Upper, AlraLios.Shared.PaperSource.Lower, AlraLios.Shared.PaperSource.Middle, AlraLios.Shared.PaperSource.Manual,
                                                                                     AlraLios.Shared.PaperSource.Envelope, AlraLios.Shared.PaperSource.EnvManual, AlraLios.Shared.PaperSource.Auto,
                                                                                     AlraLios.Shared.PaperSource.Tractor, AlraLios.Shared.PaperSource.SmallFormat, AlraLios.Shared.PaperSource.LargeFormat,
                                                                                     AlraLios.Shared.PaperSource.LargeCapacity, NotSupportedPaperSource, NotSupportedPaperSource,
                                                                                     AlraLios.Shared.PaperSource.Cassette, AlraLios.Shared.PaperSource.FormSource};

		/// <summary>
		/// Converts a PrintingUtility.crDuplex enumeration value to a DotNet Duplex enumeration
		/// value.
		/// </summary>
		/// <param name="ePrinterDuplex">Duplex value to convert</param>
		/// <returns>The dotnet printing.duplex value</returns>
		public static Duplex PrinterDuplexToDuplex(CrPrinterDuplexEnum ePrinterDuplex)
		{
			// Has no range check: the integer indexes the four-slot table directly, so a value
			// outside 0 to 3 throws IndexOutOfRangeException rather than NotSupportedException.
			return sm_Duplex[(int) ePrinterDuplex];
		} //PrinterDuplexToDuplex

		/// <summary>
		/// Converts a DotNet Duplex enumeration value to PrintingUtility.crDuplex value to convert
		/// </summary>
		/// <param name="duplex">duplex value to convert</param>
		/// <returns>The Crystal printing duplex value</returns>
		public static CrPrinterDuplexEnum DuplexToPrinterDuplex(Duplex duplex)
		{
			// Duplex.Default is -1, which would index before the start of the array, so it is
			// mapped explicitly; Simplex (1) then reads sm_PrinterDuplex[1].
			if (duplex == Duplex.Default)
				return CrPrinterDuplexEnum.crPrinterDuplexDefault;
			return sm_PrinterDuplex[(int) duplex];
		} //DuplexToPrinterDuplex

		/// <summary>
		/// Converts a PrintingUtility.CrPaperSizeEnum to a DotNet Printing.PaperKind enumeration value
		/// value
		/// </summary>
		/// <param name="ePaperSize">PaperSize value to convert</param>
		/// <returns>the System.Drawing.Printing.PaperKind</returns>
		public static PaperKind PaperSizeToPaperKind(CrPaperSizeEnum ePaperSize)
		{
			// Values above 41 fall outside the 42-entry table. Debug.Assert fires only in DEBUG
			// builds, so release builds simply throw.
			if ((int)ePaperSize >= sm_PaperKind.Length)
			{
				Debug.Assert(false);
				throw new NotSupportedException();
			}
			PaperKind kind = sm_PaperKind[(int)ePaperSize];
			// Catches the sentinel in slot 0.
			if ((int)kind < 0)
			{
				Debug.Assert(false);
				throw new NotSupportedException();
			}
			return kind;
		} //PaperSizeToPaperKind

		/// <summary>
		/// Converts a DotNet Printing.PaperKind enumeration value to PrintingUtility.CrPaperSizeEnum value
		/// </summary>
		/// <param name="kind">paper kind value to convert</param>
		public static CrPaperSizeEnum PaperKindToPaperSize(PaperKind kind)
		{
			// PaperKind values above 41, such as the rotated and other extended sizes, skip the
			// table and pass through as the same integer.
			if ((int)kind >= sm_PaperSize.Length)
			{
				Debug.Assert(false);
				return (CrPaperSizeEnum)kind; // regard unknown papers as custom
			}
			CrPaperSizeEnum size = sm_PaperSize[(int)kind];
			if ((int)size < 0)
			{
				Debug.Assert(false);
				throw new NotSupportedException();
			}
			return size;
		} //PaperKindToPaperSize

		/// <summary>
		/// Converts left, top, right, bottom PrintingUtility page margins (in twips) to a DotNet Margins (in hundredths of an inch) as follows: margins /1440 * 100
		/// </summary>
		public static Margins PageMarginsToMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
		{
			// The Margins constructor takes left, right, top, bottom, which is why the arguments
			// are reordered. Multiplying before dividing keeps precision, and integer division
			// truncates: 720 twips give 72000/1440 = 50, but 100 twips give 10000/1440 = 6.
			return new Margins(leftMargin * 100 / TWIPS_PER_INCH, rightMargin * 100 / TWIPS_PER_INCH, topMargin * 100 / TWIPS_PER_INCH, bottomMargin * 100 / TWIPS_PER_INCH);
		} //PageMarginsToMargins

		/// <summary>
		/// Creats a PrintingUtility.PageMargin object that represents a DotNet Margins
		/// </summary>
		/// <param name="margins">DotNet Margins object to convert</param>
		public static PageMargins MarginsToPageMargins(Margins margins)
		{
			PageMargins ero = new PageMarginsClass();
			// Reverse scaling, for example 50 * 1440 / 100 = 720 twips. A twips value that was
			// truncated on the way out does not come back: 100 twips become 6, then 86.
			ero.Left = margins.Left * TWIPS_PER_INCH / 100;
			ero.Top = margins.Top * TWIPS_PER_INCH / 100;
			ero.Right = margins.Right * TWIPS_PER_INCH / 100;
			ero.Bottom = margins.Bottom* TWIPS_PER_INCH / 100;
			return ero;
		} //MarginsToPageMargins

		/// <summary>
		/// converts a boolean landscape value to a PrintingUtility.CrPaperOrientationEnum value
		/// </summary>
		/// <param name="landscape">boolean value that represents the landscape or portrait
		/// orientation of a printer</param>
		public static CrPaperOrientationEnum LandscapeToPaperOrientation(Boolean landscape)
		{
			return landscape ? CrPaperOrientationEnum.crPaperOrientationLandscape : CrPaperOrientationEnum.crPaperOrientationPortrait;
		} //LandscapeToPaperOrientation

		/// <summary>
		/// Converts a DotNet printing.PaperSourceKind enumeration value to PrintingUtility.CrPaperSourceEnum value
		/// </summary>
		/// <param name="kind">paper source kind to convert</param>
		public static AlraLios.Shared.PaperSource PaperSourceKindToPaperSource(PaperSourceKind kind)
        {
            //Note PaperSourceKind.crPrinterBinKindCustom == PaperSource.Custom   
            if(kind == PaperSourceKind.Custom)
                return (AlraLios.Shared.PaperSource)kind;

            // Custom is returned before this point because its value, 257, lies beyond the 16-slot
            // table. Other kinds index directly, so Manual (4) yields PaperSource.Manual. Any
            // other kind above 15 indexes past the array and throws IndexOutOfRangeException.
            AlraLios.Shared.PaperSource paperSrc = sm_PaperSource[(int)kind];

            // Slots 0, 12 and 13 hold the sentinel. Unlike the paper size converters, there is no
            // debug assert here, so debug and release builds both just throw.
            if((int)paperSrc < 0)
            {
                throw new NotSupportedException();
            }
            return paperSrc;
		} //PaperSourceKindToPaperSource

		/// <summary>
		/// Converts a PrintingUtility.CrPaperSourceEnum value to a DotNet printing.PaperSourceKind enumeratin value
		/// </summary>
		/// <param name="source">paper source to convert</param>
		public static PaperSourceKind PaperSourceToPaperSourceKind(AlraLios.Shared.PaperSource source)
		{
            //Note PaperSourceKind.crPrinterBinKindCustom == PaperSource.Custom
            if((int)source >= sm_PaperSourceKind.Length)
                return (PaperSourceKind)source;

            // Values of 16 and above have already been passed through as the same integer, so only
            // 0 to 15 reach the table; a source whose integer is 14 yields
            // PaperSourceKind.Cassette.
            PaperSourceKind srcKind = sm_PaperSourceKind[(int)source];

            // Throws for the sentinel slots at 0, 12 and 13.
            if((int)srcKind < 0)
            {
                throw new NotSupportedException();
            }
            return srcKind;
		} //PaperSourceToPaperSourceKind

		/// <summary>
		/// Conevrts a DotNet Printing.PaperSource to a PrintingUtility.CrPaperSourceEnum
		/// </summary>
		/// <param name="ePaperSource">paper source to convert</param>
		public static CrPaperSourceEnum DNETPaperSourceToEROMPaperSource (AlraLios.Shared.PaperSource ePaperSource)
		{
            // Values below 16 are looked up, for example integer 8 reads crPaperSourceTractor.
            // Larger values are cast straight through to the report enum without a table check.
            CrPaperSourceEnum eRomSource;
            // Note: If this convert should fail, it should be a crPrinterBinKindCustom bin kind.  Getting the paper source name may help.
            if ((int)ePaperSource < sm_eromPaperSources.Length)
                eRomSource = sm_eromPaperSources[(int)ePaperSource];
            else
                eRomSource = (CrPaperSourceEnum)ePaperSource;

            // Only a sentinel from slots 0, 12 or 13, or a negative pass-through value, fails
            // here; the assert fires only in DEBUG builds.
            if ((int)eRomSource < 0)
            {
                Debug.Assert(false);
                throw new NotSupportedException();
            }
            return eRomSource;
		} //DNETPaperSourceToEROMPaperSource

		/// <summary>
		/// Converts a PrintingUtility.CrPaperSourceEnum value to a DotNet Printing.PaperSource enum value
		/// </summary>
		/// <param name="ePaperSource">paper source to convert</param>
		public static AlraLios.Shared.PaperSource EROMPaperSourceToDNETPaperSource (CrPaperSourceEnum ePaperSource)
		{
            // Mirrors DNETPaperSourceToEROMPaperSource over sm_dnetPaperSources: integer 14 yields
            // PaperSource.Cassette, and values from 16 up pass through as the same integer.
            AlraLios.Shared.PaperSource dnetPaperSource;

            // Note: If this convert should fail, it should be a crPrinterBinKindCustom bin kind.  Getting the paper source name may help.
            if ((int)ePaperSource < sm_dnetPaperSources.Length)
                dnetPaperSource = sm_dnetPaperSources[(int)ePaperSource];
            else
                dnetPaperSource = (AlraLios.Shared.PaperSource)ePaperSource;

            // Sentinel slots 0, 12 and 13 throw after the debug-only assert.
            if ((int)dnetPaperSource < 0)
            {
                Debug.Assert(false);
                throw new NotSupportedException();
            }
            return dnetPaperSource;
		} //EROMPaperSourceToDNETPaperSource
	} //class PrintingConverter
} //namespace AlraLios.ReportAppServer.Utilities
