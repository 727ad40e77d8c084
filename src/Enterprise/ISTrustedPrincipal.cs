namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for ISTrustedPrincipal.
	/// </summary>
		public interface ISTrustedPrincipal
		{
		/// <summary>
		/// Name and CMSName are fixed once CreateTrustedPrincipal builds the principal; neither has
		/// a setter.
		/// </summary>
		string Name { get; }
		
		string CMSName { get; }
	}
}
