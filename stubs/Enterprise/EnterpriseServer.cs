// Stand-in for the enterprise platform's central server (the CMS), which these machines lack.
// It keeps users and passwords, sessions and logon tokens, an info store of objects with their
// properties (ids, CUIDs, names, kinds, parent folders, owners), the plug-in catalogue and rights,
// seeded from EnterpriseServer.xml (embedded; the setting AlraLios.EnterpriseServer.Data or the
// environment variable of that name may point at another file). Queries are answered by QueryEngine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

namespace AlraLios.Stubs.Enterprise
{
	/// <summary>One object of the info store: a bag of named properties.</summary>
	public class ObjectRecord
	{
		public readonly Dictionary<string, object> Props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		public string Table = "CI_INFOOBJECTS";

		public int Id { get { return Convert.ToInt32(this["SI_ID"], CultureInfo.InvariantCulture); } }
		public string Kind { get { return (string)this["SI_KIND"]; } }
		public string Name { get { return (string)this["SI_NAME"]; } }
		public int ParentId { get { return Convert.ToInt32(this["SI_PARENTID"] ?? 0, CultureInfo.InvariantCulture); } }

		public object this[string name]
		{
			// an object that is not a schedule's instance has SI_INSTANCE false, as the server answers it
			get { object v; return Props.TryGetValue(name, out v) ? v : string.Equals(name, "SI_INSTANCE", StringComparison.OrdinalIgnoreCase) ? "false" : null; }
			set { Props[name] = value; }
		}

		public ObjectRecord Clone()
		{
			ObjectRecord r = new ObjectRecord();
			r.Table = Table;
			// property bags (schedule, options) are copied too, so that a session's changes stay its own until committed
			foreach (KeyValuePair<string, object> p in Props) r.Props[p.Key] = p.Value is ICloneable ? ((ICloneable)p.Value).Clone() : p.Value;
			foreach (KeyValuePair<string, byte[]> f in Files) r.Files[f.Key] = (byte[])f.Value.Clone();
			return r;
		}
	}

	/// <summary>A logon token: the user it stands for, how long and how often it may be used.</summary>
	public class TokenRecord
	{
		public int UserId;
		public DateTime Expires;
		public int LogonsLeft; // -1: no limit
	}

	public class SessionRecord
	{
		public string Id;
		public int UserId;
		public string Authentication;
		public string DefaultToken;
		public bool LoggedOff;
	}

	public class PluginRecord
	{
		public string Kind, ProgID, Category;
		public string Name; // an authentication plug-in's name (NameFromProgId): a logon takes it as well as the prog id
		public int ObjectType;
		public bool Container; // objects of the kind hold others (SI_OBJECT_IS_CONTAINER)
	}

	/// <summary>The server: one per process, shared by every session.</summary>
	public class EnterpriseServer
	{
		public const string DataSetting = "AlraLios.EnterpriseServer.Data";
		static EnterpriseServer s_instance;
		static readonly object s_lock = new object();
		/// <summary>Called on the server as it is loaded, before it is handed out (the plug-in side adds its seed).</summary>
		public static Action<EnterpriseServer> Loaded;

		public readonly string Name;
		public readonly string Cluster;
		public readonly int Version; // as the SDK numbers versions: 1200 for 12.0
		readonly string m_sharedSecret; // trusted authentication: empty when not enabled
		public readonly SortedDictionary<int, ObjectRecord> Objects = new SortedDictionary<int, ObjectRecord>();
		public readonly List<PluginRecord> Plugins = new List<PluginRecord>();
		// object id -> principal id -> granted right ids (null: all rights)
		public readonly Dictionary<int, Dictionary<int, List<int>>> Grants = new Dictionary<int, Dictionary<int, List<int>>>();
		readonly Dictionary<string, TokenRecord> m_tokens = new Dictionary<string, TokenRecord>();
		readonly Dictionary<string, SessionRecord> m_sessions = new Dictionary<string, SessionRecord>();
		int m_nextId;

		public static EnterpriseServer Instance
		{
			get
			{
				lock (s_lock)
				{
					if (s_instance == null) { s_instance = Load(); if (Loaded != null) Loaded(s_instance); }
					return s_instance;
				}
			}
		}

		static EnterpriseServer Load()
		{
			string path = Environment.GetEnvironmentVariable(DataSetting);
			try { if (string.IsNullOrEmpty(path)) path = ConfigurationManager.AppSettings[DataSetting]; }
			catch (ConfigurationException) { }
			XmlDocument doc = new XmlDocument();
			if (!string.IsNullOrEmpty(path)) doc.Load(path);
			else using (Stream s = typeof(EnterpriseServer).Assembly.GetManifestResourceStream("AlraLios.Stubs.Enterprise.EnterpriseServer.xml")) doc.Load(s);
			return new EnterpriseServer(doc.DocumentElement);
		}

		EnterpriseServer(XmlElement root)
		{
			Name = root.GetAttribute("name");
			Cluster = root.GetAttribute("cluster");
			m_sharedSecret = root.GetAttribute("sharedSecret");
			Version = (int)(double.Parse(root.GetAttribute("version"), CultureInfo.InvariantCulture) * 100);
			foreach (XmlElement p in root.SelectNodes("plugins/plugin"))
				Plugins.Add(new PluginRecord { Kind = p.GetAttribute("kind"), ProgID = p.GetAttribute("progid"), Category = p.GetAttribute("category"), Name = p.GetAttribute("name"), ObjectType = int.Parse(p.GetAttribute("objtype"), CultureInfo.InvariantCulture), Container = p.GetAttribute("container") == "true" });
			foreach (XmlElement o in root.SelectNodes("objects/object"))
			{
				ObjectRecord r = new ObjectRecord();
				foreach (XmlAttribute a in o.Attributes)
				{
					switch (a.Name)
					{
						case "id": r["SI_ID"] = int.Parse(a.Value, CultureInfo.InvariantCulture); break;
						case "cuid": r["SI_CUID"] = a.Value; break;
						case "name": r["SI_NAME"] = a.Value; break;
						case "kind": r["SI_KIND"] = a.Value; break;
						case "parent": r["SI_PARENTID"] = int.Parse(a.Value, CultureInfo.InvariantCulture); break;
						case "owner": r["SI_OWNERID"] = int.Parse(a.Value, CultureInfo.InvariantCulture); break;
						case "description": r["SI_DESCRIPTION"] = a.Value; break;
						case "table": r.Table = a.Value; break;
						case "updated": r["SI_UPDATE_TS"] = DateTime.Parse(a.Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal); break;
						default: r["SI_" + a.Name.ToUpperInvariant()] = a.Value; break;
					}
				}
				foreach (XmlElement f in o.SelectNodes("file")) r.Files[f.GetAttribute("name")] = System.Text.Encoding.UTF8.GetBytes(f.InnerXml);
				PluginRecord plugin = PluginByKind(r.Kind);
				if (plugin != null)
				{
					r["SI_PROGID"] = plugin.ProgID;
					r["SI_OBJTYPE"] = plugin.ObjectType;
				}
				Objects[r.Id] = r;
			}
			foreach (XmlElement g in root.SelectNodes("rights/grant"))
			{
				string rights = g.GetAttribute("rights");
				List<int> ids = null;
				if (rights != "all")
				{
					ids = new List<int>();
					foreach (string part in rights.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
						ids.Add(int.Parse(part, CultureInfo.InvariantCulture));
				}
				SetGrant(int.Parse(g.GetAttribute("object"), CultureInfo.InvariantCulture), int.Parse(g.GetAttribute("principal"), CultureInfo.InvariantCulture), ids);
			}
			foreach (int id in Objects.Keys) m_nextId = Math.Max(m_nextId, id);
		}

		public static COMException Error(string message, AlraLios.Enterprise.CeErrorSession code)
		{
			return new COMException(message, (int)code);
		}

		public PluginRecord PluginByKind(string kindOrProgId)
		{
			foreach (PluginRecord p in Plugins)
				if (string.Equals(p.Kind, kindOrProgId, StringComparison.OrdinalIgnoreCase) || string.Equals(p.ProgID, kindOrProgId, StringComparison.OrdinalIgnoreCase))
					return p;
			return null;
		}

		// ---- users, sessions, tokens ----

		public ObjectRecord FindUser(string name)
		{
			foreach (ObjectRecord r in Objects.Values)
				if (r.Kind == "User" && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)) return r;
			return null;
		}

		public SessionRecord Logon(string userName, string password, string cmsName, string authentication)
		{
			lock (this)
			{
				CheckServer(cmsName);
				if (!string.IsNullOrEmpty(authentication) && PluginByKind(authentication) == null && !Plugins.Exists(p => string.Equals(p.Name, authentication, StringComparison.OrdinalIgnoreCase)))
					throw Error("The authentication plug-in " + authentication + " is not installed.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionPlugin);
				ObjectRecord user = FindUser(userName);
				if (user == null || (string)user["SI_PASSWORD"] != (password ?? ""))
					throw Error("Enter a valid user name and password.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionPassword);
				return NewSession(user.Id, string.IsNullOrEmpty(authentication) ? "secEnterprise" : authentication);
			}
		}

		/// <summary>Trusted authentication: the client proves the shared secret instead of the user's password.</summary>
		public SessionRecord LogonTrusted(string userName, string cmsName, string sharedSecret)
		{
			lock (this)
			{
				CheckServer(cmsName);
				if (string.IsNullOrEmpty(m_sharedSecret) || sharedSecret != m_sharedSecret)
					throw Error("Trusted authentication is not enabled for this client.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionDenied);
				ObjectRecord user = FindUser(userName);
				if (user == null)
					throw Error("Enter a valid user name.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionPassword);
				return NewSession(user.Id, "secEnterprise");
			}
		}

		public SessionRecord LogonWithToken(string token)
		{
			lock (this)
			{
				TokenRecord t;
				if (token == null || !m_tokens.TryGetValue(token, out t) || t.Expires < DateTime.UtcNow || t.LogonsLeft == 0 || !Objects.ContainsKey(t.UserId))
					throw Error("The logon token is not valid.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionFailed);
				if (t.LogonsLeft > 0) t.LogonsLeft--;
				return NewSession(t.UserId, "token");
			}
		}

		public SessionRecord GetSession(string serialized)
		{
			lock (this)
			{
				SessionRecord s;
				string id = serialized == null ? null : serialized.Split(',')[0];
				// a session the server no longer holds is an unknown object to the framework
				if (id == null || !m_sessions.TryGetValue(id, out s) || s.LoggedOff)
					throw new COMException("The session is not known to the server.", (int)AlraLios.Enterprise.CeErrorFramework.ceErrorFrameworkUnknown);
				return s;
			}
		}

		public void Logoff(SessionRecord s)
		{
			lock (this)
			{
				s.LoggedOff = true;
				m_sessions.Remove(s.Id);
				ReleaseToken(s.DefaultToken);
			}
		}

		SessionRecord NewSession(int userId, string authentication)
		{
			SessionRecord s = new SessionRecord { Id = Guid.NewGuid().ToString("N"), UserId = userId, Authentication = authentication };
			m_sessions[s.Id] = s;
			s.DefaultToken = CreateToken(userId, TimeSpan.FromDays(1), -1);
			return s;
		}

		public string Serialize(SessionRecord s)
		{
			// session id, server, and a token the session can be rebuilt from
			return s.Id + "," + Name + "," + s.DefaultToken;
		}

		public string CreateToken(int userId, TimeSpan valid, int logons)
		{
			lock (this)
			{
				string token = Name + "@" + Guid.NewGuid().ToString("N");
				m_tokens[token] = new TokenRecord { UserId = userId, Expires = DateTime.UtcNow + valid, LogonsLeft = logons };
				return token;
			}
		}

		public void ReleaseToken(string token)
		{
			lock (this) { if (token != null) m_tokens.Remove(token); }
		}

		public void CheckServer(string cmsName)
		{
			if (string.IsNullOrEmpty(cmsName)) return;
			string host = cmsName.Split(':')[0].TrimStart('@');
			if (!string.Equals(host, Name, StringComparison.OrdinalIgnoreCase) && !string.Equals("@" + host, Cluster, StringComparison.OrdinalIgnoreCase)
				&& host != Environment.MachineName && host != "127.0.0.1")
				throw Error("Server " + cmsName + " not found or server may be down.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionFailed);
		}

		// ---- the info store ----

		public int NextId()
		{
			lock (this) return ++m_nextId;
		}

		/// <summary>Runs a query; returns copies so that changes stay local until committed.</summary>
		public List<ObjectRecord> Query(string statement, int userId)
		{
			int matched;
			return Query(statement, userId, out matched);
		}

		/// <summary>Runs a query, telling also how many objects matched before its TOP (the result count).</summary>
		public List<ObjectRecord> Query(string statement, int userId, out int matched)
		{
			lock (this)
			{
				List<ObjectRecord> list = new List<ObjectRecord>();
				// the server leaves out what the user may not view before it counts a query's TOP
				foreach (ObjectRecord r in QueryEngine.Run(statement, Objects.Values.Where(o => HasRight(userId, o.Id, RightView)), this, out matched))
				{
					ObjectRecord copy = r.Clone();
					PluginRecord plugin = PluginByKind(r.Kind);
					copy["SI_OBJECT_IS_CONTAINER"] = plugin != null && plugin.Container; // as the server works it out from the kind
					list.Add(copy);
				}
				return list;
			}
		}

		/// <summary>Stores new and changed objects and removes deleted ones, all or nothing.</summary>
		public void Commit(IList<ObjectRecord> changed, IList<int> deleted, int userId)
		{
			lock (this)
			{
				foreach (ObjectRecord r in changed)
				{
					ObjectRecord old;
					bool exists = Objects.TryGetValue(r.Id, out old);
					int folder = exists ? r.Id : r.ParentId;
					if (!HasRight(userId, folder, exists ? RightEdit : RightAdd))
						throw Error("Not enough rights to commit " + r.Name + ".", AlraLios.Enterprise.CeErrorSession.ceErrorSessionDenied);
					if (r[GrantsProperty] != null && exists && !HasRight(userId, r.Id, RightModifyRights))
						throw Error("Not enough rights to change the rights on " + r.Name + ".", AlraLios.Enterprise.CeErrorSession.ceErrorSessionDenied);
					if (r.ParentId != 0 && !Objects.ContainsKey(r.ParentId))
						throw Error("The parent folder " + r.ParentId + " does not exist.", AlraLios.Enterprise.CeErrorSession.ceErrorSessionFailed);
				}
				foreach (int id in deleted)
				{
					if (Objects.ContainsKey(id) && !HasRight(userId, id, RightDelete))
						throw Error("Not enough rights to delete object " + id + ".", AlraLios.Enterprise.CeErrorSession.ceErrorSessionDenied);
				}
				foreach (ObjectRecord r in changed)
				{
					// a queried object carries only the properties selected: merge them into the stored one
					ObjectRecord stored;
					if (!Objects.TryGetValue(r.Id, out stored))
					{
						Objects[r.Id] = stored = new ObjectRecord { Table = r.Table };
						// the server gives a new user an inbox and makes him a member of Everyone, as the seed's users are
						if (r.Kind == "User")
						{
							int inbox = NextId();
							Objects[inbox] = new ObjectRecord { Table = "CI_SYSTEMOBJECTS", Props = { { "SI_ID", inbox }, { "SI_CUID", InfoObjectsStandIn.NewCuid() }, { "SI_NAME", r.Name }, { "SI_KIND", "Inbox" }, { "SI_PROGID", "WeltaRen.Inbox" }, { "SI_PARENTID", 0 }, { "SI_OWNERID", r.Id } } };
							foreach (ObjectRecord g in Objects.Values) if (g.Kind == "UserGroup" && g.Name == "Everyone") g["SI_MEMBERS"] = g["SI_MEMBERS"] + "," + r.Id.ToString(CultureInfo.InvariantCulture);
						}
					}
					foreach (KeyValuePair<string, object> prop in r.Props) stored[prop.Key] = prop.Value;
					Dictionary<int, List<int>> grants = stored[GrantsProperty] as Dictionary<int, List<int>>;
					if (grants != null)
					{
						stored.Props.Remove(GrantsProperty);
						Grants[r.Id] = new Dictionary<int, List<int>>(grants);
					}
					stored.Files.Clear();
					foreach (KeyValuePair<string, byte[]> file in r.Files) stored.Files[file.Key] = file.Value;
					stored["SI_UPDATE_TS"] = DateTime.UtcNow;
				}
				foreach (int id in deleted)
				{
					DeleteTree(id);
				}
			}
		}

		void DeleteTree(int id)
		{
			List<int> children = new List<int>();
			foreach (ObjectRecord r in Objects.Values) if (r.ParentId == id && r.Id != id) children.Add(r.Id);
			foreach (int c in children) DeleteTree(c);
			Objects.Remove(id);
			Grants.Remove(id);
		}

		// ---- rights ----
		// Right ids as the SDK numbers them (CeSystemRights).
		/// <summary>Where an object carries the grants changed on it until it is committed.</summary>
		public const string GrantsProperty = "SI_STANDIN_GRANTS";
		public const int RightModifyRights = (int)AlraLios.Enterprise.CeSystemRights.ceRightModifyRights;
		public const int RightView = (int)AlraLios.Enterprise.CeSystemRights.ceRightView, RightAdd = (int)AlraLios.Enterprise.CeSystemRights.ceRightAdd,
			RightEdit = (int)AlraLios.Enterprise.CeSystemRights.ceRightEdit, RightDelete = (int)AlraLios.Enterprise.CeSystemRights.ceRightDelete;

		public void SetGrant(int objectId, int principalId, List<int> rights)
		{
			Dictionary<int, List<int>> byPrincipal;
			if (!Grants.TryGetValue(objectId, out byPrincipal)) Grants[objectId] = byPrincipal = new Dictionary<int, List<int>>();
			byPrincipal[principalId] = rights;
		}

		/// <summary>The user and the groups it belongs to.</summary>
		public List<int> PrincipalsOf(int userId)
		{
			List<int> ids = new List<int> { userId };
			foreach (ObjectRecord r in Objects.Values)
			{
				if (r.Kind != "UserGroup") continue;
				string members = r["SI_MEMBERS"] as string;
				if (members != null && Array.IndexOf(members.Split(','), userId.ToString(CultureInfo.InvariantCulture)) >= 0) ids.Add(r.Id);
			}
			return ids;
		}

		/// <summary>
		/// A right holds when, walking from the object up its folders, the nearest object that grants
		/// anything to one of the user's principals grants it (an empty grant denies all); owners hold
		/// every right on what they own.
		/// </summary>
		public bool HasRight(int userId, int objectId, int right)
		{
			List<int> principals = PrincipalsOf(userId);
			int id = objectId;
			for (int depth = 0; depth < 64; depth++)
			{
				ObjectRecord r;
				if (!Objects.TryGetValue(id, out r)) return id == 0 && principals.Contains(3) || false;
				if (r["SI_OWNERID"] is int && (int)r["SI_OWNERID"] == userId) return true;
				Dictionary<int, List<int>> byPrincipal;
				if (Grants.TryGetValue(id, out byPrincipal))
				{
					bool found = false, granted = false;
					foreach (int p in principals)
					{
						List<int> rights;
						if (!byPrincipal.TryGetValue(p, out rights)) continue;
						found = true;
						if (rights == null || rights.Contains(right)) granted = true;
					}
					if (found) return granted;
				}
				if (r.ParentId == id || r.ParentId == 0) { id = 0; continue; }
				id = r.ParentId;
			}
			return false;
		}
	}
}
