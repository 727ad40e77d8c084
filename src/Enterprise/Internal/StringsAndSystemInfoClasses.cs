/*
 * Declares three COM-imported classes whose members have no managed bodies. The runtime creates
 * the COM object named by each class's GUID and routes every extern call to it through COM
 * interop. StringsClass and SystemInfoPropertiesClass each expose a count, an indexer keyed by an
 * object, and a GetEnumerator with dispatch id -4, so C# foreach can walk the native collection.
 * SystemInfoPropertiesClass also exposes the COM enumerator-style Next, Reset, Skip and Clone.
 * StreamingUploadSupportClass exposes a single Next call that takes a payload.
 */
namespace AlraLios.Enterprise.Internal{
    
    /// <summary>
    /// FRestricted and FHidden keep this class out of type-library browsers and late-bound
    /// scripting, so it is meant to be reached from code rather than created from scripts.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FRestricted | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("92FD0751-4C2F-4056-BCD3-12A7A3B09C47")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class StreamingUploadSupportClass : ISStreamingUploadSupport, StreamingUploadSupport {
        
        
/// <summary>
/// Marshaling the object as UnmanagedType.Struct passes it as a VARIANT, so the COM side decides
/// which payload types it accepts. The int result comes straight from the native method.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
public virtual extern int Next([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bytes) ;
    }
    
    /// <summary>
    /// ClassInterfaceType.None means no automatic class interface is generated. Callers reach
    /// members through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("50F09F99-A131-4E1D-B883-0ED91E53379D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class StringsClass : ISStringEnum, Strings, System.Collections.IEnumerable {
public virtual extern int Count { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
/// <summary>
/// The index is passed as a VARIANT, so the native object decides which index kinds it accepts and
/// what happens when an index is out of range.
/// </summary>
public virtual extern string this[object index] { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        
/// <summary>
/// The string crosses to COM as a BSTR. A failing HRESULT surfaces as a managed exception because
/// the signature returns void.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(2)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
public virtual extern void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrString) ;
        
/// <summary>
/// Dispatch id -4 is the standard new-enumerator id. The custom marshaler wraps the native
/// IEnumVARIANT as an IEnumerator, which is what makes the IEnumerable implementation work.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(-4)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Ve" +
    "rsion=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
public virtual extern System.Collections.IEnumerator GetEnumerator() ;
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("2FFF52C8-CA7F-4509-B1CA-1D5C8C00707C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class SystemInfoPropertiesClass : ISSystemInfoProperties, SystemInfoProperties, System.Collections.IEnumerable {
/// <summary>
/// Count is read from the native collection on each access.
/// </summary>
public virtual extern int Count { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
/// <summary>
/// Items come back as interface pointers, so each element is a COM object rather than a copied
/// value.
/// </summary>
public virtual extern ISSystemInfoProperty this[object index] { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        
        
/// <summary>
/// The requested count goes in, and both the item and the number actually returned come back
/// through out parameters. Callers should read NumberReturned rather than assume the request was
/// met.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743808)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
public virtual extern void Next([System.Runtime.InteropServices.In()] int NumRequested, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SystemInfoProperty PPItems, out int NumberReturned) ;
        
/// <summary>
/// Reset, Skip and Next act on the enumeration position held by this COM object, so they must be
/// called on the same instance.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743809)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
public virtual extern void Reset() ;
        
/// <summary>
/// Skip advances that position by NumProps without returning items.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743810)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
public virtual extern void Skip([System.Runtime.InteropServices.In()] int NumProps) ;
        
/// <summary>
/// Clone hands back a separate SystemInfoProperties interface pointer obtained from the native
/// object.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(1610743811)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
public virtual extern SystemInfoProperties Clone() ;
        
/// <summary>
/// This enumerator uses the same new-enumerator id and marshaler as the one on StringsClass.
/// </summary>
[System.Runtime.InteropServices.DispIdAttribute(-4)]
[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Ve" +
    "rsion=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
public virtual extern System.Collections.IEnumerator GetEnumerator() ;
    }
}
