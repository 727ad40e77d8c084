/*
 * Declares a dual COM list interface whose entries are added as BSTRs and removed by integer ID.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;

	[ComImport, Guid("D0989E83-B881-42AD-931A-78A115BEAF48"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IStringProps {
		[DispId(0x60020000)]
		void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
		[DispId(0x60020001)]
		void Remove([In] int lID);
	}
}
