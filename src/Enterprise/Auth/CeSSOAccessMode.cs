namespace AlraLios.Enterprise.Auth
{
	/// <summary>
	/// Summary description for CeSSOAccessMode.
	/// </summary>
	public enum CeSSOAccessMode
	{
		/// <summary>
		/// Members map to Internal.CeSSOAccessMode by integer value, so keep both in the same
		/// order.
		/// </summary>
		ceNo_SSO,
		ceRoundRobin,
		ceFailover
	}
}
