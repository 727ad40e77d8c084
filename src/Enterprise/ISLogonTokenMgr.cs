/*
 * Creates and releases string tokens; each create method takes a client computer name, a validity
 * span and a logon count.
 */
namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for ISLogonTokenMgr.
	/// </summary>
	public interface ISLogonTokenMgr
	{
		string CreateLogonTokenEx(string clientComputerName, int validMinutes, int validNumOfLogons);
		
		void ReleaseToken(string inToken);
		
		/// <summary>
		/// Validity here is given in days, not minutes.
		/// </summary>
		string CreateWCAToken(string clientComputerName, int validDays, int validNumOfLogons);
		
		string CreateWCATokenEx(string clientComputerName, int validMinutes, int validNumOfLogons);
		
		string DefaultToken { get; }
	}
}
