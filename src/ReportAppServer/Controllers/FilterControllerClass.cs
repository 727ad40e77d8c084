/*
 * Binds a COM-created filter controller whose items are addressed by integer position. AddItem,
 * ModifyItem, RemoveItem and MoveItem all take indexes, while Modify replaces the whole Filter and
 * GetFormulaText and SetFormulaText treat the filter as text. No event source is declared, unlike
 * the data-definition and database controllers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("BE05E1B4-3764-49EA-AF3C-E7275FADE8F2")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class FilterControllerClass : ISCRFilterController, FilterController
	{
		// Methods
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int AddItem([In] int IndexToAdd, [MarshalAs(UnmanagedType.Interface), In] ISCRFilterItem FilterItem);
		/// <summary>
		/// Takes a field interface and returns the COM side's yes-or-no answer.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool CanFilterOn([MarshalAs(UnmanagedType.Interface), In] ISCRField Field);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetFormulaText();
		/// <summary>
		/// Both positions are plain ints, one for the source and one for the destination.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MoveItem([In] int IndexToMoveFrom, [In] int IndexToMoveTo);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Modify([In, MarshalAs(UnmanagedType.Interface)] Filter NewFilter);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ModifyItem([In] int IndexToModify, [MarshalAs(UnmanagedType.Interface), In] ISCRFilterItem NewFilterItem);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveItem([In] int IndexToRemove);
		/// <summary>
		/// Unlike RemoveItem, this is hidden, takes an extra Repair flag and returns an int.
		/// </summary>
		[DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int RemoveItemEx([In] int IndexToRemove, [In] bool Repair);
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetFormulaText([MarshalAs(UnmanagedType.BStr), In] string newText);
	}
}
