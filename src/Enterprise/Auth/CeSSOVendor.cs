namespace AlraLios.Enterprise.Auth
{
	/// <summary>
	/// Summary description for CeSSOVendor.
	/// </summary>
	public enum CeSSOVendor
	{
		/// <summary>
		/// Members map to Internal.CeSSOVendor by integer value, so keep both in the same order.
		/// </summary>
		ceNoSSO,
		ceSiteMinder
	}
}
