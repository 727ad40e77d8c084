namespace AlraLios.Enterprise.Auth.Internal
{
	/// <summary>
	/// Summary description for CeAuthType.
	/// </summary>
	public enum CeAuthType
	{
		/// <summary>
		/// The public CeAuthType is cast from this by integer value, so keep the order matching.
		/// </summary>
		ceBASIC,
		ceSSL,
		ceCCA_SSL
	}
}
