/*
 * Wraps a COM data-condition-formula controller with a single extern method, Check, which the
 * runtime forwards to the COM object. Check returns the COM BSTR result as a managed string.
 * Unlike the other controller classes here, this one declares no event source.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// CoClass DataConditionFormulaController wraps interface ISCRDataConditionFormulaController.
	/// </summary>
	[ComImport, Guid("E88311A3-1DBA-45C2-8CAA-A6B5BC06BEB8"), ClassInterface(ClassInterfaceType.None)]
	public class DataConditionFormulaControllerClass : ISCRDataConditionFormulaController, DataConditionFormulaController
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Check([MarshalAs(UnmanagedType.Interface), In] AlraLios.ReportAppServer.DataDefModel.DataConditionFormula DataConditionFormula);
	}
}
