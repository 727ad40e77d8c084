/*
 * COM dispatch IDs for a field's ID and name, counting up from the 1000 base.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
	using System.Runtime.InteropServices;

	[TypeLibType(16)]
	public enum __MIDL___MIDL_itf_sacommoncontrols_0001_0071_0003
	{
		DISPID_VLF_BASE = 1000,
		DISPID_VLF_FIELDID = 1001,
		DISPID_VLF_FIELDNAME = 1002
	}
}
