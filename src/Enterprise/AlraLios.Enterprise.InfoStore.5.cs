/*
 * Declares managed wrappers for five COM classes: three collection-style classes, an options
 * object for file operations, and a URI manager that maps info objects to URIs and back. Each
 * class is marked ComImport with ClassInterfaceType.None, so constructing one asks COM to create
 * the object registered under its Guid. Every method is an extern, runtime-implemented stub whose
 * call is forwarded to that COM object through the interfaces the class lists. The collections
 * expose a DispId -4 GetEnumerator whose custom marshaler turns the COM enumerator into an
 * IEnumerator, which lets foreach walk them. No state is held on the managed side; every value is
 * read from or written to the COM object at call time.
 */
namespace AlraLios.Enterprise {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;
    
    /// <summary>
    /// No class interface is generated, so members are reached through ISScopeBatchScopes or the
    /// coclass interface. The public GetEnumerator below is what satisfies IEnumerable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, Guid("E9A15838-2E6F-4C0F-AE5E-B6329F0D2C5E")]
    internal class ScopeBatchScopesClass : ISScopeBatchScopes, ScopeBatchScopesCoclass, IEnumerable {
        /// <summary>
        /// TypeLibFunc 0x41 combines FRestricted and FHidden, marking these four reserved members
        /// as hidden from browsers and not meant for scripting callers; each takes no arguments and
        /// returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000), TypeLibFunc((short)0x41)]
        public virtual extern void __Z__________Reserved0();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)0x41), DispId(0x60020001)]
        public virtual extern void __Z__________Reserved1();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void __Z__________Reserved2();
        [TypeLibFunc((short)0x41), DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void __Z__________Reserved3();
        /// <summary>
        /// Count is exposed as the raw get_Count accessor rather than a C# property. It is fetched
        /// from the COM object on each call, so the result can differ after Add, Delete or Clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern int get_Count();
        /// <summary>
        /// DispId 0 is the default member, so late-bound callers that index the collection reach
        /// get_Item. Index travels as a VARIANT and is optional; when it is omitted, the runtime
        /// passes a missing-parameter marker and the COM object decides the result.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ISScopeBatchScope get_Item([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The EnumeratorToEnumVariantMarshaler wraps
        /// the returned IEnumVARIANT as an IEnumerator, and TypeLibFunc 1 marks the member
        /// restricted, so it serves enumeration rather than direct scripted calls.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short)1)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add receives nothing from the caller and returns an ISScopeBatchScope interface pointer,
        /// so any setup of the returned item has to go through that pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ISScopeBatchScope Add();
        /// <summary>
        /// Unlike get_Item and get_Scope, Delete requires its Index; it is still marshaled as a
        /// VARIANT, so the COM object decides which kinds of key it accepts.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object Index);
        /// <summary>
        /// Clear, like Delete, changes what get_Count reports on its next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Clear();
        /// <summary>
        /// get_Scope has the same signature as get_Item but its own DispId 4, so late-bound callers
        /// must name it explicitly instead of indexing the collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern ISScopeBatchScope get_Scope([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// This class declares no indexer or count accessor, so its elements are reached only through
    /// GetEnumerator.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("5C3F623E-4FA1-4E72-AB94-06F5B6D14869"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class ScopeProfileValueItemsClass : ISProfileValueItems, ScopeProfileValueItemsCoclass, IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000), TypeLibFunc((short)0x41)]
        public virtual extern void __Z__________Reserved0();
        [TypeLibFunc((short)0x41), DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void __Z__________Reserved1();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002), TypeLibFunc((short)0x41)]
        public virtual extern void __Z__________Reserved2();
        [TypeLibFunc((short)0x41), DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void __Z__________Reserved3();
        [TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add passes profileValueItemValue as a BSTR, so the value is supplied when the item is
        /// created, unlike the parameterless Add methods of the other two collections; a null
        /// string is marshaled as a null BSTR.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISProfileValueItem Add([MarshalAs(UnmanagedType.BStr), In] string profileValueItemValue);
        /// <summary>
        /// Index is a required VARIANT, matching Delete on the batch scope collection.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// Lookup here goes through getProfileValue, which takes a plain int rather than a VARIANT, so
    /// only integer keys can be passed.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("46C858F3-0C6A-48C2-B805-52174344E50E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class ScopeProfileValuesClass : ISScopeProfileValues, ScopeProfileValuesCoclass, IEnumerable {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void __Z__________Reserved0();
        [DispId(0x60020001), TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void __Z__________Reserved1();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void __Z__________Reserved2();
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short)0x41)]
        public virtual extern void __Z__________Reserved3();
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short)1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add takes no arguments; the returned ISScopeProfileValue is configured through its own
        /// interface.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISScopeProfileValue Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISScopeProfileValue getProfileValue([In] int lIndex);
    }
    
    /// <summary>
    /// Each option is split into a set_ and get_ pair that share one DispId, which is how COM
    /// dispatch ties the put and get sides of a single property together. EditorBrowsable Never
    /// hides these raw accessors from IntelliSense.
    /// </summary>
    [Guid("AB59BEC2-B59D-4204-836E-553B17130CFF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class zz_FileOpOptionalInfoClass : ISFileOpOptionalInfo, FileOpOptionalInfoCoclass {
        /// <summary>
        /// String options travel as BSTRs in both directions. On the get side, the marshaler copies
        /// each returned BSTR into a managed string and frees the BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never), DispId(1)]
        public virtual extern void set_DestSubDir([MarshalAs(UnmanagedType.BStr), In] string pPath);
        [DispId(1), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DestSubDir();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never), DispId(2)]
        public virtual extern void set_DestFileName([MarshalAs(UnmanagedType.BStr), In] string pName);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual extern string get_DestFileName();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual extern void set_DestPreFix([MarshalAs(UnmanagedType.BStr), In] string pPrefix);
        [DispId(3), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DestPreFix();
        [EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void set_DestExt([MarshalAs(UnmanagedType.BStr), In] string pExt);
        [return: MarshalAs(UnmanagedType.BStr)]
        [EditorBrowsable(EditorBrowsableState.Never), DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_DestExt();
        /// <summary>
        /// The two flag options take and return bool without a MarshalAs attribute, unlike the
        /// BSTR-marshaled string options above.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_DeleteLocalFile([In] bool pVal);
        [DispId(5), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool get_DeleteLocalFile();
        [EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void set_UseUniqueName([In] bool pNewval);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never), DispId(6)]
        public virtual extern bool get_UseUniqueName();
    }
    
    /// <summary>
    /// FAppObject with FPreDeclId marks the URI manager in the type library as an application
    /// object with a predeclared instance, while FCanCreate still allows callers to create their
    /// own instances.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("DE272173-B3DE-4799-BE6D-410903F10B25"), ComImport, TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
    public class zz_URIManagerClass : ISURIManager, URIManagerCoclass {
        /// <summary>
        /// URIFromObject turns an ISInfoObject into its URI string; ObjectFromURI and
        /// ObjectIDFromURI below work in the other direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string URIFromObject([In, MarshalAs(UnmanagedType.Interface)] ISInfoObject SourceObject);
        /// <summary>
        /// pSession is optional. When it is omitted, the runtime passes a missing-parameter marker,
        /// and how the lookup proceeds without a session is left to the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never), DispId(2)]
        public virtual extern ISInfoObject ObjectFromURI([MarshalAs(UnmanagedType.BStr), In] string Uri, [In, MarshalAs(UnmanagedType.Interface), Optional] ISEnterpriseSession pSession);
        /// <summary>
        /// Takes the same URI and optional session as ObjectFromURI but returns only an int
        /// identifier instead of the full ISInfoObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), EditorBrowsable(EditorBrowsableState.Never), DispId(3)]
        public virtual extern int ObjectIDFromURI([MarshalAs(UnmanagedType.BStr), In] string Uri, [In, MarshalAs(UnmanagedType.Interface), Optional] ISEnterpriseSession pSession);
    }
}
