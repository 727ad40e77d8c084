/*
 * Binds a managed class to a COM coclass by its GUID, so each member call on a FilesClass goes
 * straight to the unmanaged object. No member has a managed body; the runtime supplies each one
 * through the extern declarations. Items are read through Count, the indexer or the enumerator
 * members, and changed through the Add, Delete and Append members. Their arguments marshal as COM
 * types: VARIANT for object, BSTR for string, and interface pointers for the file types. The ML
 * and encrypted members take a locale string ahead of the arguments of Add or Delete.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	/// <summary>
	/// No class interface is generated, so COM clients reach this object only through the
	/// interfaces listed. Creating an instance asks COM for the coclass with this GUID and throws a
	/// COMException if it is not registered.
	/// </summary>
	[ComImport]
	[Guid("BFA279B1-D287-46EF-B1FE-3AC0BB91AC8C")]
	[ClassInterface(ClassInterfaceType.None)]
	public class FilesClass : ISFiles, AlraLios.Enterprise.Internal.Files, System.Collections.IEnumerable
	{
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		public virtual extern AlraLios.Enterprise.CeLocale Locale { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// The index travels as a VARIANT, so the COM object decides which kinds of value it
		/// accepts and what happens on an out-of-range one.
		/// </summary>
		public virtual extern AlraLios.Enterprise.Internal.ISFile this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// TypeLibFunc(65) combines the restricted and hidden flags. A foreach over this class goes
		/// through GetEnumerator, not through Next, Reset and Skip.
		/// </summary>
		[DispId(1)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out AlraLios.Enterprise.Internal.File ppFiles, out int NumReturned);

		[DispId(2)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Reset();

		[DispId(3)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Skip([In] int NumFiles);

		[DispId(4)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files Clone();

		/// <summary>
		/// Dispatch ID -4 marks the standard new-enumerator member. The custom marshaler wraps the
		/// returned COM enumerator as an IEnumerator so foreach can walk the files.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// When NthFile is omitted the call passes 1. An omitted OptionalInfo reaches the COM side
		/// as a missing VARIANT rather than as null. LocalData is also sent as a VARIANT, so the
		/// COM object decides which kinds it accepts.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.File Add([In] [MarshalAs(UnmanagedType.Struct)] object LocalData, [In] [Optional] [DefaultParameterValue(1)] int NthFile, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object OptionalInfo);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Delete([In] [MarshalAs(UnmanagedType.Struct)] object FileToDelete);

		/// <summary>
		/// Both Append members pair an int index with the data to add: a file interface pointer
		/// here, and a VARIANT in AppendStream.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AppendFile([In] int fileIndex, [In] [MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.File pFileToAppend);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void AppendStream([In] int fileIndex, [In] [MarshalAs(UnmanagedType.Struct)] object vtStreamData);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.File AddML([In] [MarshalAs(UnmanagedType.BStr)] string Locale, [In] [MarshalAs(UnmanagedType.Struct)] object LocalData, [In] [Optional] [DefaultParameterValue(1)] int NthFile, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object OptionalInfo);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DeleteML([In] [MarshalAs(UnmanagedType.BStr)] string Locale, [In] [MarshalAs(UnmanagedType.Struct)] object FileToDelete);

		/// <summary>
		/// The defaults match AddML: 1 for an omitted NthFile and a missing VARIANT for an omitted
		/// OptionalInfo.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.File AddEncryptedFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] [MarshalAs(UnmanagedType.Struct)] object LocalData, [In] [Optional] [DefaultParameterValue(1)] int NthFile, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object OptionalInfo);

	}


}
