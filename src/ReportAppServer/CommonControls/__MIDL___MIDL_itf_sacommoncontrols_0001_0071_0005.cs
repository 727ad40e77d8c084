/*
 * COM dispatch IDs for a link's from and to fields and tables and its arrow direction, counting up
 * from 3000.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
	using System.Runtime.InteropServices;

	[TypeLibType(16)]
	public enum __MIDL___MIDL_itf_sacommoncontrols_0001_0071_0005
	{
		DISPID_VLL_BASE = 3000,
		DISPID_VLL_FROMFIELD = 3001,
		DISPID_VLL_TOFIELD = 3002,
		DISPID_VLL_ARROWDIRECTION = 3003,
		DISPID_VLL_FROMTABLE = 3004,
		DISPID_VLL_TOTABLE = 3005
	}
}
