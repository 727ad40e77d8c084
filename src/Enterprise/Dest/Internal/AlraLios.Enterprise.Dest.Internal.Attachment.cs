/*
 * Declares the COM-imported class for the attachments collection. Its extern members carry
 * InternalCall, so the runtime dispatches each call to the underlying COM object. The hidden
 * members Next, Reset, Skip and Clone mirror the COM enumeration methods. GetEnumerator, at
 * dispatch id -4, turns the collection's COM enumerator into a managed IEnumerator through the
 * custom marshaler. Add and Delete change the collection's contents.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace AlraLios.Enterprise.Dest.Internal
{
  
  /// <summary>
  /// Because of ComImport, creating this class with new asks COM for the class registered under
  /// this Guid. ClassInterfaceType.None means only the listed interfaces are exposed.
  /// </summary>
  [ComImport, ClassInterface(ClassInterfaceType.None), Guid("32A2E701-4977-4B90-85F5-C68E529F384C")]
  public class AttachmentsClass : ISAttachments, Attachments, IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743808)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out Attachment Attachments, out int NumberReturned);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610743809)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    public virtual extern void Reset();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    [DispId(1610743810)]
    public virtual extern void Skip([In] int NumProps);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Attachments Clone();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();

    /// <summary>
    /// Both strings are marshaled as BSTRs, and the new attachment comes back as a COM interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Attachment Add([In, MarshalAs(UnmanagedType.BStr)] string MimeType, [In, MarshalAs(UnmanagedType.BStr)] string EmbedName);

    /// <summary>
    /// UnmanagedType.Struct marshals the index object as a VARIANT, so either a number or a string
    /// can be passed through.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
  }
}
