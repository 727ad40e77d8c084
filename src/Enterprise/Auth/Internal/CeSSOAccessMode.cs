namespace AlraLios.Enterprise.Auth.Internal
{
	/// <summary>
	/// Summary description for CeSSOAccessMode.
	/// </summary>
	public enum CeSSOAccessMode
	{
		/// <summary>
		/// The public CeSSOAccessMode is cast from this by integer value, so keep the order
		/// matching.
		/// </summary>
		ceNo_SSO,
		ceRoundRobin,
		ceFailover
	}
}
