/*
 * Binds a COM-created controller for formula fields. A formula can be added either as a
 * FormulaField object or by name, text and syntax, and Check returns a BSTR string for a given
 * field. No event source is declared for this controller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("8B5B9D56-ACCC-4F4A-9360-3EE930A4F572")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class FormulaFieldControllerClass : ISCRFormulaFieldController, FormulaFieldController
	{
		// Methods
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern int Add([MarshalAs(UnmanagedType.Interface), In] FormulaField FormulaField);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern int AddByName([MarshalAs(UnmanagedType.BStr), In] string formulaName, [MarshalAs(UnmanagedType.BStr), In] string formulaText, [In] CrFormulaSyntaxEnum FormulaSyntax);
		/// <summary>
		/// Takes the same CrFormulaSyntaxEnum that AddByName accepts.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool CanSupportSyntax([In] CrFormulaSyntaxEnum FormulaSyntax);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)][return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Check([MarshalAs(UnmanagedType.Interface), In] FormulaField FormulaField);
		/// <summary>
		/// The field to remove, like the old field in Modify, is typed as a VARIANT object rather
		/// than a FormulaField interface. The replacement in Modify, however, must be a
		/// FormulaField.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In] object FormulaField);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void Modify([MarshalAs(UnmanagedType.Struct), In] object OldFormulaField, [MarshalAs(UnmanagedType.Interface), In] FormulaField NewFormulaField);
	}
}
