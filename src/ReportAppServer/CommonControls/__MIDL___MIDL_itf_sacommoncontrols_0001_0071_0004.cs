/*
 * COM dispatch IDs for a table's ID, name, fields and TABLEDIM member, each one past the last from
 * 2000.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
	using System.Runtime.InteropServices;

	[TypeLibType(16)]
	public enum __MIDL___MIDL_itf_sacommoncontrols_0001_0071_0004
	{
		/// <summary>
		/// The bases step by thousands across these enums, so no two members share an ID.
		/// </summary>
		DISPID_VLT_BASE = 2000,
		DISPID_VLT_TABLEID = 2001,
		DISPID_VLT_TABLENAME = 2002,
		DISPID_VLT_TABLEFIELDS = 2003,
		DISPID_VLT_TABLEDIM = 2004
	}
}
