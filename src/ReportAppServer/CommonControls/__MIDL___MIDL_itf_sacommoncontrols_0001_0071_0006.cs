/*
 * COM dispatch IDs for getting a list and an image, counting up from the 5000 base.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
	using System.Runtime.InteropServices;

	[TypeLibType(16)]
	public enum __MIDL___MIDL_itf_sacommoncontrols_0001_0071_0006
	{
		DISPID_VLI_BASE = 5000,
		DISPID_VLI_GETLIST = 5001,
		DISPID_VLI_GETIMAGE = 5002
	}
}
