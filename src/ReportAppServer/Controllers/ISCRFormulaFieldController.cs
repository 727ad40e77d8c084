/*
 * Declares the COM dual interface for adding, removing, replacing and syntax-checking formula
 * fields. Early-bound calls go through vtable slots in declaration order, and late-bound calls go
 * through the DispIds, so members may be neither reordered nor renumbered.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.DataDefModel;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("88df5674-092a-4d40-8a48-193b3d4790d7"), ComImport]
    public interface ISCRFormulaFieldController
    {
        [DispId(1)]
        int Add([MarshalAs(UnmanagedType.Interface), In] FormulaField FormulaField);
        [DispId(2)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object FormulaField);
        [DispId(3)]
        void Modify([MarshalAs(UnmanagedType.Struct), In] object OldFormulaField, [MarshalAs(UnmanagedType.Interface), In] FormulaField NewFormulaField);
        [DispId(4)]
        string Check([MarshalAs(UnmanagedType.Interface), In] FormulaField FormulaField);
        [DispId(5)]
        bool CanSupportSyntax([In] CrFormulaSyntaxEnum FormulaSyntax);
        [DispId(6)]
        int AddByName([MarshalAs(UnmanagedType.BStr), In] string formulaName, [MarshalAs(UnmanagedType.BStr), In] string formulaText, [In] CrFormulaSyntaxEnum FormulaSyntax);
    }
}
