/*
 * Exposes a COM cube-definition controller to .NET as a ComImport coclass. Every method is extern
 * with InternalCall, so there is no managed body, and the runtime forwards each call to the COM
 * object through the interface that method implements. ClassInterface None means no class
 * interface is produced, so clients reach the members through ISCRCubeDefController or
 * CubeDefController. ComSourceInterfaces ties _ISCRCubeDefControllerEvents to the _Event
 * interface, so managed handlers can subscribe to its events. The methods add, remove, rename,
 * find and modify measures, dimensions and hierarchy levels, and each carries a DispId that
 * late-bound callers use as its dispatch number.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// CoClass CubeDefController wraps interface ISCRCubeDefController.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("C0064C98-1793-4F86-8A59-6CC88A903EFF"), ComSourceInterfaces(typeof(_ISCRCubeDefControllerEvents))]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
	public class CubeDefControllerClass : ISCRCubeDefController, CubeDefController, _ISCRCubeDefControllerEvents_Event
	{
		/// <summary>
		/// FHidden keeps this out of type-library browsers, and its dispatch number is 2. The
		/// argument goes across as a raw IUnknown pointer, so this layer accepts any COM-visible
		/// object without a type check.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Advise([MarshalAs(UnmanagedType.IUnknown)] object pVal);
		/// <summary>
		/// Same shape as Advise under dispatch number 3: hidden and taking an untyped IUnknown.
		/// Nothing in this wrapper checks the argument against objects passed to Advise earlier.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(3)]
		public virtual extern void Unadvise([MarshalAs(UnmanagedType.IUnknown)] object pVal);
		/// <summary>
		/// Hidden method with dispatch number 6. It passes a DataDefinition as a COM interface
		/// pointer and returns the bool the COM object yields, adding no logic of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(6)]
		public virtual extern bool Fix([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.DataDefinition pDataDefinition);
		/// <summary>
		/// This and the next method use dispatch numbers 7 and 8. Each takes an ISCRField interface
		/// and returns a bool, and the managed side keeps no state from either call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern bool CanUseAsMeasureField([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern bool CanUseAsHierarchyLevelField([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
		/// <summary>
		/// The field travels as an interface pointer and the summary operation as a
		/// CrSummaryOperationEnum value, with no managed validation of either. The returned int
		/// comes straight from the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern int AddMeasure([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.ISCRField Field, [In] AlraLios.ReportAppServer.DataDefModel.CrSummaryOperationEnum SummaryOperation);
		/// <summary>
		/// Index is a plain int passed through as it is. No bounds check happens in managed code,
		/// so only the COM object decides what an out-of-range value does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern void RemoveMeasure([In] int Index);
		/// <summary>
		/// Adds a dimension from a HierarchyLevel object, while the next method (dispatch 12) takes
		/// an ISCRField instead. Both return an int from the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern int AddDimension([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.HierarchyLevel HierarchyLevel);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(12)]
		public virtual extern int AddDimensionByField([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern void RemoveDimension([In] int Index);
		/// <summary>
		/// AtLevel is an unchecked int sent alongside the Dimension. The ByField variant below
		/// differs only in taking an ISCRField in place of a HierarchyLevel.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(14)]
		public virtual extern int AddHierarchyLevel([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] int AtLevel, [MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.HierarchyLevel HierarchyLevel);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(15)]
		public virtual extern int AddHierarchyLevelByField([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] int AtLevel, [MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(16)]
		public virtual extern void RemoveHierarchyLevel([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] int AtLevel);
		/// <summary>
		/// The rename methods at dispatch 17 to 19 send NewName as a BSTR. A null managed string is
		/// marshalled as a null BSTR rather than being rejected here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(17)]
		public virtual extern void ModifyMeasureName([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Measure Measure, [MarshalAs(UnmanagedType.BStr), In] string NewName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(18)]
		public virtual extern void ModifyDimensionName([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [MarshalAs(UnmanagedType.BStr), In] string NewName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(19)]
		public virtual extern void ModifyHierarchyLevelName([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] int AtLevel, [MarshalAs(UnmanagedType.BStr), In] string NewName);
		/// <summary>
		/// Sends a bool flag and a BSTR name together in one call under dispatch number 20.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(20)]
		public virtual extern void ModifyHierarchyLevelAll([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] bool HasLevelAll, [MarshalAs(UnmanagedType.BStr), In] string NewLevelAllName);
		/// <summary>
		/// The add and remove date-time option calls (dispatch 21 and 22) share one signature: a
		/// Dimension plus a CrDateHierarchyOptionsEnum value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(21)]
		public virtual extern void AddDimensionDateTimeOptions([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] AlraLios.ReportAppServer.CubeDefModel.CrDateHierarchyOptionsEnum options);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(22)]
		public virtual extern void RemoveDimensionDateTimeOptions([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] AlraLios.ReportAppServer.CubeDefModel.CrDateHierarchyOptionsEnum options);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(23)]
		public virtual extern void ModifyMeasureOperation([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Measure Measure, [In] AlraLios.ReportAppServer.DataDefModel.CrSummaryOperationEnum SummaryOperation);
		/// <summary>
		/// The find methods at dispatch 24 to 30 each return an int from the COM object. Those
		/// ending in ByName send the name as a BSTR, while the others pass model objects or an
		/// options enum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(24)]
		public virtual extern int FindMeasure([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Measure Measure);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(25)]
		public virtual extern int FindMeasureByName([MarshalAs(UnmanagedType.BStr), In] string MeasureName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(26)]
		public virtual extern int FindDimension([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(27)]
		public virtual extern int FindDimensionByName([MarshalAs(UnmanagedType.BStr), In] string DimensionName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(28)]
		public virtual extern int FindHierarchyLevel([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.HierarchyLevel HierarchyLevel);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(29)]
		public virtual extern int FindDateTimeHierarchyLevel([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [In] AlraLios.ReportAppServer.CubeDefModel.CrDateHierarchyOptionsEnum options);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(30)]
		public virtual extern int FindHierarchyLevelByName([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.CubeDefModel.Dimension Dimension, [MarshalAs(UnmanagedType.BStr), In] string HieraracyLevelName);
		/// <summary>
		/// This is the only method here whose return is marked BStr, so the COM string comes back
		/// as a managed string. Its argument order, operation first and field second, is the
		/// reverse of AddMeasure.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(31)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string MakeMeasureDefaultName([In] AlraLios.ReportAppServer.DataDefModel.CrSummaryOperationEnum SummaryOperation, [MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
		/// <summary>
		/// Takes a whole DataDefinition under the last dispatch number, 32, and returns void, so
		/// the caller gets no index or status value back from this call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(32)]
		public virtual extern void MakeDefaultCubeDefinition([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.DataDefinition DataDefinition);
	}
}
