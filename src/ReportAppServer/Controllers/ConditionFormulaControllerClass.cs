/*
 * Declares a COM-imported class whose one method, Check, passes a condition formula to the COM
 * object and returns that object's answer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("FB81B19E-D555-4161-A160-3F65CA5A128D")]
	public class ConditionFormulaControllerClass : ISCRConditionFormulaController, ConditionFormulaController	{
		#region Interface ConditionFormulaController

		/// <summary>
		/// The COM runtime supplies the body, and the BStr it returns becomes a managed string.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Check([In, MarshalAs(UnmanagedType.Interface)] ConditionFormula ConditionFormula);

		#endregion
	}
}
