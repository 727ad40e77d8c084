/*
 * Declares a COM interface that stores a formula string for each docKind string. GetFormula reads
 * the formula, SetFormula writes it and RemoveFormula drops the entry for that kind, and every
 * string crosses as a BSTR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.Desktop;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("557C170C-EB8D-4C6C-8D20-2BBAE888A54C"), TypeLibType((short)4160)]
	public interface ISProfileValue
	{
		/// <summary>
		/// Dispatch ids begin at 3 here, and ids 1 and 2 are not declared on this interface.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFormula([In, MarshalAs(UnmanagedType.BStr)] string docKind);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		void SetFormula([In, MarshalAs(UnmanagedType.BStr)] string docKind, [MarshalAs(UnmanagedType.BStr), In] string Formula);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void RemoveFormula([MarshalAs(UnmanagedType.BStr), In] string docKind);
	} 
}
