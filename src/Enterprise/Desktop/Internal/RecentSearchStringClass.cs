namespace AlraLios.Enterprise.Desktop.Internal
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;

	/// <summary>
	/// Wrapper for one recent search entry; both values are read-only.
	/// </summary>
	[Guid("200EA5E7-93FC-4060-B167-759555710EED"), ComImport, ClassInterface(ClassInterfaceType.None)]
	public class RecentSearchStringClass: ISRecentSearchString, RecentSearchString
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetQueryTerm();

		/// <summary>
		/// Time of the last search, marshaled from a COM date to DateTime.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DateTime GetLastSearched();
	}
}
