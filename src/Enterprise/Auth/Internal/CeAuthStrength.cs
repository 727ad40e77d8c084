namespace AlraLios.Enterprise.Auth.Internal
{
	/// <summary>
	/// Summary description for CeAuthStrength.
	/// </summary>
	public enum CeAuthStrength
	{
		/// <summary>
		/// The public CeAuthStrength is cast from this by integer value, so keep the order
		/// matching.
		/// </summary>
		ceWEAK,
		ceCERT,
		ceCNCHECK,
		ceNONE
	}
}
