/*
 * Declares the authentication enum used by SmtpOptions and the dual COM interface for the
 * attachments collection. The runtime maps each interface member to a vtable slot by declaration
 * order, and its DispId serves late-bound calls. The hidden enumeration members come first,
 * followed by GetEnumerator, Add and Delete. Count and the indexer appear last.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace AlraLios.Enterprise.Dest.Internal
{
	/// <summary>
	/// SmtpOptions.SMTPAuthentication exposes these values directly, so the numbers must match
	/// those the COM object expects.
	/// </summary>
	public enum CeAuthentication 
	{
		ceAuthNone = 0, 
		ceAuthPlain = 1, 
		ceAuthLogin = 2, 
	} 

	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("5AEA9D5F-4588-4939-8AD7-BBBE7ADF5842")]
	public interface ISAttachments : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out Attachment Attachments, out int NumberReturned);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(1610743810)]
		void Skip([In] int NumProps);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Attachments Clone();

		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator so that this declaration carries the
		/// dispatch id and marshaler that convert the COM enumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Attachment Add([In, MarshalAs(UnmanagedType.BStr)] string MimeType, [In, MarshalAs(UnmanagedType.BStr)] string EmbedName);

		/// <summary>
		/// The index object is marshaled as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		/// <summary>
		/// Declared last because declaration order fixes vtable slots, so adding or moving members
		/// above it shifts every call. The index object goes through unchanged.
		/// </summary>
		AlraLios.Enterprise.Dest.Internal.ISAttachment this[object p0] { get; }
	}
}
