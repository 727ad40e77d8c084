/*
 * Integer codes for the members of a subreport client document, with explicit values where the
 * sequence jumps.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{


	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("6D4E5732-0EB6-4702-BCE2-B1CA23B1C1BF")]
	public enum DISPID_ISCRSubreportClientDocumentEnum
	{
		DISPID_SubreportClientDocument_UndoManager = 16,
		/// <summary>
		/// The explicit 19 skips 17 and 18. Later members count up from here, so DataDefController
		/// is 20 and SubreportLocation ends at 33.
		/// </summary>
		DISPID_SubreportClientDocument_Name = 19,
		DISPID_SubreportClientDocument_DataDefController,
		DISPID_SubreportClientDocument_DatabaseController,
		DISPID_SubreportClientDocument_RowsetController,
		DISPID_SubreportClientDocument_ReportDefController,
		DISPID_SubreportClientDocument_SearchController,
		DISPID_SubreportClientDocument_PrintOutputController,
		DISPID_SubreportClientDocument_Document,
		DISPID_SubreportClientDocument_ReportOptions,
		DISPID_SubreportClientDocument_ModifyReportOptions,
		DISPID_SubreportClientDocument_SubreportLinks,
		DISPID_SubreportClientDocument_EnableOnDemand,
		DISPID_SubreportClientDocument_IsImported,
		DISPID_SubreportClientDocument_EnableReimport,
		DISPID_SubreportClientDocument_SubreportLocation
	}
}
