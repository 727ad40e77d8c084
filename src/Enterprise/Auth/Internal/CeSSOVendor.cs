namespace AlraLios.Enterprise.Auth.Internal
{
	/// <summary>
	/// Summary description for CeSSOVendor.
	/// </summary>
	public enum CeSSOVendor
	{
		/// <summary>
		/// The public CeSSOVendor is cast from this by integer value, so keep the order matching.
		/// </summary>
		ceNoSSO,
		ceSiteMinder
	}
}
