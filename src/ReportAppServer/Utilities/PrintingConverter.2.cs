using System;
using System.Runtime.InteropServices;		// For guids.

using Printing = System.Drawing.Printing;

using DDS = AlraLios.ReportAppServer.DataDefModel;
using DDSim = AlraLios.ReportAppServer.DataDefModel;
using RDS = AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.Utilities
{
	/// <summary>
	/// Provides conversion functions between .NET and server printing structures.
	/// </summary>
	public class PrintingConverter
	{
		/// <summary>
		/// Indexed by the integer value of CrPrinterDuplexEnum, so order must match that enum.
		/// </summary>
		private static readonly Printing.Duplex[] sm_Duplex = 
			new Printing.Duplex[] 
		{ 
			Printing.Duplex.Default, 
			Printing.Duplex.Simplex, 
			Printing.Duplex.Vertical, 
			Printing.Duplex.Horizontal,
		};

		/// <summary>
		/// Indexed by the integer value of Printing.Duplex; Duplex.Default is -1, so the Default
		/// entry at index 0 is reached only for value 0.
		/// </summary>
		private static readonly RDS.CrPrinterDuplexEnum[] sm_PrinterDuplex = 
			new RDS.CrPrinterDuplexEnum[] 
		{ 
			RDS.CrPrinterDuplexEnum.crPrinterDuplexDefault, 
			RDS.CrPrinterDuplexEnum.crPrinterDuplexSimplex, 
			RDS.CrPrinterDuplexEnum.crPrinterDuplexVertical, 
			RDS.CrPrinterDuplexEnum.crPrinterDuplexHorizontal,
		};

		/// <summary>
		/// Indexed by CrPaperSizeEnum value; -1 marks sizes with no PaperKind and makes the
		/// converter throw.
		/// </summary>
		private static readonly System.Drawing.Printing.PaperKind[] sm_PaperKind =
			new System.Drawing.Printing.PaperKind[]
		{
			(Printing.PaperKind)(-1),						// crPaperSizeDefault
			Printing.PaperKind.Letter,						// crPaperSizeLetter
			Printing.PaperKind.LetterSmall,					// crPaperSizeLetterSmall
			Printing.PaperKind.Tabloid,						// crPaperSizeTabloid
			Printing.PaperKind.Ledger,						// crPaperSizeLedger
			Printing.PaperKind.Legal,						// crPaperSizeLegal
			Printing.PaperKind.Statement,					// crPaperSizeStatement
			Printing.PaperKind.Executive,					// crPaperSizeExecutive
			Printing.PaperKind.A3,							// crPaperSizeA3
			Printing.PaperKind.A4,							// crPaperSizeA4
			Printing.PaperKind.A4Small,						// crPaperSizeA4Small
			Printing.PaperKind.A5,							// crPaperSizeA5
			Printing.PaperKind.B4,							// crPaperSizeB4
			Printing.PaperKind.B5,							// crPaperSizeB5
			Printing.PaperKind.Folio,						// crPaperSizeFolio
			Printing.PaperKind.Quarto,						// crPaperSizeQuarto
			Printing.PaperKind.Standard10x14,				// crPaperSize10x14
			Printing.PaperKind.Standard11x17,				// crPaperSize11x17
			Printing.PaperKind.Note,						// crPaperSizeNote
			Printing.PaperKind.Number9Envelope,				// crPaperSizeEnvelope9
			Printing.PaperKind.Number10Envelope,			// crPaperSizeEnvelope10
			Printing.PaperKind.Number11Envelope,			// crPaperSizeEnvelope11
			Printing.PaperKind.Number12Envelope,			// crPaperSizeEnvelope12
			Printing.PaperKind.Number14Envelope,			// crPaperSizeEnvelope14
			Printing.PaperKind.CSheet,						// crPaperSizeCsheet
			Printing.PaperKind.DSheet,						// crPaperSizeDsheet
			Printing.PaperKind.ESheet,						// crPaperSizeEsheet
			Printing.PaperKind.DLEnvelope,					// crPaperSizeEnvelopeDL
			Printing.PaperKind.C5Envelope,					// crPaperSizeEnvelopeC5
			Printing.PaperKind.C3Envelope,					// crPaperSizeEnvelopeC3
			Printing.PaperKind.C4Envelope,					// crPaperSizeEnvelopeC4
			Printing.PaperKind.C6Envelope,					// crPaperSizeEnvelopeC6
			Printing.PaperKind.C65Envelope,					// crPaperSizeEnvelopeC65
			Printing.PaperKind.B4Envelope,					// crPaperSizeEnvelopeB4
			Printing.PaperKind.B5Envelope,					// crPaperSizeEnvelopeB5
			Printing.PaperKind.B6Envelope,					// crPaperSizeEnvelopeB6
			Printing.PaperKind.ItalyEnvelope,				// crPaperSizeEnvelopeItaly
			Printing.PaperKind.MonarchEnvelope,				// crPaperSizeEnvelopeMonarch
			Printing.PaperKind.PersonalEnvelope,			// crPaperSizeEnvelopePersonal
			Printing.PaperKind.USStandardFanfold,			// crPaperSizeFanfoldUS
			Printing.PaperKind.GermanStandardFanfold,		// crPaperSizeFanfoldStdGerman
			Printing.PaperKind.GermanLegalFanfold,			// crPaperSizeFanfoldLegalGerman
		};

		/// <summary>
		/// Indexed by PaperKind value, where Letter is 1 and the entries run in the same order as
		/// PaperKind values.
		/// </summary>
		private static readonly RDS.CrPaperSizeEnum[] sm_PaperSize =
			new RDS.CrPaperSizeEnum[]
		{
			RDS.CrPaperSizeEnum.crPaperSizeDefault,				// crPaperSizeDefault
			RDS.CrPaperSizeEnum.crPaperSizeLetter,				// crPaperSizeLetter
			RDS.CrPaperSizeEnum.crPaperSizeLetterSmall,			// crPaperSizeLetterSmall
			RDS.CrPaperSizeEnum.crPaperSizeTabloid,				// crPaperSizeTabloid
			RDS.CrPaperSizeEnum.crPaperSizeLedger,				// crPaperSizeLedger
			RDS.CrPaperSizeEnum.crPaperSizeLegal,				// crPaperSizeLegal
			RDS.CrPaperSizeEnum.crPaperSizeStatement,			// crPaperSizeStatement
			RDS.CrPaperSizeEnum.crPaperSizeExecutive,			// crPaperSizeExecutive
			RDS.CrPaperSizeEnum.crPaperSizeA3,					// crPaperSizeA3
			RDS.CrPaperSizeEnum.crPaperSizeA4,					// crPaperSizeA4
			RDS.CrPaperSizeEnum.crPaperSizeA4Small,				// crPaperSizeA4Small
			RDS.CrPaperSizeEnum.crPaperSizeA5,					// crPaperSizeA5
			RDS.CrPaperSizeEnum.crPaperSizeB4,					// crPaperSizeB4
			RDS.CrPaperSizeEnum.crPaperSizeB5,					// crPaperSizeB5
			RDS.CrPaperSizeEnum.crPaperSizeFolio,				// crPaperSizeFolio
			RDS.CrPaperSizeEnum.crPaperSizeQuarto,				// crPaperSizeQuarto
			RDS.CrPaperSizeEnum.crPaperSize10x14,				// crPaperSize10x14
			RDS.CrPaperSizeEnum.crPaperSize11x17,				// crPaperSize11x17
			RDS.CrPaperSizeEnum.crPaperSizeNote,				// crPaperSizeNote
			RDS.CrPaperSizeEnum.crPaperSizeEnvelope9,			// crPaperSizeEnvelope9
			RDS.CrPaperSizeEnum.crPaperSizeEnvelope10,			// crPaperSizeEnvelope10
			RDS.CrPaperSizeEnum.crPaperSizeEnvelope11,			// crPaperSizeEnvelope11
			RDS.CrPaperSizeEnum.crPaperSizeEnvelope12,			// crPaperSizeEnvelope12
			RDS.CrPaperSizeEnum.crPaperSizeEnvelope14,			// crPaperSizeEnvelope14
			RDS.CrPaperSizeEnum.crPaperSizeCsheet,				// crPaperSizeCsheet
			RDS.CrPaperSizeEnum.crPaperSizeDsheet,				// crPaperSizeDsheet
			RDS.CrPaperSizeEnum.crPaperSizeEsheet,				// crPaperSizeEsheet
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeDL,			// crPaperSizeEnvelopeDL
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeC5,			// crPaperSizeEnvelopeC5
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeC3,			// crPaperSizeEnvelopeC3
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeC4,			// crPaperSizeEnvelopeC4
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeC6,			// crPaperSizeEnvelopeC6
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeC65,			// crPaperSizeEnvelopeC65
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeB4,			// crPaperSizeEnvelopeB4
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeB5,			// crPaperSizeEnvelopeB5
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeB6,			// crPaperSizeEnvelopeB6
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeItaly,		// crPaperSizeEnvelopeItaly
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopeMonarch,		// crPaperSizeEnvelopeMonarch
			RDS.CrPaperSizeEnum.crPaperSizeEnvelopePersonal,	// crPaperSizeEnvelopePersonal
			RDS.CrPaperSizeEnum.crPaperSizeFanfoldUS,			// crPaperSizeFanfoldUS
			RDS.CrPaperSizeEnum.crPaperSizeFanfoldStdGerman,	// crPaperSizeFanfoldStdGerman
			RDS.CrPaperSizeEnum.crPaperSizeFanfoldLegalGerman,	// crPaperSizeFanfoldLegalGerman
		};

		/// <summary>
		/// Indexed by CrPaperSourceEnum value; -1 entries, including indexes 13 and 14, have no
		/// PaperSourceKind and cause NotSupportedException.
		/// </summary>
		private static readonly System.Drawing.Printing.PaperSourceKind[] sm_PaperSourceKind =
			new System.Drawing.Printing.PaperSourceKind[]
		{
			(Printing.PaperSourceKind)(-1),							// crPaperSourceDefault
			Printing.PaperSourceKind.Upper,							// crPaperSourceUpper
			Printing.PaperSourceKind.Lower,							// crPaperSourceLower
			Printing.PaperSourceKind.Middle,						// crPaperSourceMiddle
			Printing.PaperSourceKind.Manual,						// crPaperSourceManual
			Printing.PaperSourceKind.Envelope,						// crPaperSourceEnvelope
			Printing.PaperSourceKind.ManualFeed,					// crPaperSourceManualFeed
			Printing.PaperSourceKind.AutomaticFeed,					// crPaperSourceAutomaticFeed
			Printing.PaperSourceKind.TractorFeed,					// crPaperSourceTractorFeed
			Printing.PaperSourceKind.SmallFormat,					// crPaperSourceSmallFormat
			Printing.PaperSourceKind.LargeFormat,					// crPaperSourceLargeFormat
			Printing.PaperSourceKind.LargeCapacity,					// crPaperSourceLargeCapacity
			(Printing.PaperSourceKind)(-1),
			(Printing.PaperSourceKind)(-1),
			Printing.PaperSourceKind.Cassette,						// crPaperSourceCassette
			Printing.PaperSourceKind.FormSource,					// crPaperSourceFormSource
		};

		/// <summary>
		/// Indexed by PaperSourceKind value; index 0 and indexes 13 and 14 hold -1 so those kinds
		/// are rejected.
		/// </summary>
		private static readonly RDS.CrPaperSourceEnum[] sm_PaperSource =
			new RDS.CrPaperSourceEnum[]
		{
			(RDS.CrPaperSourceEnum)(-1),
			RDS.CrPaperSourceEnum.crPaperSourceUpper,				// crPaperSourceUpper
			RDS.CrPaperSourceEnum.crPaperSourceLower,				// crPaperSourceLower
			RDS.CrPaperSourceEnum.crPaperSourceMiddle,				// crPaperSourceMiddle
			RDS.CrPaperSourceEnum.crPaperSourceManual,				// crPaperSourceManual
			RDS.CrPaperSourceEnum.crPaperSourceEnvelope,			// crPaperSourceEnvelope
			RDS.CrPaperSourceEnum.crPaperSourceManualFeed,			// crPaperSourceManualFeed
			RDS.CrPaperSourceEnum.crPaperSourceAutomaticFeed,		// crPaperSourceAutomaticFeed
			RDS.CrPaperSourceEnum.crPaperSourceTractorFeed,			// crPaperSourceTractorFeed
			RDS.CrPaperSourceEnum.crPaperSourceSmallFormat,			// crPaperSourceSmallFormat
			RDS.CrPaperSourceEnum.crPaperSourceLargeFormat,			// crPaperSourceLargeFormat
			RDS.CrPaperSourceEnum.crPaperSourceLargeCapacity,		// crPaperSourceLargeCapacity
			(RDS.CrPaperSourceEnum)(-1),
			(RDS.CrPaperSourceEnum)(-1),
			RDS.CrPaperSourceEnum.crPaperSourceCassette,			// crPaperSourceCassette
			RDS.CrPaperSourceEnum.crPaperSourceFormSource,			// crPaperSourceFormSource
		};

		/// <summary>
		/// One twip is 1/20 point, so an inch holds 1440 twips.
		/// </summary>
		internal const int TWIPS_PER_INCH = 1440;

		/// <summary>
		/// Converts a server printer duplex enumeration to a .NET duplex enumeration.
		/// </summary>
		/// <param name="ePrinterDuplex">a server printer duplex enumeration.</param>
		/// <returns>a .NET duplex enumeration.</returns>
		public static Printing.Duplex PrinterDuplexToDuplex(RDS.CrPrinterDuplexEnum ePrinterDuplex)
		{
			// A value outside 0..3 throws IndexOutOfRangeException.
			return sm_Duplex[(int)ePrinterDuplex];
		}

		/// <summary>
		/// Converts a .NET duplex enumeration to a server printer duplex enumeration.
		/// </summary>
		/// <param name="duplex">a .NET duplex enumeration.</param>
		/// <returns>a server printer duplex enumeration.</returns>
		public static RDS.CrPrinterDuplexEnum DuplexToPrinterDuplex(Printing.Duplex duplex)
		{
			// Duplex.Default is -1 and cannot index the table, so it is handled first.
			if (duplex == Printing.Duplex.Default)
			{
				return RDS.CrPrinterDuplexEnum.crPrinterDuplexDefault;
			}
			return sm_PrinterDuplex[(int)duplex];
		}

		/// <summary>
		/// Converts a server paper size enumeration to a .NET paper kind enumeration.
		/// </summary>
		/// <param name="ePaperSize">a server paper size enumeration.</param>
		/// <returns>a .NET paper kind enumeration.</returns>
		public static Printing.PaperKind PaperSizeToPaperKind(RDS.CrPaperSizeEnum ePaperSize)
		{
			// Negative values pass this check and throw IndexOutOfRangeException at the index
			// below.
			if ((int)ePaperSize >= sm_PaperKind.Length)
			{
				throw new NotSupportedException();
			}

			Printing.PaperKind kind = sm_PaperKind[(int)ePaperSize];
			// A -1 entry, such as crPaperSizeDefault at index 0, has no PaperKind.
			if ((int)kind < 0)
			{
				throw new NotSupportedException();
			}

			return kind;
		}

		/// <summary>
		/// Converts a .NET paper kind enumeration to a server paper size enumeration.
		/// </summary>
		/// <param name="kind"> a .NET paper kind enumeration.</param>
		/// <returns>a server paper size enumeration.</returns>
		public static RDS.CrPaperSizeEnum PaperKindToPaperSize(Printing.PaperKind kind)
		{
			// Kinds past the table, including custom and newer sizes, pass through unchanged by
			// integer value.
			if ((int)kind >= sm_PaperSize.Length)
			{
				return (RDS.CrPaperSizeEnum)kind;
			}

			// PaperKind.Custom is 0, so it maps to crPaperSizeDefault rather than throwing.
			RDS.CrPaperSizeEnum ePaperSize = sm_PaperSize[(int)kind];
			if ((int)ePaperSize < 0)
			{
				// Invalid Paper Kind.
				throw new NotSupportedException();
			}

			return ePaperSize;
		}

		/// <summary>
		/// Converts a server paper source enumeration to a .NET paper source kind enumeration.
		/// </summary>
		/// <param name="ePaperSource">a server paper source enumeration.</param>
		/// <returns>a .NET paper source kind enumeration.</returns>
		public static Printing.PaperSourceKind PaperSourceToPaperSourceKind(RDS.CrPaperSourceEnum ePaperSource)
		{
			// Values past the table are passed through by integer value instead of being rejected.
			if ((int)ePaperSource >= sm_PaperSourceKind.Length)
			{
				return (Printing.PaperSourceKind)ePaperSource;
			}

			Printing.PaperSourceKind kind = sm_PaperSourceKind[(int)ePaperSource];
			if ((int)kind < 0)
			{
				throw new NotSupportedException();
			}

			return kind;
		}

		/// <summary>
		/// Converts a .NET paper source kind enumeration to a server paper source enumeration.
		/// </summary>
		/// <param name="kind">a .NET paper source kind enumeration.</param>
		/// <returns>a server paper source enumeration.</returns>
		public static RDS.CrPaperSourceEnum PaperSourceKindToPaperSource(Printing.PaperSourceKind kind)
		{
			// Custom is 257, past the table, so it is cast through before indexing; other kinds
			// past index 15 throw IndexOutOfRangeException.
			if (kind == Printing.PaperSourceKind.Custom)
			{
				return (RDS.CrPaperSourceEnum)kind;
			}

			RDS.CrPaperSourceEnum ePaperSource = sm_PaperSource[(int)kind];
			if ((int)ePaperSource < 0)
			{
				// Invalid Paper SourceKind.
				throw new NotSupportedException();
			}

			return ePaperSource;
		}

		/// <summary>
		/// Converts server page margins to a .NET margins.
		/// </summary>
		/// <param name="leftMargin">the server left margin, in twips.</param>
		/// <param name="topMargin">the server top margin, in twips.</param>
		/// <param name="rightMargin">the server right margin, in twips.</param>
		/// <param name="bottomMargin">the server bottom margin, in twips.</param>
		/// <returns>a .NET margins.</returns>
		public static Printing.Margins PageMarginsToMargins(
			int leftMargin, int topMargin, int rightMargin, int bottomMargin)
		{
			// Twips become hundredths of an inch with integer division, truncating: 1000 twips
			// gives 100000 / 1440 = 69. Margins takes left, right, top, bottom, so the argument
			// order differs from this method's parameters.
			return new Printing.Margins(leftMargin * 100 / TWIPS_PER_INCH, rightMargin * 100 / TWIPS_PER_INCH,
				topMargin * 100 / TWIPS_PER_INCH, bottomMargin * 100 / TWIPS_PER_INCH);
		}

		/// <summary>
		/// Converts a .NET margins to server page margins.
		/// </summary>
		/// <param name="margins">a .NET margins.</param>
		/// <returns>server pages margins.</returns>
		public static RDS.PageMargins MarginsToPageMargins(
			Printing.Margins margins)
		{
			RDS.PageMargins pageMargins = new RDS.PageMarginsClass();
			// Hundredths of an inch become twips: 69 gives 99360 / 100 = 993, so a round trip from
			// 1000 twips loses 7.
			pageMargins.Left = (margins.Left * TWIPS_PER_INCH) / 100;
			pageMargins.Top = (margins.Top * TWIPS_PER_INCH) / 100;
			pageMargins.Right = (margins.Right * TWIPS_PER_INCH) / 100;
			pageMargins.Bottom = (margins.Bottom * TWIPS_PER_INCH) / 100;

			return pageMargins;
		}

		/// <summary>
		/// Converts a boolean value representing landscape to a server paper orientation enumeration.
		/// </summary>
		/// <param name="landscape">a boolean value representing whether "landscape" is the page orientation.</param>
		/// <returns>a server paper orientation enumeration.</returns>
		public static RDS.CrPaperOrientationEnum LandscapeToPaperOrientation(bool landscape)
		{
			// Any orientation other than landscape maps to portrait.
			return landscape ? RDS.CrPaperOrientationEnum.crPaperOrientationLandscape :
				RDS.CrPaperOrientationEnum.crPaperOrientationPortrait;
		}
	}
} 
