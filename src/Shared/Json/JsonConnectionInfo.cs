/*
 * Builds a JSON object that describes a table logon's connection. It holds the server and database
 * names, localized labels for the server, database, user and password fields, an ID built from the
 * logon, and the user ID when there is one. Create picks a default culture and calls the private
 * constructor, which writes every key through Set.
 */
using System;
using System.Globalization;
using System.Text;

namespace AlraLios.Shared.Json
{
	/// <summary>
	/// A class for working with TableLogOnInfo objects in JSON
	/// </summary>
	public class JsonConnectionInfo : JsonObject 
	{
		private static readonly String SERVER_ID = "serverID";
		private static readonly String SERVER = "server";
		private static readonly String SERVER_LABEL = "serverLabel";
		private static readonly String DB = "db";
		private static readonly String DB_LABEL = "dbLabel";
		private static readonly String USERNAME = "user";
		private static readonly String USERNAME_LABEL = "userLabel";
		private static readonly String PASSWORD_LABEL = "pwLabel";

		/// <summary>
		/// creates a new JsonConnectionInfo given a TableLogOnInfo
		/// </summary>
		public static JsonConnectionInfo Create(TableLogOnInfo logonInfo, CultureInfo locale, String id)
		{
			// A null locale falls back to en-US, so the label lookups always have a culture.
			if( locale == null )
				locale = CultureInfo.CreateSpecificCulture("en-US");
			return new JsonConnectionInfo(logonInfo, locale, id);
		}

		private JsonConnectionInfo(TableLogOnInfo logonInfo, CultureInfo locale, String id) 
		{
			ConnectionInfo connInfo = logonInfo.ConnectionInfo;
			
			String serverName = connInfo.ServerName;
			String serverLabel = SharedSys.GetString(locale, "ID_ServerName");
			
			String dbName = connInfo.DatabaseName;
			String dbLabel = SharedSys.GetString(locale, "ID_DatabaseName");
			
			String serverUserName = SharedSys.GetString(locale, "ID_UserId");
			String serverPassword = SharedSys.GetString(locale, "ID_Password");

			if( serverName == null )
				serverName = String.Empty;

			if( dbName == null )
				dbName = String.Empty;

			String idString = GetServerIDString(logonInfo, id);
			
			Set(SERVER_ID, idString);
			Set(SERVER, serverName);
			Set(SERVER_LABEL, serverLabel);
			Set(DB, dbName);
			Set(DB_LABEL, dbLabel);
			Set(USERNAME_LABEL, serverUserName);
			// Only the password label is written; no password value is put into the object.
			Set(PASSWORD_LABEL, serverPassword);
						
			String userID = connInfo.UserID;
			// The user key is left out entirely when the user ID is null, while null server and
			// database names are written as empty strings.
			if( userID != null)
				Set(USERNAME, userID);
		}

		/// <summary>
		/// Joins the server name, database name, report name and the given id, skipping null parts,
		/// then removes special characters. For example, server "srv", database "sales", no report
		/// name and id "1" give "srvsales1" before removal.
		/// </summary>
		public static String GetServerIDString (TableLogOnInfo logonInfo, String id) 
		{
			ConnectionInfo connInfo = logonInfo.ConnectionInfo; 
			
			String fullName = String.Empty;

			if( connInfo.ServerName != null)
				fullName += connInfo.ServerName;
			if( connInfo.DatabaseName != null)
				fullName += connInfo.DatabaseName;
			if( logonInfo.ReportName != null)
				fullName += logonInfo.ReportName;
			if( id != null)
				fullName += id;

			return SharedUtils.RemoveSpecialCharacters(fullName);
		}
	}
}
