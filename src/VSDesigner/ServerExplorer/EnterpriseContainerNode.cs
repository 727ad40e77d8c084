/*
 * Shows a container object from a remote object store as an expandable tree node and builds its
 * children in batches of at most 100 objects. CreateChildrenInternal logs on with the node's
 * stored logon details, runs the query that BuildQuery makes for the current PagingState, turns
 * each returned object into a child through InfoObjectToNode and CreateNode, and logs off again.
 * The first and last names shown are kept in UpBookmark and DownBookmark, and each paging menu
 * command sets a PagingState, refreshes the children, then falls back to CurrentBatch so that
 * later queries are framed by those bookmarks. The class for each child is chosen by progID from a
 * table read once from the registry and merged with built-in defaults.
 */
using System;

using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel.Design;

using System.Resources;

using System.Drawing;
using System.Drawing.Design;

using System.Windows.Forms;
using System.Security.Permissions;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Microsoft.Win32;
using Microsoft.VSDesigner.ServerExplorer;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.Web.Services.Enterprise;
using AlraLios.Enterprise;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// WeltaRenContainerNode class that represents a 
	/// WeltaRen Folder InfoObject.
	/// </summary>
	[Serializable]
    [UserContext("serveritem", "crystalservices")]
	public class EnterpriseContainerNode : ReportAppServerNodeBase, ISerializable, IEnterpriseNode, ICloneable
	{
		#region Statics, consts
		//use the default installation path
		private static readonly string RegistryKey = AlraLios.Shared.ReportingVersion.CRYSTAL_REGISTRY_PATH + "\\VisualStudio\\Server Explorer";
		// MAX obj instances to return for a query result 
		protected static readonly int ENTERPRISE_OBJECT_BATCH_SIZE = 100;

		/// <summary>
		/// Keys for the values written by GetObjectData and read back by the serialization
		/// constructor; both sides must use the same names.
		/// </summary>
		protected static readonly String TAG_URI = "ENTERPRISE_URI";
		protected static readonly String TAG_ISINSTANCE = "IS_INSTANCE";
		protected static readonly String TAG_UPBOOKMARK = "ENT_UP_BOOKMARK";
		protected static readonly String TAG_DOWNBOOKMARK = "ENT_DOWN_BOOKMARK";

		protected static readonly String CEPROGID_FAVORITESFOLDER = "WeltaRen.FavoritesFolder";

		// this corresponds to the SDK EnumInfoObjectUIStatus enumeration
		private enum InstanceStatus : int
		{
			/// <summary>
			/// Values match the numeric SI_UISTATUS codes read in InfoObjectToNode; 2 and 13 have
			/// no member, so GetInstanceStatusTable has no text for them.
			/// </summary>
			Active = 0,
			Complete = 1,
			Failed = 3,
			Loaded = 4,
			Loading = 5,
			NotResponding = 6,
			OnHold = 7,
			Paused = 8,
			Scheduled = 9,
			Error = 10,
			Queued = 11,
			RunToday = 12,
			Terminated = 14,
			Terminating = 15
		} 

		/// <summary>
		/// Selects the query that BuildQuery makes and the direction CreateChildrenInternal walks
		/// the results. ShowBatch sets it only while a refresh runs and then resets it to
		/// CurrentBatch.
		/// </summary>
		protected enum PagingState : int
		{
			CurrentBatch = 0,
			FirstBatch = 1,
			PreviousBatch = 2,
			NextBatch = 3,
			LastBatch = 4,
			Find = 5
		}

		/// <summary>
		/// Cache of progID to ExtensibleNodeInfo, filled on the first call to GetRegisteredNodeList
		/// and shared by every node for the life of the process.
		/// </summary>
		protected static Hashtable	sm_NodeInfo		=	null;
		// this created on demand via GetInstanceStatusTable - uses statics with localizeable 
		// strings so should be populated on first use to pick up current culture
		protected  static Hashtable	sm_InstanceStatus	=	null;

		/// <summary>
		/// Loaded from an embedded resource named after this type when the type is first used, and
		/// shared by all container nodes through Init.
		/// </summary>
		protected static Image sm_ContainerIcon = (new Icon(typeof(EnterpriseContainerNode), "container.ico")).ToBitmap();

 		/// <summary>
 		/// Pairs of progID and full class name, used for each progID that has no value under the
 		/// registry key.
 		/// </summary>
 		static string[,] DefaultNodeTypes =
		{
			{ "WeltaRen.Folder", typeof(EnterpriseFolderNode).FullName },
			{ "WeltaRen.Report", typeof(EnterpriseReportNode).FullName },
			{ "WeltaRen.FavoritesFolder", typeof(EnterpriseFavoritesFolderNode).FullName },
			{ "WeltaRen.Excel", typeof(EnterpriseExcelNode).FullName },
			{ "WeltaRen.ObjectPackage", typeof(EnterpriseObjectPackageNode).FullName },
			{ "WeltaRen.Pdf", typeof(EnterprisePdfNode).FullName },
			{ "WeltaRen.Powerpoint", typeof(EnterprisePowerpointNode).FullName },
			{ "WeltaRen.Program", typeof(EnterpriseProgramNode).FullName },
			{ "WeltaRen.Rtf", typeof(EnterpriseRtfNode).FullName },
			{ "WeltaRen.Txt", typeof(EnterpriseTxtNode).FullName },
			{ "WeltaRen.Word", typeof(EnterpriseWordNode).FullName },
			{ "WeltaRen.MyInfoView", typeof(EnterpriseDashboardPageNode).FullName },
			{ "WeltaRen.Hyperlink", typeof(EnterpriseHyperlinkNode).FullName },
			{ "WeltaRen.Webi", typeof(EnterpriseWebiNode).FullName },
			{ "WeltaRen.Publication", typeof(EnterprisePublicationNode).FullName },
			{ "WeltaRen.FullClient", typeof(EnterpriseFullClientNode).FullName }
		};

		#endregion // Statics, conts

		#region Protected member variables

		protected Image							m_icon							=	null;
		protected EnterpriseReport				m_enterpriseObjectInfo			= null;
		protected string						m_sUri							=	string.Empty;
		protected bool							m_bIsInstance					=	false;
		/// <summary>
		/// UpBookmark holds the lowest name in the batch on screen and DownBookmark the highest, in
		/// either paging direction, so Previous and Next can query the names on either side of
		/// them.
		/// </summary>
		protected string						m_sUpBookmark					=	string.Empty;
		protected string						m_sDownBookmark					=	string.Empty;
		/// <summary>
		/// Starts at FirstBatch so the first expansion clears both bookmarks and lists from the
		/// start; after any menu command ShowBatch leaves it at CurrentBatch.
		/// </summary>
		protected PagingState					m_ePagingState					=	PagingState.FirstBatch;
		protected ContextMenuItem				m_PreviousBatchMenuItem 		=	null;
		protected ContextMenuItem				m_NextBatchMenuItem 			=	null;
		protected ContextMenuItem				m_CopyCUIDMenuItem 				=	null;
		/// <summary>
		/// Set only by OnFind, and used as the lower bound of the Find query.
		/// </summary>
		protected string						m_sFindText						=	string.Empty;

		#endregion // Protected member variables
         
		#region Construction

		public EnterpriseContainerNode()
		{
			this.Init();
		}

		/// <summary>
		/// Init runs first so the menu items and icon exist, then the restored EnterpriseReport
		/// replaces the defaults. Paging state and find text are not serialized, so a restored node
		/// starts at FirstBatch with no find text.
		/// </summary>
		public EnterpriseContainerNode(SerializationInfo info, StreamingContext context)
		{
			this.Init();

			// Goes through the property setter, which also copies the logon details to the report
			// document and clears its logon token.
			this.EnterpriseObjectInfo = new EnterpriseReport(info, context);
			this.EnterpriseUri = info.GetString(TAG_URI);
			this.IsInstance = info.GetBoolean(TAG_ISINSTANCE);
			this.UpBookmark = info.GetString(TAG_UPBOOKMARK);
			this.DownBookmark = info.GetString(TAG_DOWNBOOKMARK);
		}

		/// <summary>
		/// Activator.CreateInstance needs a public parameterless constructor on the runtime type,
		/// and that constructor runs Init, so the clone gets its own menu items. The fields below
		/// are then copied by reference, so both nodes share one EnterpriseReport and one report
		/// document.
		/// </summary>
		virtual public object Clone() 
		{	
			EnterpriseContainerNode newNode = (EnterpriseContainerNode)Activator.CreateInstance(GetType());
			newNode.m_icon = m_icon;
			newNode.m_enterpriseObjectInfo = m_enterpriseObjectInfo;
			newNode.m_sUri = m_sUri;
			newNode.m_ReportDoc = this.m_ReportDoc;
			newNode.m_bIsInstance = m_bIsInstance;
			newNode.m_sUpBookmark = m_sUpBookmark;
			newNode.m_sDownBookmark = m_sDownBookmark;
			newNode.m_ePagingState = m_ePagingState;

			return newNode;
		}
		#endregion //Construction
		
		#region Public properties

		/// <summary>
		/// Methods exisiting in base class to have context menu items added
		/// for specific node types by subclassing
		/// </summary>
		protected virtual void Init()
		{
			// Runs from both constructors before any deserialized value is applied, so each field
			// set here is a default that the serialization constructor may replace.
			m_icon = sm_ContainerIcon;

			// context menu items
			m_PreviousBatchMenuItem = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_PREVIOUSBATCH"), new EventHandler(OnPreviousBatch), true);
			m_NextBatchMenuItem 	= new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_NEXTBATCH"), new EventHandler(OnNextBatch), true);
			m_CopyCUIDMenuItem 	= new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_COPYOBJCUID"), new EventHandler(OnCopyCUID), true);
			
			// The getter creates the EnterpriseReport on first use, so these defaults land on a
			// fresh object; ObjectCUID stays empty until a real object is assigned, which is what
			// OnCopyCUID then copies.
			this.EnterpriseObjectInfo.WebConnector = string.Empty;
			this.EnterpriseObjectInfo.Username = "Administrator";
			this.EnterpriseObjectInfo.Password = string.Empty;	
			this.EnterpriseObjectInfo.AuthenticationType = "secEnterprise";
			this.EnterpriseObjectInfo.ObjectID = "0";
			this.EnterpriseObjectInfo.ObjectCUID = string.Empty;	
		}

		public override Image Icon
		{
			get 
			{
				return m_icon;
			}
		}

		public string UpBookmark
		{
			get	{ return m_sUpBookmark; }
			set	{ m_sUpBookmark = value; }
		}

		public string DownBookmark
		{
			get	{ return m_sDownBookmark; }
			set	{ m_sDownBookmark = value; }
		}

		/// <summary>
		/// Read by CreateChildrenInternal; ShowBatch is the only method here that changes it after
		/// construction.
		/// </summary>
		protected PagingState CurrentPagingState
		{
			get	{ return m_ePagingState; }
			set	{ m_ePagingState = value; }
		}

		/// 
		/// Returns the name of this node.
		/// 
		public override string Label
		{
			get
			{
				return( EnterpriseObjectInfo.ObjectName );
			}
			set
			{
				EnterpriseObjectInfo.ObjectName = value;
			}
		}

		
		
		public virtual EnterpriseReport EnterpriseObjectInfo	
		{
			get	
			{
				// Lazily creates an empty EnterpriseReport so callers such as Label and Init never
				// see null.
				if(m_enterpriseObjectInfo == null)
				{
					m_enterpriseObjectInfo = new EnterpriseReport();
				}
				return m_enterpriseObjectInfo;
			} 
			set 
			{
				// Each assignment also rebuilds the report document's logon info from the new
				// object and clears that logon token, so the document logs on again with these
				// details instead of an earlier token.
				m_enterpriseObjectInfo = value;
				ReportDocument document = this.ReportDocument;
				document.EnterpriseLogonInfo = AlraLios.ReportAppServer.InternalEnterpriseLogonInfo.FromEnterpriseReport(m_enterpriseObjectInfo);

				document.EnterpriseLogonInfo.LogonToken = null;
			}
		}

		public virtual string EnterpriseUri
		{
			get	{ return m_sUri; }
			// Keeps the report document's FileName equal to the URI on every assignment.
			set	{ 
					m_sUri = value; 
					ReportDocument document = this.ReportDocument;
					document.FileName = EnterpriseUri;
				}	
		}

		public virtual bool IsInstance
		{
			get	{ return m_bIsInstance; }
			set	{ m_bIsInstance = value; }
		}

		/// <summary>
		/// Determines whether this container displays a favorites folder
		/// </summary>
		public virtual bool ShowFavoritesFolder
		{
			get	{ return false; }
		}

		#endregion //Public properties
		
		#region Public methods

		public override bool Equals(object obj)
		{
			//
			// return the result of comparing the cuids of the ent objects
			//
			EnterpriseContainerNode node = obj as EnterpriseContainerNode;

			if(node == null)
			{
				return false;
			}

			// Two nodes are equal exactly when their EnterpriseReport objects are equal; a null or
			// a node of another type gives false.
			return (this.EnterpriseObjectInfo.Equals(node.EnterpriseObjectInfo));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Yields 0 for an equal node and -1 for any other node, never a positive value.
		/// </summary>
		public override int CompareUnique(Node node)
		{
			if(Equals(node))
			{
				return 0;
			}

			return -1;
		}

		public override Node[] CreateChildren()
		{
			return CreateChildrenInternal();
		}

		protected Node[] CreateChildrenInternal()
		{
			ArrayList childNodeArray = new ArrayList(ENTERPRISE_OBJECT_BATCH_SIZE);
			//
			// Paging housekeeping
			//
			if (CurrentPagingState == PagingState.FirstBatch)
			{
				// A first batch lists from the start of the folder, so bookmarks left over from
				// earlier paging are cleared before the query is built.
				UpBookmark = string.Empty;
				DownBookmark = string.Empty;
			}

			//
			// Start logon operations check
			//
			EnterpriseSession entSession = null;

			try
			{
				INodeSite nodeSite = GetNodeSite();
				// Taken before the query so that a Next or Previous request that finds nothing can
				// return the children already shown.
				Node[] existingNodes = nodeSite.GetChildNodes();
				PagingState pagingState = CurrentPagingState;

				EnterpriseReport parentEntRpt = EnterpriseObjectInfo;
				// The session is opened here and always logged off and disposed in the finally
				// below, also when the query or node creation throws.
				entSession = APSClient.Login(parentEntRpt);

				// very necessary to blank this or can't create
				// a connection using it
				parentEntRpt.LogonToken = null; 
			
				// The pagingState copy is used for the query and for the whole walk below, so both
				// agree on the batch being built.
				String sQuery = BuildQuery(pagingState, parentEntRpt.ObjectID);

				InfoStore infoStore = (InfoStore)entSession.GetService("", "InfoStore");
				InfoObjects infos = infoStore.Query(sQuery);
				int nRecords = infos.Count;

				// An empty result on Next or Previous means there is nothing beyond the shown
				// batch: the user is told and the current children stay. For every other state the
				// folder is shown empty.
				if (nRecords == 0)
				{
					// show when no records returned and requested next/prev batch
					switch (pagingState)
					{
						case PagingState.NextBatch:
							MessageBox.Show(VSShellSys.GetString("IDS_SERVEREXPLORER_NO_NEXT_BATCH"));
							return existingNodes; // return current batch only
						case PagingState.PreviousBatch:
							MessageBox.Show(VSShellSys.GetString("IDS_SERVEREXPLORER_NO_PREVIOUS_BATCH"));
							return existingNodes; // return current batch only
						default:
							// leave tree empty
							return null; 
					}
				}

				// Set start if forward or backwards
				int nStart = 0;
				// Previous and Last queries sort names descending, so the walk starts at the final
				// record and moves backwards to put the nodes in ascending order. Example with
				// three records C, B, A: nStart starts at 2, reads infos[3] which is A, then B,
				// then C.
				if ((pagingState == PagingState.PreviousBatch) || (pagingState == PagingState.LastBatch))
				{
					nStart = nRecords-1;
				}

				// Process all infoobjects
				Node childNode = null;

				do
				{
					// The collection is read with index nStart+1, so indices run from 1 to
					// nRecords.
					InfoObject infoObj = infos[nStart+1];
					childNode = InfoObjectToNode(parentEntRpt, infoObj);
					childNodeArray.Add(childNode);

					// Index 0 is the first record returned: the lowest name in a forward query,
					// the highest in a backward one, so it sets UpBookmark going forward and
					// DownBookmark going backward.
					if (nStart == 0)
					{
						switch (pagingState)
						{
							case PagingState.CurrentBatch:
							case PagingState.FirstBatch:
							case PagingState.NextBatch:
							case PagingState.Find:
								UpBookmark = infoObj.Title;
								break;
							case PagingState.PreviousBatch:
							case PagingState.LastBatch:
								DownBookmark = infoObj.Title;
								break;
						}
					}

					// The final record is the opposite end of the batch. With a single record both
					// branches run on the same pass and both bookmarks get the same title.
					if (nStart == nRecords - 1)
					{
						switch (pagingState)
						{
							case PagingState.CurrentBatch:
							case PagingState.FirstBatch:
							case PagingState.NextBatch:
							case PagingState.Find:
								DownBookmark = infoObj.Title;
								break;
							case PagingState.PreviousBatch:
							case PagingState.LastBatch:
								UpBookmark = infoObj.Title;
								break;
						}
					}

					// forward or backwards
					switch (pagingState)
					{
						// The loop stops once nStart leaves 0 to nRecords-1, after exactly
						// nRecords nodes.
						case PagingState.CurrentBatch:
						case PagingState.FirstBatch:
						case PagingState.NextBatch:
						case PagingState.Find:
							nStart++;
							break;
						case PagingState.PreviousBatch:
						case PagingState.LastBatch:
							nStart--;
							break;
					}
				} while ((nStart >= 0) && (nStart < nRecords));

				//
				// Finally, render the favorites folder
				//
				if (ShowFavoritesFolder)
				{
					// Favorites are added after the walk, so they never move the bookmarks and can
					// push the child count past the batch size.
					AddFavoritesFolder(parentEntRpt, entSession, infoStore, childNodeArray);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (entSession != null)
				{
					entSession.Logoff();
					entSession.Dispose();
					entSession = null;
				}
			}

			// Copied into an array because callers take Node[]; with no favorites the array holds
			// the records in ascending name order.
			Node[] childNodes = new Node[childNodeArray.Count];
			childNodeArray.CopyTo(childNodes);	

			return childNodes;
		}	// end CreateChildren

		/// <summary>
		/// Builds one child node from a query result: its class comes from CreateNode, its logon
		/// details from the parent, and its label from either the title or the instance status
		/// line.
		/// </summary>
		protected Node InfoObjectToNode(EnterpriseReport parentEntRpt, InfoObject obj)
		{
			Properties		objProperties	= obj.Properties;

			// SI_PROGID and SI_OBJECT_IS_CONTAINER are both in every query's column list, so these
			// properties exist on each result here.
			Property progIDProp	= objProperties["SI_PROGID"];
			string progID = ((string) progIDProp.Value);

			Property isContainerProp = objProperties["SI_OBJECT_IS_CONTAINER"];
			bool isContainer = (bool) isContainerProp.Value;

			bool isInstance = obj.Instance;

			// use factory create method to build an appropriate node
			Node newNode = null;
			newNode = CreateNode(progID, obj.Title, isContainer);

			// The cast throws InvalidCastException if a registered class does not implement
			// IEnterpriseNode.
			IEnterpriseNode entNode = (IEnterpriseNode) newNode;
			EnterpriseReport childEntObject = null;

			// populate Enterprise logon info
			childEntObject = new EnterpriseReport();
			// The child reuses the parent's server and credentials so it can log on by itself
			// later. CreateChildrenInternal clears the parent's LogonToken before this, so
			// children built there get a null token.
			childEntObject.CmsServer = parentEntRpt.CmsServer;
			childEntObject.Username = parentEntRpt.Username;
			childEntObject.Password = parentEntRpt.Password;
			childEntObject.AuthenticationType = parentEntRpt.AuthenticationType;
			childEntObject.LogonToken = parentEntRpt.LogonToken;
			childEntObject.ObjectID = obj.ID.ToString();
			childEntObject.ObjectCUID = obj.CUID.ToString();

			// different formatting for instance-type nodes
			if (isInstance)
			{ 
				// Instances are labelled by status and time instead of title; a status code
				// missing from the table gives a null string, which String.Format renders as empty
				// text.
				Property uiStatusProp	= objProperties["SI_UISTATUS"];
				int uiStatus = (int) uiStatusProp.Value;
				Hashtable instanceStatus = GetInstanceStatusTable();
				string statusString = (string) instanceStatus[uiStatus];
				Property instanceTimestripProp;

				// Complete and Failed runs are over, so their time is SI_ENDTIME; every other
				// status uses the last update time SI_UPDATE_TS.
				switch ((InstanceStatus) uiStatus)
				{
					//
					// All completed states return with ENDTIME
					//
					case InstanceStatus.Complete:
					case InstanceStatus.Failed:
						instanceTimestripProp = objProperties["SI_ENDTIME"];
						break;

					//
					// All others suppose no current run state and return with UPDATE_TS
					//
					default:
						instanceTimestripProp = objProperties["SI_UPDATE_TS"];
						break;
				}

				DateTime instanceTimestp = (DateTime) instanceTimestripProp.Value;
				string formatString = VSShellSys.GetString("IDS_SERVEREXPLORER_INSTANCE_FORMAT");
				string displayString = String.Format(formatString, instanceTimestp, statusString);
				childEntObject.ObjectName = displayString;
			}
			else
			{
				childEntObject.ObjectName = obj.Title;
			}

			// The object info is assigned before the URI; for container nodes both setters write
			// to the report document.
			entNode.EnterpriseObjectInfo = childEntObject;
			entNode.IsInstance = isInstance;

			entNode.EnterpriseUri = UriFromEnterpriseObject(obj);

			return newNode;
		} // end InfoObjectToNode


		/// <summary>
		/// Every query selects the same columns from the children of sParentObjectId, at most
		/// ENTERPRISE_OBJECT_BATCH_SIZE rows, sorted by name and then newest end time first. The
		/// bookmark or find text is the only user-supplied value and passes through
		/// EscapeQueryValue.
		/// </summary>
		protected string BuildQuery(PagingState ePagingState, string sParentObjectId)
		{
			string queryStr = null;

			// if there are a lot of infoobjects in the InfoObjects query
			// causes an OutOfMemory exception. We'll create a special
			// paging limit here so we only return 100. We might want 
			// to adjust this based on the machine resources.

			string sExistingBookmark = null;
			string sQuery = string.Empty;

			switch (ePagingState)
			{
				// Reloads the batch on screen by starting again at its lowest name, inclusive, so
				// a plain refresh keeps the same view.
				case PagingState.CurrentBatch:
					queryStr =	"SELECT TOP {0} SI_ID, SI_CUID, SI_NAME, SI_PROGID, SI_OBJECT_IS_CONTAINER, SI_INSTANCE, SI_ENDTIME, SI_UPDATE_TS, SI_UISTATUS " +
								"FROM CI_INFOOBJECTS WHERE " +
								"( ( SI_PARENTID = {1} ) AND ( SI_NAME >= '{2}' ) ) ORDER BY SI_NAME, SI_ENDTIME DESC";

					sExistingBookmark = UpBookmark;
					sQuery = string.Format(queryStr, ENTERPRISE_OBJECT_BATCH_SIZE, sParentObjectId, EscapeQueryValue(sExistingBookmark)); 
					break;
				case PagingState.Find:
					queryStr =	"SELECT TOP {0} SI_ID, SI_CUID, SI_NAME, SI_PROGID, SI_OBJECT_IS_CONTAINER, SI_INSTANCE, SI_ENDTIME, SI_UPDATE_TS, SI_UISTATUS " +
								"FROM CI_INFOOBJECTS WHERE " +
								"( ( SI_PARENTID = {1} ) AND ( SI_NAME >= '{2}' ) ) ORDER BY SI_NAME, SI_ENDTIME DESC";

					sExistingBookmark = m_sFindText;
					sQuery = string.Format(queryStr, ENTERPRISE_OBJECT_BATCH_SIZE, sParentObjectId, EscapeQueryValue(sExistingBookmark)); 
					break;
				// Strictly after the highest shown name, so the batch begins just past the current
				// one.
				case PagingState.NextBatch:
					queryStr =	"SELECT TOP {0} SI_ID, SI_CUID, SI_NAME, SI_PROGID, SI_OBJECT_IS_CONTAINER, SI_INSTANCE, SI_ENDTIME, SI_UPDATE_TS, SI_UISTATUS " +
								"FROM CI_INFOOBJECTS WHERE " +
								"( ( SI_PARENTID = {1} ) AND ( SI_NAME > '{2}' ) ) ORDER BY SI_NAME, SI_ENDTIME DESC";

					sExistingBookmark = DownBookmark;
					sQuery = string.Format(queryStr, ENTERPRISE_OBJECT_BATCH_SIZE, sParentObjectId, EscapeQueryValue(sExistingBookmark)); 
					break;
				// Names strictly below the lowest shown one, sorted descending so TOP keeps the
				// names nearest the bookmark; CreateChildrenInternal walks them backwards.
				case PagingState.PreviousBatch:
					queryStr =	"SELECT TOP {0} SI_ID, SI_CUID, SI_NAME, SI_PROGID, SI_OBJECT_IS_CONTAINER, SI_INSTANCE, SI_ENDTIME, SI_UPDATE_TS, SI_UISTATUS " +
								"FROM CI_INFOOBJECTS WHERE " +
								"( ( SI_PARENTID = {1} ) AND ( SI_NAME < '{2}' ) ) ORDER BY SI_NAME DESC, SI_ENDTIME DESC";

					sExistingBookmark = UpBookmark;
					sQuery = string.Format(queryStr, ENTERPRISE_OBJECT_BATCH_SIZE, sParentObjectId, EscapeQueryValue(sExistingBookmark)); 
					break;
				// First and Last ignore the bookmarks; Last sorts descending so TOP keeps the
				// final names of the folder.
				case PagingState.FirstBatch:
					queryStr =	"SELECT TOP {0} SI_ID, SI_CUID, SI_NAME, SI_PROGID, SI_OBJECT_IS_CONTAINER, SI_INSTANCE, SI_ENDTIME, SI_UPDATE_TS, SI_UISTATUS " +
						"FROM CI_INFOOBJECTS WHERE " +
						"( SI_PARENTID = {1} ) ORDER BY SI_NAME, SI_ENDTIME DESC";

					sQuery = string.Format(queryStr, ENTERPRISE_OBJECT_BATCH_SIZE, sParentObjectId); 
					break;
				case PagingState.LastBatch:
					queryStr =	"SELECT TOP {0} SI_ID, SI_CUID, SI_NAME, SI_PROGID, SI_OBJECT_IS_CONTAINER, SI_INSTANCE, SI_ENDTIME, SI_UPDATE_TS, SI_UISTATUS " +
						"FROM CI_INFOOBJECTS WHERE " +
						"( SI_PARENTID = {1} ) ORDER BY SI_NAME DESC, SI_ENDTIME DESC";

					sQuery = string.Format(queryStr, ENTERPRISE_OBJECT_BATCH_SIZE, sParentObjectId);
					break;
			}

			// Stays empty if the state matches no case.
			return sQuery;

		} // end BuildQuery

		// double single quotes so a value cannot end the quoted query literal
		private static string EscapeQueryValue(string sValue)
		{
			// Null is passed through; string.Format then renders it as empty text inside the
			// quotes.
			if (sValue == null)
			{
				return sValue;
			}

			// Example: Q1's becomes Q1''s, which the query reads as one literal.
			return sValue.Replace("'", "''");
		}


		/// <summary>
		/// Appends nodes for each favorites folder owned by the session's user, at most one batch,
		/// using the same session and store as the main query.
		/// </summary>
		protected void AddFavoritesFolder(EnterpriseReport parentEntRpt, EnterpriseSession entSession, InfoStore infoStore, ArrayList childNodeArray)
		{
			InfoObjects infos = null;
			UserInfo userInfo = null;
			InfoObject infoObj = null;

			try
			{
				userInfo = entSession.UserInfo;
				int userID = userInfo.UserId;

				// Only the progID and the numeric user ID are inserted, both taken from code, not
				// from user input.
				String queryStr = "SELECT TOP {0} SI_ID, SI_CUID, SI_NAME, SI_PROGID, SI_OBJECT_IS_CONTAINER, SI_INSTANCE, SI_ENDTIME, SI_UPDATE_TS, SI_UISTATUS " +
					"FROM CI_INFOOBJECTS WHERE " +
					"SI_PROGID = '{1}' AND SI_OWNERID = {2} " +
					"ORDER BY SI_NAME";

				String sQuery = String.Format(queryStr, ENTERPRISE_OBJECT_BATCH_SIZE, CEPROGID_FAVORITESFOLDER, userID);

				infos = infoStore.Query(sQuery);
				int nRecords = infos.Count;

				Node childNode = null;

				// Indices run from 1 to nRecords, as in CreateChildrenInternal.
				for (int n = 0; n < nRecords; n++)
				{
					infoObj = infos[n + 1];
					childNode = InfoObjectToNode(parentEntRpt, infoObj);
					childNodeArray.Add(childNode);
				}
			}
			finally
			{
				// infoObj holds the last result read, if any; the collection and user info are
				// disposed whether or not the loop completed.
				if (infoObj != null)
				{
					infoObj.Dispose();
					infoObj = null;
				}
				if (infos != null)
				{
					infos.Dispose();
					infos = null;
				}
				if (userInfo != null)
				{
					userInfo.Dispose();
					userInfo = null;
				}
			}
		}

		// return type Node to allow caller to decide when to return node to tree
		private Node	CreateNode(string sProgId, string sObjTitle, bool bIsContainer)
		{
			// Returns the node for a progID: a registered class if one is known, else a generic
			// container or object node chosen by bIsContainer.
			Hashtable		nodeTypes	= GetRegisteredNodeList();
			ExtensibleNodeInfo entry	= (ExtensibleNodeInfo) nodeTypes[sProgId];

			Node newNode = null;

			// A progID absent from the table, including one listed in the registry with empty or
			// non-string data, falls back to the generic types.
			if (entry == null)
			{
				// None (or unrecognised) progID of type folder - create generic
				// folder node, otherwise create leaf report node
				if (bIsContainer)
				{
					newNode = new EnterpriseContainerNode();
				}
				else
				{
					newNode = new EnterpriseObjectNode();
				}
			}
			else
			{
				// Type.GetType takes an assembly-qualified name; the fallback searches this
				// assembly for the part before the first comma, so a name like Ns.Node,
				// SomeAssembly is tried as Ns.Node.
				Type	nodeType	= Type.GetType(entry.NodeClass);
				// Registered names may carry the assemblies the classes once shipped in; they are in this one now.
				if (nodeType == null)
					nodeType = typeof(EnterpriseContainerNode).Assembly.GetType(entry.NodeClass.Split(',')[0].Trim());
				if (nodeType == null)
				{
					string function = VSShellSys.GetString("IDS_SERVEREXPLORER_NODE_CREATION_FAILED");
					throw new FenraBexException(string.Format(function, entry.NodeClass));
				}

				// A type that resolves but cannot be created makes CreateInstance throw; the null
				// check covers the remaining case.
				newNode	= (Node) Activator.CreateInstance(nodeType);
				if (newNode == null)
				{
					string function = VSShellSys.GetString("IDS_SERVEREXPLORER_NODE_CREATION_FAILED");
					throw new FenraBexException(string.Format(function, sObjTitle));
				}
			}	
			
			return newNode;
		}

		/// <summary>
		/// For an InfoObject the session comes from the store of the collection that holds it; any
		/// other object is passed on with a null session.
		/// </summary>
		protected static string UriFromEnterpriseObject(object entObject)
		{
			EnterpriseSession infoSession = null;

			// pull the 'active' session from the infoobject
			if (entObject is InfoObject)
			{
				InfoObject infoObject = (InfoObject) entObject;
				InfoObjects parentOfChildObject = infoObject.ParentInfoObjects;
				infoSession = parentOfChildObject.InfoStore.EnterpriseSession;
			}

			// Any text from the first question mark on is removed, so a value of the form A?B
			// becomes A.
			AlraLios.ReportSource.EnterpriseHelper helper = new AlraLios.ReportSource.EnterpriseHelper();
			string uri = helper.GetURIFromInfoObject(entObject, infoSession);
			
			// remove anything tacked onto uri delimited by '?'
			string baseUri = SharedUtils.StripOffQueryString(uri);
			
			return baseUri;
		} // End UrlFromEnterpriseObject


		/// 
		/// Returns the browse mode component to be displayed in the VS data explorer
		/// properties window.
		/// 
		public override object GetBrowseComponent()
		{
			return null;
		}

		/// 
		/// Add custom menu options to this node
		/// 
		public override ContextMenuItem[] GetContextMenuItems()
		{
		// Six entries in fixed order; First, Last and Find are built on each call, while Previous,
		// Next and Copy CUID are the items made once in Init.
		ContextMenuItem[] items = new ContextMenuItem[6];
		items[0] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIRSTBATCH"), new EventHandler(OnFirstBatch), true);
		items[1] = m_PreviousBatchMenuItem;
		items[2] = m_NextBatchMenuItem;
		items[3] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_LASTBATCH"), new EventHandler(OnLastBatch), true);
		items[4] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIND"), new EventHandler(OnFind), true);
		items[5] = m_CopyCUIDMenuItem;

		return items;
		} // end GetContextMenuItems


		//
		// Menu commands
		//
		protected internal void OnFirstBatch(object objSender, EventArgs evtArgs)
		{
			ShowBatch(PagingState.FirstBatch);
		}

		protected internal void OnPreviousBatch(object objSender, EventArgs evtArgs)
		{
			ShowBatch(PagingState.PreviousBatch);
		}

		protected internal void OnNextBatch(object objSender, EventArgs evtArgs)
		{
			ShowBatch(PagingState.NextBatch);
		}

		protected internal void OnLastBatch(object objSender, EventArgs evtArgs)
		{
			ShowBatch(PagingState.LastBatch);
		}

		/// <summary>
		/// Sets the requested state before the refresh so that CreateChildrenInternal sees it while
		/// the node site waits for the refresh to finish.
		/// </summary>
		protected void ShowBatch(PagingState eBatch)
		{
			try
			{
				CurrentPagingState = eBatch;
				RefreshChildren();
			}
			finally
			{
				// Reset even if the refresh throws, so later refreshes reload the batch starting
				// at UpBookmark instead of moving again.
				CurrentPagingState = PagingState.CurrentBatch;
			}
		} // end ShowBatch

		protected internal void OnFind(object objSender, EventArgs evtArgs)
		{
			FindDialog dlgFind = new FindDialog();
			DialogResult dlgResult = dlgFind.ShowDialog();

			// Cancelling leaves the find text and the tree as they were. With OK, the Find query
			// lists from the first name that is not before the entered text.
			if (dlgResult == DialogResult.OK)
			{
				m_sFindText = dlgFind.FindText;
				ShowBatch(PagingState.Find);
			}
		}

		protected internal void OnCopyCUID(object objSender, EventArgs evtArgs)
		{
			// Copies the CUID of this node's own object; on a node still holding the Init defaults
			// this is an empty string.
			String sCUID = this.EnterpriseObjectInfo.ObjectCUID;
			Clipboard.SetDataObject(sCUID);
		}

		// Make the node site refresh this node's children
		protected void RefreshChildren()
		{
			// Waits for the refresh to finish before expanding, so Expand sees the new children
			// and ShowBatch's reset of the paging state comes after they are built.
			INodeSite nodeSite = GetNodeSite();
			nodeSite.StartRefresh();
			nodeSite.WaitForRefreshCompletion();

			// expand the folder as it expands children on double click because of 
			// root node object, so matching that behaviour here
			nodeSite.Expand();
		}

		[SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The EnterpriseReport writes its values into the same SerializationInfo, and the
			// node's own values follow under the TAG keys, which the serialization constructor
			// reads in this layout.
			EnterpriseObjectInfo.GetObjectData(info, context);
			info.AddValue(TAG_URI, EnterpriseUri);
			info.AddValue(TAG_ISINSTANCE, IsInstance);
			info.AddValue(TAG_UPBOOKMARK, UpBookmark);
			info.AddValue(TAG_DOWNBOOKMARK, DownBookmark);
		} // end GetObjectData

		/// <summary>
		/// Builds the progID table once and returns the cache after that; a later change to the
		/// registry is not seen until the process restarts.
		/// </summary>
		public static Hashtable GetRegisteredNodeList()
		{
			if(sm_NodeInfo != null)
			{
				// don't keep re-reading the registry
				return sm_NodeInfo;
			}

			// read from the registry
			sm_NodeInfo = new Hashtable();
			StringCollection progIDs = new StringCollection();
			// Reads from the local machine hive; if the key is missing only the defaults below are
			// used.
			RegistryKey regKey = Registry.LocalMachine.OpenSubKey(RegistryKey);

			if (regKey != null)
			{
				string[] ids = regKey.GetValueNames();

				for (int n = 0; n < ids.Length; n++)
				{
					string id = ids[n];
					// Each value name is recorded before its data is checked, so a registry progID
					// with empty or non-string data still hides the matching default and ends up
					// with no entry.
					progIDs.Add(id);

					object progIDString = regKey.GetValue(id);

					if (progIDString is string)
					{
						string entry = (string) progIDString;

						// Registry data is used as the class name for that progID.
						if (entry.Length > 0)
						{
							sm_NodeInfo[id] = new ExtensibleNodeInfo(id, entry);
						}
					}
				}
			}
			
			int nodeTypeCount = DefaultNodeTypes.GetLength(0);

			for (int n = 0; n < nodeTypeCount; n++)
			{
				string id = DefaultNodeTypes[n, 0];
				// Defaults fill in only the progIDs the registry did not name, so registry entries
				// take priority.
				if (!progIDs.Contains(id))
				{
					sm_NodeInfo[id] = new ExtensibleNodeInfo(id, DefaultNodeTypes[n, 1]);
				}
			}

			return sm_NodeInfo;
		}

		// return a table of String messages for nodes' instance status
		public static Hashtable GetInstanceStatusTable()
		{
			// Built on first call with strings for the culture current at that moment, then
			// reused.
			if (sm_InstanceStatus != null)
			{
				return sm_InstanceStatus;
			}

			sm_InstanceStatus = new Hashtable();

			// Keys are the enum values cast to int, matching the int status that InfoObjectToNode
			// looks up.
			sm_InstanceStatus[(int) InstanceStatus.Active] = VSShellSys.GetString("IDS_INSTANCE_STATUS_ACTIVE");
			sm_InstanceStatus[(int) InstanceStatus.Complete] = VSShellSys.GetString("IDS_INSTANCE_STATUS_COMPLETE"); 
			sm_InstanceStatus[(int) InstanceStatus.Failed] = VSShellSys.GetString("IDS_INSTANCE_STATUS_FAILED");
			sm_InstanceStatus[(int) InstanceStatus.Loaded] = VSShellSys.GetString("IDS_INSTANCE_STATUS_LOADED"); 
			sm_InstanceStatus[(int) InstanceStatus.Loading] = VSShellSys.GetString("IDS_INSTANCE_STATUS_LOADING"); 
			sm_InstanceStatus[(int) InstanceStatus.NotResponding] = VSShellSys.GetString("IDS_INSTANCE_STATUS_NOTRESPONDING"); 
			sm_InstanceStatus[(int) InstanceStatus.OnHold] = VSShellSys.GetString("IDS_INSTANCE_STATUS_ONHOLD"); 
			sm_InstanceStatus[(int) InstanceStatus.Paused] = VSShellSys.GetString("IDS_INSTANCE_STATUS_PAUSED");
			sm_InstanceStatus[(int) InstanceStatus.Scheduled] = VSShellSys.GetString("IDS_INSTANCE_STATUS_SCHEDULED"); 
			sm_InstanceStatus[(int) InstanceStatus.Error] = VSShellSys.GetString("IDS_INSTANCE_STATUS_ERROR"); 
			sm_InstanceStatus[(int) InstanceStatus.Queued] = VSShellSys.GetString("IDS_INSTANCE_STATUS_QUEUED");
			sm_InstanceStatus[(int) InstanceStatus.RunToday] = VSShellSys.GetString("IDS_INSTANCE_STATUS_RUNTODAY"); 
			sm_InstanceStatus[(int) InstanceStatus.Terminated] = VSShellSys.GetString("IDS_INSTANCE_STATUS_TERMINATED"); 
			sm_InstanceStatus[(int) InstanceStatus.Terminating] = VSShellSys.GetString("IDS_INSTANCE_STATUS_TERMINATING"); 

			return sm_InstanceStatus;
		}// end GetInstanceStatusTable

		#endregion
	}
}
