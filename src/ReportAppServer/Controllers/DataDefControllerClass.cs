/*
 * Wraps a COM data-definition controller as a creatable (FCanCreate) ComImport coclass. Every
 * method is extern, so the runtime forwards each call to the COM object, and
 * _ISCRDataDefControllerEvents events reach managed code through the _Event interface. The
 * dispatch numbers here are not consecutive: 4 and 5, then 100 and 101, then 110 to 112.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// CoClass DataDefController wraps interface ISCRDataDefController.
	/// </summary>
	[ComImport, Guid("C0A64343-26B9-4B80-80C3-9EDAEF1BBD62"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces(typeof(_ISCRDataDefControllerEvents)), ClassInterface(ClassInterfaceType.None)]
	public class DataDefControllerClass : ISCRDataDefController, DataDefController, _ISCRDataDefControllerEvents_Event
	{
		/// <summary>
		/// Advise and Unadvise take dispatch numbers 110 and 111 here, not 2 and 3 as in the other
		/// controllers. Both are hidden.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(110)]
		public virtual extern void Advise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(111)]
		public virtual extern void Unadvise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);
		/// <summary>
		/// Hidden, argument-free calls with dispatch numbers 4 and 5. The wrapper keeps no state
		/// between them.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void BeginTransaction();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void EndTransaction();
		/// <summary>
		/// bClientOnly is a managed bool passed straight through. ResetData and UpdateData are both
		/// hidden, and UpdateData also takes a DataDefinition interface.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(100)]
		public virtual extern void ResetData([In] bool bClientOnly);
		[DispId(101), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void UpdateData([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.DataDefinition pDataDefinition, [In] bool bClientOnly);
		/// <summary>
		/// This is the only method in the class without FHidden. The formula text goes across as a
		/// BSTR, and the result comes back as an ISCRField interface, or null if the COM object
		/// returns a null pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(112)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.ReportAppServer.DataDefModel.ISCRField FindFieldByFormulaForm([MarshalAs(UnmanagedType.BStr), In] string bsFormulaForm);
	}
}
