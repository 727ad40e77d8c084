/*
 * Declares the managed side of a COM type library: integer enums for session errors, locales,
 * rights aggregation, security status, service listing, supplemental error kinds and time zones,
 * plus four ComImport classes that stand for COM objects. Class members are extern with no managed
 * bodies, so the runtime forwards each call to the wrapped COM object. The enums are the values
 * carried through those calls; for example, CeLocale and CeTimeZone pass through the session's
 * Locale and TimeZone properties, and CeServiceType goes into get_ServiceNames. Every numeric
 * value must match what the native side expects, because only the number crosses the boundary.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.InteropServices;

	#region Enum Definitions

	/// <summary>
	/// Codes are stored as signed ints. Each hex pattern in the trailing comments has its top bit
	/// set, so 0x80042A00 reads as -2147210752 once held in an Int32. Declaration order has no
	/// effect; only the values matter. default(CeErrorSession) is 0, which names no member.
	/// </summary>
	public enum CeErrorSession
	{
		/// <summary>
		/// A code received as an int matches a member only when the full 32-bit value is identical,
		/// so keep these literals exact rather than rewriting them from the hex.
		/// </summary>
		ceErrorSessionUnknown = -2147210752, // 0x80042A00
		ceErrorSessionSDKFailure = -2147210751, // 0x80042A01
		ceErrorSessionBatchWrongType = -2147210746, // 0x80042A06
		ceErrorSessionBatchMode = -2147210745, // 0x80042A07
		ceErrorSessionBufferSmall = -2147210743, // 0x80042A09
		ceErrorSessionBatchInvalidIndex = -2147210742, // 0x80042A0A
		ceErrorSessionInvalidInternalObject = -2147210741, // 0x80042A0B
		/// <summary>
		/// This starts a second run, 0x800429xx, which sorts below the 0x80042Axx run above because
		/// its third byte is 0x29 rather than 0x2A.
		/// </summary>
		ceErrorSessionFailed = -2147211008, // 0x80042900
		ceErrorSessionNotSupported = -2147211007, // 0x80042901
		ceErrorSessionPassword = -2147211006, // 0x80042902
		ceErrorSessionNotFound = -2147211005, // 0x80042903
		ceErrorSessionDisabledUser = -2147211004, // 0x80042904
		ceErrorSessionDataType = -2147211003, // 0x80042905
		ceErrorSessionBatchFailure = -2147211002, // 0x80042906
		ceErrorSessionDenied = -2147211001, // 0x80042907
		ceErrorSessionPlugin = -2147210999, // 0x80042909
		ceErrorSessionLicense = -2147210992, // 0x80042910
		/// <summary>
		/// 0x80042918 is 8 above ceErrorSessionLicense at 0x80042910. The values in between name no
		/// member, so a code from that gap still casts to CeErrorSession but matches no switch
		/// case.
		/// </summary>
		ceErrorSessionTokenLimit = -2147210984, // 0x80042918
		ceErrorSessionReconnect = -2147210640, // 0x80042A70
		ceErrorSessionUnknownException = -2147210639, // 0x80042A71
		ceErrorSessionSystemInfo = -2147210632, // 0x80042A78
		ceErrorSessionWrongCluster = -2147210631, // 0x80042A79
	}

	/// <summary>
	/// Values are fixed identifiers, not sequential indices. Two pairs share a value:
	/// ceLocaleEnglish and ceLocaleEnglishUS are both 1033, and ceLocaleEnglishCaribbean and
	/// ceLocaleEnglishVirginIslands are both 9225. Converting 1033 back with ToString or
	/// Enum.GetName yields only one of the two names, and a switch cannot list both members of a
	/// pair as separate cases. default(CeLocale) is 0, which names no member.
	/// </summary>
	public enum CeLocale
	{
		ceLocaleUserDefault = 1024, // 0x00000400
		ceLocaleGerman = 1031, // 0x00000407
		ceLocaleGermanSwitzerland = 2055, // 0x00000807
		ceLocaleGermanAustria = 3079, // 0x00000C07
		ceLocaleGermanLuxembourg = 4103, // 0x00001007
		ceLocaleGermanLiechtenstein = 5127, // 0x00001407
		ceLocaleEnglish = 1033, // 0x00000409
		/// <summary>
		/// Alias of ceLocaleEnglish: any CeLocale holding 1033 equals both members, so an equality
		/// test cannot tell which one a caller meant.
		/// </summary>
		ceLocaleEnglishUS = 1033, // 0x00000409
		ceLocaleEnglishUK = 2057, // 0x00000809
		ceLocaleEnglishAustralia = 3081, // 0x00000C09
		ceLocaleEnglishCanada = 4105, // 0x00001009
		ceLocaleEnglishNewZealand = 5129, // 0x00001409
		ceLocaleEnglishIreland = 6153, // 0x00001809
		ceLocaleEnglishSouthAfrica = 7177, // 0x00001C09
		ceLocaleEnglishJamaica = 8201, // 0x00002009
		ceLocaleEnglishCaribbean = 9225, // 0x00002409
		/// <summary>
		/// Alias of ceLocaleEnglishCaribbean at 9225, with the same caveat for comparisons and name
		/// lookup.
		/// </summary>
		ceLocaleEnglishVirginIslands = 9225, // 0x00002409
		ceLocaleEnglishBelize = 10249, // 0x00002809
		ceLocaleEnglishTrinidad = 11273, // 0x00002C09
		ceLocaleEnglishZimbabwe = 12297, // 0x00003009
		ceLocaleEnglishPhilippines = 13321, // 0x00003409
		ceLocaleFrench = 1036, // 0x0000040C
		ceLocaleFrenchBelgium = 2060, // 0x0000080C
		ceLocaleFrenchCanada = 3084, // 0x00000C0C
		ceLocaleFrenchSwitzerland = 4108, // 0x0000100C
		ceLocaleFrenchMonaco = 6156, // 0x0000180C
		ceLocaleFrenchLuxembourg = 5132, // 0x0000140C
		ceLocaleJapanese = 1041, // 0x00000411
		ceLocaleSpanish = 1034, // 0x0000040A
		ceLocaleSpanishMexico = 2058, // 0x0000080A
		ceLocaleSpanishModern = 3082, // 0x00000C0A
		ceLocaleSpanishGuatemala = 4106, // 0x0000100A
		ceLocaleSpanishCostaRica = 5130, // 0x0000140A
		ceLocaleSpanishPanama = 6154, // 0x0000180A
		ceLocaleSpanishDominicanRepublic = 7178, // 0x00001C0A
		ceLocaleSpanishVenezuela = 8202, // 0x0000200A
		ceLocaleSpanishColombia = 9226, // 0x0000240A
		ceLocaleSpanishPeru = 10250, // 0x0000280A
		ceLocaleSpanishArgentina = 11274, // 0x00002C0A
		ceLocaleSpanishEcuador = 12298, // 0x0000300A
		ceLocaleSpanishChile = 13322, // 0x0000340A
		ceLocaleSpanishUruguay = 14346, // 0x0000380A
		ceLocaleSpanishParaguay = 15370, // 0x00003C0A
		ceLocaleSpanishBolivia = 16394, // 0x0000400A
		ceLocaleSpanishElSalvador = 17418, // 0x0000440A
		ceLocaleSpanishHonduras = 18442, // 0x0000480A
		ceLocaleSpanishNicaragua = 19466, // 0x00004C0A
		ceLocaleSpanishPuertoRico = 20490, // 0x0000500A
		ceLocaleItalian = 1040, // 0x00000410
		ceLocaleItalianSwitzerland = 2064, // 0x00000810
		ceLocalePortuguese = 2070, // 0x00000816
		ceLocalePortugueseBrazilian = 1046, // 0x00000416
		ceLocaleChineseHongKong = 3076, // 0x00000C04
		ceLocaleChineseMacau = 5124, // 0x00001404
		ceLocaleChinesePRC = 2052, // 0x00000804
		ceLocaleChineseSingapore = 4100, // 0x00001004
		ceLocaleChineseTaiwan = 1028, // 0x00000404
		ceLocaleKorean = 1042, // 0x00000412
		ceLocaleDutchNetherlands = 1043, // 0x00000413
		ceLocaleDutchBelgium = 2067, // 0x00000813
		ceLocaleSwedishFinland = 2077, // 0x0000081D
		ceLocaleSwedishSweden = 1053, // 0x0000041D
		ceLocaleAlbanianAlbania = 1052, // 0x0000041C
		ceLocaleAfrikaansSouthAfrica = 1078, // 0x00000436
		ceLocaleArabicUAE = 14337, // 0x00003801
		ceLocaleArabicBahrain = 15361, // 0x00003C01
		ceLocaleArabicAlgeria = 5121, // 0x00001401
		ceLocaleArabicEgypt = 3073, // 0x00000C01
		ceLocaleArabicIraq = 2049, // 0x00000801
		ceLocaleArabicJordan = 11265, // 0x00002C01
		ceLocaleArabicKuwait = 13313, // 0x00003401
		ceLocaleArabicLebanon = 12289, // 0x00003001
		ceLocaleArabicLibya = 4097, // 0x00001001
		ceLocaleArabicMorocco = 6145, // 0x00001801
		ceLocaleArabicOman = 8193, // 0x00002001
		ceLocaleArabicQatar = 16385, // 0x00004001
		ceLocaleArabicSaudiArabia = 1025, // 0x00000401
		ceLocaleArabicSyria = 10241, // 0x00002801
		ceLocaleArabicTunisia = 7169, // 0x00001C01
		ceLocaleArabicYemen = 9217, // 0x00002401
		ceLocaleArmenianArmenia = 1067, // 0x0000042B
		ceLocaleAzerbaijaniAzerbaijan = 1068, // 0x0000042C
		ceLocaleBasqueSpain = 1069, // 0x0000042D
		ceLocaleBelarusianBelarus = 1059, // 0x00000423
		ceLocaleBulgarianBulgaria = 1026, // 0x00000402
		ceLocaleBengaliIndia = 1093, // 0x00000445
		ceLocaleBosniaBosniaAndHerzegovina = 5146, // 0x0000141A
		ceLocaleCatalanSpain = 1027, // 0x00000403
		ceLocaleCzechCzechRepublic = 1029, // 0x00000405
		ceLocaleDanishDenmark = 1030, // 0x00000406
		ceLocaleGreekGreece = 1032, // 0x00000408
		ceLocaleEstonianEstonia = 1061, // 0x00000425
		ceLocaleFaroeseFaroeIslands = 1080, // 0x00000438
		ceLocaleFinnishFinland = 1035, // 0x0000040B
		ceLocaleGalicianSpain = 1110, // 0x00000456
		ceLocaleGujaratiIndia = 1095, // 0x00000447
		ceLocaleHebrewIsrael = 1037, // 0x0000040D
		ceLocaleCroatianCroatia = 1050, // 0x0000041A
		ceLocaleHungarianHungary = 1038, // 0x0000040E
		ceLocaleGeorgianGeorgia = 1079, // 0x00000437
		ceLocaleKazakhKazakhstan = 1087, // 0x0000043F
		ceLocaleKannadaIndia = 1099, // 0x0000044B
		ceLocaleKonkaniIndia = 1111, // 0x00000457
		ceLocaleLatvianLatvia = 1062, // 0x00000426
		ceLocaleLithuanianLithuania = 1063, // 0x00000427
		ceLocaleMacedonianMacedonia = 1071, // 0x0000042F
		ceLocaleMalayalamIndia = 1100, // 0x0000044C
		ceLocaleMongolianMongolia = 1104, // 0x00000450
		ceLocaleMarathiIndia = 1102, // 0x0000044E
		ceLocaleMalayMalaysia = 1086, // 0x0000043E
		ceLocaleMalayBrunei = 2110, // 0x0000083E
		ceLocaleMalteseMalta = 1082, // 0x0000043A
		ceLocaleIcelandicIceland = 1039, // 0x0000040F
		ceLocaleNorwegianBokmal = 1044, // 0x00000414
		ceLocaleNorwegianNynorsk = 2068, // 0x00000814
		ceLocaleNorthernSamiNorway = 1083, // 0x0000043B
		ceLocalePersianIran = 1065, // 0x00000429
		ceLocalePunjabiIndia = 1094, // 0x00000446
		ceLocalePolishPoland = 1045, // 0x00000415
		ceLocaleRomanianRomania = 1048, // 0x00000418
		ceLocaleRussianRussia = 1049, // 0x00000419
		ceLocaleSlovakSlovakia = 1051, // 0x0000041B
		ceLocaleSlovenianSlovenia = 1060, // 0x00000424
		ceLocaleSerbianSerbiaAndMontenegro = 2074, // 0x0000081A
		ceLocaleSerbianBosniaAndHerzegovina = 6170, // 0x0000181A
		ceLocaleSyriacSyria = 1114, // 0x0000045A
		ceLocaleTamilIndia = 1097, // 0x00000449
		ceLocaleThaiThailand = 1054, // 0x0000041E
		ceLocaleTeluguIndia = 1098, // 0x0000044A
		ceLocaleTurkishTurkey = 1055, // 0x0000041F
		ceLocaleTagalogPhilippines = 1124, // 0x00000464
		ceLocaleTswanaSouthAfrica = 1074, // 0x00000432
		ceLocaleUkrainianUkraine = 1058, // 0x00000422
		ceLocaleUzbekUzbekistan = 1091, // 0x00000443
		ceLocaleVietnameseVietnam = 1066, // 0x0000042A
		ceLocaleWelshUnitedKingdom = 1106, // 0x00000452
		ceLocaleXhosaSouthAfrica = 1076, // 0x00000434
		ceLocaleZuluSouthAfrica = 1077, // 0x00000435
	}

	/// <summary>
	/// Values combine as bits. 1, 2, 4 and 8 are single bits and the rest are their sums; for
	/// example, ceAggPrincipalAndGroupsOnParents is 10 = 2 | 8 and
	/// ceAggGroupsOnObjectAndParentsPrincipalOnParents is 14 = 2 | 4 | 8. There is no Flags
	/// attribute, so ToString on a combination with no named member prints the bare number.
	/// ceAggEffective is 31, which also sets the 16 bit; no member names that bit alone.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(0x210)]
	public enum CeRightAggregation
	{
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggSet = 1,
		/// <summary>
		/// ceAggPrincipalOnObject shares 1 with ceAggSet, so once stored the two cannot be told
		/// apart, and Enum.GetName returns just one of them.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggPrincipalOnObject = 1,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggPrincipalOnParents = 2,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggPrincipalOnObjectAndParents = 3,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggGroupsOnObject = 4,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggPrincipalAndGroupsOnObject = 5,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggGroupsOnParents = 8,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggPrincipalAndGroupsOnParents = 10,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggGroupsOnObjectAndParents = 12,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggGroupsOnObjectAndParentsPrincipalOnParents = 14,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggPrincipalAndGroupsOnObjectAndParents = 15,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceAggEffective = 31,
	}

	/// <summary>
	/// Only ceSecUnknown is given an explicit value; the rest count up from it, so ceSecOK is 0,
	/// ceSecGranted 1, ceSecDenied 2, ceSecBatched 3 and ceSecNotExist 4. Because an enum defaults
	/// to 0, an unassigned CeSecStatus field reads as ceSecOK, not ceSecUnknown. Inserting a member
	/// mid-list would shift every later value by one.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(0x210)]
	public enum CeSecStatus
	{
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceSecUnknown = -1,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceSecOK,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceSecGranted,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceSecDenied,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceSecBatched,
		[System.Runtime.InteropServices.TypeLibVar(0xc0)]
		ceSecNotExist,
	}

	/// <summary>
	/// Implicit values are 0 and 1, so an unassigned CeServiceType is ceServiceAllServices. This is
	/// the type argument that get_ServiceNames passes across as a plain integer.
	/// </summary>
	public enum CeServiceType
	{
		ceServiceAllServices,
		ceServiceAdminServices,
	}

	/// <summary>
	/// Implicit values are 0, 1 and 2, so an unassigned CeSupplErrDiscr reads as
	/// ceSupplErrUndefined. Adding a member before the end would renumber those after it.
	/// </summary>
	public enum CeSupplErrDiscr
	{
		ceSupplErrUndefined,
		ceSupplErrNotUsed,
		ceSupplErrBatch,
	}

	/// <summary>
	/// ceTimeZoneDefault takes 0 implicitly, while every other member is set explicitly. They step
	/// by 2 from 46000 to 46146: (46146 - 46000) / 2 + 1 gives 74 zones besides the default. A
	/// member added without a value takes the previous value plus 1, such as 46147 after
	/// ceTimeZoneDateline, which breaks the even step, so give any addition an explicit number.
	/// </summary>
	public enum CeTimeZone
	{
		ceTimeZoneDefault,
		ceTimeZoneGMTStandard = 46000, // 0x0000B3B0
		ceTimeZoneGMT = 46002, // 0x0000B3B2
		ceTimeZoneWesternEurope = 46004, // 0x0000B3B4
		ceTimeZoneCentralEurope = 46006, // 0x0000B3B6
		ceTimeZoneRomance = 46008, // 0x0000B3B8
		ceTimeZoneCentralEuropean = 46010, // 0x0000B3BA
		ceTimeZoneWestcentralAfrica = 46012, // 0x0000B3BC
		ceTimeZoneGTB = 46014, // 0x0000B3BE
		ceTimeZoneEasternEurope = 46016, // 0x0000B3C0
		ceTimeZoneEgypt = 46018, // 0x0000B3C2
		ceTimeZoneSouthAfrica = 46020, // 0x0000B3C4
		ceTimeZoneFLE = 46022, // 0x0000B3C6
		ceTimeZoneJerusalem = 46024, // 0x0000B3C8
		ceTimeZoneArabic = 46026, // 0x0000B3CA
		ceTimeZoneArab = 46028, // 0x0000B3CC
		ceTimeZoneRussian = 46030, // 0x0000B3CE
		ceTimeZoneEastAfrica = 46032, // 0x0000B3D0
		ceTimeZoneIran = 46034, // 0x0000B3D2
		ceTimeZoneArabian = 46036, // 0x0000B3D4
		ceTimeZoneCaucasus = 46038, // 0x0000B3D6
		ceTimeZoneAfghanistan = 46040, // 0x0000B3D8
		ceTimeZoneEkaterinburg = 46042, // 0x0000B3DA
		ceTimeZoneWestAsia = 46044, // 0x0000B3DC
		ceTimeZoneIndia = 46046, // 0x0000B3DE
		ceTimeZoneNepal = 46048, // 0x0000B3E0
		ceTimeZoneNorthCentralAsia = 46050, // 0x0000B3E2
		ceTimeZoneCentralAsia = 46052, // 0x0000B3E4
		ceTimeZoneSriLanka = 46054, // 0x0000B3E6
		ceTimeZoneMyanmar = 46056, // 0x0000B3E8
		ceTimeZoneSoutheastAsia = 46058, // 0x0000B3EA
		ceTimeZoneNorthasia = 46060, // 0x0000B3EC
		ceTimeZoneChina = 46062, // 0x0000B3EE
		ceTimeZoneNorthAsiaEast = 46064, // 0x0000B3F0
		ceTimeZoneMalayPeninsula = 46066, // 0x0000B3F2
		ceTimeZoneWesternAustralia = 46068, // 0x0000B3F4
		ceTimeZoneTaipei = 46070, // 0x0000B3F6
		ceTimeZoneTokyo = 46072, // 0x0000B3F8
		ceTimeZoneKorea = 46074, // 0x0000B3FA
		ceTimeZoneYakutsk = 46076, // 0x0000B3FC
		ceTimeZoneCentralAustralia = 46078, // 0x0000B3FE
		ceTimeZoneAusCentral = 46080, // 0x0000B400
		ceTimeZoneEasternAustralia = 46082, // 0x0000B402
		ceTimeZoneAusEastern = 46084, // 0x0000B404
		ceTimeZoneWestPacific = 46086, // 0x0000B406
		ceTimeZoneTasmania = 46088, // 0x0000B408
		ceTimeZoneVladivostok = 46090, // 0x0000B40A
		ceTimeZoneCentralPacific = 46092, // 0x0000B40C
		ceTimeZoneNewZealand = 46094, // 0x0000B40E
		ceTimeZoneFiji = 46096, // 0x0000B410
		ceTimeZoneTonga = 46098, // 0x0000B412
		ceTimeZoneCapeVerde = 46100, // 0x0000B414
		ceTimeZoneAzores = 46102, // 0x0000B416
		ceTimeZoneMidAtlantic = 46104, // 0x0000B418
		ceTimeZoneGreenland = 46106, // 0x0000B41A
		ceTimeZoneSouthAmericaEastern = 46108, // 0x0000B41C
		ceTimeZoneEastSouthAmerica = 46110, // 0x0000B41E
		ceTimeZoneNewfoundland = 46112, // 0x0000B420
		ceTimeZonePacificSouthAmerica = 46114, // 0x0000B422
		ceTimeZoneSouthAmericaWestern = 46116, // 0x0000B424
		ceTimeZoneAtlantic = 46118, // 0x0000B426
		ceTimeZoneUSEastern = 46120, // 0x0000B428
		ceTimeZoneEastern = 46122, // 0x0000B42A
		ceTimeZoneSouthAmericaPacific = 46124, // 0x0000B42C
		ceTimeZoneCanadaCentral = 46126, // 0x0000B42E
		ceTimeZoneMexico = 46128, // 0x0000B430
		ceTimeZoneCentral = 46130, // 0x0000B432
		ceTimeZoneCentralAmerica = 46132, // 0x0000B434
		ceTimeZoneMountain = 46134, // 0x0000B436
		ceTimeZoneUSMountain = 46136, // 0x0000B438
		ceTimeZonePacific = 46138, // 0x0000B43A
		ceTimeZoneAlaska = 46140, // 0x0000B43C
		ceTimeZoneHawaii = 46142, // 0x0000B43E
		ceTimeZoneSamoa = 46144, // 0x0000B440
		ceTimeZoneDateline = 46146, // 0x0000B442
	}
	#endregion

	#region Classes

	/// <summary>
	/// Wraps a COM session object created from the class identifier in the Guid attribute.
	/// ClassInterfaceType.None means no class interface is generated, so the object is reached
	/// through ISEnterpriseSession and EnterpriseSession. No member sets PreserveSig, so a failure
	/// code from the COM side is thrown as an exception instead of being returned.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("B0149EBC-69E6-415B-B135-5C7D375C0F18")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class EnterpriseSessionClass : ISEnterpriseSession, EnterpriseSession
	{

		/// <summary>
		/// Most properties here have only a getter, so assigning APSName, CMSName or the like does
		/// not compile. Each read is a call into the COM object, not a cached managed field.
		/// </summary>
		public virtual extern string APSName { get; }
		public virtual extern AlraLios.Enterprise.CeAPSVersion APSVersion { get; }
		public virtual extern string CMSName { get; }
		public virtual extern ISStringEnum ClusterMembers { get; }
		public virtual extern string ClusterName { get; }
		public virtual extern AlraLios.Enterprise.CeLocale EffectivePreferredViewingLocale { get; }
		public virtual extern AlraLios.Enterprise.CeEnterpriseVersion EnterpriseVersion { get; }
		/// <summary>
		/// Locale and TimeZone are the only settable properties in this class. Any integer cast to
		/// CeLocale or CeTimeZone is passed across unchanged, even if it names no member.
		/// </summary>
		public virtual extern AlraLios.Enterprise.CeLocale Locale { get; set; }
		public virtual extern ISLogonTokenMgr LogonTokenMgr { get; }
		public virtual extern ISPluginManager PluginManager { get; }
		public virtual extern string SerializedSession { get; }
		public virtual extern ISStringEnum ServerNames { get; }
		public virtual extern string SessionCUID { get; }
		public virtual extern string SessionURI { get; }
		public virtual extern ISSystemInfoProperties SystemInfoProperties { get; }
		public virtual extern int TimeOffSet { get; }
		public virtual extern AlraLios.Enterprise.CeTimeZone TimeZone { get; set; }
		public virtual extern ISUserInfo UserInfo { get; }
		/// <summary>
		/// This two-key indexer returns plain object, so callers must cast to the interface they
		/// expect. A wrong cast fails at runtime with InvalidCastException, not at compile time.
		/// get_AdminService below takes the same pair of names but is typed ServiceAdmin.
		/// </summary>
		public virtual extern object this[string serverName, string serviceName] { get; }
		[System.Runtime.InteropServices.TypeLibFunc((short) 0x40)]
		[System.Runtime.InteropServices.DispId(0x6002000c)]
		public virtual extern void SetSystemInfoDirty();
		/// <summary>
		/// get_ServiceNames is a method because it takes arguments. ServerName is marshaled as a
		/// BSTR and type crosses as its integer value, 0 or 1; the result is a Strings interface
		/// reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispId(0x6002000e)]
		public virtual extern Strings get_ServiceNames(
			[MarshalAs(UnmanagedType.BStr), In] string ServerName, 
			[In] CeServiceType type);
		/// <summary>
		/// Both names go across as BSTRs, and the returned ServiceAdmin is marshaled as a COM
		/// interface reference, so it needs no cast from object as the indexer does.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.InteropServices.TypeLibFunc((short) 0x41)]
		[System.Runtime.InteropServices.DispId(0x60020011)]
		public virtual extern ServiceAdmin get_AdminService(
			[MarshalAs(UnmanagedType.BStr), In] string ServerName, 
			[MarshalAs(UnmanagedType.BStr), In] string ServiceName);
		[System.Runtime.InteropServices.DispId(0x6002001b)]
		public virtual extern void Logoff();
		[System.Runtime.InteropServices.TypeLibFunc((short) 0x40)]
		[System.Runtime.InteropServices.DispId(0x6002001d)]
		public virtual extern bool IsServerLogonSession();
		/// <summary>
		/// The return is marshaled as an interface reference typed FileRepository, so callers use
		/// it directly without a cast.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.InteropServices.TypeLibFunc((short) 0x41)]
		[System.Runtime.InteropServices.DispId(0x6002001e)]
		public virtual extern FileRepository GetFileRepository();
		/// <summary>
		/// inputStrings is marshaled as a COM VARIANT (UnmanagedType.Struct on an object), so the
		/// caller decides what type it carries. timeStamp goes across as a BSTR, and the token
		/// string comes back as a BSTR converted to a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020021)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_TrustedToken(
			[MarshalAs(UnmanagedType.Struct), In] object inputStrings, 
			[MarshalAs(UnmanagedType.BStr), In] string timeStamp);
	}

	/// <summary>
	/// Wraps a COM collection of error strings. Implementing System.Collections.IEnumerable is what
	/// lets a foreach loop walk it. Items arrive typed as object and need a cast.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("5709455B-7AFF-4016-9B50-B4E57346D06D")]
	public class ErrorStringsClass : ISErrorStringsEnum, ErrorStrings, System.Collections.IEnumerable
	{
		public virtual extern int Count { get; }
		/// <summary>
		/// EnumeratorToEnumVariantMarshaler turns the COM object's enumerator into a
		/// System.Collections.IEnumerator, so managed code never handles the native enumerator
		/// directly.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.DispId(-4)]
		[System.Runtime.InteropServices.TypeLibFunc((short) 1)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	/// <summary>
	/// The DefaultMember attribute names GetEnterpriseError, which also carries DispId 0, so a
	/// late-bound call made without a member name reaches that method. The TypeLibTypeFlags mark
	/// the class as an application object, creatable, and predeclared in the type library.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Reflection.DefaultMember("GetEnterpriseError")]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FAppObject | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FPreDeclId)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("1D53A753-7BD0-40E3-B7BD-402BE7DF92D4")]
	public class ExtendedErrorHelperClass : ISExtendedErrorHelper, ExtendedErrorHelper
	{
		/// <summary>
		/// This method takes no arguments and returns an ExtendedErrorInfo marshaled as an
		/// interface reference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispId(0)]
		public virtual extern ExtendedErrorInfo GetEnterpriseError();
	}

	/// <summary>
	/// Wraps a COM enumerator of file entries, flagged hidden and restricted in the type library.
	/// It offers two ways to walk: Next, Skip, Reset and Clone, which follow the COM enumerator
	/// shape with an explicit position, and GetEnumerator, which the custom marshaler turns into an
	/// IEnumerator for foreach.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FRestricted)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("9935504B-2AFB-4A29-B7B0-4CC4AE72FC2E")]
	public class FileEntriesClass : ISFileEntries, FileEntries, System.Collections.IEnumerable
	{
		/// <summary>
		/// Next takes a requested count and fills two out parameters: the FileEntry reference and
		/// NumberReturned. Callers read NumberReturned to learn how many entries came back instead
		/// of assuming NumRequested was met.
		/// </summary>
		[System.Runtime.InteropServices.TypeLibFunc((short) 1)]
		[System.Runtime.InteropServices.DispId(0x60020000)]
		public virtual extern void Next(
			[In] int NumRequested, 
			[MarshalAs(UnmanagedType.Interface)] out FileEntry FileEntries, 
			out int NumberReturned);
		/// <summary>
		/// Reset and Skip move the same position that Next reads from, so their order relative to
		/// Next decides which entries a caller sees.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020001)]
		[System.Runtime.InteropServices.TypeLibFunc((short) 1)]
		public virtual extern void Reset();
		[System.Runtime.InteropServices.TypeLibFunc((short) 1)]
		[System.Runtime.InteropServices.DispId(0x60020002)]
		public virtual extern void Skip([In] int numEntries);
		/// <summary>
		/// Clone returns another FileEntries, marshaled as a COM interface reference; its type is
		/// the same interface this class implements.
		/// </summary>
		[System.Runtime.InteropServices.DispId(0x60020003)]
		[System.Runtime.InteropServices.TypeLibFunc((short) 1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern FileEntries Clone();
		/// <summary>
		/// The same enumerator marshaler as on ErrorStringsClass is used here, giving foreach
		/// access alongside the Next-based calls above.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[System.Runtime.InteropServices.TypeLibFunc((short) 1)]
		[System.Runtime.InteropServices.DispId(-4)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}

	#endregion
}
