// Stand-ins for the enterprise platform's native info store objects (the COM classes behind 005's
// InfoStore, InfoObjects, InfoObject, Properties, Property, Files, File, SecurityInfo and URIManager):
// plain managed classes implementing the project's own Internal COM interfaces over the stand-in
// server in EnterpriseServer.cs. Objects are copies until committed; members no job of the SDK
// reaches through them answer "not supported".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AE = AlraLios.Enterprise;
using In = AlraLios.Enterprise.Internal;

namespace AlraLios.Stubs.Enterprise
{
	static class NotSupported
	{
		public static COMException Here()
		{
			return EnterpriseServer.Error("This operation is not offered by the stand-in enterprise server.", CeErrorSession.ceErrorSessionNotSupported);
		}

		public static int Index(object index)
		{
			return Convert.ToInt32(index, CultureInfo.InvariantCulture);
		}
	}

	public class InfoStoreStandIn : In.InfoStore
	{
		internal readonly SessionStandIn Session;

		public InfoStoreStandIn(SessionStandIn session) { Session = session; }

		internal EnterpriseServer Server { get { return Session.Server; } }

		public In.ISPluginManager PluginManager { get { return new PluginManagerStandIn(); } }
		public In.ISEnterpriseSession EnterpriseSession { get { return Session; } }
		public int SessionFolderID { get { throw NotSupported.Here(); } }
		public In.ISInfoObjects DerivedKeys { get { throw NotSupported.Here(); } }

		public In.InfoObjects Query(string Query)
		{
			InfoObjectsStandIn result = new InfoObjectsStandIn(this);
			foreach (ObjectRecord r in Server.Query(Query, Session.UserId, out result.Matched)) result.Items.Add(InfoObjectStandIn.Create(result, r, false));
			return result;
		}

		public void Commit(In.InfoObjects InfoObjects) { ((InfoObjectsStandIn)InfoObjects).CommitAll(); }
		public void CommitBatch(In.InfoObjects pISICol) { Commit(pISICol); }
		public In.InfoObjects NewInfoObjectCollection() { return new InfoObjectsStandIn(this); }
		public In.Properties NewPropertyCollection80() { return NewPropertyCollection(""); }
		public In.Properties NewPropertyCollection(string Reserved) { return new PropertiesStandIn(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), null); }
		public int GetLastFailedObjectID() { throw NotSupported.Here(); }
		public virtual void Schedule(In.InfoObjects InfoObjects) { throw NotSupported.Here(); }
		public virtual void SendTo(In.InfoObjects InfoObjects) { throw NotSupported.Here(); }
		public void ImportObjects(In.InfoObjects InfoObjects) { throw NotSupported.Here(); }
		public virtual void DeliverToInbox(In.InfoObjects InfoObjects) { throw NotSupported.Here(); }
		public void UnlockNow(In.InfoObjects pInfoObjects) { throw NotSupported.Here(); }
		public In.IDCollection GetDeliverToInboxPrincipals(In.InfoObject pAppObj) { throw NotSupported.Here(); }
		public In.InfoObjectsCollections BatchQuery(object bstrStringArray) { throw NotSupported.Here(); }
	}

	public class InfoObjectsStandIn : In.InfoObjects
	{
		internal readonly InfoStoreStandIn Store;
		internal readonly List<InfoObjectStandIn> Items = new List<InfoObjectStandIn>();
		internal readonly List<int> Deleted = new List<int>();
		internal int Matched; // the query's matches before its TOP; objects added later are not counted
		int m_pos;

		public InfoObjectsStandIn(InfoStoreStandIn store) { Store = store; }

		/// <summary>Sends the new and changed objects and the deletions of this collection to the server.</summary>
		internal void CommitAll()
		{
			List<ObjectRecord> changed = new List<ObjectRecord>();
			foreach (InfoObjectStandIn o in Items) if (o.IsNew() || o.IsDirty) changed.Add(o.Record);
			Store.Server.Commit(changed, Deleted, Store.Session.UserId);
			foreach (InfoObjectStandIn o in Items) if (o.IsNew() || o.IsDirty) o.Committed();
			Deleted.Clear();
		}

		public In.ISInfoStore InfoStore { get { return Store; } }
		public In.ISInfoObject this[object p0] { get { return Items[NotSupported.Index(p0) - 1]; } }
		public int Count { get { return Items.Count; } }
		public int ResultCount { get { return Matched; } }
		public In.ISBatchSecurityItems BatchSecurityItems { get { throw NotSupported.Here(); } }
		public void Next(int InfoObjectsRequested, out In.InfoObject InfoObjects, out int InfoObjectsReturned)
		{
			InfoObjectsReturned = m_pos < Items.Count && InfoObjectsRequested > 0 ? 1 : 0;
			InfoObjects = InfoObjectsReturned == 1 ? Items[m_pos++] : null;
		}
		public void Reset() { m_pos = 0; }
		public void Skip(int ObjectsToSkip) { m_pos += ObjectsToSkip; }
		public In.InfoObjects Clone()
		{
			InfoObjectsStandIn c = new InfoObjectsStandIn(Store);
			c.Items.AddRange(Items);
			c.Matched = Matched;
			return c;
		}
		public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }

		public In.InfoObject Add(In.PluginInfo Plugin) { return AddEx(Store.Server.PluginByKind(Plugin.ProgID).Kind); }
		public In.InfoObject AddEx(string Kind)
		{
			PluginRecord plugin = Store.Server.PluginByKind(Kind);
			if (plugin == null) throw EnterpriseServer.Error("Plug-in " + Kind + " is not installed.", CeErrorSession.ceErrorSessionPlugin);
			ObjectRecord r = new ObjectRecord();
			r["SI_ID"] = Store.Server.NextId();
			r["SI_CUID"] = NewCuid();
			r["SI_KIND"] = plugin.Kind;
			r["SI_PROGID"] = plugin.ProgID;
			r["SI_OBJTYPE"] = plugin.ObjectType;
			r["SI_NAME"] = "";
			r["SI_PARENTID"] = 0;
			r["SI_OWNERID"] = Store.Session.UserId;
			if (plugin.Kind == "User" || plugin.Kind == "UserGroup") r.Table = "CI_SYSTEMOBJECTS";
			InfoObjectStandIn o = InfoObjectStandIn.Create(this, r, true);
			Items.Add(o);
			return o;
		}

		public In.InfoObject Copy(In.InfoObject SourceObject, In.CeCopyObject CopyMode)
		{
			InfoObjectStandIn source = (InfoObjectStandIn)SourceObject;
			ObjectRecord r = source.Record.Clone();
			if (CopyMode != In.CeCopyObject.ceCopySameObject)
			{
				r["SI_ID"] = Store.Server.NextId();
				r["SI_CUID"] = NewCuid();
			}
			InfoObjectStandIn o = InfoObjectStandIn.Create(this, r, CopyMode != In.CeCopyObject.ceCopySameObject);
			if (CopyMode == In.CeCopyObject.ceCopySameObject) o.MarkDirty();
			Items.Add(o);
			return o;
		}

		public void Delete(object ObjectToDelete)
		{
			InfoObjectStandIn o = ObjectToDelete as InfoObjectStandIn ?? (InfoObjectStandIn)this[ObjectToDelete];
			Items.Remove(o);
			if (!o.IsNew()) Deleted.Add(o.ID);
		}

		public void Merge(In.InfoObjects pInfoObjs) { Items.AddRange(((InfoObjectsStandIn)pInfoObjs).Items); }
		public void Update(In.InfoObject pSrcObj) { throw NotSupported.Here(); }
		public void ToRawWireObjects(ref IntPtr ppWireObjs) { throw NotSupported.Here(); }
		public void FreeRawWireObjects(IntPtr pWireObjs) { throw NotSupported.Here(); }
		public void UpdateWithCUID(In.InfoObject pSrcObj, string destCUIDToMapTo) { throw NotSupported.Here(); }
		public string Serialize() { throw NotSupported.Here(); }
		public void Deserialize(string SerialString) { throw NotSupported.Here(); }

		internal static string NewCuid()
		{
			return "A" + Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Substring(0, 22).Replace('+', '_').Replace('/', '.');
		}
	}

	public class InfoObjectStandIn : In.InfoObject
	{
		internal readonly InfoObjectsStandIn Collection;
		internal ObjectRecord Record;
		bool m_new, m_dirty;

		/// <summary>
		/// Makers of the objects of a kind whose plug-in interface a subclass implements (the plug-in
		/// parts' Internal interfaces); any other kind is a plain InfoObjectStandIn.
		/// </summary>
		public static readonly Dictionary<string, Func<InfoObjectsStandIn, ObjectRecord, bool, InfoObjectStandIn>> Kinds =
			new Dictionary<string, Func<InfoObjectsStandIn, ObjectRecord, bool, InfoObjectStandIn>>(StringComparer.OrdinalIgnoreCase);

		public static InfoObjectStandIn Create(InfoObjectsStandIn collection, ObjectRecord record, bool isNew)
		{
			Func<InfoObjectsStandIn, ObjectRecord, bool, InfoObjectStandIn> make;
			return Kinds.TryGetValue(record.Kind ?? "", out make) ? make(collection, record, isNew) : new InfoObjectStandIn(collection, record, isNew);
		}

		public InfoObjectStandIn(InfoObjectsStandIn collection, ObjectRecord record, bool isNew)
		{
			Collection = collection;
			Record = record;
			m_new = isNew;
		}

		internal EnterpriseServer Server { get { return Collection.Store.Server; } }
		internal int UserId { get { return Collection.Store.Session.UserId; } }
		internal void MarkDirty() { m_dirty = true; }
		internal void Committed() { m_new = false; m_dirty = false; }

		string Text(string name) { return Record[name] as string; }
		void Set(string name, object value) { Record[name] = value; m_dirty = true; }

		public string Title { get { return Text("SI_NAME"); } set { Set("SI_NAME", value); } }
		public string Description { get { return Text("SI_DESCRIPTION"); } set { Set("SI_DESCRIPTION", value); } }
		public int ParentID { get { return Record.ParentId; } set { Set("SI_PARENTID", value); } }
		public string Keyword { get { return Text("SI_KEYWORD"); } set { Set("SI_KEYWORD", value); } }
		public bool MarkedAsRead { get { return "true" == Text("SI_MARKED_AS_READ"); } set { Set("SI_MARKED_AS_READ", value ? "true" : "false"); } }
		public In.ISProperties Properties { get { return new PropertiesStandIn(Record.Props, this); } }
		public int ID { get { return Record.Id; } }
		public bool Instance { get { return "true" == Text("SI_INSTANCE"); } }
		/// <summary>
		/// The locale is fixed at language-neutral in this stub, whatever the object holds; the
		/// platform's info object reports the object's own locale.
		/// </summary>
		public AE.CeLocale Locale { get { return AE.CeLocale.ceLocaleLangNeutral; } }
		public In.ISInfoObjects ParentInfoObjects { get { return Collection; } }
		public In.ISFiles Files { get { return new FilesStandIn(this); } }
		public In.ISSecurityInfo SecurityInfo { get { return new SecurityInfoStandIn(this); } }
		public string CUID { get { return Text("SI_CUID"); } }
		public string GUID { get { return Text("SI_GUID"); } }
		public string RUID { get { return Text("SI_RUID"); } }
		public string ParentCUID
		{
			get
			{
				ObjectRecord parent;
				return Server.Objects.TryGetValue(Record.ParentId, out parent) ? (string)parent["SI_CUID"] : null;
			}
		}
		public string ProgID { get { return Text("SI_PROGID"); } }
		public string Kind { get { return Record.Kind; } }
		public In.ISInfoObject Parent
		{
			get
			{
				In.InfoObjects parents = Collection.Store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + Record.ParentId.ToString(CultureInfo.InvariantCulture));
				return parents.Count == 0 ? null : parents[1];
			}
		}
		public bool IsDirty { get { return m_dirty; } }
		public bool IsNew() { return m_new; }
		public DateTime GetUpdateTimeStamp() { object ts = Record["SI_UPDATE_TS"]; return ts is DateTime ? (DateTime)ts : DateTime.MinValue; }
		public bool Equals(In.InfoObject pTargetObj) { return pTargetObj != null && pTargetObj.ID == ID; }

		/// <summary>Commits this one object at once.</summary>
		public void Save()
		{
			Server.Commit(new List<ObjectRecord> { Record }, new List<int>(), UserId);
			Committed();
		}

		/// <summary>Deletes this one object from the store at once.</summary>
		public void DeleteNow()
		{
			Server.Commit(new List<ObjectRecord>(), new List<int> { ID }, UserId);
			Collection.Items.Remove(this);
		}

		// Members that the SDK's jobs do not reach on this server; the scheduling ones are virtual
		// for the kinds that the plug-in parts add (see Kinds).
		public string FallBackLocale { get { throw NotSupported.Here(); } }
		public object FileLocales { get { throw NotSupported.Here(); } }
		public object PluginIcon { get { throw NotSupported.Here(); } }
		public string CustomizedPluginName { get { throw NotSupported.Here(); } }
		public string ParentKind { get { throw NotSupported.Here(); } }
		public string SpecificKind { get { return Kind; } }
		public string ParentProgID { get { throw NotSupported.Here(); } }
		public string SpecificProgID { get { return ProgID; } }
		public In.ISAlertNotification AlertNotification { get { throw NotSupported.Here(); } }
		public virtual In.ISActions Actions { get { throw NotSupported.Here(); } }
		public virtual In.ISSchedulingInfo SchedulingInfo { get { return null; } } // none: the kinds that can be scheduled have their own
		public virtual In.ISProcessingInfo ProcessingInfo { get { throw NotSupported.Here(); } }
		public virtual int ObjectType { get { return Convert.ToInt32(Record["SI_OBJTYPE"] ?? 0, CultureInfo.InvariantCulture); } }
		public virtual In.ISDestination SendToDestination { get { throw NotSupported.Here(); } }
		/// <summary>
		/// Locked is always false in this stub, so no object ever reads as locked; the platform
		/// reports whether the object is actually locked.
		/// </summary>
		public bool Locked { get { return false; } }
		public AE.CeLockStatus LockStatus { get { throw NotSupported.Here(); } }
		public In.ISIDCollection DeliverToInboxPrincipals { get { throw NotSupported.Here(); } }
		public In.ISSecurityInfo2 SecurityInfo2 { get { throw NotSupported.Here(); } }
		public string Delta { get { throw NotSupported.Here(); } }
		public In.ISLockInfo LockInfo { get { throw NotSupported.Here(); } }
		public object MLTitleLocales { get { throw NotSupported.Here(); } }
		public object MLDescriptionLocales { get { throw NotSupported.Here(); } }
		public object get_Picture(In.CePictureState RequestedPicture) { throw EnterpriseServer.Error("Object " + ID + " has no picture.", AE.CeErrorSession.ceErrorSessionNotFound); }
		public void DoAction(int WindowHandle, int ActionID, object Argument) { throw NotSupported.Here(); }
		public void QueryProperties(object Properties) { throw NotSupported.Here(); }
		public virtual object get_PluginInterface(string InterfaceName) { throw Plugins.PictureStandIn.NoInterface(InterfaceName); }
		public void DoHTMLAction(AE.Framework.IWASRequest Request, int IID, string SubmitData) { throw NotSupported.Here(); }
		/// <summary>
		/// ReleaseLock does nothing in this stub, and UnlockNow below does nothing either; on the
		/// platform both release the object's lock.
		/// </summary>
		public void ReleaseLock() { }
		public void ApplyDelta(string storedDelta) { throw NotSupported.Here(); }
		public void UnlockNow() { }
		public string Serialize() { throw NotSupported.Here(); }
		public void Deserialize(string SerialString) { throw NotSupported.Here(); }
		public string get_DeltaEx(int nDeltaFlags) { throw NotSupported.Here(); }
		public void ApplyDeltaEx(string storedDelta, int nDeltaFlags) { throw NotSupported.Here(); }
		/// <summary>
		/// The multilingual title and description getters here ignore the locale and the fallback
		/// flag and return the single stored title or description; the platform returns the text
		/// stored for the locale asked for.
		/// </summary>
		public string get_MLTitle(int lLocaleVal) { return Title; }
		public string get_MLTitleEx(int lLocaleVal, bool bFallBack) { return Title; }
		public string get_MLDescription(int lLocaleVal) { return Description; }
		public string get_MLDescriptionEx(int lLocaleVal, bool bFallBack) { return Description; }
		public In.Files get_FilesEx(string bstrLocale, In.CeLocaleOptions locOptions) { return new FilesStandIn(this); }
		public In.Files get_SourceFiles(In.CeLocaleOptions locOptions) { return new FilesStandIn(this); }
		public In.Files RemoveFiles(string Locale) { throw NotSupported.Here(); }
		public In.Files RemoveSourceFiles() { throw NotSupported.Here(); }
	}

	/// <summary>The properties of an object (or a free-standing bag); changes mark the object dirty.</summary>
	public class PropertiesStandIn : In.Properties
	{
		readonly IDictionary<string, object> m_props;
		readonly InfoObjectStandIn m_owner;
		int m_pos;

		public PropertiesStandIn(IDictionary<string, object> props, InfoObjectStandIn owner)
		{
			m_props = props;
			m_owner = owner;
		}

		internal void Changed() { if (m_owner != null) m_owner.MarkDirty(); }
		internal IDictionary<string, object> Values { get { return m_props; } }

		List<string> Names { get { return new List<string>(m_props.Keys); } }

		public In.ISProperty this[object p0]
		{
			get
			{
				string name = p0 as string ?? Names[NotSupported.Index(p0) - 1];
				if (!m_props.ContainsKey(name))
					// the server's error for an item a collection lacks, which the SDK's callers test for
					throw new COMException("Property " + name + " not found.", (int)AE.CeErrorInfostore.ceErrorInfostoreCollectionIndex);
				return new PropertyStandIn(this, name);
			}
		}
		public int Count { get { return m_props.Count; } }
		public IEnumerator GetEnumerator()
		{
			List<In.ISProperty> list = new List<In.ISProperty>();
			foreach (string name in Names) list.Add(new PropertyStandIn(this, name));
			return list.GetEnumerator();
		}
		public void Next(int NumRequested, out In.Property PropName, out int NumberReturned)
		{
			List<string> names = Names;
			NumberReturned = m_pos < names.Count && NumRequested > 0 ? 1 : 0;
			PropName = NumberReturned == 1 ? new PropertyStandIn(this, names[m_pos++]) : null;
		}
		public void Reset() { m_pos = 0; }
		public void Skip(int NumProps) { m_pos += NumProps; }
		public In.Properties Clone() { return new PropertiesStandIn(new Dictionary<string, object>(m_props, StringComparer.OrdinalIgnoreCase), null); }
		public In.Property Add(string PropertyName, object Value, In.CePropFlags Flags)
		{
			m_props[PropertyName] = Value;
			Changed();
			return new PropertyStandIn(this, PropertyName);
		}
		public void Delete(object PropertyToDelete)
		{
			string name = PropertyToDelete as string ?? ((In.ISProperty)PropertyToDelete).Name;
			m_props.Remove(name);
			Changed();
		}
	}

	public class PropertyStandIn : In.Property
	{
		readonly PropertiesStandIn m_owner;
		string m_name;

		public PropertyStandIn(PropertiesStandIn owner, string name)
		{
			m_owner = owner;
			m_name = name;
		}

		public object Value
		{
			get { return m_owner.Values[m_name]; }
			set { m_owner.Values[m_name] = value; m_owner.Changed(); }
		}
		public string Name
		{
			get { return m_name; }
			set
			{
				object v = m_owner.Values[m_name];
				m_owner.Values.Remove(m_name);
				m_owner.Values[value] = v;
				m_name = value;
				m_owner.Changed();
			}
		}
		/// <summary>
		/// Flags is always zero in this stub, whatever flags were passed to Add, which ignores
		/// them; the platform keeps and reports a property's flags.
		/// </summary>
		public AE.CePropFlags Flags { get { return (AE.CePropFlags)0; } }
		public bool Container { get { return Value is IDictionary<string, object>; } }
		public In.ISProperties Properties { get { IDictionary<string, object> bag = Value as IDictionary<string, object>; return bag == null ? null : new PropertiesStandIn(bag, null); } }
		public string this[int p0] { get { return Value as string; } set { Value = value; } }
	}

	// ---- files of objects ----

	public class FilesStandIn : In.Files
	{
		readonly InfoObjectStandIn m_owner;
		int m_pos;

		public FilesStandIn(InfoObjectStandIn owner) { m_owner = owner; }

		Dictionary<string, byte[]> Store { get { return m_owner.Record.Files; } }
		List<string> Names { get { List<string> n = new List<string>(Store.Keys); n.Sort(StringComparer.Ordinal); return n; } }

		public In.ISFile this[object p0]
		{
			get
			{
				string name = p0 as string ?? Names[NotSupported.Index(p0) - 1];
				return new FileStandIn(m_owner, name);
			}
		}
		public int Count { get { return Store.Count; } }
		public AE.CeLocale Locale { get { return AE.CeLocale.ceLocaleLangNeutral; } }
		public void Next(int NumRequested, out In.File ppFiles, out int NumReturned)
		{
			List<string> names = Names;
			NumReturned = m_pos < names.Count && NumRequested > 0 ? 1 : 0;
			ppFiles = NumReturned == 1 ? new FileStandIn(m_owner, names[m_pos++]) : null;
		}
		public void Reset() { m_pos = 0; }
		public void Skip(int NumFiles) { m_pos += NumFiles; }
		public In.Files Clone() { return new FilesStandIn(m_owner); }
		public IEnumerator GetEnumerator()
		{
			List<In.ISFile> list = new List<In.ISFile>();
			foreach (string name in Names) list.Add(new FileStandIn(m_owner, name));
			return list.GetEnumerator();
		}

		/// <summary>Adds a local file (a path) or data (a byte array) to the object's files.</summary>
		public In.File Add(object LocalData, int NthFile, object OptionalInfo)
		{
			string name;
			byte[] data = FileStandIn.Read(LocalData, out name);
			name = "frs://Input/a_" + m_owner.ID.ToString(CultureInfo.InvariantCulture) + "/" + (name ?? ("file" + (Store.Count + 1).ToString(CultureInfo.InvariantCulture)));
			Store[name] = data;
			m_owner.MarkDirty();
			return new FileStandIn(m_owner, name);
		}
		public void Delete(object FileToDelete)
		{
			string name = FileToDelete as string ?? ((In.ISFile)this[FileToDelete]).Name;
			Store.Remove(name);
			m_owner.MarkDirty();
		}
		public void AppendStream(int fileIndex, object vtStreamData)
		{
			string name = Names[fileIndex - 1];
			byte[] more = (byte[])vtStreamData, old = Store[name], all = new byte[old.Length + more.Length];
			Buffer.BlockCopy(old, 0, all, 0, old.Length);
			Buffer.BlockCopy(more, 0, all, old.Length, more.Length);
			Store[name] = all;
			m_owner.MarkDirty();
		}
		public void AppendFile(int fileIndex, In.File pFileToAppend)
		{
			object data = null;
			pFileToAppend.CopyTo(ref data);
			AppendStream(fileIndex, data);
		}
		public In.File AddML(string Locale, object LocalData, int NthFile, object OptionalInfo) { return Add(LocalData, NthFile, OptionalInfo); }
		public void DeleteML(string Locale, object FileToDelete) { Delete(FileToDelete); }
		public In.File AddEncryptedFile(string bstrLocale, object LocalData, int NthFile, object OptionalInfo) { throw NotSupported.Here(); }
	}

	public class FileStandIn : In.File
	{
		readonly InfoObjectStandIn m_owner;
		readonly string m_name;

		public FileStandIn(InfoObjectStandIn owner, string name)
		{
			m_owner = owner;
			m_name = name;
		}

		byte[] Data
		{
			get
			{
				byte[] data;
				if (!m_owner.Record.Files.TryGetValue(m_name, out data))
					throw EnterpriseServer.Error("File " + m_name + " not found.", CeErrorSession.ceErrorSessionNotFound);
				return data;
			}
		}

		internal static byte[] Read(object localData, out string name)
		{
			name = null;
			if (localData is byte[]) return (byte[])localData;
			string path = localData as string;
			if (path == null) throw new ArgumentException("Local data is a file path or a byte array.", "LocalData");
			name = Path.GetFileName(path);
			return System.IO.File.ReadAllBytes(path);
		}

		public string Name { get { return m_name; } }
		public string ActualName { get { return m_name.Substring(m_name.LastIndexOf('/') + 1); } }
		public int NthFile { get { return new List<string>(m_owner.Record.Files.Keys).IndexOf(m_name) + 1; } }
		public int Size { get { return Data.Length; } }

		/// <summary>Writes the file to the local path given, or hands its bytes back when no path is given.</summary>
		public void CopyTo(ref object LocalData)
		{
			string path = LocalData as string;
			if (path == null) LocalData = Data;
			else System.IO.File.WriteAllBytes(Directory.Exists(path) ? Path.Combine(path, ActualName) : path, Data);
		}
		public void Overwrite(object LocalData, object OptionalInfo)
		{
			string ignored;
			m_owner.Record.Files[m_name] = Read(LocalData, out ignored);
			m_owner.MarkDirty();
		}
		public void OverwriteML(string bstrLocale, object LocalData, object OptionalInfo) { Overwrite(LocalData, OptionalInfo); }
		/// <summary>
		/// IsFileEncrypted is always false in this stub, and AddEncryptedFile throws; the platform
		/// can store encrypted files and reports which files are encrypted.
		/// </summary>
		public bool IsFileEncrypted() { return false; }
		public In.ISStreamingFile StreamingFile { get { throw NotSupported.Here(); } }
		public In.ISStreamingUploadFile StreamingUpload { get { throw NotSupported.Here(); } }
		public In.StreamingUploadFile StreamingOverwrite(int Size, object OptionalInfo) { throw NotSupported.Here(); }
	}

	// ---- rights ----

	/// <summary>Security of one object: the rights the session's user holds, and the principals granted rights on it.</summary>
	public class SecurityInfoStandIn : In.SecurityInfo
	{
		readonly InfoObjectStandIn m_owner;

		public SecurityInfoStandIn(InfoObjectStandIn owner) { m_owner = owner; }

		/// <summary>The object's explicit grants, a working copy that goes to the server when the object is committed.</summary>
		internal Dictionary<int, List<int>> Grants
		{
			get
			{
				object grants = m_owner.Record[EnterpriseServer.GrantsProperty];
				if (grants == null)
				{
					Dictionary<int, List<int>> copy = new Dictionary<int, List<int>>();
					Dictionary<int, List<int>> stored;
					if (m_owner.Server.Grants.TryGetValue(m_owner.ID, out stored))
						foreach (KeyValuePair<int, List<int>> g in stored) copy[g.Key] = g.Value == null ? null : new List<int>(g.Value);
					m_owner.Record[EnterpriseServer.GrantsProperty] = grants = copy;
				}
				return (Dictionary<int, List<int>>)grants;
			}
		}

		internal void Changed() { m_owner.MarkDirty(); }
		internal EnterpriseServer Server { get { return m_owner.Server; } }

		public bool CheckRight(int RightID) { return m_owner.Server.HasRight(m_owner.UserId, m_owner.ID, RightID); }
		public bool CheckSystemRight(int RightID) { return CheckRight(RightID); }
		public In.ISObjectPrincipals ObjectPrincipals { get { return new ObjectPrincipalsStandIn(this); } }
		public In.ISObjectPrincipals NewObjectPrincipals { get { return new ObjectPrincipalsStandIn(this); } }
		public In.ObjectPrincipals get_ObjectPrincipalsEx(In.CeRightsMode mode) { return new ObjectPrincipalsStandIn(this); }
		public In.ISObjectPrincipal this[int p0] { get { return new ObjectPrincipalStandIn(this, p0); } }
		public In.ISSecurityLimits KnownLimits { get { throw NotSupported.Here(); } }
		public In.ISSecurityRights KnownRights { get { throw NotSupported.Here(); } }
		public bool CheckAction(int ActionID) { throw NotSupported.Here(); }
		public object CheckRights(object RightIds, bool UseCache) { throw NotSupported.Here(); }
		public bool CheckCustomRight(int RightID, string Kind) { throw NotSupported.Here(); }
		public object CheckSystemRights(object RightIds, bool UseCache) { throw NotSupported.Here(); }
		public object CheckCustomRights(object RightIds, object Kinds, bool UseCache) { throw NotSupported.Here(); }
	}

	public class ObjectPrincipalsStandIn : In.ObjectPrincipals
	{
		readonly SecurityInfoStandIn m_security;
		int m_pos;

		public ObjectPrincipalsStandIn(SecurityInfoStandIn security) { m_security = security; }

		List<int> Ids { get { List<int> ids = new List<int>(m_security.Grants.Keys); ids.Sort(); return ids; } }

		public In.ISObjectPrincipal this[object p0]
		{
			get
			{
				// by principal id
				int id = NotSupported.Index(p0);
				if (!m_security.Grants.ContainsKey(id))
					throw EnterpriseServer.Error("Principal " + id + " has no rights set on this object.", CeErrorSession.ceErrorSessionNotFound);
				return new ObjectPrincipalStandIn(m_security, id);
			}
		}
		public int Count { get { return m_security.Grants.Count; } }
		public IEnumerator GetEnumerator()
		{
			List<In.ISObjectPrincipal> list = new List<In.ISObjectPrincipal>();
			foreach (int id in Ids) list.Add(new ObjectPrincipalStandIn(m_security, id));
			return list.GetEnumerator();
		}
		public void Next(int NumRequested, out In.ObjectPrincipal ObjectPrincipals, out int NumReturned)
		{
			List<int> ids = Ids;
			NumReturned = m_pos < ids.Count && NumRequested > 0 ? 1 : 0;
			ObjectPrincipals = NumReturned == 1 ? new ObjectPrincipalStandIn(m_security, ids[m_pos++]) : null;
		}
		public void Reset() { m_pos = 0; }
		public void Skip(int NumPrincipals) { m_pos += NumPrincipals; }
		public In.ObjectPrincipals Clone() { return new ObjectPrincipalsStandIn(m_security); }

		public In.ObjectPrincipal Add(int PrincipalID)
		{
			ObjectRecord p;
			if (!m_security.Server.Objects.TryGetValue(PrincipalID, out p) || (p.Kind != "User" && p.Kind != "UserGroup"))
				throw EnterpriseServer.Error("Principal " + PrincipalID + " not found.", CeErrorSession.ceErrorSessionNotFound);
			if (!m_security.Grants.ContainsKey(PrincipalID)) m_security.Grants[PrincipalID] = new List<int>();
			m_security.Changed();
			return new ObjectPrincipalStandIn(m_security, PrincipalID);
		}

		public void Delete(object ObjectPrincipalToDelete)
		{
			In.ISObjectPrincipal p = ObjectPrincipalToDelete as In.ISObjectPrincipal;
			m_security.Grants.Remove(p != null ? p.ID : NotSupported.Index(ObjectPrincipalToDelete));
			m_security.Changed();
		}
	}

	public class ObjectPrincipalStandIn : In.ObjectPrincipal
	{
		readonly SecurityInfoStandIn m_security;
		readonly int m_id;

		public ObjectPrincipalStandIn(SecurityInfoStandIn security, int id)
		{
			m_security = security;
			m_id = id;
		}

		public int ID { get { return m_id; } }
		public string Name
		{
			get
			{
				ObjectRecord p;
				return m_security.Server.Objects.TryGetValue(m_id, out p) ? p.Name : null;
			}
		}
		public In.ISSecurityRights Rights { get { return new SecurityRightsStandIn(m_security, m_id); } }
		/// <summary>
		/// Role, Inherited and the two inheritance switches return fixed values in this stub, and
		/// their setters throw; on the platform they reflect and change the principal's actual role
		/// and inheritance settings on the object.
		/// </summary>
		public AE.CeRole Role { get { return AE.CeRole.ceRoleAdvanced; } set { throw NotSupported.Here(); } }
		public bool Inherited { get { return false; } set { throw NotSupported.Here(); } }
		public bool AdvancedInheritGroups { get { return true; } set { throw NotSupported.Here(); } }
		public bool AdvancedInheritFolders { get { return true; } set { throw NotSupported.Here(); } }
		public In.ISSecurityRights InheritedRights { get { throw NotSupported.Here(); } }
		public AE.CePrincipalAttributes AttributesSet { get { throw NotSupported.Here(); } }
		public In.ISSecurityLimits Limits { get { throw NotSupported.Here(); } }
	}

	/// <summary>The rights granted to one principal on one object.</summary>
	public class SecurityRightsStandIn : In.SecurityRights
	{
		readonly SecurityInfoStandIn m_security;
		readonly int m_principal;
		int m_pos;

		public SecurityRightsStandIn(SecurityInfoStandIn security, int principal)
		{
			m_security = security;
			m_principal = principal;
		}

		List<int> Granted
		{
			get
			{
				List<int> rights = m_security.Grants[m_principal];
				if (rights == null)
				{
					// "all rights": spell them out once they are changed one by one
					rights = new List<int>();
					foreach (AE.CeSystemRights r in Enum.GetValues(typeof(AE.CeSystemRights))) if (r.ToString().StartsWith("ceRight")) rights.Add((int)r);
					m_security.Grants[m_principal] = rights;
				}
				return rights;
			}
		}

		public int Count { get { return Granted.Count; } }
		public In.ISSecurityRight this[object p0]
		{
			get
			{
				int id = NotSupported.Index(p0);
				if (!Granted.Contains(id)) throw EnterpriseServer.Error("Right " + id + " is not set.", CeErrorSession.ceErrorSessionNotFound);
				return new SecurityRightStandIn(this, id);
			}
		}
		public IEnumerator GetEnumerator()
		{
			List<In.ISSecurityRight> list = new List<In.ISSecurityRight>();
			foreach (int id in Granted) list.Add(new SecurityRightStandIn(this, id));
			return list.GetEnumerator();
		}
		public void Next(int RightsRequested, out In.SecurityRight Rights, out int RightsReturned)
		{
			List<int> ids = Granted;
			RightsReturned = m_pos < ids.Count && RightsRequested > 0 ? 1 : 0;
			Rights = RightsReturned == 1 ? new SecurityRightStandIn(this, ids[m_pos++]) : null;
		}
		public void Reset() { m_pos = 0; }
		public void Skip(int NumRights) { m_pos += NumRights; }
		public In.SecurityRights Clone() { return new SecurityRightsStandIn(m_security, m_principal); }
		public In.SecurityRight Add(int ID)
		{
			if (!Granted.Contains(ID)) Granted.Add(ID);
			m_security.Changed();
			return new SecurityRightStandIn(this, ID);
		}
		public In.SecurityRight AddSystemRight(int ID) { return Add(ID); }
		public void Delete(object RightToDelete)
		{
			In.ISSecurityRight r = RightToDelete as In.ISSecurityRight;
			Granted.Remove(r != null ? r.ID : NotSupported.Index(RightToDelete));
			m_security.Changed();
		}
		internal void SetGranted(int id, bool granted)
		{
			if (granted) Add(id);
			else Delete(id);
		}
		internal bool IsGranted(int id) { return Granted.Contains(id); }
		public In.SecurityRight AddCustomRight(int ID, string Kind) { throw NotSupported.Here(); }
		public In.SecurityRight get_ItemEx(object ID, string Kind) { throw NotSupported.Here(); }
	}

	public class SecurityRightStandIn : In.SecurityRight
	{
		readonly SecurityRightsStandIn m_rights;
		readonly int m_id;

		public SecurityRightStandIn(SecurityRightsStandIn rights, int id)
		{
			m_rights = rights;
			m_id = id;
		}

		public int ID { get { return m_id; } }
		public bool Granted { get { return m_rights.IsGranted(m_id); } set { m_rights.SetGranted(m_id, value); } }
		/// <summary>
		/// Owner and Inherited are always false in this stub, so every right reads as granted
		/// directly on the object; the platform tells whether a right applies through ownership or
		/// is inherited.
		/// </summary>
		public bool Owner { get { return false; } }
		public bool Inherited { get { return false; } }
		public string Description { get { return Enum.GetName(typeof(AE.CeSystemRights), m_id); } }
	}

	// ---- URIs ----

	/// <summary>
	/// Object URIs of the form cecuid:///CUID?session=ID (the session the object was read in).
	/// </summary>
	public class URIManagerStandIn : In.URIManager
	{
		public string URIFromObject(In.InfoObject SourceObject)
		{
			InfoObjectStandIn o = (InfoObjectStandIn)SourceObject;
			return "cecuid:///" + o.CUID + "?session=" + o.Collection.Store.Session.Record.Id;
		}

		static void Parse(string uri, out string cuid, out string session)
		{
			const string scheme = "cecuid:///";
			if (uri == null || !uri.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
				throw EnterpriseServer.Error("Not an object URI: " + uri, CeErrorSession.ceErrorSessionNotFound);
			string rest = uri.Substring(scheme.Length);
			int q = rest.IndexOf("?session=", StringComparison.Ordinal);
			cuid = q < 0 ? rest : rest.Substring(0, q);
			session = q < 0 ? null : rest.Substring(q + "?session=".Length);
		}

		public In.InfoObject ObjectFromURI(string Uri, In.EnterpriseSession pSession)
		{
			string cuid, sessionId;
			Parse(Uri, out cuid, out sessionId);
			SessionStandIn session = (SessionStandIn)pSession ?? (sessionId == null ? null : new SessionStandIn(EnterpriseServer.Instance.GetSession(sessionId)));
			if (session == null) throw EnterpriseServer.Error("The URI names no session, and none was given.", CeErrorSession.ceErrorSessionNotFound);
			In.InfoObjects found = new InfoStoreStandIn(session).Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_CUID = '" + cuid.Replace("'", "''") + "'");
			if (found.Count == 0) found = new InfoStoreStandIn(session).Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_CUID = '" + cuid.Replace("'", "''") + "'");
			if (found.Count == 0) throw EnterpriseServer.Error("No object has the CUID " + cuid + ".", CeErrorSession.ceErrorSessionNotFound);
			return (In.InfoObject)found[1];
		}

		public int ObjectIDFromURI(string Uri, In.EnterpriseSession pSession) { return ObjectFromURI(Uri, pSession).ID; }
	}
}
