/*
 * Lists two alias kinds, info and third party, numbered 0 and 1 by default.
 */
using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;


namespace AlraLios.Enterprise.Desktop.Internal
{
	public enum CeAlias
	{
		ceAliasInfo,
		ceAliasThirdParty
	} 
}
