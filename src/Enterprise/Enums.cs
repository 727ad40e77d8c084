/*
 * Declares integer enumerations for product versions, failure codes, Windows locale ids,
 * right-aggregation flags, security status, service and error-detail kinds, and time zones. The
 * public namespace and the Internal namespace each declare CeEnterpriseVersion and
 * CeErrorFramework with identical member values, and CeAPSVersion uses the same version numbering.
 * A value can therefore move between the two copies by a cast through int without changing
 * meaning. None of the enums carries the Flags attribute, so an unnamed combination formats as a
 * bare number. Any integer casts to these enums without error; Enum.IsDefined is the way to reject
 * a value that has no member.
 */
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Values are the version times 100, so 11.5 is 1150; compare them as numbers to test for a
	/// minimum version.
	/// </summary>
	public enum CeEnterpriseVersion
	{
		/// <summary>
		/// The series has no 1300, so (CeEnterpriseVersion)1300 is accepted by the cast but has no
		/// name, and ToString gives "1300".
		/// </summary>
		ceEnterpriseVersion8_0 = 800,
		ceEnterpriseVersion8_5 = 850,
		ceEnterpriseVersion9_0 = 900,
		ceEnterpriseVersion10_0 = 1000,
		ceEnterpriseVersion11_0 = 1100,
		ceEnterpriseVersion11_5 = 1150,
		ceEnterpriseVersion12_0 = 1200,
		ceEnterpriseVersion14_0 = 1400
	}

	/// <summary>
	/// These are HRESULT-style codes; the lower group shares the usual system failure codes, so
	/// match them by value and not by range.
	/// </summary>
	public enum CeErrorFramework
	{
		/// <summary>
		/// The same values appear in AlraLios.Enterprise.Internal.CeErrorFramework; keep
		/// the two lists the same.
		/// </summary>
		ceErrorFrameworkImplementationLimit = -2147219456,
		ceErrorFrameworkCommunicationFailure = -2147219455,
		ceErrorFrameworkInternal = -2147219454,
		/// <summary>
		/// The framework codes climb by one from ImplementationLimit but skip some values, for
		/// example -2147219453 between Internal and Initialize, so the block is not contiguous.
		/// </summary>
		ceErrorFrameworkInitialize = -2147219452,
		ceErrorFrameworkInvalidTypee = -2147219451,
		ceErrorFrameworkInvalidOperation = -2147219450,
		ceErrorFrameworkNoResources = -2147219449,
		ceErrorFrameworkNoResponse = -2147219448,
		ceErrorFrameworkPersistentStorage = -2147219447,
		ceErrorFrameworkFreeMemory = -2147219444,
		ceErrorFrameworkObjectReference = -2147219439,
		ceErrorFrameworkObjectExist = -2147219437,
		ceErrorFrameworkSocksNegotiation = -2147219435,
		ceErrorFrameworkSocksServer = -2147219434,
		ceErrorFrameworkUnknown = -2147219433,
		/// <summary>
		/// From here on the values lie outside the block above. Unexpected, NotImplemented,
		/// NoInterface, Pointer, Abort and Fail are the standard COM HRESULTs (Fail is E_FAIL,
		/// 0x80004005, which is -2147467259). OutOfMemory, InvalidArgument, Handle and AccessDenied
		/// carry the Win32 facility (0x8007xxxx).
		/// </summary>
		ceErrorFrameworkUnexpected = -2147418113,
		ceErrorFrameworkNotImplemented = -2147467263,
		ceErrorFrameworkOutOfMemory = -2147024882,
		ceErrorFrameworkInvalidArgument = -2147024809,
		ceErrorFrameworkNoInterface = -2147467262,
		ceErrorFrameworkPointer = -2147467261,
		ceErrorFrameworkHandle = -2147024890,
		ceErrorFrameworkAbort = -2147467260,
		ceErrorFrameworkFail = -2147467259,
		ceErrorFrameworkAccessDenied = -2147024891
	}

	/// <summary>
	/// Members are not listed in value order: ceErrorSessionFailed (-2147211008) is the lowest and
	/// sits below ceErrorSessionUnknown (-2147210752), so the first and last members listed do not
	/// bound the range.
	/// </summary>
	public enum CeErrorSession
	{
		ceErrorSessionUnknown = -2147210752,
		ceErrorSessionSDKFailure = -2147210751,
		ceErrorSessionBatchWrongType = -2147210746,
		ceErrorSessionBatchMode = -2147210745,
		ceErrorSessionBufferSmall = -2147210743,
		ceErrorSessionBatchInvalidIndex = -2147210742,
		ceErrorSessionInvalidInternalObject = -2147210741,
		ceErrorSessionFailed = -2147211008,
		ceErrorSessionNotSupported = -2147211007,
		ceErrorSessionPassword = -2147211006,
		ceErrorSessionNotFound = -2147211005,
		ceErrorSessionDisabledUser = -2147211004,
		ceErrorSessionDataType = -2147211003,
		ceErrorSessionBatchFailure = -2147211002,
		ceErrorSessionDenied = -2147211001,
		ceErrorSessionPlugin = -2147210999,
		ceErrorSessionLicense = -2147210992,
		ceErrorSessionTokenLimit = -2147210984,
		/// <summary>
		/// Reconnect, UnknownException, SystemInfo and WrongCluster form a separate cluster above
		/// the others, with a gap of 7 between UnknownException and SystemInfo.
		/// </summary>
		ceErrorSessionReconnect = -2147210640,
		ceErrorSessionUnknownException = -2147210639,
		ceErrorSessionSystemInfo = -2147210632,
		ceErrorSessionWrongCluster = -2147210631
	}

	/// <summary>
	/// Values are Windows locale ids. Some names share one value, so switching on this enum or
	/// getting its name cannot tell them apart.
	/// </summary>
	public enum CeLocale
	{
		/// <summary>
		/// Zero is also the default value of any CeLocale field, so a locale that was never set
		/// reads as ceLocaleLangNeutral.
		/// </summary>
		ceLocaleLangNeutral = 0,
		/// <summary>
		/// Each id keeps the primary language in its low 10 bits and the sublanguage above them;
		/// 1024 is primary language 0 with sublanguage 1.
		/// </summary>
		ceLocaleUserDefault = 1024,
		ceLocaleGerman = 1031,
		/// <summary>
		/// Regional variants share the primary language of the base entry: 2055 &amp; 1023 and 1031
		/// &amp; 1023 both give 7, so masking with 1023 groups all the German entries together.
		/// </summary>
		ceLocaleGermanSwitzerland = 2055,
		ceLocaleGermanAustria = 3079,
		ceLocaleGermanLuxembourg = 4103,
		ceLocaleGermanLiechtenstein = 5127,
		/// <summary>
		/// English and EnglishUS are both 1033; ToString may give either name.
		/// </summary>
		ceLocaleEnglish = 1033,
		ceLocaleEnglishUS = 1033,
		ceLocaleEnglishUK = 2057,
		ceLocaleEnglishAustralia = 3081,
		ceLocaleEnglishCanada = 4105,
		ceLocaleEnglishNewZealand = 5129,
		ceLocaleEnglishIreland = 6153,
		ceLocaleEnglishSouthAfrica = 7177,
		ceLocaleEnglishJamaica = 8201,
		/// <summary>
		/// Caribbean and VirginIslands are both 9225.
		/// </summary>
		ceLocaleEnglishCaribbean = 9225,
		ceLocaleEnglishVirginIslands = 9225,
		ceLocaleEnglishBelize = 10249,
		ceLocaleEnglishTrinidad = 11273,
		ceLocaleEnglishZimbabwe = 12297,
		ceLocaleEnglishPhilippines = 13321,
		ceLocaleFrench = 1036,
		ceLocaleFrenchBelgium = 2060,
		ceLocaleFrenchCanada = 3084,
		ceLocaleFrenchSwitzerland = 4108,
		/// <summary>
		/// Monaco (6156) is listed before Luxembourg (5132), so member order here does not follow
		/// value order.
		/// </summary>
		ceLocaleFrenchMonaco = 6156,
		ceLocaleFrenchLuxembourg = 5132,
		ceLocaleJapanese = 1041,
		ceLocaleSpanish = 1034,
		ceLocaleSpanishMexico = 2058,
		ceLocaleSpanishModern = 3082,
		ceLocaleSpanishGuatemala = 4106,
		ceLocaleSpanishCostaRica = 5130,
		ceLocaleSpanishPanama = 6154,
		ceLocaleSpanishDominicanRepublic = 7178,
		ceLocaleSpanishVenezuela = 8202,
		ceLocaleSpanishColombia = 9226,
		ceLocaleSpanishPeru = 10250,
		ceLocaleSpanishArgentina = 11274,
		ceLocaleSpanishEcuador = 12298,
		ceLocaleSpanishChile = 13322,
		ceLocaleSpanishUruguay = 14346,
		ceLocaleSpanishParaguay = 15370,
		ceLocaleSpanishBolivia = 16394,
		ceLocaleSpanishElSalvador = 17418,
		ceLocaleSpanishHonduras = 18442,
		ceLocaleSpanishNicaragua = 19466,
		ceLocaleSpanishPuertoRico = 20490,
		ceLocaleItalian = 1040,
		ceLocaleItalianSwitzerland = 2064,
		/// <summary>
		/// Portuguese (2070) and PortugueseBrazilian (1046) share primary language 22. Here the
		/// plain language name has the sublanguage-2 id, not the one in the 1024 range.
		/// </summary>
		ceLocalePortuguese = 2070,
		ceLocalePortugueseBrazilian = 1046,
		ceLocaleChineseHongKong = 3076,
		ceLocaleChineseMacau = 5124,
		ceLocaleChinesePRC = 2052,
		ceLocaleChineseSingapore = 4100,
		ceLocaleChineseTaiwan = 1028,
		ceLocaleKorean = 1042,
		ceLocaleDutchNetherlands = 1043,
		ceLocaleDutchBelgium = 2067,
		ceLocaleSwedishFinland = 2077,
		ceLocaleSwedishSweden = 1053,
		ceLocaleAlbanianAlbania = 1052,
		ceLocaleAfrikaansSouthAfrica = 1078,
		ceLocaleArabicUAE = 14337,
		ceLocaleArabicBahrain = 15361,
		ceLocaleArabicAlgeria = 5121,
		ceLocaleArabicEgypt = 3073,
		ceLocaleArabicIraq = 2049,
		ceLocaleArabicJordan = 11265,
		ceLocaleArabicKuwait = 13313,
		ceLocaleArabicLebanon = 12289,
		ceLocaleArabicLibya = 4097,
		ceLocaleArabicMorocco = 6145,
		ceLocaleArabicOman = 8193,
		ceLocaleArabicQatar = 16385,
		ceLocaleArabicSaudiArabia = 1025,
		ceLocaleArabicSyria = 10241,
		ceLocaleArabicTunisia = 7169,
		ceLocaleArabicYemen = 9217,
		ceLocaleArmenianArmenia = 1067,
		ceLocaleAzerbaijaniAzerbaijan = 1068,
		ceLocaleBasqueSpain = 1069,
		ceLocaleBelarusianBelarus = 1059,
		ceLocaleBulgarianBulgaria = 1026,
		ceLocaleBengaliIndia = 1093,
		ceLocaleBosniaBosniaAndHerzegovina = 5146,
		ceLocaleCatalanSpain = 1027,
		ceLocaleCzechCzechRepublic = 1029,
		ceLocaleDanishDenmark = 1030,
		ceLocaleGreekGreece = 1032,
		ceLocaleEstonianEstonia = 1061,
		ceLocaleFaroeseFaroeIslands = 1080,
		ceLocaleFinnishFinland = 1035,
		ceLocaleGalicianSpain = 1110,
		ceLocaleGujaratiIndia = 1095,
		ceLocaleHebrewIsrael = 1037,
		ceLocaleCroatianCroatia = 1050,
		ceLocaleHungarianHungary = 1038,
		ceLocaleGeorgianGeorgia = 1079,
		ceLocaleKazakhKazakhstan = 1087,
		ceLocaleKannadaIndia = 1099,
		ceLocaleKonkaniIndia = 1111,
		ceLocaleLatvianLatvia = 1062,
		ceLocaleLithuanianLithuania = 1063,
		ceLocaleMacedonianMacedonia = 1071,
		ceLocaleMalayalamIndia = 1100,
		ceLocaleMongolianMongolia = 1104,
		ceLocaleMarathiIndia = 1102,
		ceLocaleMalayMalaysia = 1086,
		ceLocaleMalayBrunei = 2110,
		ceLocaleMalteseMalta = 1082,
		ceLocaleIcelandicIceland = 1039,
		ceLocaleNorwegianBokmal = 1044,
		ceLocaleNorwegianNynorsk = 2068,
		ceLocaleNorthernSamiNorway = 1083,
		ceLocalePersianIran = 1065,
		ceLocalePunjabiIndia = 1094,
		ceLocalePolishPoland = 1045,
		ceLocaleRomanianRomania = 1048,
		ceLocaleRussianRussia = 1049,
		ceLocaleSlovakSlovakia = 1051,
		ceLocaleSlovenianSlovenia = 1060,
		/// <summary>
		/// Masking to the primary language puts 2074 and 6170 with CroatianCroatia (1050) and
		/// BosniaBosniaAndHerzegovina (5146), since all four give 26 after &amp; 1023, so that mask
		/// does not tell these entries apart.
		/// </summary>
		ceLocaleSerbianSerbiaAndMontenegro = 2074,
		ceLocaleSerbianBosniaAndHerzegovina = 6170,
		ceLocaleSyriacSyria = 1114,
		ceLocaleTamilIndia = 1097,
		ceLocaleThaiThailand = 1054,
		ceLocaleTeluguIndia = 1098,
		ceLocaleTurkishTurkey = 1055,
		ceLocaleTagalogPhilippines = 1124,
		ceLocaleTswanaSouthAfrica = 1074,
		ceLocaleUkrainianUkraine = 1058,
		ceLocaleUzbekUzbekistan = 1091,
		ceLocaleVietnameseVietnam = 1066,
		ceLocaleWelshUnitedKingdom = 1106,
		ceLocaleXhosaSouthAfrica = 1076,
		ceLocaleZuluSouthAfrica = 1077
	}

	/// <summary>
	/// Bit flags: 1 is the principal on the object, 2 the principal on its parents, 4 groups on the
	/// object and 8 groups on the parents. For example 5 is 1 plus 4.
	/// </summary>
	public enum CeRightAggregation
	{
		/// <summary>
		/// ceAggSet is the same value as ceAggPrincipalOnObject.
		/// </summary>
		ceAggSet = 1,
		ceAggPrincipalOnObject = 1,
		ceAggPrincipalOnParents = 2,
		/// <summary>
		/// 3 is 1 plus 2: the principal's rights on the object and on its parents, with no group
		/// rights.
		/// </summary>
		ceAggPrincipalOnObjectAndParents = 3,
		ceAggGroupsOnObject = 4,
		/// <summary>
		/// Sums not named here, such as 6 or 9, still cast to the enum but format as bare numbers;
		/// test one bit with (value &amp; flag) != 0 rather than by equality with a named member.
		/// </summary>
		ceAggPrincipalAndGroupsOnObject = 5,
		ceAggGroupsOnParents = 8,
		ceAggPrincipalAndGroupsOnParents = 10,
		ceAggGroupsOnObjectAndParents = 12,
		/// <summary>
		/// 14 is 2 plus 4 plus 8, so it leaves out bit 1, the principal's rights on the object
		/// itself.
		/// </summary>
		ceAggGroupsOnObjectAndParentsPrincipalOnParents = 14,
		ceAggPrincipalAndGroupsOnObjectAndParents = 15,
		/// <summary>
		/// 31 also sets bit 16, which none of the named flags use, so it is more than all four
		/// flags together (15).
		/// </summary>
		ceAggEffective = 31
	}

	/// <summary>
	/// The values run from -1 to 4 with no gaps, so any other integer names no status.
	/// </summary>
	public enum CeSecStatus
	{
		/// <summary>
		/// Only this value is negative; treat it apart from the rest.
		/// </summary>
		ceSecUnknown = -1, // Child right status
		ceSecOK = 0, // Right is set
		ceSecGranted = 1, // User has right with ServerSet design
		ceSecDenied = 2, // User does not have right with ServerSet design
		ceSecBatched = 3, // Used internally
		ceSecNotExist = 4
	}

	/// <summary>
	/// Zero is ceServiceAllServices, so a CeServiceType left at its default means all services.
	/// </summary>
	public enum CeServiceType
	{
		ceServiceAllServices = 0,
		ceServiceAdminServices = 1
	}

	/// <summary>
	/// Zero is ceSupplErrUndefined, the value a CeSupplErrDiscr field holds until it is set.
	/// </summary>
	public enum CeSupplErrDiscr
	{
		ceSupplErrUndefined = 0,
		ceSupplErrNotUsed = 1,
		ceSupplErrBatch = 2
	}

	/// <summary>
	/// Zero means the default zone; the named zones go up in steps of 2 from 46000, so a value
	/// between two of them matches no zone.
	/// </summary>
	public enum CeTimeZone
	{
		ceTimeZoneDefault = 0,
		ceTimeZoneGMTStandard = 46000,
		ceTimeZoneGMT = 46002,
		ceTimeZoneWesternEurope = 46004,
		ceTimeZoneCentralEurope = 46006,
		ceTimeZoneRomance = 46008,
		ceTimeZoneCentralEuropean = 46010,
		ceTimeZoneWestcentralAfrica = 46012,
		ceTimeZoneGTB = 46014,
		ceTimeZoneEasternEurope = 46016,
		ceTimeZoneEgypt = 46018,
		ceTimeZoneSouthAfrica = 46020,
		ceTimeZoneFLE = 46022,
		ceTimeZoneJerusalem = 46024,
		ceTimeZoneArabic = 46026,
		ceTimeZoneArab = 46028,
		ceTimeZoneRussian = 46030,
		ceTimeZoneEastAfrica = 46032,
		ceTimeZoneIran = 46034,
		ceTimeZoneArabian = 46036,
		ceTimeZoneCaucasus = 46038,
		ceTimeZoneAfghanistan = 46040,
		ceTimeZoneEkaterinburg = 46042,
		ceTimeZoneWestAsia = 46044,
		ceTimeZoneIndia = 46046,
		ceTimeZoneNepal = 46048,
		ceTimeZoneNorthCentralAsia = 46050,
		ceTimeZoneCentralAsia = 46052,
		ceTimeZoneSriLanka = 46054,
		ceTimeZoneMyanmar = 46056,
		ceTimeZoneSoutheastAsia = 46058,
		ceTimeZoneNorthasia = 46060,
		ceTimeZoneChina = 46062,
		ceTimeZoneNorthAsiaEast = 46064,
		ceTimeZoneMalayPeninsula = 46066,
		ceTimeZoneWesternAustralia = 46068,
		ceTimeZoneTaipei = 46070,
		ceTimeZoneTokyo = 46072,
		ceTimeZoneKorea = 46074,
		ceTimeZoneYakutsk = 46076,
		ceTimeZoneCentralAustralia = 46078,
		ceTimeZoneAusCentral = 46080,
		ceTimeZoneEasternAustralia = 46082,
		ceTimeZoneAusEastern = 46084,
		ceTimeZoneWestPacific = 46086,
		ceTimeZoneTasmania = 46088,
		ceTimeZoneVladivostok = 46090,
		ceTimeZoneCentralPacific = 46092,
		ceTimeZoneNewZealand = 46094,
		ceTimeZoneFiji = 46096,
		ceTimeZoneTonga = 46098,
		ceTimeZoneCapeVerde = 46100,
		ceTimeZoneAzores = 46102,
		ceTimeZoneMidAtlantic = 46104,
		ceTimeZoneGreenland = 46106,
		ceTimeZoneSouthAmericaEastern = 46108,
		ceTimeZoneEastSouthAmerica = 46110,
		ceTimeZoneNewfoundland = 46112,
		ceTimeZonePacificSouthAmerica = 46114,
		ceTimeZoneSouthAmericaWestern = 46116,
		ceTimeZoneAtlantic = 46118,
		/// <summary>
		/// ceTimeZoneUSEastern and ceTimeZoneEastern are separate values (46120 and 46122), as are
		/// ceTimeZoneMountain and ceTimeZoneUSMountain, so each must be compared explicitly.
		/// </summary>
		ceTimeZoneUSEastern = 46120,
		ceTimeZoneEastern = 46122,
		ceTimeZoneSouthAmericaPacific = 46124,
		ceTimeZoneCanadaCentral = 46126,
		ceTimeZoneMexico = 46128,
		ceTimeZoneCentral = 46130,
		ceTimeZoneCentralAmerica = 46132,
		ceTimeZoneMountain = 46134,
		ceTimeZoneUSMountain = 46136,
		ceTimeZonePacific = 46138,
		ceTimeZoneAlaska = 46140,
		ceTimeZoneHawaii = 46142,
		ceTimeZoneSamoa = 46144,
		/// <summary>
		/// 46146 is the highest value, so there are (46146 - 46000) / 2 + 1 = 74 named zones. A
		/// zone's position in that run is (value - 46000) / 2, for example 36 for ceTimeZoneTokyo.
		/// </summary>
		ceTimeZoneDateline = 46146
	}
}

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// Same numbering as CeEnterpriseVersion, with the version times 100.
	/// </summary>
	public enum CeAPSVersion
	{
		ceAPSVersion8_0 = 800,
		ceAPSVersion8_5 = 850,
		ceAPSVersion9_0 = 900,
		ceAPSVersion10_0 = 1000,
		ceAPSVersion11_0 = 1100,
		ceAPSVersion11_5 = 1150,
		ceAPSVersion12_0 = 1200,
		ceAPSVersion14_0 = 1400
	}

	/// <summary>
	/// This Internal copy matches the public CeEnterpriseVersion value for value, so a cast through
	/// int between the two keeps the version; 1150 stays 11.5.
	/// </summary>
	public enum CeEnterpriseVersion
	{
		ceEnterpriseVersion8_0 = 800,
		ceEnterpriseVersion8_5 = 850,
		ceEnterpriseVersion9_0 = 900,
		ceEnterpriseVersion10_0 = 1000,
		ceEnterpriseVersion11_0 = 1100,
		ceEnterpriseVersion11_5 = 1150,
		ceEnterpriseVersion12_0 = 1200,
		ceEnterpriseVersion14_0 = 1400
	}

	/// <summary>
	/// Matches the public CeErrorFramework member for member, including the spelling
	/// ceErrorFrameworkInvalidTypee, so Enum.Parse on a member name works in either enum.
	/// </summary>
	public enum CeErrorFramework
	{
		ceErrorFrameworkImplementationLimit = -2147219456,
		ceErrorFrameworkCommunicationFailure = -2147219455,
		ceErrorFrameworkInternal = -2147219454,
		ceErrorFrameworkInitialize = -2147219452,
		ceErrorFrameworkInvalidTypee = -2147219451,
		ceErrorFrameworkInvalidOperation = -2147219450,
		ceErrorFrameworkNoResources = -2147219449,
		ceErrorFrameworkNoResponse = -2147219448,
		ceErrorFrameworkPersistentStorage = -2147219447,
		ceErrorFrameworkFreeMemory = -2147219444,
		ceErrorFrameworkObjectReference = -2147219439,
		ceErrorFrameworkObjectExist = -2147219437,
		ceErrorFrameworkSocksNegotiation = -2147219435,
		ceErrorFrameworkSocksServer = -2147219434,
		ceErrorFrameworkUnknown = -2147219433,
		ceErrorFrameworkUnexpected = -2147418113,
		ceErrorFrameworkNotImplemented = -2147467263,
		ceErrorFrameworkOutOfMemory = -2147024882,
		ceErrorFrameworkInvalidArgument = -2147024809,
		ceErrorFrameworkNoInterface = -2147467262,
		ceErrorFrameworkPointer = -2147467261,
		ceErrorFrameworkHandle = -2147024890,
		ceErrorFrameworkAbort = -2147467260,
		ceErrorFrameworkFail = -2147467259,
		ceErrorFrameworkAccessDenied = -2147024891
	}
}
