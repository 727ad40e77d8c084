/*
 * Declares the COM interface for one recent document, giving its integer ID, last-access DateTime
 * and kind as a BSTR through dispatch ids 1 to 3.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("CB3A9E7A-E639-49B5-9412-50D8DF130DCB"), TypeLibType((short)4160)]
	public interface ISRecentDocument
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		int GetID();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		DateTime GetLastAccessed();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetKind();
	} 
}
