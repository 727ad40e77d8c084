/*
 * Declares a dual COM interface, so Check can be called early-bound through the vtable or
 * late-bound through IDispatch as DispId 1.
 */
namespace AlraLios.ReportAppServer.Controllers
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[GuidAttribute("D15A410A-CD51-4f11-80BD-C25452D2C1D5")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISCRConditionFormulaController
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Check([MarshalAs(UnmanagedType.Interface), In()] AlraLios.ReportAppServer.ReportDefModel.ConditionFormula ConditionFormula);
	}
}
