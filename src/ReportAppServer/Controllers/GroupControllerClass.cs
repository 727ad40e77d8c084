/*
 * Declares a COM-imported class whose members have no managed body: each is an extern
 * InternalCall, so the runtime forwards every call to the COM object behind it. The members edit a
 * set of groups. Add and AddByName insert at an index and return an int. Remove, Move and Modify
 * name the existing group through a VARIANT argument. CanGroupOn and FindGroup query by field.
 */
namespace AlraLios.ReportAppServer.Controllers
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The GUID is the CLSID used when this class is instantiated, and ClassInterfaceType.None
	/// means callers reach it only through the interfaces it implements.
	/// </summary>
	[GuidAttribute("29755734-2E75-4b97-8454-5E6D6DA9E2FC")]
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	public class GroupControllerClass : ISCRGroupController, GroupController
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern int Add([In()] int IndexToAdd, [MarshalAs(UnmanagedType.Interface), In()] AlraLios.ReportAppServer.DataDefModel.Group Group);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In()] object Group);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Move([MarshalAs(UnmanagedType.Struct), In()] object Group, [In()] int IndexToMoveTo);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Modify([MarshalAs(UnmanagedType.Struct), In()] object OldGroup, [MarshalAs(UnmanagedType.Interface), In()] AlraLios.ReportAppServer.DataDefModel.Group NewGroup);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern bool CanGroupOn([MarshalAs(UnmanagedType.Interface), In()] AlraLios.ReportAppServer.DataDefModel.ISCRField Field);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.ReportAppServer.DataDefModel.Group FindGroup([MarshalAs(UnmanagedType.Interface), In()] AlraLios.ReportAppServer.DataDefModel.ISCRField ConditionField);
		
		/// <summary>
		/// Callers that omit dateCondition pass crDateConditionDaily.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern int AddByName([In()] int IndexToAdd, [MarshalAs(UnmanagedType.BStr), In()] string fieldName, [In()] AlraLios.ReportAppServer.DataDefModel.CrDateConditionEnum dateCondition = AlraLios.ReportAppServer.DataDefModel.CrDateConditionEnum.crDateConditionDaily);
	}
}
