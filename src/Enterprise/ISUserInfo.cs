/*
 * Declares per-user settings and account data: read-write locale, time zone and preferred viewing
 * locale, secondary credentials and profile strings stored and fetched by string name, read-only
 * identity fields such as name, id and CUID, and a password change that takes the old password
 * first and the new one as theValue.
 */
using System;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for ISUserInfo.
	/// </summary>
		public interface ISUserInfo
		{
		AlraLios.Enterprise.CeLocale Locale
		{
			get;
			set;
		}

		AlraLios.Enterprise.CeTimeZone TimeZone
		{
			get;
			set;
		}

		AlraLios.Enterprise.CeLocale PreferredViewingLocale
		{
			get;
			set;
		}

		void RemovePreferredViewingLocale();
		
		string GetSecondaryCredential(string name);
		
		void SetSecondaryCredential(string name, string theValue);
		
		string GetProfileString(string propertyName);
		
		void SetProfileString(string propertyName, string theValue);
		
		string UserName { get; }
		
		string UserDesc { get; }
		
		int UserId { get; }
		
		string AuthenMethod { get; }
		
		int PasswordExpiry { get; }
		
		void SetPassword(string oldPassword, string theValue);
		
		int GetPersonalObjectId(string kind);
		
		string UserCUID { get; }
	}
}
