/*
 * Declares the COM interface for one recent search, returning its query term as a BSTR (dispatch
 * id 1) and its last-searched DateTime (id 2).
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("123131DB-B85D-44F2-83A8-BB57D9FD4FBD"), TypeLibType((short)4160)]
	public interface ISRecentSearchString
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
        string GetQueryTerm();
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		DateTime GetLastSearched();
	}
}
