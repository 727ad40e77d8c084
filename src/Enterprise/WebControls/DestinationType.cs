/*
 * Byte-backed public enum of destination kinds; DefaultEnterprise is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum DestinationType : byte
	{
		DefaultEnterprise,
		DefaultInbox,
		DefaultFile,
		DefaultFtp,
		DefaultEmail,
		SpecificInbox,
		SpecificFile,
		SpecificFtp,
		SpecificEmail
	}
}
