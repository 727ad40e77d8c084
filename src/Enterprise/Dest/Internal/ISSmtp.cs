/*
 * Declares the early-bound COM contract a caller uses to drive a native SMTP destination plugin
 * object. It covers picture and action calls, property queries, persistence (save, delete, lock
 * release, deltas and serialization), localized title and description lookup, and file
 * collections. Each member is matched to the native object by its DispId, so the managed names
 * carry no weight at call time.
 */
namespace AlraLios.Enterprise.Dest.Internal {
  using AlraLios.Enterprise.Internal;
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Slot order and DispIds mirror the native plugin interface and must not be reordered or have
  /// members inserted.
  /// </summary>
  [Guid("B0746183-0140-487F-A114-8ACAD165C502"), TypeLibType(0x1040), ComImport]
  public interface ISSmtp {
    /// <summary>
    /// The default cePictureWIN32Normal is compiled into each calling assembly, so changing it only
    /// affects callers after they are recompiled.
    /// </summary>
    [DispId(10)]
    object get_Picture([In] CePictureState RequestedPicture = CePictureState.cePictureWIN32Normal);
    [DispId(11)]
    void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
    [DispId(13)]
    void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
    /// <summary>
    /// The result comes back as a bare IDispatch, so callers must cast it to a known interface or
    /// use late binding.
    /// </summary>
    [DispId(0x11)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object get_PluginInterface([Optional, MarshalAs(UnmanagedType.BStr), In] string InterfaceName);
    [DispId(0x12), TypeLibFunc(0x41)]
    void DoHTMLAction([MarshalAs(UnmanagedType.Interface), In] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
    /// <summary>
    /// This overloads object.Equals with a COM call taking an InfoObject, so calls that pass any
    /// other type resolve to the managed object.Equals instead.
    /// </summary>
    [DispId(0x13)]
    bool Equals([MarshalAs(UnmanagedType.Interface), In] InfoObject pTargetObj);
    [DispId(0x1c)]
    void Save();
    [DispId(0x1d)]
    void DeleteNow();
    [DispId(0x23)]
    void ReleaseLock();
    [DispId(40)]
    void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
    [DispId(0x2a)]
    void UnlockNow();
    [DispId(0x2b)]
    string Serialize();
    [DispId(0x2c)]
    void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
    /// <summary>
    /// The DateTime is marshaled from a COM DATE value, which carries no time-zone information.
    /// </summary>
    [DispId(0x2d)]
    DateTime GetUpdateTimeStamp();
    [DispId(0x2e)]
    bool IsNew();
    /// <summary>
    /// Methods named get_ that take arguments stay plain methods, because a C# property cannot take
    /// parameters.
    /// </summary>
    [DispId(0x2f)]
    string get_DeltaEx([In] int nDeltaFlags);
    [DispId(0x30)]
    void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
    [DispId(0x31)]
    string get_MLTitle([In] int lLocaleVal);
    [DispId(50)]
    string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
    [DispId(0x34)]
    string get_MLDescription([In] int lLocaleVal);
    [DispId(0x35)]
    string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
    [DispId(0x38)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);
    [DispId(0x39)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files get_SourceFiles([In] CeLocaleOptions locOptions);
    [DispId(0x3b)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
    [DispId(60)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files RemoveSourceFiles();
  }
}
