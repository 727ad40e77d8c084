/*
 * Declares the COM dual interface, identified by its Guid, for a license-key object. Callers can
 * render its picture, run actions, save, delete and lock it, exchange deltas and serialized
 * strings, read localized titles and descriptions, and manage its file collections. Late-bound
 * calls reach each method by its DispId. Early-bound calls go through vtable slots in declaration
 * order, so reordering members shifts those slots. The trailing properties repeat the names and
 * types declared on ISLicenseKeyBase.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using Var = AlraLios.Enterprise.Internal;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
    [Guid("A3A626BA-A575-40B9-9DDC-943B825292E5"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface ISLicenseKey
    {
        /// <summary>
        /// When a caller omits the argument, C# inserts cePictureWIN32Normal at the call site.
        /// </summary>
        [DispId(10)]
        object get_Picture([In]Var.CePictureState RequestedPicture = Var.CePictureState.cePictureWIN32Normal);
        /// <summary>
        /// Argument is marshalled as a VARIANT, so any value boxed into object can be passed, and
        /// WindowHandle crosses as a 32-bit int.
        /// </summary>
        [DispId(11)]
        void DoAction([In]int WindowHandle, [In]int ActionId, [In, MarshalAs(UnmanagedType.Struct)]object Argument);
        [DispId(13)]
        void QueryProperties([In, MarshalAs(UnmanagedType.Struct)]object Properties);
        /// <summary>
        /// The interface name travels as a BSTR and may be omitted, and the result comes back as an
        /// IDispatch pointer for late-bound use.
        /// </summary>
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)]string InterfaceName);
        [DispId(18), TypeLibFunc(65)]
        void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)]AlraLios.Enterprise.Framework.IWASRequest Request, [In]int IID, [In, MarshalAs(UnmanagedType.BStr)]string SubmitData);
        [DispId(19)]
        bool Equals([In, MarshalAs(UnmanagedType.Interface)]Var.InfoObject pTargetObj);
        [DispId(28)]
        void Save();
        [DispId(29)]
        void DeleteNow();
        [DispId(35)]
        void ReleaseLock();
        [DispId(40)]
        void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)]string storedDelta);
        [DispId(42)]
        void UnlockNow();
        [DispId(43)]
        string Serialize();
        [DispId(44)]
        void Deserialize([In, MarshalAs(UnmanagedType.BStr)]string SerialString);
        /// <summary>
        /// A DateTime return is marshalled from an OLE DATE by default.
        /// </summary>
        [DispId(45)]
        DateTime GetUpdateTimeStamp();
        [DispId(46)]
        bool IsNew();
        [DispId(47)]
        string get_DeltaEx([In]int nDeltaFlags);
        [DispId(48)]
        void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)]string storedDelta, [In]int nDeltaFlags);
        [DispId(49)]
        string get_MLTitle([In]int lLocaleVal);
        [DispId(50)]
        string get_MLTitleEx([In]int lLocaleVal, [In]bool bFallBack);
        [DispId(52)]
        string get_MLDescription([In]int lLocaleVal);
        [DispId(53)]
        string get_MLDescriptionEx([In]int lLocaleVal, [In]bool bFallBack);
        [DispId(56)]
        Var.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)]string bstrLocale, [In]Var.CeLocaleOptions locOptions);
        [DispId(57)]
        Var.Files get_SourceFiles([In]Var.CeLocaleOptions locOptions);
        [DispId(59)]
        Var.Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)]string Locale);
        [DispId(60)]
        Var.Files RemoveSourceFiles();
        // Members the wrappers call that the type library import left out.
        System.DateTime ExpiryDate { get; }
        AlraLios.Enterprise.Desktop.kcLanguage Language { get; }
        int LicenseCount { get; }
        string LicenseKey { get; set; }
        AlraLios.Enterprise.Desktop.kcUserLicenseType LicenseType { get; }
        AlraLios.Enterprise.Desktop.kcProductLevel ProductLevel { get; }
        AlraLios.Enterprise.Desktop.kcProductName ProductName { get; }
        int ProductVersion { get; }
    }
}
