/*
 * Declares managed COM interop views of a native information store: the store that runs queries
 * and commits, the object collections it returns, single stored objects, their lock details,
 * principal lists and relative-ID lists. None of the members has a managed body; the runtime
 * forwards each call through COM to the native object behind the reference. Data typically enters
 * through ISInfoStore.Query, which yields an InfoObjects collection whose items expose properties,
 * files, security, scheduling and lock data. Collections are handed back to the store through
 * Commit, CommitBatch, Schedule and similar calls. The collection interfaces derive from
 * IEnumerable, and a custom marshaler on GetEnumerator lets them be walked with foreach.
 */
using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    /// <summary>
    /// The Guid is the interface identifier the runtime asks the native object for when a reference
    /// is cast to this type, so it must match the native interface exactly. The runtime assigns
    /// native vtable slots in declaration order, so reordering, inserting or removing members
    /// changes which native function each call reaches.
    /// </summary>
    [ComImport, Guid("3E1E163E-C798-11D2-902A-00A0C9DAC8C2"), TypeLibType((short)0x1040)]
    public interface ISInfoObject
    {
        /// <summary>
        /// The DispId pins the dispatch identifier used for late-bound calls. Omitting the argument
        /// passes default(CePictureState), the enum's zero value. The result comes back as a
        /// VARIANT, so the object may be a boxed value, a COM object or null depending on what the
        /// native side fills in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Picture([In] CePictureState RequestedPicture = default(CePictureState));
        /// <summary>
        /// Argument travels as a VARIANT, so any boxed value or COM object can be passed; its
        /// meaning depends on ActionID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void DoAction([In] int WindowHandle, [In] int ActionID, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
        /// <summary>
        /// The result is marshaled as a raw IDispatch pointer, so callers get a late-bound COM
        /// object rather than a typed interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_PluginInterface([Optional, In, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        /// <summary>
        /// SubmitData is passed as a BSTR, and Request as a plain COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12), TypeLibFunc((short) 0x41)]
        void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
        /// <summary>
        /// This overload takes an InfoObject, so a call with an InfoObject argument binds here and
        /// goes to the native comparison, while calls with other argument types fall through to
        /// object.Equals. The bool result uses the default COM marshaling for interface methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        bool Equals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        void DeleteNow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        void ReleaseLock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        void UnlockNow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        string Serialize();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
        void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
        /// <summary>
        /// A DateTime return uses the default OLE Automation DATE marshaling, so the native side
        /// supplies a floating-point date that the runtime converts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
        DateTime GetUpdateTimeStamp();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        bool IsNew();
        /// <summary>
        /// The flags are a plain int the runtime passes through unchanged. The parameterless Delta
        /// property below is the only other way to read a delta, and ApplyDeltaEx accepts the same
        /// kind of flag value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        string get_DeltaEx([In] int nDeltaFlags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
        /// <summary>
        /// The locale arrives as an int here, while get_FilesEx takes its locale as a BSTR string;
        /// the Ex variants add a bool that selects fallback behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        string get_MLTitle([In] int lLocaleVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        string get_MLDescription([In] int lLocaleVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x35)]
        string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// The locale is passed as a string together with a CeLocaleOptions value, whereas
        /// get_SourceFiles takes only the options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        Files get_SourceFiles([In] CeLocaleOptions locOptions);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3b)]
        Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        Files RemoveSourceFiles();
        // Members the wrappers call that the type library import left out.
        string FallBackLocale { get; }
        /// <summary>
        /// These properties also take vtable slots in declaration order after the methods above,
        /// one slot per accessor. A property with both get and set therefore uses two consecutive
        /// slots.
        /// </summary>
        object FileLocales { get; }
        object PluginIcon { get; }
        string CustomizedPluginName { get; }
        string ParentKind { get; }
        string SpecificKind { get; }
        string ParentProgID { get; }
        string SpecificProgID { get; }
        AlraLios.Enterprise.Internal.ISAlertNotification AlertNotification { get; }
        /// <summary>
        /// Setters here forward straight to the native object.
        /// </summary>
        string Title { get; set; }
        string Description { get; set; }
        int ParentID { get; set; }
        string Keyword { get; set; }
        bool MarkedAsRead { get; set; }
        AlraLios.Enterprise.Internal.ISProperties Properties { get; }
        int ID { get; }
        bool Instance { get; }
        AlraLios.Enterprise.CeLocale Locale { get; }
        AlraLios.Enterprise.Internal.ISActions Actions { get; }
        AlraLios.Enterprise.Internal.ISInfoObjects ParentInfoObjects { get; }
        AlraLios.Enterprise.Internal.ISFiles Files { get; }
        AlraLios.Enterprise.Internal.ISSchedulingInfo SchedulingInfo { get; }
        AlraLios.Enterprise.Internal.ISProcessingInfo ProcessingInfo { get; }
        AlraLios.Enterprise.Internal.ISSecurityInfo SecurityInfo { get; }
        string CUID { get; }
        string GUID { get; }
        string RUID { get; }
        string ParentCUID { get; }
        string ProgID { get; }
        int ObjectType { get; }
        /// <summary>
        /// Parent returns the same interface type, so a caller can walk up a chain of objects one
        /// call at a time.
        /// </summary>
        AlraLios.Enterprise.Internal.ISInfoObject Parent { get; }
        string Kind { get; }
        AlraLios.Enterprise.Internal.ISDestination SendToDestination { get; }
        bool IsDirty { get; }
        /// <summary>
        /// Locked, LockStatus and LockInfo each expose lock state through a different type: a bool,
        /// the CeLockStatus enum and the ISLockInfo interface.
        /// </summary>
        bool Locked { get; }
        AlraLios.Enterprise.CeLockStatus LockStatus { get; }
        AlraLios.Enterprise.Internal.ISIDCollection DeliverToInboxPrincipals { get; }
        AlraLios.Enterprise.Internal.ISSecurityInfo2 SecurityInfo2 { get; }
        string Delta { get; }
        AlraLios.Enterprise.Internal.ISLockInfo LockInfo { get; }
        object MLTitleLocales { get; }
        object MLDescriptionLocales { get; }
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach run over a collection, using the GetEnumerator
    /// declared below.
    /// </summary>
    [ComImport, Guid("3E1E163C-C798-11D2-902A-00A0C9DAC8C2"), TypeLibType((short) 0x1040)]
    public interface ISInfoObjects : IEnumerable
    {
        /// <summary>
        /// Items are fetched COM-enumerator style: the caller asks for a count and reads back
        /// through out parameters the objects and how many were actually returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1), TypeLibFunc((short) 0x41)]
        void Next([In] int InfoObjectsRequested, [MarshalAs(UnmanagedType.Interface)] out InfoObject InfoObjects, out int InfoObjectsReturned);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41), DispId(2)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41), DispId(3)]
        void Skip([In] int ObjectsToSkip);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), TypeLibFunc((short) 0x41)]
        InfoObjects Clone();
        /// <summary>
        /// DispId -4 is the standard COM enumerator member. The EnumeratorToEnumVariantMarshaler
        /// wraps the native IEnumVARIANT in a managed IEnumerator, which makes foreach work.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Add creates an object from a PluginInfo interface, while AddEx selects the kind by
        /// string.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        InfoObject Add([In, MarshalAs(UnmanagedType.Interface)] PluginInfo Plugin);
        /// <summary>
        /// Omitting CopyMode passes CeCopyObject.ceCopySameObject.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        InfoObject Copy([In, MarshalAs(UnmanagedType.Interface)] InfoObject SourceObject, [In] CeCopyObject CopyMode = CeCopyObject.ceCopySameObject);
        /// <summary>
        /// The object to delete is passed as a VARIANT, so the native side decides which argument
        /// forms it accepts.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([MarshalAs(UnmanagedType.Struct), In] object ObjectToDelete);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void Merge([In, MarshalAs(UnmanagedType.Interface)] InfoObjects pInfoObjs);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void Update([In, MarshalAs(UnmanagedType.Interface)] InfoObject pSrcObj);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        InfoObject AddEx([In, MarshalAs(UnmanagedType.BStr)] string Kind);
        /// <summary>
        /// The wire-object buffer is an untyped IntPtr, so the runtime does no marshaling or
        /// lifetime tracking for it, and the garbage collector never frees what it points to.
        /// </summary>
        [DispId(15), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        void ToRawWireObjects(ref IntPtr ppWireObjs);
        [DispId(0x10), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        void FreeRawWireObjects(IntPtr pWireObjs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void UpdateWithCUID([In, MarshalAs(UnmanagedType.Interface)] InfoObject pSrcObj, [In, MarshalAs(UnmanagedType.BStr)] string destCUIDToMapTo);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        string Serialize();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Internal.ISInfoStore InfoStore { get; }
        /// <summary>
        /// The index is an object marshaled as a VARIANT, so a single indexer covers every key form
        /// the native collection accepts.
        /// </summary>
        AlraLios.Enterprise.Internal.ISInfoObject this[object p0] { get; }
        int Count { get; }
        int ResultCount { get; }
        AlraLios.Enterprise.Internal.ISBatchSecurityItems BatchSecurityItems { get; }
    }

    [Guid("5692DA96-CAC4-11D2-902B-00A0C9DAC8C2"), TypeLibType((short) 0x1040), ComImport]
    public interface ISInfoStore
    {
        /// <summary>
        /// The query text is sent as a BSTR, and the result is a new InfoObjects collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        InfoObjects Query([In, MarshalAs(UnmanagedType.BStr)] string Query);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void Commit([In, MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Schedule([In, MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        InfoObjects NewInfoObjectCollection();
        [DispId(5), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        Properties NewPropertyCollection80();
        /// <summary>
        /// Omitting the argument passes the declared default value of "".
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        Properties NewPropertyCollection([Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string Reserved);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void CommitBatch([In, MarshalAs(UnmanagedType.Interface)] InfoObjects pISICol);
        /// <summary>
        /// The method takes no arguments, so any failure it reports has to be state the native
        /// store keeps between calls.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int GetLastFailedObjectID();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void SendTo([In, MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11), TypeLibFunc((short) 0x41)]
        void ImportObjects([In, MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        void DeliverToInbox([In, MarshalAs(UnmanagedType.Interface)] InfoObjects InfoObjects);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void UnlockNow([In, MarshalAs(UnmanagedType.Interface)] InfoObjects pInfoObjects);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30), TypeLibFunc((short) 0x41)]
        IDCollection GetDeliverToInboxPrincipals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pAppObj);
        /// <summary>
        /// The argument travels as a VARIANT; a managed string array placed in it is marshaled as a
        /// SAFEARRAY of BSTRs. The result groups one collection per query.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        InfoObjectsCollections BatchQuery([In, MarshalAs(UnmanagedType.Struct)] object bstrStringArray);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Internal.ISPluginManager PluginManager { get; }
        AlraLios.Enterprise.Internal.ISEnterpriseSession EnterpriseSession { get; }
        int SessionFolderID { get; }
        AlraLios.Enterprise.Internal.ISInfoObjects DerivedKeys { get; }
    }

    /// <summary>
    /// Its TypeLibType flags differ from the other interfaces in this file; like the GUID, they
    /// describe the native type and are not used by managed callers.
    /// </summary>
    [ComImport, Guid("7EFF4B2A-9FCE-46B0-A424-B23894C74CC4"), TypeLibType((short) 0x10c0)]
    public interface ISLockInfo
    {
        /// <summary>
        /// Lock status comes back as a raw int here, not as the CeLockStatus enum that
        /// ISInfoObject.LockStatus returns.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int getLockStatus();
        // Members the wrappers call that the type library import left out.
        int SessionID { get; }
        string SessionName { get; }
        int CascadeLockedID { get; }
    }

    /// <summary>
    /// Follows the same enumerator pattern as ISInfoObjects, with foreach support through
    /// GetEnumerator.
    /// </summary>
    [Guid("28124B92-439B-4A1E-928F-1C1E7F609BEE"), TypeLibType((short) 0x1040), ComImport]
    public interface ISObjectPrincipals : IEnumerable
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface), Out] out ObjectPrincipal ObjectPrincipals, [Out] out int NumReturned);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41)]
        void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41)]
        void Skip([In] int NumPrincipals);
        [DispId(4), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        ObjectPrincipals Clone();
        [TypeLibFunc((short) 0x41), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// A principal is added by its int ID, and the new ObjectPrincipal is returned for further
        /// setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        ObjectPrincipal Add([In] int PrincipalID);
        /// <summary>
        /// The principal to delete is passed as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object ObjectPrincipalToDelete);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Internal.ISObjectPrincipal this[object p0] { get; }
        int Count { get; }
    }

    /// <summary>
    /// The runtime does not place an inherited ComImport interface's members in this interface's
    /// vtable, so every member reachable through this type is declared here, in slot order.
    /// </summary>
    [ComImport, Guid("67D8F0B0-F9A5-41DA-BE3F-D23EEEF5D27B"), TypeLibType((short) 0x1040)]
    public interface ISObjectRelativeIDs : ISObjectRelatives
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(0x60020001)]
        void Skip([In] int NumProps);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        /// <summary>
        /// Unlike the other enumerators in this file, Next returns IDs as a plain int through pId,
        /// along with the count returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(0x60030000)]
        void Next([In] int NumRequested, out int pId, out int NumberReturned);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002), TypeLibFunc((short) 1)]
        ObjectRelativeIDs Clone();
        /// <summary>
        /// Relative IDs are added as plain ints, not as objects.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] int newId);
        // Members the wrappers call that the type library import left out.
        object this[object p0] { get; }
        /// <summary>
        /// Count is read through the native collection on each access.
        /// </summary>
        int Count { get; }
    }
}
