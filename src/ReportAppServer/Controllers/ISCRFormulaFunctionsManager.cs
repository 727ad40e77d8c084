/*
 * Declares a hidden COM dual interface with one call, which returns the formula function catalog
 * for the syntax given as an enum value.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.DataDefModel;

    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport, Guid("1fce07fe-4a7b-404c-8436-72a3b981bac1")]
    public interface ISCRFormulaFunctionsManager
    {
        [DispId(1)]
        FormulaFunctionCatalog GetCatalog([In] CrFormulaSyntaxEnum FormulaSyntax);
    }
}
