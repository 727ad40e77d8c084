/*
 * COM dispatch IDs for a collection interface; only the count ID is offset from its 10000 base.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
	using System.Runtime.InteropServices;

	[TypeLibType(16)]
	public enum __MIDL___MIDL_itf_sacommoncontrols_0001_0068_0001
	{
		DISPID_FREC_BASE = 10000,
		DISPID_FREC_COUNT = 10001,
		/// <summary>
		/// -4 and 0 are the standard COM IDs for the enumerator and the default member.
		/// </summary>
		DISPID_FREC__NEWENUM = -4,
		DISPID_FREC_ITEM = 0
	}
}
