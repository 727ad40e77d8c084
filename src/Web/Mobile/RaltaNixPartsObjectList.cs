/*
 * Shows report parts as a mobile object list and lets the user drill into a field, jump to a
 * target part, or go back up a stack of parent parts. ReportParts loads the definition, and the
 * Agent property must be set before OnLoad, OnPreRender and Render, which all dereference it.
 * OnLoad and OnPreRender ask the agent for the parts of m_objCurrentParts, and BuildView binds
 * them into fixed hidden fields plus report columns. Postbacks reach OnItemCommand, which swaps
 * m_objCurrentParts, raises a cancellable event and, if no handler takes it, calls
 * FinishItemCommand so the next rebuild shows the new parts. The current parts, parent stack, last
 * selection and back item survive round trips in a Hashtable view state.
 */
namespace AlraLios.Web.Mobile
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.MobileControls;
	using System.Web.SessionState;
	using System.Security.Permissions;
	using System.Xml;
	using System.Xml.Serialization;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;
	using AlraLios.Web;

	[DesignerAdapter("AlraLios.VSDesigner.Mobile.DesignerViewerAdapter, AlraLios.VSDesigner.Mobile, Version=12.0.1100.0, Culture=neutral, PublicKeyToken=692fbea5521e1304")]
	public class RaltaNixPartsObjectList : ObjectList, IPostBackEventHandler
	{

		#region Constants

		/// <summary>
		/// Key objects under which the FieldDrillDown and ReportPartBookmarkNavigation handlers are
		/// stored in Events; only the object identity matters, not any value.
		/// </summary>
		protected static readonly object EventFieldDrillDown = new object();

		protected static readonly object EventReportPartBookmarkNavigation = new object();

		//The available field IDs.
		public static readonly int INDEX_TITLE = 0;  //This should always be the first field
		/// <summary>
		/// These are positions in Fields in the order AssembleFieldCollection adds them, and the
		/// command handlers read item[...] by these numbers, so a change in that order must be
		/// matched here; any field past INDEX_TARGETDATA (9) is a report column.
		/// </summary>
		public static readonly int INDEX_REPORTURI = 1;
		public static readonly int INDEX_DATACONTEXT = 2;
		public static readonly int INDEX_OBJNAME = 3;
		public static readonly int INDEX_OBJVALUE = 4;
		public static readonly int INDEX_NEXTPART = 5;
		public static readonly int INDEX_TARGETOBJECT = 6;
		public static readonly int INDEX_TARGETDATACONTEXT = 7;
		public static readonly int INDEX_TARGETURI = 8;
		public static readonly int INDEX_TARGETDATA = 9;  //This should always be the last field

		//view state
		public static readonly string VIEWSTATE_REPORTPARTIDS = "ReportPartIDs";
		/// <summary>
		/// Hashtable keys shared by SaveViewState and LoadViewState; renaming one breaks loading of
		/// state saved under the old key.
		/// </summary>
		public static readonly string VIEWSTATE_PARENTPARTIDS = "ParentPartIDs";
		public static readonly string VIEWSTATE_SELECTEDINDEX = "SelectedIndex";
		public static readonly string VIEWSTATE_BACKITEM = "BackItem";

		//Default values
		protected int m_nMaxColumns = MAX_COLUMNS;

		/// <summary>
		/// With the default of 1, the loop in AssembleFieldCollection adds no report column to
		/// TableFields (index 1 is not below 1), so table mode shows only the title.
		/// </summary>
		protected static readonly int MAX_COLUMNS = 1;

		#endregion

		#region Constructors

		/// <summary>
		/// All state comes from the field initializers; the agent is still null until Agent is
		/// assigned.
		/// </summary>
		public RaltaNixPartsObjectList()
		{
			
		}

		#endregion

		#region Member fields

		/// <summary>
		/// Starts as an empty definition so Render's ReportPartNodes check works before ReportParts
		/// is ever assigned.
		/// </summary>
		private ReportPartsDefinition m_objReportPartsDefinition = new ReportPartsDefinition();
		/// <summary>
		/// Must be assigned through Agent before the lifecycle methods run; OnLoad, OnPreRender,
		/// Render and the command handlers use it without a null check.
		/// </summary>
		private ReportPartsAgent m_objAgent = null;
		/// <summary>
		/// The IDs of the parts shown now; ReportParts, OnLoad, drill-down, navigation and GoBack
		/// replace it, and OnLoad and OnPreRender pass it to the agent's GetParts.
		/// </summary>
		private ReportPartIDs m_objCurrentParts = new ReportPartIDs();
		/// <summary>
		/// Stack of parents, last element on top: GetCurrentParent pushes, RemovePreviousParent
		/// pops, and OnLoad reads the top as the parent to build from.
		/// </summary>
		private ReportPartIDs m_objParentPartIDs = new ReportPartIDs();
		/// <summary>
		/// Set by BuildView only when the parent has an object name; GoBack and HasBackItem depend
		/// on it.
		/// </summary>
		private	ReportPartsDataItem m_objBackItem = null;
		/// <summary>
		/// Passed to every GetParts call; EnablePaging and DisablePaging change it.
		/// </summary>
		private EnumPagingState m_bPagingState = EnumPagingState.CurrentPage;
		/// <summary>
		/// OnLoad sets it once the initial parts are settled; MaxColumns, PartItemCount and
		/// ResetPartsContext clear it so the next OnLoad settles them again.
		/// </summary>
		private bool m_bPartsInitialized = false;
		/// <summary>
		/// The parent BuildView uses; OnLoad takes it from the stack top, and FinishItemCommand and
		/// GoBack replace it for the OnPreRender rebuild.
		/// </summary>
		private ReportPartID m_objParentPartID = null;
		private RaltaNixViewerBase m_objRptView = null;
		/// <summary>
		/// Set after a drill-down command so OnPreRender selects the first item of the new list
		/// instead of restoring the old index.
		/// </summary>
		private bool m_bSelectionCreated = false;
		private bool m_bDesignTime = false;
		private string m_bDesignTimeWebFormPhysicalPath = string.Empty;

		/// <summary>
		/// -1 means nothing remembered; view state and postback handling keep it across round
		/// trips.
		/// </summary>
		private int m_nLastSelectedIndex = -1; 

		#endregion

		#region Properties

		internal RaltaNixViewerBase ViewerBase
		{
			get{ return m_objRptView; }
			set{ m_objRptView = value; }
		}

		public object ReportParts
		{
			get 
			{ 
				return m_objReportPartsDefinition; 
			}

			set 
			{
				// An unknown value type returns before the reset of current parts below, leaving
				// both definition and parts unchanged; null installs an empty definition and still
				// resets the parts.
				try
				{
					if(value == null)
					{
						m_objReportPartsDefinition = new ReportPartsDefinition();
					}
					else if(value is string)
					{
						// if the report defition comes from inline, wrap it in a xmltextreader
						string strFileName = (string)value;
						// The lowered copy is used only for the extension test, so "Parts.XML"
						// counts as a file; the file itself is opened from the unlowered value.
						strFileName = strFileName.ToLower();
						XmlTextReader vo;
						if (strFileName.EndsWith("xml")) 
						{
							// if the report definition comes from a file, get the full path for the file first and create a stream object for loading
							vo = new XmlTextReader(new FileStream((string) value,FileMode.Open,FileAccess.Read));
						}
						else
						{
							vo = new XmlTextReader((string) value);
						}
						// With no resolver, the reader fetches no external DTDs or entities while
						// the serializer reads the definition.
						vo.XmlResolver = null;
						XmlSerializer x = new XmlSerializer(typeof(ReportPartsDefinition));
						m_objReportPartsDefinition = (ReportPartsDefinition)x.Deserialize(vo);
						vo.Close();
					}
					else if(value is Stream)
					{
						//we are being assigned the report definition, so we need to deserialize it
						XmlTextReader vo = new XmlTextReader((Stream)value);
						vo.XmlResolver = null;
						XmlSerializer x = new XmlSerializer(typeof(ReportPartsDefinition));
						m_objReportPartsDefinition = (ReportPartsDefinition)x.Deserialize(vo);
						vo.Close();
					}
					else if(value is ReportPartsDefinition)
					{
						//we are being assigned the report part definition
						m_objReportPartsDefinition = (ReportPartsDefinition)value;
					}
					else
						return;    
				}
				catch(Exception e)
				{
					throw e;
				}

				// After any accepted value, current parts restart at the definition's top-level
				// IDs (a null context in GetInitialReportPartIDs) and take the definition's data
				// context.
				m_objCurrentParts = GetInitialReportPartIDs(null);
				m_objCurrentParts.CompleteDataContext(m_objReportPartsDefinition.DataContext);
			}
		}

		/// <summary>
		/// Also caps the table-mode columns: with 3, report fields 1 and 2 join TableFields beside
		/// the title; any change clears the parts-initialized flag.
		/// </summary>
		public int MaxColumns 
		{
			get 
			{ 
				return m_nMaxColumns; 
			}
		
			set 
			{
				// Zero or negative is refused with a localized ArgumentException and the old value
				// is kept.
				if(value < 1)
				{
					throw new ArgumentException(ViewerResources.GetString("ID_MaxColumnsLessThan1Err"));
				}

				m_nMaxColumns = value;

				m_bPartsInitialized = false;
			}
		}

		/// <summary>
		/// Sets the base ItemCount and forces the parts to be settled again on the next OnLoad.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(false)]
		internal int PartItemCount
		{
			get
			{
				return base.ItemCount;
			}
			set
			{
				base.ItemCount = value;
				m_bPartsInitialized = false;
			}
		}

		/// <summary>
		/// Clears the initialized flag and resets the agent's context only if an agent is attached.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Bindable(false)]
		internal void ResetPartsContext()
		{
			m_bPartsInitialized = false;

			if(m_objAgent != null)
			{
				m_objAgent.ResetContext();
			}
		}

		/// <summary>
		/// SaveViewState refreshes it from SelectedIndex whenever one exists, and OnPreRender and
		/// null-item drill-down commands restore SelectedIndex from it.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Bindable(false)]
		public int LastSelectedIndex 
		{
			get 
			{ 
				return m_nLastSelectedIndex; 
			}

			set 
			{ 
				m_nLastSelectedIndex = value;
			}
		}

		internal ReportPartsAgent Agent 
		{
			get 
			{ 
				return m_objAgent; 
			}
			set
			{
				m_objAgent = value;
			}
		}

		/// <summary>
		/// True only after BuildView built a back item for a parent with an object name.
		/// </summary>
		[Browsable(false),Bindable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasBackItem 
		{
			get 
			{ 
				return m_objBackItem != null;
			}
		}

		#endregion

		#region Lifecycle Event Handlers			

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
		}

		protected override void OnDataBinding(EventArgs e)
		{
			// Fields are rebuilt before base binding so the column headings of the DataSource that
			// BuildView just set decide the report columns; with auto-generation off, only these
			// fields exist.
			AssembleFieldCollection(Fields);

			AutoGenerateFields = false;

			LabelField = ReportPartsDataItem.FIELD_TITLE;
			
			base.OnDataBinding(e);
		}

		/// <summary>
		/// Only the title (index 0) and report columns past index 9 are copied here; report columns
		/// have no DataField, so their values come from OtherData by field name, and a null value
		/// leaves the field unset.
		/// </summary>
		protected override void OnItemDataBind(ObjectListDataBindEventArgs e)
		{
			ReportPartsDataItem dataItem = (ReportPartsDataItem)e.DataItem;
			int nFields = Fields.Count;
			string fieldName = null;

			object objValue = null;

			for (int idxField = 0; idxField < nFields; idxField++)
			{
				fieldName = Fields[idxField].Name;
				
				if (idxField == INDEX_TITLE)
				{
					e.ListItem[fieldName] = dataItem.Title;
				}
				else if (idxField > INDEX_TARGETDATA)
				{
					objValue = dataItem.OtherData[fieldName];
					if (objValue != null)
					{
						e.ListItem[fieldName] = objValue.ToString();
					}
				}
			}

			base.OnItemDataBind(e);
		}

		#endregion

		#region private methods

		/// <summary>
		/// A null context gives all top-level IDs of the definition; a part name gives that part's
		/// drill-down parts.
		/// </summary>
		private ReportPartIDs GetInitialReportPartIDs(string context)
		{
			if (context == null)
			{
				return m_objReportPartsDefinition.GetReportPartIDs();
			}
			else
			{
				return m_objReportPartsDefinition.FindDrillDownParts(context);
			}
		}

		/// <summary>
		/// Turns the agent's page into list rows, using MaxColumns and the agent's heading setting.
		/// </summary>
		private ReportPartsDataSource ProduceDataSourceForThisPage(PageObject thePage)
		{
			ReportPartsDataSource dataSource = new ReportPartsDataSource();
			dataSource.ProduceData(thePage, MaxColumns, m_objAgent.IsDisplayHeadings);
			return dataSource;
		}

		#endregion

        #region view state management

		/// <summary>
		/// Reads the Hashtable written by SaveViewState; PartsInitialized and SelectedIndex are
		/// unboxed without checks because SaveViewState always writes both, while missing part
		/// tables keep the current objects.
		/// </summary>
		protected override void LoadViewState(object viewState)
		{
			if(viewState == null)
				return;

			Hashtable baseState = (Hashtable)viewState;

			base.LoadViewState(baseState["BaseState"]);
			m_bPartsInitialized = (bool)(baseState["PartsInitialized"]);

			Hashtable hashedReportPartIDs = (Hashtable)baseState[VIEWSTATE_REPORTPARTIDS];
			if(hashedReportPartIDs != null)
				m_objCurrentParts = ReportPartIDs.LoadFromHashtable(hashedReportPartIDs);


			Hashtable hashedParentPartIDs = (Hashtable)baseState[VIEWSTATE_PARENTPARTIDS];
			if(hashedParentPartIDs != null)
				m_objParentPartIDs = ReportPartIDs.LoadFromHashtable(hashedParentPartIDs);

			LastSelectedIndex= (int)baseState[VIEWSTATE_SELECTEDINDEX];

			Hashtable hashedBackItem = (Hashtable)baseState[VIEWSTATE_BACKITEM];
			// The back item table is passed on even when it was not saved, so LoadFromHashtable's
			// handling of null decides m_objBackItem.
			m_objBackItem = ReportPartsDataItem.LoadFromHashtable(hashedBackItem);
		}

		/// <summary>
		/// Base state is nested under "BaseState" so LoadViewState can hand it back to the base
		/// class.
		/// </summary>
		protected override object SaveViewState()
		{
			Hashtable viewState = new Hashtable();

			viewState["BaseState"] = base.SaveViewState();

			viewState["PartsInitialized"] = m_bPartsInitialized;

			if (m_objCurrentParts != null)
			{
				viewState[VIEWSTATE_REPORTPARTIDS] = m_objCurrentParts.SaveToHashtable();
			}

			viewState[VIEWSTATE_PARENTPARTIDS] = m_objParentPartIDs.SaveToHashtable();

			// A -1 selection, as after clicking a sub-report, keeps the earlier index instead of
			// overwriting it.
			if (SelectedIndex != -1)
			{
				LastSelectedIndex= SelectedIndex;
			}

			viewState[VIEWSTATE_SELECTEDINDEX] = LastSelectedIndex;

			if (m_objBackItem != null)
			{
				viewState[VIEWSTATE_BACKITEM] = m_objBackItem.SaveToHashtable();
			}

			return viewState;
		}

		/// <summary>
		/// Makes the protected private-view-state load callable from outside this class.
		/// </summary>
		public void LoadPrivateViewStateInternal(object viewState)
		{
			LoadPrivateViewState(viewState);
		}

		/// <summary>
		/// Makes the protected private-view-state save callable from outside this class.
		/// </summary>
		public object SavePrivateViewStateInternal()
		{
			return SavePrivateViewState();
		}

        #endregion

		#region event handler management

        protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Without a report source nothing is fetched or bound, and the command list is left as
			// it was.
			if (m_objAgent.ReportSource == null)
			{
				return;
			}

			if (!m_bPartsInitialized)
			{
				// Empty or missing IDs are taken from the agent; if it has none, OnLoad returns
				// before fetching or binding.
				if (m_objCurrentParts == null  || m_objCurrentParts.Count == 0)
				{
					ReportPartIDs theIDs = m_objAgent.GetInitialReportParts();
					if (theIDs == null)
					{
						return;
					}

					m_objCurrentParts = theIDs;
				}
				else
				{
					m_objCurrentParts.CompleteDataContext(m_objReportPartsDefinition.DataContext);
				}

				m_bPartsInitialized = true;
			}

			// Fetches the parts for the current IDs with the current paging direction; BuildView
			// reads the result from the agent's ReportPartsPage.
			m_objAgent.GetParts(m_objCurrentParts, m_bPagingState, null);

			ReportPartID curParentPartID = null;
			if (m_objParentPartIDs.Count > 0)
			{
				int curParentPartsIndex = m_objParentPartIDs.Count - 1;
				curParentPartID = m_objParentPartIDs[curParentPartsIndex];
			}

			//Set the drill down field to the First one
			Commands.Clear();
			// One drill-down command, made the default so selecting an item runs it directly.
			Commands.Add(new ObjectListCommand(MobileViewerGlobals.COMMAND_DRILLDOWN, ViewerResources.GetString("IDS_COMMAND_DRILLDOWN")));
			DefaultCommand = MobileViewerGlobals.COMMAND_DRILLDOWN;

			// Kept so OnPreRender rebuilds against the same parent unless a command replaces it in
			// between.
			m_objParentPartID = curParentPartID;
			BuildView(m_objParentPartID);
		}

		public void OnLoadInternal(EventArgs e)
		{
			OnLoad(e);
		}

		/// <summary>
		/// A back item is made only for a parent with a non-empty object name, labelled with the
		/// back text and carrying its data context, name and URI; DataBind then runs OnDataBinding
		/// and OnItemDataBind.
		/// </summary>
		protected void BuildView(ReportPartID parentPartID)
		{
			if (parentPartID != null && parentPartID.ObjectName != null && parentPartID.ObjectName.Length > 0)
			{
				m_objBackItem = new ReportPartsDataItem(ViewerResources.GetString("IDS_COMMAND_BACK"),parentPartID.DataContext,parentPartID.ObjectName,parentPartID.ReportUri);
			}
			else
			{
				m_objBackItem = null;
			}

			DataSource = ProduceDataSourceForThisPage(m_objAgent.ReportPartsPage);
			DataBind();
		}

		/// <summary>
		/// Drives init, load and prerender with null arguments in that order so the designer gets a
		/// bound list before rendering.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void DesignTimeRender(HtmlTextWriter output)
		{
			OnInit(null);
			OnLoad(null);
			OnPreRender(null);
			Render(output);
		}

		/// <summary>
		/// Rebuilds the same single default drill-down command whenever item commands are shown.
		/// </summary>
		protected override void OnShowItemCommands(ObjectListShowCommandsEventArgs e)
		{
			Commands.Clear();
			Commands.Add(new ObjectListCommand(MobileViewerGlobals.COMMAND_DRILLDOWN, ViewerResources.GetString("IDS_COMMAND_DRILLDOWN")));
			DefaultCommand = MobileViewerGlobals.COMMAND_DRILLDOWN;
		}

		#endregion

		#region command event management

		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			// The adapter gets the argument first; only an argument it does not handle is treated
			// as a command name on the current Selection.
			bool wasEventHandled = Adapter.HandlePostBackEvent(eventArgument);

			//When we are doing the sub-reports, we need remember the last index, 
			//because once we click the sub-reports, the index will be -1.
			int curSelectedIndex = SelectedIndex;

			if(curSelectedIndex >= 0)
				LastSelectedIndex= curSelectedIndex;

			if (!wasEventHandled)
			{
				OnItemCommand(new ObjectListCommandEventArgs(Selection, eventArgument));
			}
		}
		
		/// <summary>
		/// Only the drill-down command is handled here; every command, including drill-down, still
		/// reaches base.OnItemCommand afterwards.
		/// </summary>
		protected override void OnItemCommand(ObjectListCommandEventArgs e)
		{
			//check if it is a drill down command
			if(e.CommandName == MobileViewerGlobals.COMMAND_DRILLDOWN)
			{
				//process a drilldown command
				ObjectListItem objItem = e.ListItem;
				// A null item means no row came with the postback; the last index is restored and
				// base handling is skipped.
				if(objItem == null)
				{
					//The drilldown event is raised by post back generated by javacript,
					//We need to reset it to the last selected index
					SelectedIndex = LastSelectedIndex;
					return;
				}

				// A non-empty target object makes the row a link to another part; otherwise it is
				// a field drill-down.
				string strTarObj = HttpUtility.HtmlDecode(objItem[INDEX_TARGETOBJECT]);
				if(strTarObj != null && strTarObj.Length > 0)
				{
					OnNavigateToReportPartInternal(objItem);
				}
				else
				{
					OnFieldDrillDownInternal(objItem);
				}
				
				// Makes OnPreRender select the first row of the rebuilt list.
				m_bSelectionCreated = true;
			}
			base.OnItemCommand(e);
		}

		protected virtual void OnFieldDrillDownInternal(ObjectListItem item)
		{
			// Reads the hidden fields that AssembleFieldCollection added and BuildView bound;
			// these values come back from the posted list.
			string strSelectedFieldValue = item[INDEX_OBJVALUE];
			string strDataContextValue = HttpUtility.HtmlDecode(item[INDEX_DATACONTEXT]);
			string strReportPartName = HttpUtility.HtmlDecode(item[INDEX_OBJNAME]);
			string strReportUri = HttpUtility.HtmlDecode(item[INDEX_REPORTURI]);
			string strNextPartName = HttpUtility.HtmlDecode(item[INDEX_NEXTPART]);
			string strNewPartContext = null;
			
			// An empty part name becomes null, so GetInitialReportPartIDs returns the top-level
			// parts.
			if(strReportPartName != null && strReportPartName.Length <= 0) 
				strReportPartName = null;

			ReportPartID curID = null;
			// With false, GetCurrentParent returns a parent in every case, so a row with an empty
			// data context stops here without changing parts or raising the event.
			curID = GetCurrentParent(false);
			if(curID != null)
			{
				if(strDataContextValue == null || strDataContextValue.Length == 0)
					return;
			}

			// Saved so the previous parts come back if a handler marks the event handled.
			ReportPartIDs saveOldPartIDs = m_objCurrentParts;
			m_objCurrentParts = GetInitialReportPartIDs(strReportPartName);

			//an object name passed to the event is not necissarily one of the returned report parts.
			//set it to default drill down part (which could be a differnt part)
			SharedUtils.SetToDefaultDrilldownIfNeeded(ref m_objCurrentParts, strReportPartName, strDataContextValue, strNextPartName);

			// When the first resulting part is not the clicked one, for example a default
			// drill-down part was put in, the context is turned into a child context first.
			if (m_objCurrentParts.Count > 0 && !String.Equals(strReportPartName, m_objCurrentParts[0].ObjectName))
			{
				//make a new data context if necessary.
				strDataContextValue = SharedUtils.MakeDataContextForChildParts(strDataContextValue);
			}

			m_objCurrentParts.CompleteDataContext(strDataContextValue);

			DrillDownEventArgs e = new DrillDownEventArgs();

			e.ObjectName = strReportPartName;

			if (strNewPartContext != null)
			{
				e.DataContext = strNewPartContext;
			}
			else
			{
				e.DataContext = strDataContextValue;
			}

			e.DrillDownParts = m_objCurrentParts;
			e.GroupPath = strDataContextValue;

			RaiseFieldDrillDown(this, e);

			// Unhandled: the new parts stay and the parent is kept for the rebuild; handled: the
			// old parts are restored and the handler decides what comes next.
			if (!e.Handled)
			{
				FinishItemCommand(curID);
			}
			else
			{
				m_objCurrentParts = saveOldPartIDs;
			}
		}

        /// <summary>
        /// Rebuilds the view from the back item: it switches reports if the item has a URI, pops
        /// one parent, and sets current parts from the item's name and context.
        /// </summary>
        public virtual void GoBack()
		{
			if (m_objBackItem == null)
			{
				return;
			}

			string strSelectedFieldValue = m_objBackItem.FieldValue;
			string strDataContextValue = HttpUtility.HtmlDecode(m_objBackItem.DataContext);
			string strReportPartName = HttpUtility.HtmlDecode(m_objBackItem.FieldName);
			string strReportUri = HttpUtility.HtmlDecode(m_objBackItem.ReportUri);
			string strNextPartName = HttpUtility.HtmlDecode(m_objBackItem.NextPart);
			
			if(strReportPartName != null && strReportPartName.Length <= 0) 
				strReportPartName = null;

			ReportPartID curID = null;
			if (strReportUri != null && strReportUri.Length > 0)
			{
				m_objAgent.NavigateToOtherReport(strReportUri);
			}

			// Pops the top parent; e.g. stack [A, B] becomes [A] and A is returned, while a
			// one-entry stack returns null, so BuildView then drops the back item.
			curID = RemovePreviousParent();

			m_objCurrentParts = SharedUtils.SetCurrentPartsFromPartName(strDataContextValue,strReportPartName,strReportUri);
			//an object name passed to the event is not necissarily one of the returned report parts.
			//set it to default drill down part (which could be a differnt part)
			SharedUtils.SetToDefaultDrilldownIfNeeded(ref m_objCurrentParts, strReportPartName, strDataContextValue, strNextPartName);
			m_objCurrentParts.CompleteDataContext(strDataContextValue);

			FinishItemCommand(curID);
		}

		protected virtual void OnNavigateToReportPartInternal(ObjectListItem item)
		{
			string strTargetReportPart = HttpUtility.HtmlDecode(item[INDEX_TARGETOBJECT]);
			string strTargetDataContext = HttpUtility.HtmlDecode(item[INDEX_TARGETDATACONTEXT]);
			string strTargetUri = HttpUtility.HtmlDecode(item[INDEX_TARGETURI]);
			
			// Pushes or reuses a parent carrying the current report URI; it returns null when the
			// report source was not made from a URI.
			ReportPartID curID = GetCurrentParent(true);
			IReportSource saveRptSource = null;
			RequestContext saveContext = null;
			
			// Source and request context are saved before switching so a handled event can put
			// them back.
			if (strTargetUri != null && strTargetUri.Length > 0)
			{
				//It is a URL, save the old report source in case the navigation failed.
				saveRptSource = (IReportSource)m_objAgent.ReportSource;
				saveContext = m_objAgent.RequestContext;
				m_objAgent.NavigateToOtherReport(strTargetUri);
				//Set a flag so we know the report source is set by navigation.
				m_objRptView.InternalIsReportSourceChangedByNavigation = true;
			}

			ReportPartBookmark RPBookmark = new ReportPartBookmark();
			RPBookmark.DataContext = strTargetDataContext;
			RPBookmark.ObjectName = strTargetReportPart;
			RPBookmark.ReportUri = strTargetUri;

			// Defaults handed to the handler: page 0, section -1 and no drill-down context.
			ReportPartNavigationResult NavigationResult = new ReportPartNavigationResult();
			NavigationResult.PageNumber = 0;
			NavigationResult.SectionNumber = -1;
			NavigationResult.DrillDownContext = null;

			ReportPartBookmarkNavigationEventArgs e = new ReportPartBookmarkNavigationEventArgs();
			e.ReportPartBookmark = RPBookmark;
			e.NavigationResult = NavigationResult;

			RaiseReportPartBookmarkNavigation(e);

			// Unhandled: current parts become the target part in its data context; handled after a
			// URL switch: the old source and context are restored and the flag cleared.
			if (!e.Handled)
			{
				m_objCurrentParts = SharedUtils.SetCurrentPartsFromPartName(strTargetDataContext, strTargetReportPart, null);

				FinishItemCommand(curID);
			}
			else if (m_objRptView.InternalIsReportSourceChangedByNavigation)
			{
				m_objRptView.InternalIsReportSourceChangedByNavigation = false;
				m_objAgent.ReportSource = saveRptSource;
				m_objAgent.RequestContext = saveContext;
			}
		}

		/// <summary>
		/// Resets the agent's context and bookmark so the next GetParts starts fresh, and records
		/// the parent for the OnPreRender rebuild.
		/// </summary>
		protected void FinishItemCommand(ReportPartID parentPartID)
		{
			m_objAgent.ResetContext();
			m_objParentPartID = parentPartID;
			m_objAgent.ResetBookmark();
		}

		/// <summary>
		/// Describes the current parts as a parent; if the stack top has the same name and data
		/// context it is returned without pushing, so repeating a drill from one view adds no
		/// duplicate entry.
		/// </summary>
		private ReportPartID GetCurrentParent(bool boolAddUri)
		{
			ReportPartID retVal = null;
			string curReportPartName = null, curParentDataContext = null, parentPartName = null, curParentUri = null;
			SharedUtils.GetPartNameFromCurrentParts(m_objCurrentParts, ref curParentDataContext, ref curReportPartName, ref curParentUri);
			
			// With true, the parent records the current report URI, and a source not created from
			// a URI gives no parent at all.
			if (boolAddUri)
			{
				IReportSource curRptSource = (IReportSource)m_objAgent.ReportSource;
				if(curRptSource.CreatedFromReportUri)
					parentPartName = curRptSource.GetReportUri();
				else
					return null;
			}

			//If we already have a parent that matches the current parents,
			//return it instead of a new parent
			if(m_objParentPartIDs.Count > 0)
			{
				int curParentPartsIndex = m_objParentPartIDs.Count - 1;
				retVal = m_objParentPartIDs[curParentPartsIndex];
				if(String.Equals(curReportPartName,retVal.ObjectName) &&
					String.Equals(curParentDataContext,retVal.DataContext))
					return retVal;
			}
			retVal = new ReportPartID();
			retVal.ObjectName = curReportPartName;
			retVal.DataContext = curParentDataContext;
			retVal.ReportUri = parentPartName;
			m_objParentPartIDs.Add(retVal);
			return retVal;
		}

		/// <summary>
		/// Returns the parent below the removed one, or null when the stack was empty or becomes
		/// empty.
		/// </summary>
		private ReportPartID RemovePreviousParent()
		{
			ReportPartID retVal = null;
			if (m_objParentPartIDs.Count > 0)
			{
				int curParentPartsIndex = m_objParentPartIDs.Count - 1;

				m_objParentPartIDs.RemoveAt(curParentPartsIndex);

				if (m_objParentPartIDs.Count > 0)
				{
					retVal = m_objParentPartIDs[curParentPartsIndex - 1];
				}
			}
			return retVal;
		}
	
		/// <summary>
		/// The next GetParts call receives NextPage; the agent's page is cleared first.
		/// </summary>
		internal void EnablePaging()
		{
			m_bPagingState = EnumPagingState.NextPage;
			m_objAgent.ClearPage();
		}

		/// <summary>
		/// The next GetParts call receives PreviousPage; the agent's page is cleared first.
		/// </summary>
		internal void DisablePaging()
		{
			m_bPagingState = EnumPagingState.PreviousPage;
			m_objAgent.ClearPage();
		}

		/// <summary>
		/// Fetches again because postback commands may have replaced the parts and parent since
		/// OnLoad, then rebuilds with the parent FinishItemCommand stored.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if (m_objAgent.ReportSource == null)
			{
				return;
			}

			m_objAgent.GetParts(m_objCurrentParts,m_bPagingState, null);

			BuildView(m_objParentPartID);

			// After a drill-down the first row is selected; otherwise a remembered index of 0 or
			// more is restored.
			if (m_bSelectionCreated)
			{
				SelectedIndex = 0;
			}
			else if (LastSelectedIndex >= 0)
			{
				SelectedIndex = LastSelectedIndex;
			}
			
			ItemCount = InternalItemCount;

			base.OnPreRender(e);
		}

		public void OnPreRenderInternal(EventArgs e)
		{
			OnPreRender(e);
		}

		#endregion

		#region rendering mangement

		/// <summary>
		/// Writes a message instead of the list when there is no report source, or when both the
		/// definition and the current parts are empty.
		/// </summary>
		protected override void Render(HtmlTextWriter output)
		{	
			if (m_objAgent.ReportSource == null)
			{
				output.Write(ViewerResources.GetString("ID_NoReportSource"));
			}
			else if (m_objReportPartsDefinition.ReportPartNodes.Count == 0 &&
				m_objCurrentParts.Count == 0)
			{
				output.Write(ViewerResources.GetString("ID_NoReportParts"));
			}
			else
			{
				base.Render(output);
			}
		}
#endregion
	
		/// <summary>
		/// Adds fields in the INDEX_ order: a visible title, nine hidden data fields, then one
		/// visible field per report column.
		/// </summary>
		private void AssembleFieldCollection(ObjectListFieldCollection theFields)
		{
			ReportPartsDataSource dataSource = DataSource as ReportPartsDataSource;
			
			theFields.Clear();
			ObjectListField theField = null;

			string colHead = string.Empty;
			if(dataSource != null && dataSource.ColumnHeadings.Count > 0)
			{
				colHead = (string) dataSource.ColumnHeadings[0];
			}

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_TITLE;
			theField.Title = colHead;
			theField.DataField = "Title";
			theField.Visible = true;
			theFields.Add(theField);

			//Note that the TableFields string must be set immediately after the "Title"
			//field is created, so that this field is always included in table mode.
			TableFields = ReportPartsDataItem.FIELD_TITLE;
	
			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_REPORTURI;
			theField.Title = ReportPartsDataItem.FIELD_REPORTURI;
			theField.DataField = "ReportUri";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_DATACONTEXT;
			theField.Title = ReportPartsDataItem.FIELD_DATACONTEXT;
			theField.DataField = "DataContext";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_FIELDNAME;
			theField.Title = ReportPartsDataItem.FIELD_FIELDNAME;
			theField.DataField = "FieldName";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_FIELDVALUE;
			theField.Title = ReportPartsDataItem.FIELD_FIELDVALUE;
			theField.DataField = "FieldValue";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_NEXTPART;
			theField.Title = ReportPartsDataItem.FIELD_NEXTPART;
			theField.DataField = "NextPart";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_TARGETOBJECT;
			theField.Title = ReportPartsDataItem.FIELD_TARGETOBJECT;
			theField.DataField = "TargetObject";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_TARGETDATACONTEXT;
			theField.Title = ReportPartsDataItem.FIELD_TARGETDATACONTEXT;
			theField.DataField = "TargetDataContext";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_TARGETURI;
			theField.Title = ReportPartsDataItem.FIELD_TARGETURI;
			theField.DataField = "TargetUri";
			theField.Visible = false;
			theFields.Add(theField);

			theField = new ObjectListField();
			theField.Name = ReportPartsDataItem.FIELD_DATA;
			theField.Title = ReportPartsDataItem.FIELD_DATA;
			theField.DataField = "Data";
			theField.Visible = false;
			theFields.Add(theField);

			object fieldName = null;
			object colTitle = null;
			int nReportFields = 0;
			// FieldNames includes the part name at index 0, so the loop below starts at 1.
			if(dataSource != null)
			{
				//ColumnHeadings don't include the first field - the part name
				//FieldNames include the headings               - the part name
				nReportFields = dataSource.FieldNames.Count;
			}

			int nTableFields = MaxColumns;

			// Report field k lands at Fields position 9 + k (k = 1 gives 10), which OnItemDataBind
			// treats as past INDEX_TARGETDATA.
			for (int idxReportField = 1; idxReportField < nReportFields;idxReportField++)
			{
				colTitle = string.Empty;
				// With no headings every report column gets a blank title.
				if (dataSource.ColumnHeadings.Count > 0)
				{
					colTitle = dataSource.ColumnHeadings[idxReportField];
				}
				fieldName = dataSource.FieldNames[idxReportField];
				
				if(fieldName == null)
				{
					fieldName = string.Empty;
				}

				theField = new ObjectListField();
				theField.Name = fieldName.ToString();
				theField.Title = colTitle.ToString();
				theField.Visible = true;
				theFields.Add(theField);

				// Only fields below MaxColumns join TableFields; with MaxColumns 3 it becomes the
				// title name, then ";" and field 1, then ";" and field 2.
				if (idxReportField < nTableFields)
				{
					//add the report parts to be shown in the table view
					StringBuilder strBuilder = new StringBuilder(TableFields);
					strBuilder.Append(';');
					strBuilder.Append(fieldName.ToString());
					TableFields = strBuilder.ToString();
				}
			}
		}

		#region Serialization

		/// <summary>
		/// Read by the DesignTimeWebFormPhysicalPath setter, so it must be set first for the path
		/// to reach the agent.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DesignOnly(true)]
		public bool DesignTime
		{
			get
			{
				return m_bDesignTime;
			}

			set
			{
				m_bDesignTime = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DesignOnly(true)]
		public string DesignTimeWebFormPhysicalPath
		{
			get
			{
				return m_bDesignTimeWebFormPhysicalPath;
			}

			set
			{
				// The value is stored in any case, but reaches the agent only when an agent exists
				// and DesignTime is already true.
				m_bDesignTimeWebFormPhysicalPath = value;

				//We do this here becasue at load time, the value hasn't been set yet.
				if((m_objAgent != null) && DesignTime)
					m_objAgent.WebFormPhysicalPath = DesignTimeWebFormPhysicalPath;
			}
		}
		#endregion

		#region event delegate declarations

		/// <summary>
		/// The OnFieldDrillDown event does not use the ObjectListCommandEventArgs class,
		/// because although drillDown can be an ObjectList command, it is not required to be one.
		/// The ObjectList interface requires that a command String is passed to it is a post back.
		/// As this class needs to be schema neutral, anything could be passed.
		/// </summary>
		[Category("Action"), LocalizedDescription("ID_OnDrillDescr")]
		public event DrillDownEventHandler FieldDrillDown
		{
			add 
			{ 
				Events.AddHandler(EventFieldDrillDown, value); 
			}

			remove 
			{ 
				Events.RemoveHandler(EventFieldDrillDown, value); 
			}
		}
		
		/// <summary>
		/// A handler that sets Handled stops the default move to the target part, and a report
		/// switched by URL is put back.
		/// </summary>
		[LocalizedDescription("ID_OnReportPartBookmarkNavigationDescr")]
		[Category("Action")]
		public event ReportPartBookmarkNavigationEventHandler ReportPartBookmarkNavigation
		{
			add 
			{ 
				Events.AddHandler(EventReportPartBookmarkNavigation, value); 
			}

			remove 
			{ 
				Events.RemoveHandler(EventReportPartBookmarkNavigation, value); 
			}
		}

		#endregion

		/// <summary>
		/// Handlers receive this control as sender; with no handler the arguments come back
		/// unchanged to the caller's Handled check.
		/// </summary>
		internal virtual void RaiseFieldDrillDown(object sender, DrillDownEventArgs e)
		{
			DrillDownEventHandler eh = (DrillDownEventHandler)(Events[EventFieldDrillDown]);
			if (eh != null)
			{
				eh(this, e);
			}
		}

		/// <summary>
		/// With no handler the arguments come back unchanged, so OnNavigateToReportPartInternal
		/// follows its unhandled path.
		/// </summary>
		internal virtual void RaiseReportPartBookmarkNavigation(ReportPartBookmarkNavigationEventArgs ea)
		{
			ReportPartBookmarkNavigationEventHandler eh = (ReportPartBookmarkNavigationEventHandler)(Events[EventReportPartBookmarkNavigation]);
			if (eh != null)
			{
				eh(this, ea);
			}
		}
	}
}
