/*
 * Declares a dual COM interface for editing a filter item by item or as a whole. Items are added,
 * removed, moved and replaced by int index, Modify swaps in a whole Filter, and the formula text
 * is read or set as a BSTR. The managed side holds no state, and each member forwards straight to
 * the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComImport]
	[Guid("3AC68B80-BA24-41D3-877E-AC4874E57935")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISCRFilterController
	{
		/// <summary>
		/// AddItem is the only public item edit that returns a value, an int. The others return
		/// void.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		int AddItem([In] int IndexToAdd, [In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRFilterItem FilterItem);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void RemoveItem([In] int IndexToRemove);
		
		/// <summary>
		/// This hidden form of RemoveItem also takes a bool Repair and returns an int, while
		/// RemoveItem returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		int RemoveItemEx([In] int IndexToRemove, [In] bool Repair);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void MoveItem([In] int IndexToMoveFrom, [In] int IndexToMoveTo);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void ModifyItem([In] int IndexToModify, [In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRFilterItem NewFilterItem);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Modify([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Filter NewFilter);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		bool CanFilterOn([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFormulaText();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void SetFormulaText([In][MarshalAs(UnmanagedType.BStr)] string newText);
	}
}
