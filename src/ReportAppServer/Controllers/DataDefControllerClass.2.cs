/*
 * Provides a managed binding for a COM-created controller over a report's data definition. Every
 * member is an extern with InternalCall, so the runtime forwards each call to the underlying COM
 * object instead of running managed code. The getters hand out separate sub-controllers for
 * databases, groups, formulas, parameters, filters, result fields and running totals, so each area
 * is edited through its own controller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// Because of ComImport and the Guid, constructing this class asks COM to create the object
	/// under that class id. ClassInterfaceType.None means no class interface is generated, so calls
	/// go through the implemented interfaces. ComSourceInterfaces names the event interface, which
	/// lets the _Event interface surface its events as .NET events.
	/// </summary>
	[ComImport]
	[Guid("BAAF1689-051C-4917-88D2-32821C681422")]
	[ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRDataDefControllerEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DataDefControllerClass : ISCRDataDefController, DataDefController, _ISCRDataDefControllerEvents_Event
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall), DispId(110), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
		/// <summary>
		/// FHidden only hides the member from type-library browsers. DispId 4 is the id that
		/// late-bound IDispatch callers use, and these ids need not follow the order of
		/// declaration.
		/// </summary>
		[DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginTransaction();
		[DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void EndTransaction();
		/// <summary>
		/// The formula text is passed as a BSTR, and the matching field comes back as an interface
		/// pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(112)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISCRField FindFieldByFormulaForm([In, MarshalAs(UnmanagedType.BStr)] string bsFormulaForm);
		[DispId(100), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetData([In] bool bClientOnly);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(111), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Unadvise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
		/// <summary>
		/// Both the definition and the bClientOnly flag are in-parameters, and no result is
		/// returned to the caller.
		/// </summary>
		[DispId(101), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateData([MarshalAs(UnmanagedType.Interface), In] DataDefinition pDataDefinition, [In] bool bClientOnly);
		public virtual extern DataDefinition DataDefinition { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern DatabaseController DatabaseController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern GroupController GroupController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern FormulaFieldController FormulaFieldController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern ParameterFieldController ParameterFieldController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The record, group and saved-data filters each have their own getter but share the
		/// FilterController type, so one filter controller surface serves all three.
		/// </summary>
		public virtual extern FilterController RecordFilterController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern FilterController GroupFilterController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern FilterController SavedDataFilterController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern ResultFieldController ResultFieldController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public virtual extern RunningTotalFieldController RunningTotalFieldController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
