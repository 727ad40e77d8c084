/*
 * Declares a COM interface with one string property, read and written as a BSTR through dispatch
 * id 100.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport binds calls to the existing COM interface with this Guid; both accessors use
	/// dispatch id 100, since 0x64 equals 100.
	/// </summary>
	[ComImport, TypeLibType(4160), Guid("0dc6901e-b283-4d85-bce0-22a1e49529d7")]
	internal interface ISHyperlinkBase
	{
		// Properties
		[DispId(100)]
		string Hyperlink { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x64)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(100)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
	}
}
