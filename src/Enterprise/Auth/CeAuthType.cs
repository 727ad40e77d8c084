namespace AlraLios.Enterprise.Auth
{
	/// <summary>
	/// Summary description for CeAuthType.
	/// </summary>
	public enum CeAuthType
	{
		/// <summary>
		/// Members map to Internal.CeAuthType by integer value, so keep both in the same order.
		/// </summary>
		ceBASIC,
		ceSSL,
		ceCCA_SSL
	}
}
