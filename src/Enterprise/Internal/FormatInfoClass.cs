/*
 * Gives managed code a COM-backed object whose settings are read and written per document kind.
 * Most Get and Set members take a BSTR docKind and forward it unchanged. The
 * UseExportOptionsInReports pair and GetFormats take no kind at all. FormatString is the one
 * read-write property, while FormatInfoObject is read-only. Every member is an extern call that
 * the runtime resolves against the coclass named by the GUID.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[ComImport]
	[Guid("68C99E2F-2604-4067-9E05-EE979B75954E")]
	[ClassInterface(ClassInterfaceType.None)]
	public class FormatInfoClass : ISFormatInfo, AlraLios.Enterprise.Internal.FormatInfo
	{
		public virtual extern AlraLios.Enterprise.Internal.ISInfoObject FormatInfoObject { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		public virtual extern string FormatString { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetSourceDocumentKind();

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetSourceDocumentKind([In] [MarshalAs(UnmanagedType.BStr)] string srcDocKind);

		/// <summary>
		/// GetFormats takes no document kind and returns a single int. GetFormat instead returns
		/// the int for one kind, and SetFormat sends an int of that same form back.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetFormats();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetFormat([In] [MarshalAs(UnmanagedType.BStr)] string docKind);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetFormat([In] [MarshalAs(UnmanagedType.BStr)] string docKind, [In] int iFormat);

		/// <summary>
		/// The bool return and parameters carry no MarshalAs, so COM interop marshals them as
		/// VARIANT_BOOL.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool GetUseExportOptionsInReport([In] [MarshalAs(UnmanagedType.BStr)] string docKind);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetUseExportOptionsInReport([In] [MarshalAs(UnmanagedType.BStr)] string docKind, [In] bool bVal);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool GetUseExportOptionsInReports();

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetUseExportOptionsInReports([In] bool bVal);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.DocumentObjects GetSelectedDocumentObjects();

		/// <summary>
		/// Returns a late-bound IDispatch object together with a BSTR name that the COM side fills
		/// in. The object has no static type here, so using it needs a cast or late binding.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetCRFormatInterface([MarshalAs(UnmanagedType.BStr)] out string pstrInterfaceName);

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Properties GetProperties();

		/// <summary>
		/// Like the member above, this returns a bare IDispatch object typed only as object.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetFormatOptionsObject();
	}
}
