namespace AlraLios.Enterprise.Auth
{
	/// <summary>
	/// Summary description for CeAuthStrength.
	/// </summary>
	public enum CeAuthStrength
	{
		/// <summary>
		/// Members map to Internal.CeAuthStrength by integer value, so keep both in the same order.
		/// </summary>
		ceWEAK,
		ceCERT,
		ceCNCHECK,
		ceNONE
	}
}
