/*
 * Declares the license-key members that LicenseKey implements by forwarding each one to its
 * internal object, and is the type LicenseKey.Interface hands out; it covers localized titles and
 * descriptions, file lists, and product and license details.
 */
namespace AlraLios.Enterprise.Desktop	{
using System;

// Interface exposed by LicenseKey
public interface ISLicenseKey {
    System.String Name { get; set; }
    System.String GetDeltaEx(System.Int32 nDeltaFlags);
    System.String GetMLTitle(System.Int32 lLocaleVal);
    System.String GetMLTitleEx(System.Int32 lLocaleVal, System.Boolean bFallBack);
    System.String GetMLDescription(System.Int32 lLocaleVal);
    System.String GetMLDescriptionEx(System.Int32 lLocaleVal, System.Boolean bFallBack);
    Files GetFilesEx(System.String bstrLocale, CeLocaleOptions locOptions);
    Files GetSourceFiles(CeLocaleOptions locOptions);
    kcProductName ProductName { get; }
    kcProductLevel ProductLevel { get; }
    int ProductVersion { get; }
    kcUserLicenseType LicenseType { get; }
    int LicenseCount { get; }
    System.DateTime ExpiryDate { get; }
    kcLanguage Language { get; }
}
}
