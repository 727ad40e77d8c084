/*
 * Presents one directory item from a report application server as an explorer tree node, and
 * builds its children on demand by asking a connection directory manager for the item's child
 * items. A node creates and caches one session for its machine name on first use, plus one
 * directory manager opened through that session. CreateChildren passes that session, that manager,
 * the machine name and a child directory item to every child, so a whole subtree shares them. Each
 * child's class comes from a static table keyed by directory item type; unregistered types fall
 * back to a container or object node. Serialization writes the item's fields and UID properties
 * under RAS_ tags, with password values encrypted. The deserialization constructor rebuilds a new
 * directory item from those tags.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualStudio;
using System.ComponentModel.Design;
using Microsoft.VisualStudio.Shell;
using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;

using AlraLios.VSDesigner.TrackProjDocEvents;

using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Design;

using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ClientDoc;	
using AlraLios.ReportAppServer.DataDefModel;	
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.CommonObjectModel;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Summary description for ReportAppServerContainerNode.
	/// </summary>
	/// 
	[
	Serializable,
	UserContext("serveritem", "crystalservices")
	]
	public class ReportAppServerContainerNode : ReportAppServerNodeBase, ISerializable, IReportAppServerNode
	{
		#region members
		/// <summary>
		/// Filled by the ConnDirManager getter on first read, or by a parent node through the
		/// setter; null until then.
		/// </summary>
		protected            AlraLios.ReportAppServer.Controllers.ISCRConnectionDirManager m_ConnDirManager               = null;
		protected            AlraLios.ReportAppServer.ClientDoc.ReportAppSession           m_ReportAppSession                = null;
		protected            string                                                                m_sMachineName                    = String.Empty;
		protected            Image                                                                 m_icon                            = null;

		protected            AlraLios.ReportAppServer.DataDefModel.ISCRDirectoryItem       m_DirectoryItem                   = null;

	    /// <summary>
	    /// Built on the first call to GetRegisteredNodeList and then shared by every node of every
	    /// subclass.
	    /// </summary>
	    protected static     Hashtable                                                             sm_NodeInfo                       = null;
		protected static     Image                                                                 sm_ContainerIcon                  = new System.Drawing.Icon(typeof(ReportAppServerContainerNode), "container.ico").ToBitmap();

		protected static readonly int                                                              LOCKTIMEOUT                       = 10000; // 10 secs

		// Serialization tags
		protected static readonly string                                                           TAG_MACHINENAME                   = "RAS_MACHINENAME";
		/// <summary>
		/// Deserialize matches these keys with case-sensitive string.Equals, so the stored names
		/// must match exactly.
		/// </summary>
		protected static readonly string                                                           TAG_ISLEAF                        = "RAS_ISLEAF";
		protected static readonly string                                                           TAG_NAME                          = "RAS_NAME";
		protected static readonly string                                                           TAG_PASSWORD                      = "RAS_PASSWORD";
		protected static readonly string                                                           TAG_TYPE                          = "RAS_TYPE";
		/// <summary>
		/// Each UID property is stored under this prefix followed by its property ID, so an ID "X"
		/// is stored as "RAS_UID_X".
		/// </summary>
		protected static readonly string                                                           TAG_UID_PREFIX                    = "RAS_UID_";
		protected static readonly string                                                           TAG_USERNAME                      = "RAS_USERNAME";
		#endregion

		#region Statics
		/// <summary>
		/// The table maps a directory item type, cast to int, to the node class for that type. Only
		/// types 2 and 4 are registered. Any other type gives null from the indexer, which makes
		/// CreateChildren use its built-in fallback.
		/// </summary>
		public static Hashtable GetRegisteredNodeList()
		{
			if (sm_NodeInfo != null)
				return sm_NodeInfo;

			sm_NodeInfo = new Hashtable();

			sm_NodeInfo[2] = new ExtensibleNodeInfo(2, typeof(ReportAppServerContainerNode).FullName);

			sm_NodeInfo[4] = new ExtensibleNodeInfo(4, typeof(ReportAppServerReportNode).FullName);

			return sm_NodeInfo;
		}

		// ReportAppSession
		public virtual AlraLios.ReportAppServer.ClientDoc.ReportAppSession ReportAppSession
		{
			// Creates and initializes a session for m_sMachineName on first read and caches it. A
			// parent node assigns its own session through the setter, so such a child returns the
			// parent's session instead of opening a new one.
			get
			{
				if (m_ReportAppSession != null)
					return m_ReportAppSession;

				AlraLios.ReportAppServer.ClientDoc.ReportAppSession tempReportAppSession = null;
				tempReportAppSession = new AlraLios.ReportAppServer.ClientDoc.ReportAppSessionClass();
				// The machine name is copied into the session only here, so MachineName must be
				// set before the first read.
				tempReportAppSession.ReportAppServer = m_sMachineName;
				tempReportAppSession.Initialize();
				m_ReportAppSession = tempReportAppSession;
				return tempReportAppSession;
			}
			set { m_ReportAppSession = value; }
		}

		// ConnDirManager
		public virtual AlraLios.ReportAppServer.Controllers.ISCRConnectionDirManager ConnDirManager
		{
			// Opens the manager through the session's CreateService on first read and caches it.
			// Children receive the parent's manager through the setter.
			get
			{
				if (m_ConnDirManager != null)
					return m_ConnDirManager;

				AlraLios.ReportAppServer.Controllers.ISCRConnectionDirManager tempConnDirManager = null;
				// Reading the property first guarantees that m_ReportAppSession exists before the
				// field is used on the next line.
				AlraLios.ReportAppServer.ClientDoc.ReportAppSession tempReportAppSession = this.ReportAppSession;
				object obj = this.m_ReportAppSession.CreateService("FenraBex.ConnectionDirManager");
				tempConnDirManager = (AlraLios.ReportAppServer.Controllers.ISCRConnectionDirManager)obj;
				int lOption = 6;
				tempConnDirManager.Open(lOption, 0);
				m_ConnDirManager = tempConnDirManager;

				return tempConnDirManager;
			}
			set { m_ConnDirManager = value; }
		}

		// MachineName
		public virtual string MachineName
		{
			get { return m_sMachineName; }
			set { m_sMachineName = value; }
		}

		#endregion
		#region Constructors
		public ReportAppServerContainerNode()
		{
			Init();
		}

		/// <summary>
		/// Init runs before Deserialize, so the icon is set even if deserialization fails. Derived
		/// Init overrides also run here.
		/// </summary>
		public ReportAppServerContainerNode(SerializationInfo info, StreamingContext context) 
		{
			Init();
			Deserialize(info, context);
		}

		/// <summary>
		/// Called from the constructors. Each override calls base.Init and then replaces m_icon, so
		/// the most derived override decides the icon; for a report node the icon goes container,
		/// then object, then report.
		/// </summary>
		protected virtual void Init()
		{
			m_icon = sm_ContainerIcon;
		}
		#endregion

		#region overrides

		public override Image Icon
		{
			get { return m_icon; }
		}

		/// <summary>
		/// The label always comes from the directory item and throws when DirectoryItem is null.
		/// The setter ignores assignments, so the Label set in CreateChildren has no effect on this
		/// class.
		/// </summary>
		public override string Label
		{
			get { return DirectoryItem.Name; }
			set {}
		}
		
		public virtual AlraLios.ReportAppServer.DataDefModel.ISCRDirectoryItem DirectoryItem
		{
			get { return m_DirectoryItem; }
			set { m_DirectoryItem = value; }
		}

		/// <summary>
		/// When the directory item is a COM object, its runtime callable wrapper is released before
		/// base disposal, and the field is cleared either way.
		/// </summary>
		protected override void Dispose(bool bReleaseManaged)
		{
			if (m_DirectoryItem != null)
			{
				if (Marshal.IsComObject(m_DirectoryItem)) Marshal.ReleaseComObject (m_DirectoryItem);
				m_DirectoryItem = null;
			}
			base.Dispose (bReleaseManaged);
		}

		/// <summary>
		/// Two container nodes are equal when their labels, which are the directory item names,
		/// match ignoring case. Any object that is not a container node is unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			ReportAppServerContainerNode node = obj as ReportAppServerContainerNode;
			if(node ==null)
				return false;

			return (string.Compare(this.Label, node.Label, true) == 0);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Returns only 0 or -1, so it detects duplicates but gives no ordering.
		/// </summary>
		public override int CompareUnique(Node node)
		{
			// compare using the Label property

			if (this.Equals(node))
				return 0;

			return -1;
		}

		/// <summary>
		/// Creates one node per child directory item. Returns null for a null or leaf item, or when
		/// the manager returns no collection. Exceptions from the lookup or from node creation
		/// propagate unchanged.
		/// </summary>
		public override Node[] CreateChildren()
		{
			Node[] children = null;
			try
			{
				ISCRDirectoryItem dirItem = this.DirectoryItem;

				ISCRDirectoryItems childItems = GetChildren(dirItem);

				if (childItems == null)
					return children;

				int cItems = childItems.Count;
				children = new Node[(uint)cItems];
				for (int i = 0; i < cItems; ++i)
				{
					AlraLios.ReportAppServer.DataDefModel.ISCRDirectoryItem childDirItem = childItems[i];

					CrDirectoryItemTypeEnum type = childDirItem.Type;
					string sName = childDirItem.Name;

					Hashtable aInfo = GetRegisteredNodeList();

					// Looked up by the item's type as an int; an unregistered type gives null.
					ExtensibleNodeInfo info = (ExtensibleNodeInfo) aInfo[(int)type];
					Node childNode = null;

					// Used only when the type has no registered class: these four types get a
					// container node, and any other type gets an object node.
					bool isContainerNode = type == CrDirectoryItemTypeEnum.CrDirectoryItemTypeReport ||
						type == CrDirectoryItemTypeEnum.CrDirectoryItemTypeFolder ||
						type == CrDirectoryItemTypeEnum.CrDirectoryItemTypeDatabaseServer ||
						type == CrDirectoryItemTypeEnum.CrDirectoryItemTypeDatabase;

					if (info == null)
						if (isContainerNode)
							childNode = new ReportAppServerContainerNode();
						else
							childNode = new ReportAppServerObjectNode();
					else
					{
						// Type.GetType with a name that is not assembly-qualified searches only
						// the calling assembly and mscorlib. A name it cannot resolve raises the
						// localized creation-failed error.
						Type nodeType = Type.GetType(info.NodeClass);
						if (nodeType == null)
						{
							string msg = VSShellSys.GetString("IDS_SERVEREXPLORER_NODE_CREATION_FAILED");
							throw new Exception(String.Format(msg, info.NodeClass));
						}
						childNode = (Node) System.Activator.CreateInstance(nodeType);
						if (childNode == null)
						{
							string msg = VSShellSys.GetString("IDS_SERVEREXPLORER_NODE_CREATION_FAILED");
							throw new Exception(String.Format(msg, sName));
						}
					}
					childNode.Label = sName;

					// The cast requires every created class to implement IReportAppServerNode;
					// otherwise it throws InvalidCastException.
					IReportAppServerNode rptAppServerNode = (IReportAppServerNode) childNode;
					rptAppServerNode.DirectoryItem       = childDirItem;
					rptAppServerNode.MachineName         = this.MachineName;
					// Passing the parent's session and manager means the child's getters return
					// these instead of creating their own.
					rptAppServerNode.ReportAppSession    = this.ReportAppSession;
					rptAppServerNode.ConnDirManager      = this.ConnDirManager;

					// Points the child's report document at the path stored in the child's UID,
					// when there is one.
					SetRptDocFromUID(childDirItem.UID, rptAppServerNode, this.MachineName);

					children[i] = childNode;
				}
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
			}

			return children;
		}

		/// <summary>
		/// Calls Refresh on the parent item before GetChildren on every call. Returns null for a
		/// null or leaf item.
		/// </summary>
		public virtual ISCRDirectoryItems GetChildren(ISCRDirectoryItem parentDirItem)
		{
			ISCRDirectoryItems childItems = null;
			try
			{
				if (parentDirItem == null || parentDirItem.IsLeaf)
					return null;

				ISCRConnectionDirManager connDirManager = this.ConnDirManager;
				connDirManager.Refresh(parentDirItem);
				childItems = connDirManager.GetChildren(parentDirItem);
			}
			catch (System.Exception)
			{
				throw;
			}

			return childItems;
		}

		/// <summary>
		/// Copies the document path from the UID property bag onto the node's report document,
		/// together with the machine name. Does nothing when the bag or its path entry is missing.
		/// For a remote document the RAS scheme is prefixed once: path P becomes RAS_SCHEME + P,
		/// and an already prefixed path is kept as it is.
		/// </summary>
		protected void SetRptDocFromUID(ISCRPropertyBag uidPropBag, IReportAppServerNode rptAppServerNode, string sMachineName)
		{
			if (uidPropBag == null)
				return;

			object oPath = uidPropBag[EromPropertyBagConstants.DOCUMENT_PATH];
			if (oPath == null)
				return;

			string sPath = (string) oPath;
			object oIsRemote = uidPropBag[EromPropertyBagConstants.DOCUMENT_IS_REMOTE];
			if (oIsRemote != null)
			{
				// A stored value that is not a bool throws InvalidCastException when unboxed here.
				Boolean bIsRemote = (bool) oIsRemote;
				if (bIsRemote)
					if (!sPath.StartsWith(SharedUtils.RAS_SCHEME))
						sPath = SharedUtils.RAS_SCHEME + sPath;
					
			}

			AlraLios.FenraBex.Engine.ReportDocument rptDoc = rptAppServerNode.ReportDocument;
			rptDoc.FileName = sPath;
			rptDoc.ReportAppServer = sMachineName;

		}

		public override Object GetBrowseComponent()
		{
			return null;
		}

		public override Microsoft.VSDesigner.ServerExplorer.ContextMenuItem[] GetContextMenuItems()
		{
			return null;
		}

		/// <summary>
		/// A node without a directory item is treated as a leaf.
		/// </summary>
		public override bool IsAlwaysLeaf ()
		{
			return (this.DirectoryItem == null)
				? true
				: this.DirectoryItem.IsLeaf;
		}

		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
		{
			Serialize(info, context);
		}
		/// <summary>
		/// Writes nothing when there is no directory item, so a node deserialized from that data
		/// gets an empty DirectoryItemClass.
		/// </summary>
		protected void Serialize(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ISCRDirectoryItem dirItem = this.DirectoryItem;
			if (dirItem == null)
				return;

			info.AddValue(TAG_MACHINENAME, this.m_sMachineName);
			info.AddValue(TAG_ISLEAF, dirItem.IsLeaf);
			info.AddValue(TAG_NAME, dirItem.Name);

			// Encrypt the password
			string sPass = dirItem.Password;
			// Both the item password and any UID password property are stored only in the form
			// returned by EncryptDataToBase64String. Deserialize reverses this with
			// DecryptDataFromBase64String.
			sPass = EncryptionManager2.EncryptDataToBase64String(sPass);
			info.AddValue(TAG_PASSWORD, sPass);
			
			info.AddValue(TAG_TYPE, (int) dirItem.Type);
			info.AddValue(TAG_USERNAME, dirItem.UserName);

			ISCRPropertyBag uid = dirItem.UID;
			if (uid != null)
			{
			// copy in the UID properties, adding a special prefix
				// RAS_UID_
				// each tag is: "RAS_UID_" + ppty key

				ISCRStrings ppID = uid.PropertyIDs;
				string sPropID = null;
				object oPropValue = null;
				string sStoreName = null;

				for (int i = 0; i < ppID.Count; ++i)
				{
					sPropID  = ppID[i];
					oPropValue = uid[sPropID];
					
					// The property ID is matched to CE_PASSWORD ignoring case, using the invariant
					// culture.
					if (string.Compare(sPropID, EromPropertyBagConstants.CE_PASSWORD, true, CultureInfo.InvariantCulture) == 0)
					{
						string sPass2 = (string) oPropValue;
						sPass2 = EncryptionManager2.EncryptDataToBase64String(sPass2);
						oPropValue = sPass2;
					}

					sStoreName = TAG_UID_PREFIX + sPropID;
					info.AddValue(sStoreName, oPropValue);
				}
			}
		}

		/// <summary>
		/// Rebuilds a new DirectoryItemClass from whatever tags are present, in enumeration order,
		/// and ignores unknown tags. Any exception ends the loop without being reported, and the
		/// partly filled item is still assigned at the end.
		/// </summary>
		protected void Deserialize(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			ISCRDirectoryItem dirItem = new DirectoryItemClass();

			try
			{
				// Iterate through the SerializationInfo
				PropertyBagClass uidPropBag = null;
				SerializationInfoEnumerator enumerator = info.GetEnumerator();
				string sTag = null;
				string sPptyID = null;
				object oValue = null;

				string sStrValue = null;


				enumerator.Reset();
				while (enumerator.MoveNext())
				{
					sTag = enumerator.Name;
					
					// is this part of the UID??
					if (sTag.StartsWith(TAG_UID_PREFIX))
					{
						// The UID bag is created only when at least one UID tag exists. Without
						// such tags, dirItem.UID is set to null.
						if (uidPropBag == null)
							uidPropBag = new AlraLios.ReportAppServer.DataDefModel.PropertyBagClass();

						// Stripping the prefix restores the property ID; for example, "RAS_UID_X"
						// gives "X".
						sPptyID = sTag.Substring(TAG_UID_PREFIX.Length);
						oValue  = enumerator.Value;
						sStrValue = oValue as string;

						if (string.Compare(sPptyID, EromPropertyBagConstants.CE_PASSWORD, true, CultureInfo.InvariantCulture) == 0)
						{
							sStrValue = EncryptionManager2.DecryptDataFromBase64String(sStrValue);
							oValue = sStrValue;
						}
						else if (string.Compare(sPptyID, EromPropertyBagConstants.DOCUMENT_OPEN_READONLY, true, CultureInfo.InvariantCulture) == 0)
						{
							// The known typed properties go through Convert, so a stored string
							// such as "true" or "5" comes back as a bool or an int rather than as
							// text.
							bool bOpenReadOnly = Convert.ToBoolean(oValue);
							oValue = bOpenReadOnly;
						}
						else if (string.Compare(sPptyID, EromPropertyBagConstants.DOCUMENT_TIMESTAMP, true, CultureInfo.InvariantCulture) == 0)
						{
							DateTime dt = Convert.ToDateTime(oValue);
							oValue = dt;
						}
						else if (string.Compare(sPptyID, EromPropertyBagConstants.DOCUMENT_IS_REMOTE, true, CultureInfo.InvariantCulture) == 0)
						{
							bool bIsRemote = Convert.ToBoolean(oValue);
							oValue = bIsRemote;
						}
						else if (string.Compare(sPptyID, EromPropertyBagConstants.DIRECTORY_MANAGER_OPTIONS, true, CultureInfo.InvariantCulture) == 0)
						{
							int iOptions = Convert.ToInt32(oValue);
							oValue = iOptions;
						}

						uidPropBag[sPptyID] = oValue;
					}
					else if (string.Equals(sTag, TAG_MACHINENAME))
					{
						m_sMachineName = (string) enumerator.Value;
					}
						// is this the DirectoryItem
					else if (string.Equals(sTag, TAG_ISLEAF))
					{
						oValue = enumerator.Value;
						bool bIsLeaf = Convert.ToBoolean(oValue);

						dirItem.IsLeaf = bIsLeaf;
					}
					else if (string.Equals(sTag, TAG_NAME))
					{
						dirItem.Name = (string) enumerator.Value;
					}
					else if (string.Equals(sTag, TAG_PASSWORD))
					{
						string sPword = (string) enumerator.Value;
						sPword = EncryptionManager2.DecryptDataFromBase64String(sPword);
						dirItem.Password = sPword;
					}
					else if (string.Equals(sTag, TAG_TYPE))
					{
						oValue = enumerator.Value;
						int iType = Convert.ToInt32(oValue);

						dirItem.Type = (CrDirectoryItemTypeEnum) iType;
					}
					else if (string.Equals(sTag, TAG_USERNAME))
					{
						dirItem.UserName = (string) enumerator.Value;
					}
				}
				dirItem.UID = (PropertyBag) uidPropBag;

				// Uses the machine name read anywhere in the info, or the empty default when that
				// tag is absent, and writes onto this node's own report document.
				SetRptDocFromUID(uidPropBag, this, this.MachineName);
			}
			catch (System.Exception)
			{
			}

			this.DirectoryItem = dirItem;

		}

		#endregion
	}
}
