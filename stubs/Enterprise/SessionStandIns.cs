// Stand-ins for the enterprise platform's native client objects of the session layer (the COM
// classes behind 001's SessionMgr, EnterpriseSession, LogonTokenMgr, UserInfo, Strings, LanguageMgr
// and 056's PluginManager): plain managed classes implementing the project's own Internal COM
// interfaces, talking to the stand-in server in EnterpriseServer.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using AlraLios.Enterprise;
using In = AlraLios.Enterprise.Internal;

namespace AlraLios.Stubs.Enterprise
{
	public class SessionMgrStandIn : In.SessionMgr
	{
		EnterpriseServer Server { get { return EnterpriseServer.Instance; } }

		public In.ISEnterpriseSession Logon(string UserName, string Password, string CMSName, string Authentication)
		{
			return new SessionStandIn(Server.Logon(UserName, Password, CMSName, Authentication));
		}
		public In.ISEnterpriseSession LogonWithToken(string token) { return new SessionStandIn(Server.LogonWithToken(token)); }
		public In.ISEnterpriseSession LogonToCMSWithToken(string aPSName, string token)
		{
			Server.CheckServer(aPSName);
			return LogonWithToken(token);
		}
		/// <summary>
		/// LogonEx, LogonWithTokenEx and LogonToCMSWithTokenEx drop logonInfo in this stub and log
		/// on exactly as their plain forms do. The native session manager passes the reported and
		/// resolved client address, host name and client type on to the server with the logon.
		/// </summary>
		public In.ISEnterpriseSession LogonEx(string UserName, string Password, string CMSName, string Authentication, In.ISEnterpriseLogonInformation logonInfo)
		{
			return Logon(UserName, Password, CMSName, Authentication);
		}
		public In.ISEnterpriseSession LogonWithTokenEx(string token, In.ISEnterpriseLogonInformation logonInfo) { return LogonWithToken(token); }
		public In.ISEnterpriseSession LogonToCMSWithTokenEx(string aPSName, string token, In.ISEnterpriseLogonInformation logonInfo) { return LogonToCMSWithToken(aPSName, token); }
		public In.ISEnterpriseSession GetSession(string serializedEnterpriseSession) { return new SessionStandIn(Server.GetSession(serializedEnterpriseSession)); }
		public In.ISEnterpriseLogonInformation CreateLogonInfo() { return new LogonInformationStandIn(); }
		public In.ISTrustedPrincipal CreateTrustedPrincipal(string Name, string CMSName) { return new TrustedPrincipalStandIn { Name = Name, CMSName = CMSName }; }
		/// <summary>The client's shared secret for trusted authentication comes from this setting (or environment variable).</summary>
		public const string SharedSecretSetting = "AlraLios.EnterpriseServer.SharedSecret";

		public In.ISEnterpriseSession LogonTrustedPrincipal(In.ISTrustedPrincipal TrustedPrincipal)
		{
			string secret = Environment.GetEnvironmentVariable(SharedSecretSetting);
			if (string.IsNullOrEmpty(secret)) secret = System.Configuration.ConfigurationManager.AppSettings[SharedSecretSetting];
			return new SessionStandIn(Server.LogonTrusted(TrustedPrincipal.Name, TrustedPrincipal.CMSName, secret));
		}
		/// <summary>
		/// In this stub any SOCKS URI set here is discarded, so no connection goes through a SOCKS
		/// proxy. The native client routes its server connections through the given proxy.
		/// </summary>
		public string SOCKSURI { set { } }
		public In.ISStringEnum InstalledAuthProgIds
		{
			get
			{
				StringsStandIn list = new StringsStandIn();
				foreach (PluginRecord p in Server.Plugins) if (p.Category == "Auth") list.Add(p.ProgID);
				return list;
			}
		}
		public string NameFromProgId(string progid)
		{
			PluginRecord p = Server.PluginByKind(progid);
			return p == null ? null : string.IsNullOrEmpty(p.Name) ? p.Kind : p.Name;
		}
		public In.ISLanguageMgr LanguageMgr { get { return new LanguageMgrStandIn(); } }
		// The native client unpacks its own packed strings; this stand-in has no such strings to unpack.
		public string UnpackString(string bstrInputStr)
		{
			throw EnterpriseServer.Error("Unpacking strings is not offered by the stand-in session manager.", CeErrorSession.ceErrorSessionNotSupported);
		}
	}

	public class SessionStandIn : In.EnterpriseSession
	{
		internal readonly SessionRecord Record;
		AlraLios.Enterprise.CeLocale m_locale = AlraLios.Enterprise.CeLocale.ceLocaleUserDefault;
		AlraLios.Enterprise.CeTimeZone m_timeZone = AlraLios.Enterprise.CeTimeZone.ceTimeZoneDefault;

		/// <summary>Services of the server, by name; more can be registered here.</summary>
		public static readonly Dictionary<string, Func<SessionStandIn, object>> Services = new Dictionary<string, Func<SessionStandIn, object>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "InfoStore", s => new InfoStoreStandIn(s) },
			{ "ReportEngine", s => new BusinessObjects.Enterprise.RE.Internal.StandInReportEngine() },
		};

		public SessionStandIn(SessionRecord record) { Record = record; }

		internal EnterpriseServer Server { get { return EnterpriseServer.Instance; } }
		internal int UserId { get { Check(); return Record.UserId; } }

		void Check()
		{
			if (Record.LoggedOff) throw EnterpriseServer.Error("The session has been logged off.", CeErrorSession.ceErrorSessionNotFound);
		}

		public void SetSystemInfoDirty() { }
		public In.Strings get_ServiceNames(string ServerName, In.CeServiceType type)
		{
			StringsStandIn list = new StringsStandIn();
			foreach (string s in Services.Keys) list.Add(s);
			return list;
		}
		public In.ServiceAdmin get_AdminService(string ServerName, string ServiceName)
		{
			throw EnterpriseServer.Error("Server administration is not offered by this server.", CeErrorSession.ceErrorSessionNotSupported);
		}
		public void Logoff() { if (!Record.LoggedOff) Server.Logoff(Record); }
		public bool IsServerLogonSession() { return false; }
		public In.FileRepository GetFileRepository()
		{
			throw EnterpriseServer.Error("The file repository is reached through the objects' files.", CeErrorSession.ceErrorSessionNotSupported);
		}
		public string get_TrustedToken(object inputStrings, string timeStamp)
		{
			Check();
			return Server.CreateToken(Record.UserId, TimeSpan.FromMinutes(5), 1);
		}
		public AlraLios.Enterprise.CeLocale Locale { get { return m_locale; } set { m_locale = value; } }
		public AlraLios.Enterprise.CeTimeZone TimeZone { get { return m_timeZone; } set { m_timeZone = value; } }
		public string APSName { get { return Server.Name; } }
		public string ClusterName { get { return Server.Cluster; } }
		public In.ISStringEnum ClusterMembers { get { return new StringsStandIn { Server.Name }; } }
		public In.ISLogonTokenMgr LogonTokenMgr { get { Check(); return new LogonTokenMgrStandIn(this); } }
		public In.ISUserInfo UserInfo { get { Check(); return new UserInfoStandIn(this); } }
		public In.ISPluginManager PluginManager { get { return new PluginManagerStandIn(); } }
		public In.ISSystemInfoProperties SystemInfoProperties
		{
			get { throw EnterpriseServer.Error("System information is not kept by this server.", CeErrorSession.ceErrorSessionSystemInfo); }
		}
		public In.ISStringEnum ServerNames { get { return new StringsStandIn { Server.Name }; } }
		public string SessionCUID { get { return Record.Id; } }
		/// <summary>
		/// Always 0 in this stub, since the server object runs in the same process and reads the
		/// same clock. The native session reports how far the server's clock is from the client's.
		/// </summary>
		public int TimeOffSet { get { return 0; } }
		public AlraLios.Enterprise.CeAPSVersion APSVersion { get { return (AlraLios.Enterprise.CeAPSVersion)Server.Version; } }
		public AlraLios.Enterprise.CeEnterpriseVersion EnterpriseVersion { get { return (AlraLios.Enterprise.CeEnterpriseVersion)Server.Version; } }
		public string CMSName { get { return Server.Name; } }
		public string SerializedSession { get { Check(); return Server.Serialize(Record); } }
		public string SessionURI { get { return "osca:iiop://" + Server.Name + ";SI_SESSIONID=" + Record.Id; } }
		public AlraLios.Enterprise.CeLocale EffectivePreferredViewingLocale { get { return m_locale; } }
		public object this[string serverName, string serviceName]
		{
			get
			{
				Check();
				Func<SessionStandIn, object> make;
				if (!Services.TryGetValue(serviceName ?? "", out make))
					throw EnterpriseServer.Error("Service " + serviceName + " not found.", CeErrorSession.ceErrorSessionNotFound);
				return make(this);
			}
		}
	}

	public class LogonTokenMgrStandIn : In.LogonTokenMgr
	{
		readonly SessionStandIn m_session;
		public LogonTokenMgrStandIn(SessionStandIn session) { m_session = session; }
		EnterpriseServer Server { get { return m_session.Server; } }

		public string CreateLogonToken(string ClientComputerName, int ValidDays, int ValidNumOfLogons) { return Server.CreateToken(m_session.UserId, TimeSpan.FromDays(ValidDays), ValidNumOfLogons); }
		public void ReleaseToken(string InToken) { Server.ReleaseToken(InToken); }
		public string CreateLogonTokenEx(string ClientComputerName, int ValidMinutes, int ValidNumOfLogons) { return Server.CreateToken(m_session.UserId, TimeSpan.FromMinutes(ValidMinutes), ValidNumOfLogons); }
		public string CreateWCAToken(string ClientComputerName, int ValidDays, int ValidNumOfLogons) { return CreateLogonToken(ClientComputerName, ValidDays, ValidNumOfLogons); }
		public string CreateWCATokenEx(string ClientComputerName, int ValidMinutes, int ValidNumOfLogons) { return CreateLogonTokenEx(ClientComputerName, ValidMinutes, ValidNumOfLogons); }
		public string DefaultToken { get { return m_session.Record.DefaultToken; } }
	}

	public class UserInfoStandIn : In.UserInfo
	{
		readonly SessionStandIn m_session;
		public UserInfoStandIn(SessionStandIn session) { m_session = session; }
		ObjectRecord User { get { return m_session.Server.Objects[m_session.UserId]; } }

		public string this[string name]
		{
			get { return User["SI_SECONDARY_" + name] as string; }
			set { User["SI_SECONDARY_" + name] = value; }
		}
		public string get_ProfileString(string propertyName) { return User["SI_PROFILE_" + propertyName] as string; }
		public void set_ProfileString(string propertyName, string theValue) { User["SI_PROFILE_" + propertyName] = theValue; }
		public AlraLios.Enterprise.CeLocale Locale { get { return m_session.Locale; } set { m_session.Locale = value; } }
		public AlraLios.Enterprise.CeTimeZone TimeZone { get { return m_session.TimeZone; } set { m_session.TimeZone = value; } }
		public AlraLios.Enterprise.CeLocale PreferredViewingLocale
		{
			get { object v = User["SI_DATA_PVL"]; return v == null ? AlraLios.Enterprise.CeLocale.ceLocaleUserDefault : (AlraLios.Enterprise.CeLocale)v; }
			set { User["SI_DATA_PVL"] = value; }
		}
		public void RemovePreferredViewingLocale() { User.Props.Remove("SI_DATA_PVL"); }
		public string UserName { get { return User.Name; } }
		public string UserDesc { get { return User["SI_DESCRIPTION"] as string; } }
		public int UserId { get { return User.Id; } }
		public string AuthenMethod { get { return m_session.Record.Authentication; } }
		/// <summary>
		/// Always -1 in this stub, whatever the user's password settings. The native object works
		/// out the days left before the user's password expires.
		/// </summary>
		public int PasswordExpiry { get { return -1; } }
		public void set_Password(string oldPassword, string theValue)
		{
			if ((string)User["SI_PASSWORD"] != (oldPassword ?? ""))
				throw EnterpriseServer.Error("The old password is not correct.", CeErrorSession.ceErrorSessionPassword);
			User["SI_PASSWORD"] = theValue ?? "";
		}
		public int get_PersonalObjectId(string kind)
		{
			foreach (ObjectRecord r in m_session.Server.Objects.Values)
				if (r.Kind == kind && r["SI_OWNERID"] is int && (int)r["SI_OWNERID"] == User.Id && (string)r["SI_PERSONAL"] == "true") return r.Id;
			return 0;
		}
		public string UserCUID { get { return User["SI_CUID"] as string; } }
	}

	/// <summary>A list of strings (ISStringEnum) as the native collections hand it over.</summary>
	public class StringsStandIn : In.Strings, IEnumerable<string>
	{
		readonly List<string> m_items = new List<string>();
		public void Add(string bstrString) { m_items.Add(bstrString); }
		// The native collections count from 1.
		public string this[object index] { get { return m_items[Convert.ToInt32(index, CultureInfo.InvariantCulture) - 1]; } }
		public int Count { get { return m_items.Count; } }
		public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
		IEnumerator<string> IEnumerable<string>.GetEnumerator() { return m_items.GetEnumerator(); }
	}

	public class LanguageMgrStandIn : In.LanguageMgr
	{
		public In.ISLsids InstalledLanguages { get { return new LsidsStandIn(CultureInfo.InstalledUICulture.LCID); } }
		/// <summary>
		/// In this stub this is a fixed list of six locale ids, and InstalledLanguages holds only
		/// this machine's UI culture. The native manager reads both lists from the language packs
		/// installed with the platform.
		/// </summary>
		public In.ISLsids SupportedLanguages { get { return new LsidsStandIn(1033, 1031, 1036, 1034, 1040, 1041); } }
	}

	public class LsidsStandIn : In.Lsids
	{
		readonly int[] m_ids;
		int m_pos;
		public LsidsStandIn(params int[] ids) { m_ids = ids; }
		public void Reset() { m_pos = 0; }
		public void Skip(int NumProps) { m_pos += NumProps; }
		public void Next(int NumRequested, out int pLsid, out int NumberReturned)
		{
			NumberReturned = m_pos < m_ids.Length && NumRequested > 0 ? 1 : 0;
			pLsid = NumberReturned == 1 ? m_ids[m_pos++] : 0;
		}
		public In.Lsids Clone() { return new LsidsStandIn(m_ids); }
		public IEnumerator GetEnumerator() { return m_ids.GetEnumerator(); }
		public int this[object index] { get { return m_ids[Convert.ToInt32(index, CultureInfo.InvariantCulture) - 1]; } }
		public int Count { get { return m_ids.Length; } }
	}

	public class LogonInformationStandIn : In.EnterpriseLogonInformation
	{
		public string ReportedIP { get; set; }
		public string ReportedHostname { get; set; }
		public string ResolvedIP { get; set; }
		public string ResolvedHostname { get; set; }
		public string ClientType { get; set; }
	}

	public class TrustedPrincipalStandIn : In.TrustedPrincipal
	{
		public string Name { get; set; }
		public string CMSName { get; set; }
	}

	// ---- the plug-in catalogue ----

	public class PluginManagerStandIn : In.PluginManager
	{
		EnterpriseServer Server { get { return EnterpriseServer.Instance; } }

		PluginRecord Find(object plgkey)
		{
			PluginRecord p = null;
			if (plgkey is string) p = Server.PluginByKind((string)plgkey);
			else if (plgkey is int)
			{
				// by object type
				foreach (PluginRecord candidate in Server.Plugins) if (candidate.ObjectType == (int)plgkey) p = candidate;
			}
			if (p == null) throw EnterpriseServer.Error("Plug-in " + plgkey + " is not installed.", CeErrorSession.ceErrorSessionPlugin);
			return p;
		}

		public object get_PluginInterface(object plgkey) { return new PluginInfoStandIn(Find(plgkey)); }
		public In.PluginInfo get_PluginInfo(object plgkey) { return new PluginInfoStandIn(Find(plgkey)); }
		public In.Plugins get_Plugins(string Category)
		{
			PluginsStandIn list = new PluginsStandIn();
			foreach (PluginRecord p in Server.Plugins)
				if (string.IsNullOrEmpty(Category) || string.Equals(p.Category, Category, StringComparison.OrdinalIgnoreCase)) list.Items.Add(new PluginInfoStandIn(p));
			return list;
		}
		public void MarkDirty() { }
		public In.PluginInfo get_InstalledPluginInfo(object plgkey) { return get_PluginInfo(plgkey); }
		public In.Plugins get_InstalledPlugins(string Category) { return get_Plugins(Category); }
		/// <summary>
		/// In this stub this only checks that the server already knows the plug-in, and throws if
		/// it does not; nothing gets installed. The native manager installs the plug-in.
		/// </summary>
		public void InstallPlugin(object plgkey) { Find(plgkey); }
		public bool get_IsOlderVersion(string ProgID) { Find(ProgID); return false; }
		/// <summary>
		/// UpgradeAll and Repair do nothing in this stub, and get_IsOlderVersion above always says
		/// false for a known plug-in. The native manager upgrades or repairs the installed
		/// plug-ins.
		/// </summary>
		public void UpgradeAll() { }
		public void Repair() { }
		/// <summary>
		/// In this stub this gives null for any known plug-in, as do the picture getters of
		/// PluginInfoStandIn below. The native manager hands back the plug-in's icon.
		/// </summary>
		public object get_PluginPicture(string ProgID, In.CePictureState RequestedPicture = In.CePictureState.cePictureWIN32Normal) { Find(ProgID); return null; }
	}

	public class PluginInfoStandIn : In.PluginInfo
	{
		readonly PluginRecord m_plugin;
		public PluginInfoStandIn(PluginRecord plugin) { m_plugin = plugin; }
		public string ProgID { get { return m_plugin.ProgID; } }
		public string Category { get { return m_plugin.Category; } }
		public object get_DefaultPicture() { return null; }
		public object get_Picture(string bstrPictureName, In.CePictureState RequestedPicture = In.CePictureState.cePictureWIN32Normal) { return null; }
	}

	public class PluginsStandIn : In.Plugins
	{
		internal readonly List<In.PluginInfo> Items = new List<In.PluginInfo>();
		int m_pos;
		public In.PluginInfo this[object index]
		{
			get
			{
				if (index is string)
				{
					foreach (In.PluginInfo p in Items) if (string.Equals(p.ProgID, (string)index, StringComparison.OrdinalIgnoreCase)) return p;
					return null;
				}
				return Items[Convert.ToInt32(index, CultureInfo.InvariantCulture) - 1];
			}
		}
		public int Count { get { return Items.Count; } }
		public void Next(int lNumReq, out In.PluginInfo ppIPlgInfo, out int plNumRet)
		{
			plNumRet = m_pos < Items.Count && lNumReq > 0 ? 1 : 0;
			ppIPlgInfo = plNumRet == 1 ? Items[m_pos++] : null;
		}
		public void Reset() { m_pos = 0; }
		public void Skip(int numToSkip) { m_pos += numToSkip; }
		public In.Plugins Clone() { PluginsStandIn c = new PluginsStandIn(); c.Items.AddRange(Items); return c; }
		public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
	}
}
