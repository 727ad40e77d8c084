/*
 * Declares managed views of COM interfaces for a desktop plugin, its rights and limits, its
 * descriptive info, and for destinations with their format, artifact and static-document
 * collections, plus document-object and dynamic-recipient collections. Managed code calls the
 * native objects through runtime-callable wrappers built from these declarations. Every call binds
 * by vtable slot, so the order in which members are declared is part of each contract. The
 * collections share one shape: Next, Reset, Skip and Clone for cursor-style enumeration, a
 * GetEnumerator that lets foreach walk the items, and Add, Delete, an indexer and Count.
 * ISDestinations hands out destinations whose properties lead on to the nested format, artifact
 * and static-document collections.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
namespace AlraLios.Enterprise.Internal {
/// <summary>
/// This is the smallest collection shape here. It can rewind, skip, delete and clear, and it can be
/// walked with foreach, but it declares no Next, Add, indexer or Count, so code that holds only
/// this interface must enumerate to read its items. With no InterfaceType attribute the runtime
/// treats it as dual, so calls still go through the vtable in declaration order.
/// </summary>
[ComImport()]
[Guid("4B53EDCD-DA72-484D-AAD1-2451285C3DA4")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISCollectionBase : IEnumerable {
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1610743808)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    void Reset();
    /// <summary>
    /// NumProps is a 32-bit count handed straight to the native cursor; this side puts no check on
    /// zero or negative values.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1610743809)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    void Skip([In()]
    int NumProps);
    /// <summary>
    /// DispId -4 is the standard DISPID_NEWENUM. The return marshaler wraps the native IEnumVARIANT
    /// in a managed IEnumerator, and new hides IEnumerable.GetEnumerator so that foreach over this
    /// interface reaches the COM method.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
        ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// UnmanagedType.Struct on an object parameter sends it as a VARIANT, so a boxed number, a
    /// string or a COM object can all be passed; which of these the native side accepts is decided
    /// there.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void Delete([In(), MarshalAs(UnmanagedType.Struct)]
    object Index);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(3)]
    void Clear();
}

/// <summary>
/// InterfaceIsIUnknown means calls bind only by vtable slot and never by DispId. The member order
/// below is therefore the contract: inserting or reordering a member shifts every later slot and
/// makes calls reach the wrong native method.
/// </summary>
[ComImport()]
[Guid("1E45F804-D354-11D2-902D-00A0C9DAC8C2")]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[DefaultMember("InfoObject")]
public interface ISDesktopPlugin {
    /// <summary>
    /// A bool on a COM interface marshals as VARIANT_BOOL by default, so it needs no MarshalAs.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    void PrepareForCommit(bool bNewObject);
    /// <summary>
    /// DefaultImplementation crosses as an interface pointer, so the plugin gets a COM reference to
    /// the caller's object and not a managed copy.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void Initialize([In(), MarshalAs(UnmanagedType.Interface)]
    InfoObject DefaultImplementation, [In()]
    bool newObject);
}

/// <summary>
/// Interop does not carry base-interface members into a derived interface's vtable.
/// PrepareForCommit and Initialize are therefore redeclared with new, ahead of the added methods,
/// so the first two slots match ISDesktopPlugin.
/// </summary>
[ComImport()]
[Guid("20006013-7D81-46E8-9F8D-0541CC84A30B")]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISDesktopPluginEx : ISDesktopPlugin {
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    new void PrepareForCommit(bool bNewObject);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    new void Initialize([In(), MarshalAs(UnmanagedType.Interface)]
    InfoObject DefaultImplementation, [In()]
    bool newObject);
    /// <summary>
    /// The security object is passed as an interface pointer that the plugin can call back into
    /// while the call runs.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(3)]
    void AddSecurity([In(), MarshalAs(UnmanagedType.Interface)]
    DesktopPluginSecurity PluginSecurity);
    /// <summary>
    /// The property bag goes in as an interface pointer. The message returns as a BSTR, which the
    /// marshaler turns into a managed string and then frees.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string FormatJobServerError([In(), MarshalAs(UnmanagedType.Interface)]
    Properties ErrorPropertyBag);
    /// <summary>
    /// Both flags cross as VARIANT_BOOL; their meaning is decided by the plugin implementation.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(6)]
    void PrepareForCopy(bool bNeedFileCopy, bool bCopyWithinCluster);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(7)]
    void PrepareForDelete();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(8)]
    void AfterCommit(bool bNewObject);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(9)]
    void AfterDelete();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(10)]
    void PrepareForSendTo();
    // Members the wrappers call that the type library import left out.
    System.Boolean Importing { get; set; }
    /// <summary>
    /// This property is read-only, so only a getter occupies a slot. Its type is ISInfoObject,
    /// while Initialize takes the InfoObject type.
    /// </summary>
    AlraLios.Enterprise.Internal.ISInfoObject InfoObject { get; }
    /// <summary>
    /// An indexer compiles to a parameterized getter, so it fills one slot that takes an Int32 and
    /// returns a string.
    /// </summary>
    System.String this[System.Int32 p0] { get; }
    System.Boolean IsUnmanagedDestinationSupported { get; }
}

/// <summary>
/// Every member is a read-only getter that carries the same DispId as its property, and both string
/// values come back as BSTRs.
/// </summary>
[ComImport()]
[Guid("FC78B092-08D3-4264-8230-5A36D1931DBF")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDesktopPluginInfo {
    [DispId(1)]
    string PluginProcessingModule {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }
    [DispId(2)]
    bool SupportDeepCopy {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        get;
    }
    /// <summary>
    /// The extensions come back as an enumeration interface and not as an array, so callers must
    /// walk them through that interface.
    /// </summary>
    [DispId(3)]
    ISEnumFileExtensions FileExtensions {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }
    [DispId(4)]
    string LocalizedName {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }
}

/// <summary>
/// As with ISDesktopPlugin, this interface is IUnknown-only, so AddRight must stay in the first
/// slot and AddLimit in the second.
/// </summary>
[ComImport()]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
[Guid("A06B4B38-F2C9-4DD0-B18A-810976FCD352")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISDesktopPluginSecurity {
    /// <summary>
    /// ID is a 16-bit short, so it holds only values from -32768 to 32767. Owner is optional, and
    /// C# compiles the false default into each caller, so changing the default here affects only
    /// callers that are recompiled.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    void AddRight([In()]
    CeRole Role, [In()]
    short ID, [In(), MarshalAs(UnmanagedType.BStr)]
    string Description, [In()]
    bool Owner = false);
    /// <summary>
    /// UseMaxValue defaults to false in the same way. AddLimit has no role parameter, unlike
    /// AddRight.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void AddLimit([In()]
    short ID, [In(), MarshalAs(UnmanagedType.BStr)]
    string Description, [In()]
    bool UseMaxValue = false);
}

/// <summary>
/// This is a dual interface and has no InterfaceType attribute, so early-bound calls from managed
/// code use vtable order, while late-bound clients use the DispIds.
/// </summary>
[ComImport()]
[Guid("6D398AEE-5D59-4BBC-AF28-F29FDBE28077")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDestination {
    /// <summary>
    /// SetFromPlugin and CopyToPlugin have identical signatures. If their declarations were
    /// swapped, each call would silently reach the other method, and no compile error would flag
    /// it.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void SetFromPlugin([In(), MarshalAs(UnmanagedType.Interface)]
    DestinationPlugin Plugin);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(3)]
    void CopyToPlugin([In(), MarshalAs(UnmanagedType.Interface)]
    DestinationPlugin Plugin);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Clear();
    // Members the wrappers call that the type library import left out.
    string Name { get; set; }
    /// <summary>
    /// Cleanup appears here and on each nested collection, so each object carries its own flag.
    /// </summary>
    bool Cleanup { get; set; }
    bool DeliverPerUser { get; set; }
    /// <summary>
    /// Empty and UseSystemDefaultOptions are read-only, so callers can only query them.
    /// </summary>
    bool Empty { get; }
    bool UseSystemDefaultOptions { get; }
    /// <summary>
    /// These three getters return the nested collections declared below, and each collection
    /// follows the same enumeration and Add/Delete pattern.
    /// </summary>
    AlraLios.Enterprise.Internal.ISDestinationFormats DestinationFormats { get; }
    AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts DestinationPluginArtifacts { get; }
    AlraLios.Enterprise.Internal.ISDestinationStaticDocuments DestinationStaticDocuments { get; }
}

/// <summary>
/// The Destination collections number their enumeration members 1 to 5, with 5 replaced by -4 for
/// GetEnumerator, and their Add and Delete as 6 and 7. The enumeration members are restricted and
/// hidden, so type-library browsers and script clients do not offer them, but early-bound managed
/// code can still call them.
/// </summary>
[ComImport()]
[Guid("44278670-E30E-4671-BD01-9BE90FE8A33F")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDestinationFormats : IEnumerable {
    /// <summary>
    /// The signature has room for only one out reference. NumberReturned tells how many items were
    /// delivered, so a caller should check it before using ppDestinationFormat.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(1)]
    void Next([In()]
    int NumRequested, [MarshalAs(UnmanagedType.Interface)]
    out DestinationFormat ppDestinationFormat, out int NumberReturned);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(2)]
    void Reset();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(3)]
    void Skip([In()]
    int NumProps);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DestinationFormats Clone();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
        ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// A format entry is added by an integer document ID and comes back as an interface pointer.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DestinationFormat Add([In()]
    int docID);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Delete([In(), MarshalAs(UnmanagedType.Struct)]
    object itemToDelete);
    // Members the wrappers call that the type library import left out.
    AlraLios.Enterprise.Internal.ISDestinationFormat this[object p0] { get; }
    bool Cleanup { get; set; }
    /// <summary>
    /// Count is read-only; items change only through Add and Delete.
    /// </summary>
    int Count { get; }
}

/// <summary>
/// This collection has the same enumeration and DispId layout as ISDestinationFormats, but its
/// items are added by name instead of by document ID.
/// </summary>
[ComImport()]
[Guid("FBE7096C-0CBA-4AC4-B8E6-15A328FFBF3B")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDestinationPluginArtifacts : IEnumerable {
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    void Next([In()]
    int NumRequested, [MarshalAs(UnmanagedType.Interface)]
    out DestinationPluginArtifact ppDestinationPluginArtifact, out int NumberReturned);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(2)]
    void Reset();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(3)]
    void Skip([In()]
    int NumProps);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DestinationPluginArtifacts Clone();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
        ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// Name travels as a BSTR and mode as the CeDistributionMode value, which crosses as its
    /// underlying integer.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DestinationPluginArtifact Add([In(), MarshalAs(UnmanagedType.BStr)]
    string Name, [In()]
    CeDistributionMode mode);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Delete([In(), MarshalAs(UnmanagedType.Struct)]
    object itemToDelete);
    // Members the wrappers call that the type library import left out.
    AlraLios.Enterprise.Internal.ISDestinationPluginArtifact this[object p0] { get; }
    bool Cleanup { get; set; }
    int Count { get; }
}

/// <summary>
/// This collection mirrors ISDestinationFormats: it has the same DispIds and adds an item by an
/// integer docID.
/// </summary>
[ComImport()]
[Guid("9584D14C-DE36-4831-9A3B-A9AF3E635E6C")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDestinationStaticDocuments : IEnumerable {
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(1)]
    void Next([In()]
    int NumRequested, [MarshalAs(UnmanagedType.Interface)]
    out DestinationStaticDocument ppDestinationStaticDocument, out int NumberReturned);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(2)]
    void Reset();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(3)]
    void Skip([In()]
    int NumProps);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DestinationStaticDocuments Clone();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
        ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DestinationStaticDocument Add([In()]
    int docID);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Delete([In(), MarshalAs(UnmanagedType.Struct)]
    object itemToDelete);
    // Members the wrappers call that the type library import left out.
    AlraLios.Enterprise.Internal.ISDestinationStaticDocument this[object p0] { get; }
    bool Cleanup { get; set; }
    int Count { get; }
}

/// <summary>
/// This is the top-level destination collection. Add creates a destination by BSTR name, and the
/// indexer returns ISDestination, whose properties lead on to the nested collections.
/// </summary>
[ComImport()]
[Guid("A4186106-D9CE-4E6C-B44C-6A2AD4104FB0")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDestinations : IEnumerable {
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(1)]
    void Next([In()]
    int NumRequested, [MarshalAs(UnmanagedType.Interface)]
    out Destination ppDestination, out int NumberReturned);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(2)]
    void Reset();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(3)]
    void Skip([In()]
    int NumProps);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Destinations Clone();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
        ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    /// <summary>
    /// Add returns the Destination type, while the indexer below returns ISDestination.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Destination Add([In(), MarshalAs(UnmanagedType.BStr)]
    string Name);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Delete([In(), MarshalAs(UnmanagedType.Struct)]
    object itemToDelete);
    // Members the wrappers call that the type library import left out.
    bool Cleanup { get; set; }
    int Count { get; }
    /// <summary>
    /// The key is a managed object. It is declared last, so in the vtable it follows Count.
    /// </summary>
    AlraLios.Enterprise.Internal.ISDestination this[object p0] { get; }
}

/// <summary>
/// Here Add, Delete and Clear own DispIds 1 to 3, and the enumeration methods use separate large
/// DispIds, so late-bound callers cannot reuse the Destination collections' numbering. Add takes no
/// arguments.
/// </summary>
[ComImport()]
[Guid("189A625F-248D-440B-8186-C040B7AA1DFF")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDocumentObjects : IEnumerable {
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743808)]
    void Next([In()]
    int NumRequested, [MarshalAs(UnmanagedType.Interface)]
    out DocumentObject ppDocObject, out int NumberReturned);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743809)]
    void Reset();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743810)]
    void Skip([In()]
    int NumProps);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DocumentObjects Clone();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
        ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DocumentObject Add();
    /// <summary>
    /// Delete and Clear match ISCollectionBase in name and DispId, but this interface does not
    /// derive from it, so it cannot be used in its place.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void Delete([In(), MarshalAs(UnmanagedType.Struct)]
    object Index);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(3)]
    void Clear();
    // Members the wrappers call that the type library import left out.
    AlraLios.Enterprise.Internal.ISDocumentObject this[object p0] { get; }
    int Count { get; }
}

/// <summary>
/// This interface has the same layout as ISDocumentObjects and adds getProfileValue as DispId 4.
/// </summary>
[ComImport()]
[Guid("860597C7-66BC-4C37-AC6C-AA8019024BBA")]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface ISDynamicRecipientInfos : IEnumerable {
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743808)]
    void Next([In()]
    int NumRequested, [MarshalAs(UnmanagedType.Interface)]
    out DynamicRecipientInfo ppDynamicRecipientInfo, out int NumberReturned);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743809)]
    void Reset();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743810)]
    void Skip([In()]
    int NumProps);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DynamicRecipientInfos Clone();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
        ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DynamicRecipientInfo Add();
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(2)]
    void Delete([In(), MarshalAs(UnmanagedType.Struct)]
    object Index);
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(3)]
    void Clear();
    /// <summary>
    /// getProfileValue takes an Int32 lIndex and returns one DynamicRecipientInfo as an interface
    /// pointer. The indexer declared after it takes an object key instead.
    /// </summary>
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    DynamicRecipientInfo getProfileValue([In()]
    int lIndex);
    // Members the wrappers call that the type library import left out.
    AlraLios.Enterprise.Internal.ISDynamicRecipientInfo this[object p0] { get; }
    /// <summary>
    /// Count is spelled System.Int32 here, but it is the same 32-bit int the other collections
    /// return.
    /// </summary>
    System.Int32 Count { get; }
}
}
