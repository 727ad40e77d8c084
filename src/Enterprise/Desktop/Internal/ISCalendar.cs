/*
 * Declares the COM interface of a calendar object. It combines stored-object operations (saving,
 * deleting, locks, deltas, serialization, localized titles and descriptions, attached files) with
 * the calendar operations that ISCalendarBase also carries under the same dispatch ids, 102 to
 * 107. TypeLibType 4160 marks the interface dual and dispatchable, so calls reach the object
 * through the vtable in declaration order, and members must keep their positions. Methods marked
 * SpecialName and named get_ are property getters that take arguments, and C# callers invoke them
 * as methods.
 */
using AlraLios.Enterprise.Internal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
  [Guid("9259B558-7CD9-4F55-BF9F-A19FECB943FB")]
  [TypeLibType(4160)]
  [ComImport]
  public interface ISCalendar
  {
    /// <summary>
    /// Omitting RequestedPicture passes the zero value of CePictureState. The result arrives as a
    /// VARIANT and is handed back as object.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Struct)]
    new object get_Picture([In] CePictureState RequestedPicture = default(CePictureState));

    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DoAction([In] int WindowHandle, [In] int ActionId, [In] [MarshalAs(UnmanagedType.Struct)] object Argument);

    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void QueryProperties([In] [MarshalAs(UnmanagedType.Struct)] object Properties);

    /// <summary>
    /// The result is marshaled as IDispatch, so callers reach its members late-bound rather than
    /// through a typed interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    new object get_PluginInterface([In] [Optional] [MarshalAs(UnmanagedType.BStr)] string InterfaceName);

    [DispId(18)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    void DoHTMLAction([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In] [MarshalAs(UnmanagedType.BStr)] string SubmitData);

    /// <summary>
    /// VariantBool converts the COM VARIANT_BOOL result, where true is -1, to bool. pTargetObj is
    /// passed as an interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [DispId(19)]
    bool Equals([In] [MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);

    [DispId(28)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void Save();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(29)]
    new void DeleteNow();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(35)]
    new void ReleaseLock();

    [DispId(40)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void ApplyDelta([In] [MarshalAs(UnmanagedType.BStr)] string storedDelta);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(42)]
    new void UnlockNow();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(43)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string Serialize();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(44)]
    new void Deserialize([In] [MarshalAs(UnmanagedType.BStr)] string SerialString);

    /// <summary>
    /// The interop marshaler converts the COM date that comes back into a DateTime.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(45)]
    new DateTime GetUpdateTimeStamp();

    [DispId(46)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    new bool IsNew();

    /// <summary>
    /// nDeltaFlags is passed through unchanged to the COM object. ApplyDeltaEx accepts a delta
    /// string together with a flags value of the same form.
    /// </summary>
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(47)]
    new string get_DeltaEx([In] int nDeltaFlags);

    [DispId(48)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void ApplyDeltaEx([In] [MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);

    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(49)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new string get_MLTitle([In] int lLocaleVal);

    /// <summary>
    /// bFallBack is the only difference from get_MLTitle. lLocaleVal is an integer locale value,
    /// while get_FilesEx takes its locale as a string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(50)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(52)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    new string get_MLDescription([In] int lLocaleVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [SpecialName]
    [DispId(53)]
    new string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(56)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [SpecialName]
    new Files get_FilesEx([In] [MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);

    [DispId(57)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    new Files get_SourceFiles([In] CeLocaleOptions locOptions);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(59)]
    new Files RemoveFiles([In] [MarshalAs(UnmanagedType.BStr)] string Locale);

    [DispId(60)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new Files RemoveSourceFiles();

    /// <summary>
    /// The date is split into day, month and year ints, and the VARIANT_BOOL result is converted to
    /// bool.
    /// </summary>
    [DispId(102)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool RunDay([In] int inDay, [In] int inMonth, [In] int inYear);

    /// <summary>
    /// Both ends of the range are day, month and year triples, start first, in the same argument
    /// order as BusinessCalendarDays Add.
    /// </summary>
    [DispId(103)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Remove([In] int inStartDay, [In] int inStartMonth, [In] int inStartYear, [In] int inEndDay, [In] int inEndMonth, [In] int inEndYear);

    [DispId(104)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveGroup(int GroupID);

    /// <summary>
    /// A getter that takes a date and returns a GroupIDs enumerator. Its IDs are the kind of
    /// GroupID that get_GroupDescriptions, RemoveGroup and MoreThanOneDay take.
    /// </summary>
    [SpecialName]
    [DispId(105)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    GroupIDs get_GroupIDs([In] int inDay, [In] int inMonth, [In] int inYear);

    [DispId(106)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    GroupDescriptions get_GroupDescriptions([In] int GroupID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [DispId(107)]
    bool MoreThanOneDay([In] int GroupID);
    // Members the wrappers call that the type library import left out.
    AlraLios.Enterprise.Desktop.Internal.ISBusinessCalendarDays Days { get; }
  }
}
