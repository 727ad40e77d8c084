namespace AlraLios.Enterprise.Desktop.Internal
{
    /// <summary>
    /// Defines product names
    /// </summary> 
    public enum kcProductName : int
    {
        /// <summary>
        /// Reports Standard
        /// </summary> 
        kcNameCRStandard = 0, 
        /// <summary>
        /// Analysis Professional
        /// </summary> 
        kcNameCEProfessional = 1, 
        /// <summary>
        /// Applications Standard
        /// </summary> 
        kcNameCAStandard = 2, 
        /// <summary>
        /// Analysis Standard
        /// </summary> 
        kcNameCEStandard = 3, 
        /// <summary>
        /// Report Application Server (Published Report) Developer or Professional
        /// </summary> 
        kcNameRCAPI = 4, 
        /// <summary>
        /// Reports Professional
        /// </summary> 
        kcNameCRProfessional = 5, 
        /// <summary>
        /// Reports Developer
        /// </summary> 
        kcNameCRDeveloper = 6, 
        /// <summary>
        /// Applications Professional
        /// </summary> 
        kcNameCAProfessional = 7, 
        /// <summary>
        /// Applications Developer
        /// </summary> 
        kcNameCADeveloper = 8, 
        /// <summary>
        /// Enterprise Designer
        /// </summary> 
        kcNameEDesigner = 9, 
        /// <summary>
        /// Reports for the .NET Platform
        /// </summary> 
        kcNameCRForTheNetPlatform = 0xa, 
        /// <summary>
        /// Analysis Advanced
        /// </summary> 
        kcNameCEAdvanced = 0xb, 
        /// <summary>
        /// These members carry no summary, unlike their neighbours. Their numbers still belong to
        /// the unbroken sequence and must not be reused.
        /// </summary>
        kcNameHolosAnalyticServer = 0xc, 
        kcNameHolosAnalyticClient = 0xd, 
        kcNameSiebelKit = 0xe, 
        kcNameSAPPack = 0xf, 
        kcNameBaanPack = 0x10, 
        kcNameETelecom = 0x11, 
        kcNameBalanceScorecard = 0x12, 
        kcNameCustomerProfiling = 0x13, 
        kcNameBudgetingForecasting = 0x14, 
        /// <summary>
        /// Enterprise Server Software
        /// </summary> 
        kcNameEServerSoftware = 0x15, 
        kcNameEnterpriseBroadcastLicense = 0x16, 
        /// <summary>
        /// Desktop Intelligence with Unix Information Server
        /// </summary> 
        kcNameUnixInfoServer = 0x17, 
        /// <summary>
        /// Report Application Server (Published Report)
        /// </summary> 
        kcNameReportApplicationServer = 0x18, 
        kcNameOEMRestricted = 0x19, 
        /// <summary>
        /// Report Application Server (Published Report) for Analysis Professional
        /// </summary> 
        kcNameCEReportApplicationServer = 0x1a, 
        /// <summary>
        /// Enterprise
        /// </summary> 
        kcNameCREnterprise = 0x1b, 
        /// <summary>
        /// Reports Server Developer
        /// </summary> 
        kcNameReportServerDeveloper = 0x1c, 
        /// <summary>
        /// Reports Server Professional
        /// </summary> 
        kcNameReportServerProfessional = 0x1d, 
        kcNameCERASModify = 0x1e, 
        /// <summary>
        /// Reports for Microsoft CRM
        /// </summary> 
        kcNameMicrosoftCRM = 0x1f, 
        kcNameCERepositoryOnly = 0x20, 
        /// <summary>
        /// Reports for Borland C# Builder
        /// </summary> 
        kcNameBorlandCSharpBuilder = 0x21, 
        /// <summary>
        /// Reports for Borland JBuilder
        /// </summary> 
        kcNameBorlandJBuilder = 0x22, 
        kcNameCEPremium = 0x23, 
        kcNameCEReportModification = 0x24, 
        kcNameCEBusinessViews = 0x25, 
        kcNameKnowledgeAccelerator = 0x26, 
        kcNameCRServer = 0x27, 
        /// <summary>
        /// The literals switch from hexadecimal to decimal here, but the sequence continues
        /// unbroken: 40 is 0x28, right after kcNameCRServer at 0x27. Keep each new value one higher
        /// than the last, whichever notation is used.
        /// </summary>
        kcNameAnalyticsApps = 40, 
        /// <summary>
        /// Placeholders from 41 up to 63 name every remaining value, so a number read from a key in
        /// that range converts to a named member rather than an unnamed integer. Giving a new
        /// product one of these values means renaming the placeholder, not adding a member, or the
        /// same number would have two names.
        /// </summary>
        kcNameUndefined41 = 41, 
        kcNameUndefined42 = 42, 
        kcNameUndefined43 = 43, 
        kcNameUndefined44 = 44, 
        kcNameUndefined45 = 45, 
        kcNameUndefined46 = 46, 
        kcNameUndefined47 = 47, 
        kcNameUndefined48 = 48, 
        kcNameUndefined49 = 49, 
        kcNameUndefined50 = 50, 
        kcNameUndefined51 = 51, 
        kcNameUndefined52 = 52, 
        kcNameUndefined53 = 53, 
        kcNameUndefined54 = 54, 
        kcNameUndefined55 = 55, 
        kcNameUndefined56 = 56, 
        kcNameUndefined57 = 57, 
        kcNameUndefined58 = 58, 
        kcNameUndefined59 = 59, 
        kcNameUndefined60 = 60, 
        kcNameUndefined61 = 61, 
        kcNameUndefined62 = 62, 
        /// <summary>
        /// 63 is the highest value here, so the named product range is 0 to 63, or 64 values, which
        /// fits in six bits. A product numbered 64 or above would fall outside the placeholder set.
        /// </summary>
        kcNameUndefined63 = 63 
    }

    /// <summary>
    /// Defines product release level
    /// </summary> 
    public enum kcProductLevel : int
    { 
        /// <summary>
        /// Full
        /// </summary> 
        kcLevelFull = 0, 
        /// <summary>
        /// Full (incl. Subscription)
        /// </summary> 
        kcLevelFullPlusSubscription = 1, 
        /// <summary>
        /// Upgrade
        /// </summary> 
        kcLevelUpgrade = 2, 
        /// <summary>
        /// Upgrade (incl. Subscription)
        /// </summary> 
        kcLevelUpgradePlusSubscription = 3, 
        /// <summary>
        /// Evaluation
        /// </summary> 
        kcLevelEvaluation = 4, 
        /// <summary>
        /// Subscription (no box)
        /// </summary> 
        kcLevelStandAloneSubscription = 5, 
        /// <summary>
        /// Not for Resale (includes CD)
        /// </summary> 
        kcLevelNotForResale = 6, 
        /// <summary>
        /// UBatch keycode
        /// </summary> 
        kcLevelUBatchKeycode = 7, 
        /// <summary>
        /// Placeholders 8 to 15 cover the whole range 0 to 15, which fits in four bits.
        /// kcLevelSummarySI7 sits just above it at 0x10, which is 16.
        /// </summary>
        kcLevelUndefined08 = 8, 
        kcLevelUndefined09 = 9, 
        kcLevelUndefined10 = 10, 
        kcLevelUndefined11 = 11, 
        kcLevelUndefined12 = 12, 
        kcLevelUndefined13 = 13, 
        kcLevelUndefined14 = 14, 
        kcLevelUndefined15 = 15, 
        /// <summary>
        /// Summary if SI7. If Product is Enterprise 5 then it is Full
        /// </summary> 
        kcLevelSummarySI7 = 0x10 

    } 

    /// <summary>
    /// Defines enterprise license type
    /// </summary> 
    public enum kcUserLicenseType : int
    { 
        /// <summary>
        /// -1 lies below every other license value. It marks keys where no user license model
        /// applies, so code that uses a license value as an index or count must exclude it first.
        /// </summary>
        kcLicenseNotApplicable = -1, 
       
        /// <summary>
        /// Named User
        /// </summary> 
        kcLicenseNamed = 0, 
        /// <summary>
        /// Concurrent User
        /// </summary> 
        kcLicenseConcurrent = 1, 
        /// <summary>
        /// Designer Only
        /// </summary> 
        kcLicenseDesigner = 2, 
        /// <summary>
        /// Per Processor CPU
        /// </summary> 
        kcLicensePerProcessor = 3, 
        /// <summary>
        /// Per Server(Broadcast Server)
        /// </summary> 
        kcLicensePerServer = 4, 
        /// <summary>
        /// Care
        /// </summary> 
        kcLicenseCrystalCare = 5, 
        /// <summary>
        /// Placeholders 6 and 7 fill the range 0 to 7, so every value below kcLicenseTypes has a
        /// name.
        /// </summary>
        kcLicenseUndefined06 = 6, 
        kcLicenseUndefined07 = 7, 
        /// <summary>
        /// 8 is one more than the highest numbered license value, 7, so it equals the number of
        /// values from 0 to 7 rather than naming a license model. A new model goes into a
        /// placeholder slot, which leaves this count unchanged.
        /// </summary>
        kcLicenseTypes = 8

    }

    /// <summary>
    /// Defines localized language abbreviation
    /// </summary> 
    public enum kcLanguage : int
    {
        /// <summary>
        /// English
        /// </summary> 
        kcLangEnglish = 0,     
        /// <summary>
        /// French
        /// </summary> 
        kcLangFrench = 1,     
        /// <summary>
        /// German
        /// </summary> 
        kcLangGerman = 2,     
        /// <summary>
        /// Spanish
        /// </summary> 
        kcLangSpanish = 3,     
        /// <summary>
        /// Italian
        /// </summary> 
        kcLangItalian = 4,     
        /// <summary>
        /// Japanese
        /// </summary> 
        kcLangJapanese = 5,     
        /// <summary>
        /// Portuguese
        /// </summary> 
        kcLangPortuguese = 6,     
        /// <summary>
        /// Simplified Chinese
        /// </summary> 
        kcLangSimpleChinese = 7,     
        /// <summary>
        /// Traditional Chinese
        /// </summary> 
        kcLangTraditionalChinese = 8,     
        /// <summary>
        /// Korean
        /// </summary> 
        kcLangKorean = 9,     
        /// <summary>
        /// Not applicable for our product
        /// </summary> 
        kcLangNotApplicable = 10,     
        /// <summary>
        /// Danish
        /// </summary> 
        kcLangDanish = 11,     
        /// <summary>
        /// Dutch
        /// </summary> 
        kcLangDutch = 12,
                /// <summary>
                /// Placeholders 13 to 15 fill the language range 0 to 15, or 16 values.
                /// kcLangNotApplicable at 10 sits among the real languages, so the languages are
                /// not numbered contiguously and a range check alone cannot pick out a real
                /// language.
                /// </summary>
                kcLangUndefined13 = 13, 
        kcLangUndefined14 = 14, 
        kcLangUndefined15 = 15

    }
}
