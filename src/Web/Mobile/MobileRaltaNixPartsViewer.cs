using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using System.Web.UI.MobileControls;
using System.Web.UI.WebControls;
using AlraLios.Shared;

namespace AlraLios.Web.Mobile
{
	/// <summary>
	/// The MobileRaltaNixPartsViewer is a server control that provides a mobile viewer for FenraBex that have subreport links, 
	/// drill-downs, and report part bookmark navigations.
	/// <p>
	/// The MobileRaltaNixPartsViewer derives from Panel upon which the user can drag and drop control such as a
	/// HyperLinkColumn.
	/// </p>
	/// </summary>
	[ToolboxData("<{0}:MobileRaltaNixPartsViewer runat=\"server\" AutoDataBind=\"true\"></{0}:MobileRaltaNixPartsViewer>")]
	[Designer("AlraLios.VSDesigner.Mobile.MobilePartsViewerDesigner, AlraLios.VSDesigner.Mobile, Version=12.0.1100.0, Culture=neutral, PublicKeyToken=692fbea5521e1304")]
	[ToolboxItem(typeof(System.Web.UI.Design.WebControlToolboxItem))]
	[System.Drawing.ToolboxBitmap(typeof(MobileRaltaNixPartsViewer))]
	[DefaultProperty("ReportSource")]
	public class MobileRaltaNixPartsViewer : System.Web.UI.MobileControls.Panel
	{
		/* ** Private members ** */
		/// <summary>
		///  The object list that holds objects for you to select for next drill
		/// </summary>
		private RaltaNixPartsObjectList partsList = new RaltaNixPartsObjectList();

		/// <summary>
		///  The command button to go next.
		/// </summary>
		private Command nextCommand = new Command();

		/// <summary>
		///  The command button to go previous.
		/// </summary>
		private Command previousCommand = new Command();

		/// <summary>
		///  The command button to go back.
		/// </summary>
		private Command backCommand = new Command();

		/// <summary>
		///  Mobile viewer core to share events
		/// </summary>
		private MobileViewerCore reportCore = new MobileViewerCore();

		private static readonly object EVENT_FIELDDRILLDOWN = new object();
		private static readonly object EVENT_REPORTPARTBOOKMARKNAVIGATION = new object();

		public static readonly String VIEWSTATE_BASE = "Base";
		public static readonly String VIEWSTATE_VIEWERBASE = "ViewerBase";
		public static readonly String VIEWSTATE_OBJECTLIST = "ObjectList";
		public static readonly String VIEWSTATE_PAGING = "Paging";

		public static readonly String INITVIEWSTATE_BATCHSIZE = "BatchSize";
		public static readonly String INITVIEWSTATE_ISDISPLAYHEADINGS = "IsDisplayHeadings";

		/// <summary>
		/// Whether to set the view state to the agent
		/// </summary>
		private bool bUseAgentViewState=false;

		/// <summary>
		/// Whether to automatically data bind
		/// </summary>
		private bool bAutoDataBind=false;

		/// <summary>
		/// The agent's batch from the last request, given back to it in OnLoad
		/// </summary>
		private object savedPaging=null;

		/// <summary>
		/// ctor
		/// </summary>
		public MobileRaltaNixPartsViewer()
		{
			// The object list shares the same viewer core, so settings made through the core reach
			// the list.
			partsList.ViewerBase = this.reportCore;
		}

		/// <summary>
		/// clean up resource
		/// </summary>
		public override void Dispose()
		{
			// Handlers are detached first so the list can no longer call back into a control being
			// torn down.
			RemoveEventHandlers();

			if(ReportAgent != null)
				ReportAgent.Dispose();

			base.Dispose();
		}

		protected void OutputTrace(Exception e)
		{	
		}

		#region Mobile-specific properties

		/// <summary>
		/// The ReportSource assembly
		/// </summary>
		[ Browsable(false), 
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden), 
		DefaultValue((string) null), 
		LocalizedDescription("ID_ReportSourceClassFactoryNameDescr")
		, Bindable( false ) 
		]
		public string ReportSourceClassFactoryName
		{
			get
			{
				return this.reportCore.ReportSourceClassFactoryName;
			}
			set
			{
				this.reportCore.ReportSourceClassFactoryName = value;
			}
		}

		/// <summary>
		/// AutoDataBind
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible), 
		  DefaultValue(true), 
		  Category("Data"), 
		  LocalizedDescription("ID_AutoDataBindDescr")
		]
		public bool AutoDataBind 
		{
			get 
			{
				return  this.bAutoDataBind;
			}
			set 
			{
				bAutoDataBind = value;
			}
		}

		/// <summary>
		/// IdapiLogonInfos
		/// </summary>
		[ Browsable(false), 
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden), 
		DefaultValue((string) null), 
		LocalizedDescription("ID_EnterpriseLogonDescr"),
		Bindable( false )
		]
		public object EnterpriseLogon
		{
			get
			{
				return this.reportCore.EnterpriseLogon;
			}
			set
			{
				this.reportCore.EnterpriseLogon = value;
			}
		}

		/// <summary>
		/// Parameter fields  info 
		/// </summary>
		[ Browsable(false), 
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		  DefaultValue((string) null), 
		  LocalizedDescription("ID_ParameterFieldInfoDescr"),
		  Bindable( true )
		]
		public ParameterFields ParameterFieldInfo
		{
			get
			{
				return reportCore.ParameterFieldInfo;
			}
			set
			{
				reportCore.ParameterFieldInfo = value;
			}
		}

		/// <summary>
		/// Table logon info 
		/// </summary>
		[ Browsable(false), 
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden),
		  DefaultValue((string) null), 
		  LocalizedDescription("ID_LogOnInfoDescr"),
		  Bindable( true )
		]
		public TableLogOnInfos LogOnInfo
		{
			get
			{
				return reportCore.LogOnInfo;
			}
			set
			{
				reportCore.LogOnInfo = value;
			}
		}

		[ 
		  Category("Misc"), 
		  DefaultValue((string) null), 
		  LocalizedDescription("ID_SelectionFormulaDescr")
		]
		public string SelectionFormula
		{
			get
			{
				return reportCore.SelectionFormula;
			}
			set
			{
				reportCore.SelectionFormula = value;
			}
		}
		#endregion

		/// <summary>
		///  Refer to MobileRaltaNixViewer
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		  EditorBrowsable( EditorBrowsableState.Never ),
		  DesignOnly( true ), 
		  Browsable( false )
		]
		public bool DesignTime
		{
			get
			{
				return partsList.DesignTime;
			}
			set
			{
				partsList.DesignTime = value;
			}
		}

		[ 
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		Browsable(false), 
		EditorBrowsable( EditorBrowsableState.Never ),
		DesignOnly( true )
		]
		public string DesignTimeWebFormPhysicalPath
		{
			get
			{
				return partsList.DesignTimeWebFormPhysicalPath;
			}
			set
			{
				partsList.DesignTimeWebFormPhysicalPath = value;
			}
		}

		/// <summary>
		/// The report source
		/// </summary>
		[ 
		 Bindable(true),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 DefaultValue((string) null), 
		 LocalizedDescription("ID_ReportSourceDescr")
		]
		public object ReportSource
		{
			get
			{
				return ReportAgent.ReportSource;
			}

			set
			{
				ReportAgent.ReportSource = value;
				// A new report source makes the old parts context invalid, so it is reset.
				partsList.ResetPartsContext();
			}
		}

		/// <summary>
		/// The ReportParts collection
		/// </summary>
		[ 
		  Bindable(false),
		  DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		  DefaultValue((string) null), 
		  Browsable(false), 
		  LocalizedDescription("ID_ReportPartsDescr")
		]
		public object ReportParts
		{
			get
			{
				return partsList.ReportParts;
			}
			set
			{
				partsList.ReportParts = value;
			}
		}

		/// <summary>
		///  set the maximum number of columns
		/// </summary>
		[ DefaultValue(1), 
		  Category("Misc"),
		  LocalizedDescription("ID_MaxColumnsDescr")
		]
		public int MaxColumns
		{
			get
			{
				return partsList.MaxColumns;
			}
			set
			{
				partsList.MaxColumns = value;
				partsList.ResetPartsContext();
			}
		}

		/// <summary>
		/// The number of records to display per batch
		/// </summary>
		[ DefaultValue(10), 
		   Category("Layout"),
		  LocalizedDescription("ID_RecordNumberDescr")
		]
		public int BatchSize 
		{
			get 
			{
				// Before OnInit sets bUseAgentViewState, there is no agent to hold the value, so
				// it is kept in ViewState and read back with a default of 100.
				if (bUseAgentViewState)
					return ReportAgent.RecordNumber;
				else
				{
					// Until OnInit has run, the value comes from ViewState, not from the agent.
					Object viewState = ViewState[ INITVIEWSTATE_BATCHSIZE];
					return ( viewState == null ? 100 : (int)viewState );
				}
			}
			set 
			{
				// Once the agent is in use, the parts list page size is kept equal to the agent's
				// record count.
				if (bUseAgentViewState)
				{
					ReportAgent.RecordNumber = value;
					partsList.PartItemCount = value;
				}
				else
					ViewState[ INITVIEWSTATE_BATCHSIZE] = value;
					
				// Any change to paging or layout drops the current parts context so the list is
				// rebuilt.
				partsList.ResetPartsContext();
			}
		}

		/// <summary>
		/// Whether to display the group headings after each grouping batch
		/// </summary>
		[ DefaultValue(false),
		  Category( "Appearance" ),
		  LocalizedDescription("ID_IsDisplayHeaderDescr")
		]
		public bool IsDisplayHeadings
		{
			get
			{
				if (bUseAgentViewState)
					return ReportAgent.IsDisplayHeadings;
				else
				{
					Object viewState = ViewState[ INITVIEWSTATE_ISDISPLAYHEADINGS];
					// With no stored value, headings default to shown.
					return ( viewState == null ? true : (bool)viewState );
				}
			}
			set
			{
				if (bUseAgentViewState)
					ReportAgent.IsDisplayHeadings = value;
				else
					ViewState[ INITVIEWSTATE_ISDISPLAYHEADINGS] = value;

				partsList.ResetPartsContext();
			}
		}

		/// <summary>
		/// The report parts agent shared with the viewer core and the object list
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		  Browsable( false )
		]
		internal virtual ReportPartsAgent ReportAgent
		{
			get
			{
				// The cast assumes the core only ever holds a ReportPartsAgent or a subclass of
				// it.
				return (ReportPartsAgent)reportCore.ReportAgent;
			}
			set
			{
				// Core and list must point at the same agent, so both are set together.
				reportCore.ReportAgent = value;
				partsList.Agent = value;
			}
		}


		#region Public events
		/// <summary>
		/// FieldDrillDown event
		/// </summary>
		[  Category( "Action" ),
		 LocalizedDescription("ID_OnDrillDescr")]
		public event DrillDownEventHandler FieldDrillDown
		{
			add
			{
				this.Events.AddHandler(EVENT_FIELDDRILLDOWN, value);
			}
			remove
			{
				this.Events.RemoveHandler(EVENT_FIELDDRILLDOWN, value);
			}
		}


		[  Category( "Action" ),
		 LocalizedDescription("ID_OnReportPartBookmarkNavigationDescr")]
		public event ReportPartBookmarkNavigationEventHandler ReportPartBookmarkNavigation
		{
			add
			{
				this.Events.AddHandler(EVENT_REPORTPARTBOOKMARKNAVIGATION, value);
			}
			remove
			{
				this.Events.RemoveHandler(EVENT_REPORTPARTBOOKMARKNAVIGATION, value);
			}
		}

		#endregion

		//********************************
		// System.Web.UI.Control overrides
		//********************************

		protected override void OnInit(EventArgs e)
		{
			try
			{
				// Shared code reads the current control from SharedUtils during this call, and the
				// finally block clears it again.
				SharedUtils.CurrentControl = this;

				base.OnInit(e);

				// An agent restored earlier is kept; a new one is made only when none is set yet.
				if (ReportAgent == null)
				{
					if (DesignTime)
					{
						// At design time the agent needs the form's physical path.
						ReportAgent = new DesignTimeReportPartsAgent();
						ReportAgent.WebFormPhysicalPath = DesignTimeWebFormPhysicalPath;
					}
					else
					{
						ReportAgent = new ReportPartsAgent();
					}
				}
				
				// Children are added before handlers and properties, since InitProperties and the
				// command handlers rely on them.
				AddChildControlsInternal();

				// From here on BatchSize and IsDisplayHeadings read and write the agent, not
				// ViewState.
				this.bUseAgentViewState = true;

					AddEventHandlers();
				
				// Values set in markup before init sit in ViewState; they are copied to the agent
				// now, after the reportCore defaults, so they win.
				InitProperties();
			}
			catch(Exception ex)
			{
				this.OutputTrace(ex);
				
				throw;
			}
			finally 
			{
				SharedUtils.CurrentControl = null;
			}
		}

		/// <summary>
		/// Initialize reportCore's properties to itself.
		/// If there are any view state info, need to set the properties
		/// to the agents
		/// </summary>
		protected void InitProperties()
		{
			reportCore.InitProperties();

			// override if there is any view state stored
			if (ViewState[INITVIEWSTATE_BATCHSIZE] != null) 
				this.BatchSize = (int) ViewState[INITVIEWSTATE_BATCHSIZE];
			
			if (ViewState[INITVIEWSTATE_ISDISPLAYHEADINGS] != null) 
				this.IsDisplayHeadings = (bool) ViewState[INITVIEWSTATE_ISDISPLAYHEADINGS];
		}

		private void AddEventHandlers()
		{		
			if (partsList != null)
			{
				partsList.FieldDrillDown += new DrillDownEventHandler(this.OnFieldDrillDown); 
				partsList.ReportPartBookmarkNavigation += new ReportPartBookmarkNavigationEventHandler(this.RaiseReportPartBookmarkNavigation);
			}
		}

		private void RemoveEventHandlers()
		{
			if (partsList != null)
			{
				partsList.FieldDrillDown -= new DrillDownEventHandler(this.OnFieldDrillDown); 
				partsList.ReportPartBookmarkNavigation -= new ReportPartBookmarkNavigationEventHandler(this.RaiseReportPartBookmarkNavigation);
			}
		}

		/// <summary>
		/// Forwards the list's drill-down to page handlers with the original sender; nothing
		/// happens if none is attached.
		/// </summary>
		internal virtual void OnFieldDrillDown(object sender, DrillDownEventArgs e)
		{
			DrillDownEventHandler eh = (DrillDownEventHandler)Events[EVENT_FIELDDRILLDOWN];
			if (eh !=  null)
			{
				eh(sender, e);
			}
		}

		internal virtual void RaiseReportPartBookmarkNavigation(object sender, ReportPartBookmarkNavigationEventArgs e)
		{
			ReportPartBookmarkNavigationEventHandler eh = (ReportPartBookmarkNavigationEventHandler)Events[EVENT_REPORTPARTBOOKMARKNAVIGATION];
			if (eh !=  null)
			{
				eh(sender, e);
			}
		}

		/// <summary>
		/// Gets called when form is loaded.
		/// The viewState contains states set during the previous round trip to the client.
		/// </summary>
		/// <param name="viewState"></param>
		protected override void LoadViewState(object viewState)
		{
			try 
			{
				SharedUtils.CurrentControl = this;
				
				// Auto data bind if the page is a postback.  
				if (this.Page.IsPostBack)
					AutoDataBindIfNeeded();
				
				if (viewState != null)
				{
					Hashtable stateTable = (Hashtable)viewState;
					try
					{
						base.LoadViewState(stateTable[VIEWSTATE_BASE]);
						reportCore.LoadViewStateInternal(stateTable[VIEWSTATE_VIEWERBASE]);
						// Loading view state may replace the core's agent, so the list is
						// re-pointed at the same one.
						ReportAgent = (ReportPartsAgent)reportCore.ReportAgent;
						savedPaging = stateTable[VIEWSTATE_PAGING];
					}
					catch (Exception e)
					{
						OutputTrace(e);
						
						throw;
					}
				}
			}
			finally 
			{
				SharedUtils.CurrentControl = null;
			}
		}

		/// <summary>
		/// Gets called when form is being disposed.
		/// This method is called so that the view state information that needs to be preserved
		/// is saved.
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			try 
			{
				SharedUtils.CurrentControl = this;
				
				// The table keys must match those read in LoadViewState.
				Hashtable stateTable = new Hashtable();
				try
				{
					stateTable[VIEWSTATE_BASE] = base.SaveViewState();
					stateTable[VIEWSTATE_VIEWERBASE] = this.reportCore.SaveViewStateInternal();
					stateTable[VIEWSTATE_PAGING] = ReportAgent.SavePaging();
				}
				catch (Exception e)
				{
					OutputTrace(e);

					throw;
				}

				return stateTable;
			} 
			finally 
			{
				SharedUtils.CurrentControl = null;
			}
		}

		protected void AddChildControlsInternal()
		{
			try 
			{
				// Guarded so that repeated calls do not add the commands or their handlers twice.
				if (!ChildControlsCreated)
				{
					this.Controls.Clear();

					// add object list
					this.Controls.Add(partsList);

					// add "Go Next" button
					nextCommand.Text = ViewerResources.GetString("IDS_COMMAND_NEXT");
					nextCommand.CommandName = MobileViewerGlobals.COMMAND_NEXT;
					nextCommand.ItemCommand += new CommandEventHandler(this.OnCommandNext);
					this.Controls.Add(nextCommand);

					// add "Go Previous" buttons
					previousCommand.Text = ViewerResources.GetString("IDS_COMMAND_PREVIOUS");
					previousCommand.CommandName = MobileViewerGlobals.COMMAND_PREVIOUS;
					previousCommand.ItemCommand += new CommandEventHandler(this.OnCommandPrevious);
					this.Controls.Add(previousCommand);

					// add "Go Back" button
					backCommand.Text = ViewerResources.GetString("IDS_COMMAND_BACK");
					backCommand.CommandName = MobileViewerGlobals.COMMAND_BACK;
					backCommand.ItemCommand += new CommandEventHandler(this.OnCommandBack);
					this.Controls.Add(backCommand);
				}
			}
			catch(Exception ex)
			{
				this.OutputTrace(ex);
				
				throw;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			try 
			{
                //Initialize the Control's CurrentSharedData object.        
                SharedUtils.CurrentControl = this;

				// Auto data bind on the first request.
				if (!this.Page.IsPostBack)
					AutoDataBindIfNeeded();

				// Setting the report source starts the agent at the first batch, so the batch kept
				// in view state goes back to it here, before the list reads its parts.
				ReportAgent.LoadPaging(savedPaging);

				try 
				{
					base.OnLoad(e);
				}
				catch(Exception ex)
				{
					OutputTrace(ex);
		
					throw;
				}
			} 
			finally 
			{
				SharedUtils.CurrentControl = null;
			}
		}

		/// <summary>
		/// Automatically data bind
		/// </summary>
		protected void AutoDataBindIfNeeded()
		{
			if (!AutoDataBind)
				return;

			// Binding runs only when no report source is set yet; binding errors are swallowed so
			// the page still loads.
			try 
			{
				// If no report source is set, call this.DataBind().
				if (this.ReportSource == null)
					this.DataBind();
			}
			catch(Exception)
			{
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			try 
			{
				SharedUtils.CurrentControl = this;

				try 
				{
					base.OnPreRender(e);
				}
				catch(Exception ex)
				{
					OutputTrace(ex);
				
					throw;
				}
			}
			finally 
			{
				SharedUtils.CurrentControl = null;
			}
		}

		protected void OnCommandNext(object sender, CommandEventArgs e)
		{
			// Next and previous move the list paging forward and back.
			partsList.EnablePaging();
		}

		protected void OnCommandPrevious(object sender, CommandEventArgs e)
		{
			partsList.DisablePaging();
		}

		protected void OnCommandBack(object sender, CommandEventArgs e)
		{
			partsList.GoBack();
		}

		protected override void Render(HtmlTextWriter output)
		{
			try
			{
				SharedUtils.CurrentControl = this;

				// If there's no report source, then it's impossible to do anything.
				if (partsList.Agent.ReportSource == null)
				{
					nextCommand.Visible = false;
					previousCommand.Visible = false;
					backCommand.Visible = false;

					if (DesignTime)
					{
						// continue.
					}
					else
						// Just return; don't do anything.
						return;
				}
				else
				{
					// Next and previous show only when a page lies in that direction, for example
					// neither on a single-page report.
					ReportPartsAgent agent = ReportAgent;
					if (agent != null)
					{
						nextCommand.Visible = (!agent.IsLastPage());
						previousCommand.Visible = (!agent.IsFirstPage());
					}
					else
					{
						nextCommand.Visible = false;
						previousCommand.Visible = false;
					}
					backCommand.Visible = partsList.HasBackItem;
				}

				try 
				{
					base.Render(output);
				}
				catch(Exception ex)
				{
					OutputTrace(ex);
		
					throw;
				}
			} 
			finally 
			{
				SharedUtils.CurrentControl = null;
			}
		}

		/// <summary>
		/// Renders null image for this control
		/// Useful for stacking the report while at design-time
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public virtual void DesignTimeRender(HtmlTextWriter output)
		{
			partsList.DesignTimeRender(output);
		}

		protected override void OnUnload(EventArgs e)
		{
			try 
			{
				// Thread-static shared state is cleared even if unload throws, so it does not
				// carry over to the next request on the thread.
				base.OnUnload(e);
            }
            finally
            {
                // Clear static members
                AlraLios.Shared.SharedUtils.ResetThreadStaticMembers();
            }
		}
	}
}
