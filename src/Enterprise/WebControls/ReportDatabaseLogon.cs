using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;

using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.WebControls.Utils;
using AlraLios.Shared;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Shows the database sign-in fields of the report chosen by ItemSource, writes entered values
	/// back to that report and schedules it when submitted.
	/// </summary>
	[DefaultEvent("SubmitClicked"),
	ToolboxBitmap(typeof(ReportDatabaseLogon), "images.ReportDatabaseLogon.bmp"),
	Designer(typeof(AlraLios.Enterprise.WebControls.Design.ItemSourceConsumerDesigner))
	]
	public class ReportDatabaseLogon : AlraLios.Enterprise.WebControls.BaseControl, IEnterpriseItemConsumer
	{
		private const bool DEFAULT_HAS_TABLE_LOGON_INFOS = false;
		private const string DEFAULT_INPUT_CONTROL_WIDTH = "200";
		private const HorizontalAlign DEFAULT_LABEL_ALIGNMENT = HorizontalAlign.Right;
		private const string DATABASE_LOGON_LIST_ID = "dblogon";

		/// <summary>
		/// Parsed once per instance; "200" with no unit gives a pixel width.
		/// </summary>
		private Unit _inputControlWidth = Unit.Parse(DEFAULT_INPUT_CONTROL_WIDTH);
		private HorizontalAlign _labelAlignment = DEFAULT_LABEL_ALIGNMENT;
		private Reporting.WebControls.DatabaseLogOnList _databaseLogOnList = null;
		private SubmitButtonProps _submitButtonProps = null;
		private EnterpriseItem _itemSource = null;
		private TableLogOnInfos _tableLogOnInfos = new TableLogOnInfos();

		private static readonly System.Diagnostics.TraceSwitch _traceSwitch
			= new System.Diagnostics.TraceSwitch(typeof(ReportDatabaseLogon).FullName, "traces Business Objects ReportDatabaseLogon web control");
		/// <summary>
		/// The category is the switch's display name in parentheses, used to tag every trace line
		/// written by this control.
		/// </summary>
		private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

		#region events
		/// <summary>
		/// Called when control is submitted by the end-user.
		/// </summary>
		[
		LocalizedCategory("IDS_CATEGORY_ACTION"),
		LocalizedDescription("IDS_EVENT_SUBMITING")
		]
		public event EventHandler SubmitClicked;
		#endregion

		#region data model
		/// <summary>
		/// The <see cref="ItemSource"/> object at the core of the control.  This object determines
		/// the query that is run in order to display the data displayed by the control.
		/// </summary>
		[
		DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		RefreshProperties(RefreshProperties.All),
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_ITEM_SOURCE")
		]
		public EnterpriseItem ItemSource
		{
			get { return _itemSource; }
			set { _itemSource = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		override protected sealed Identity IdentityInternal
		{
			get
			{
				// Without an item source there is no identity, and PopulateDataModelFromDataSource
				// then shows the missing-item-source message.
				return ItemSource != null ? ItemSource.Identity : null;
			}
		}
		#endregion

		#region presentation logic
		// Layout & styles
		/// <summary>
		/// Specific parameters for the submit action button of the control.
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentProperty(true),
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_BUTTONPROPS_DESCRIPTION")
		]
		public SubmitButtonProps SubmitButton
		{
			get
			{				
				if (_submitButtonProps == null)
				{
					// Created on first access and reused, so settings made in markup or code stay
					// on the same object.
					_submitButtonProps = new SubmitButtonProps(this, ActionUIGenerator.SUBMIT_BUTTON_ID, Notify);
				}
				return _submitButtonProps;
			}
		}
		#endregion

		#region localized properties
		/// <summary>
		/// The text that should be displayed if the control cannot connect to a report within CMS or read its parameter fields.
		/// </summary>
		[	
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_EMPTY_TEXT"),
		LocalizedDefaultStringValue("IDS_PROP_EMPTY_TEXT_DEFAULT")
		]
		public string EmptyText
		{
			// An unset value falls back to the localized default each time; only explicit values
			// are kept in view state.
			get { return (ViewState["EmptyText"] as string) ?? GetLocalizedString("IDS_PROP_EMPTY_TEXT_DEFAULT"); }
			set
			{
				// Returning on an equal value avoids marking the control hierarchy stale for
				// nothing and forcing a rebuild.
				if (EmptyText == value)
					return;
				ViewState["EmptyText"] = value;
				// A new text only shows once the child controls are rebuilt, so the hierarchy is
				// marked stale.
				this.IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The text that is displayed when the user has logged out of WeltaRen.
		/// </summary>
		[	
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_USER_LOGGED_OFF_TEXT"),
		LocalizedDefaultStringValue("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT")
		]
		public string LoggedOffText
		{
			get { return (ViewState["LoggedOffText"] as string) ?? GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT"); }
			set
			{
				if (LoggedOffText == value)
					return;
				ViewState["LoggedOffText"] = value;
				this.IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The text that is displayed when the Item Name property does not exist.
		/// </summary>
		[	
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_NOT_REPORT_TEXT"),
		LocalizedDefaultStringValue("IDS_PROP_NOT_REPORT_TEXT_DEFAULT")
		]
		public string NotReportText
		{
			get { return (ViewState["NotReportText"] as string) ?? GetLocalizedString("IDS_PROP_NOT_REPORT_TEXT_DEFAULT"); }
			set
			{
				if (NotReportText == value)
					return;
				ViewState["NotReportText"] = value;
				this.IsControlHierarchyStale = true;
			}
		}
		/// <summary>
		/// The alignment of the Labels in the control.
		/// </summary>
		[
		DefaultValue(DEFAULT_LABEL_ALIGNMENT),
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT")
		]
		public HorizontalAlign LabelAlignment
		{
			get { return _labelAlignment; }
			set
			{
				if (LabelAlignment == value)
					return;
				_labelAlignment = value;
				this.IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The text for the server name label of the table logon information.
		/// </summary>
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_SERVERNAME_LABEL_TEXT"),
		LocalizedDefaultStringValue("IDS_SERVER_NAME")
		]
		public string ServerNameText
		{
			get { return (ViewState["ServerNameText"] as string) ?? GetLocalizedString("IDS_SERVER_NAME"); }
			set
			{
				if (ServerNameText == value)
					return;
				ViewState["ServerNameText"] = value;
				this.IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The text for the database name label of the table logon information.
		/// </summary>
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_DATABASENAME_LABEL_TEXT"),
		LocalizedDefaultStringValue("IDS_DATABASE_NAME")
		]
		public string DatabaseNameText
		{
			get { return (ViewState["DatabaseNameText"] as string) ?? GetLocalizedString("IDS_DATABASE_NAME"); }
			set
			{
				if (DatabaseNameText == value)
					return;
				ViewState["DatabaseNameText"] = value;
				this.IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The text for the user name label of the table logon information.
		/// </summary>
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_USERNAME_TEXT"),
		LocalizedDefaultStringValue("IDS_USERNAME")
		]
		public string UserNameText
		{
			get { return (ViewState["UserNameText"] as string) ?? GetLocalizedString("IDS_USERNAME"); }
			set
			{
				if (UserNameText == value)
					return;
				ViewState["UserNameText"] = value;
				this.IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The text for the password label of the table logon information.
		/// </summary>
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_PROP_PASSWORD_LABEL_TEXT"),
		LocalizedDefaultStringValue("IDS_PASSWORD")
		]
		public string PasswordText
		{
			get { return (ViewState["PasswordText"] as string) ?? GetLocalizedString("IDS_PASSWORD"); }
			set
			{
				if (PasswordText == value)
					return;
				ViewState["PasswordText"] = value;
				this.IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The <see cref="DatabaseLogOnList"/> control that this control is consuming.
		/// </summary>
		[CLSCompliant(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		public Reporting.WebControls.DatabaseLogOnList DatabaseLogOnList
		{
			get { return _databaseLogOnList; }
		}

		/// <summary>
		/// Specifies whether the report has TableLogOnInfos
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool HasTableLogOnInfos
		{
			get
			{
				// Kept in view state so the choice of which UI to show survives postbacks; an
				// unset value means no logon infos.
				object result = this.ViewState["HasTableLogOnInfos"];
				return result != null ? (bool)result : DEFAULT_HAS_TABLE_LOGON_INFOS;
			}
			set
			{
				if (HasTableLogOnInfos == value)
					return;
				this.ViewState["HasTableLogOnInfos"] = value;
			}
		}


		#endregion

		///<summary>
		///Creates a control
		///</summary>
		///<returns>IList</returns>
		///<remarks>
		///This allows empty data source messages to be displayed.
		///Must call CreateChildControls to use it to it's fullest potential
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		override protected IList CreateControlHierarchyFromDataModel()
		{
			try
			{
				if (_traceSwitch.TraceVerbose) System.Diagnostics.Trace.WriteLine("AlraLios.Enterprise.WebControls.ReportDatabaseLogon.CreateControlHierarchyFromDataModel", _traceCategory);
				IList controls = base.CreateControlHierarchyFromDataModel();
				// When the data model step has chosen a message, only the base message UI is
				// built.
				if (IsMessageUI == true)
				{
					// base UI is just message
					return controls;
				}

				if (DesignMode)
				{
					// create DatabaseLogon UI
					TableFactory tableFactory = new TableFactory(SubmitButton.Visible? 6 : 5, 2);
					tableFactory.GetTable().CellSpacing = 2;
					tableFactory.GetTable().CellPadding = 0;
					// add to collection of controls
					controls.Add(tableFactory.GetTable());

					// create column
					int rowId = 0;

					Label dataSourceNameLabel = new Label();
					dataSourceNameLabel.Text = GetLocalizedString("IDS_DATASOURCE_NAME");

					// The heading row spans both columns, so only cell 0 of that row gets content.
					tableFactory.MergeTableCells(rowId, 0, 2);
					// rowId is advanced only when the second cell of a row is filled, so each
					// label and its text box share a row.
					TableCell cell = tableFactory.GetTableCell(rowId++, 0);
					cell.Controls.Add(dataSourceNameLabel);

					Label serverLabel = new Label();
					// Label text is HTML-encoded because it is rendered as markup, and the
					// non-breaking space keeps the label apart from its text box.
					serverLabel.Text = HttpUtility.HtmlEncode(ServerNameText) + "&nbsp;";
					cell = tableFactory.GetTableCell(rowId, 0);
					cell.HorizontalAlign = _labelAlignment;
					cell.Controls.Add(serverLabel);

					TextBox serverTextBox = new TextBox();
					serverTextBox.ReadOnly = true;
					serverTextBox.Width = _inputControlWidth;
					cell = tableFactory.GetTableCell(rowId++, 1);
					cell.Controls.Add(serverTextBox);

					Label dbNameLabel = new Label();
					dbNameLabel.Text = HttpUtility.HtmlEncode(DatabaseNameText) + "&nbsp;";
					cell = tableFactory.GetTableCell(rowId, 0);
					cell.HorizontalAlign = _labelAlignment;
					cell.Controls.Add(dbNameLabel);

					TextBox dbNametextBox = new TextBox();
					dbNametextBox.ReadOnly = true;
					dbNametextBox.Width = _inputControlWidth;
					cell = tableFactory.GetTableCell(rowId++, 1);
					cell.Controls.Add(dbNametextBox);

					Label userNameLabel = new Label();
					userNameLabel.Text = HttpUtility.HtmlEncode(UserNameText) + "&nbsp;";
					cell = tableFactory.GetTableCell(rowId, 0);
					cell.HorizontalAlign = _labelAlignment;
					cell.Controls.Add(userNameLabel);
					TextBox userNameTextBox = new TextBox();
					userNameTextBox.Width = _inputControlWidth;
					cell = tableFactory.GetTableCell(rowId++, 1);
					cell.Controls.Add(userNameTextBox);

					Label passwordLabel = new Label();
					passwordLabel.Text = HttpUtility.HtmlEncode(PasswordText) + "&nbsp;";
					cell = tableFactory.GetTableCell(rowId, 0);
					cell.HorizontalAlign = _labelAlignment;
					cell.Controls.Add(passwordLabel);
					TextBox passwordTextBox = new TextBox();
					passwordTextBox.Width = _inputControlWidth;
					cell = tableFactory.GetTableCell(rowId++, 1);
					cell.Controls.Add(passwordTextBox);

					// action button
					if (SubmitButton.Visible)
					{
						ActionUIGenerator.GenerateActionUI(SubmitButton, tableFactory.GetTableCell(rowId, 1));
						WebUtils.SetControlText(this, ActionUIGenerator.SUBMIT_BUTTON_ID, SubmitButton.Text);
					}

					// final - cascade properties to sub-controls
					CascadeProperties(controls);
				}
				else
				{

					// The list is created once and reused with a fixed id so its posted values and
					// view state map back to the same control on postback.
					if (_databaseLogOnList == null)
					{
						_databaseLogOnList = new Reporting.WebControls.DatabaseLogOnList();
						_databaseLogOnList.ID = DATABASE_LOGON_LIST_ID;
					}

					controls.Add(_databaseLogOnList);

					TableFactory tableFactory = new TableFactory(1, 1);
					Table noDatabaseLogonControls = tableFactory.GetTable();
					controls.Add(noDatabaseLogonControls);
					Label noDatabaseLogonLabel = new Label();
					// Shown instead of the list when the report has no table logon infos.
					noDatabaseLogonLabel.Text = this.ID + ": <br> " + GetLocalizedString("IDS_NO_DATABASELOGON");
					tableFactory.GetTableCell(0, 0).Controls.Add(noDatabaseLogonLabel);

		
					if (HasTableLogOnInfos == true)
					{
						//Enable the consuming DatabaseLogOnList control
						_databaseLogOnList.Visible = true;

						// Sets the properties of the consumed DatabaseLogOnList control
						_databaseLogOnList.LabelAlignment = _labelAlignment;
			        
						
						// Whether or not to show additional information about the project and version 
						//  of this control.  This should be set to false for most situations.
						_databaseLogOnList.ShowHeader = false;
			        
						// Sets the text and visibility of the control
						_databaseLogOnList.ServerNameLabelText = ServerNameText;
						_databaseLogOnList.DatabaseNameLabelText = DatabaseNameText;
						_databaseLogOnList.UserNameLabelText = UserNameText;
						_databaseLogOnList.PasswordLabelText = PasswordText;

						// Sets the properties of the submit button
						_databaseLogOnList.SubmitButtonType = SubmitButton.Type;
						_databaseLogOnList.SubmitButtonText = SubmitButton.Text;
						_databaseLogOnList.SubmitButtonVisible = SubmitButton.Visible;
						_databaseLogOnList.SubmitButtonAlignment = SubmitButton.Alignment;
						_databaseLogOnList.SubmitButtonImageURL = SubmitButton.ImageUrl;
			    
						// Sets the style settings
						_databaseLogOnList.Enabled = this.Enabled;
						_databaseLogOnList.CssClass = this.CssClass;
						_databaseLogOnList.InlineStyle = Renderer.InlineStyleToHtml(this);
						_databaseLogOnList.InputInlineStyle = Renderer.InputInlineStyleToHtml(this);
						_databaseLogOnList.LabelInlineStyle = Renderer.LabelStyleToHtml(this);
			           
						//Sets the event subscription
						_databaseLogOnList.LogOnSubmit -= new EventHandler(DatabaseLogOn_LogOnSubmit);
						_databaseLogOnList.LogOnSubmit += new EventHandler(DatabaseLogOn_LogOnSubmit);
						//Disable the default database logon control
						noDatabaseLogonControls.Visible = false;
					}
					else
					{
						//Disable the consuming DatabaseLogOnList control
						_databaseLogOnList.Visible = false;

						//Enable the default database logon control
						noDatabaseLogonControls.Visible = true;
						CascadeProperties(controls);
					}

					// process item source
					if (IsDataBinding == true)
					{
						// set control level table logon infos
						_databaseLogOnList.LogOnInfos = _tableLogOnInfos;
					}
				}
				return controls;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) System.Diagnostics.Trace.WriteLine("AlraLios.Enterprise.WebControls.ReportDatabaseLogon.CreateControlHierarchyFromData", _traceCategory);
			}
		}

		#region data accessors
		///<summary>
		///Populates the data model from the data source.
		///</summary>
		///<remarks>
		///Typically used to extract the data from the designated location and transfer it into the class that is the data source of the control.
		///Also used to create a representation of the data and it's relationships with the control
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		override protected void PopulateDataModelFromDataSource()
		{
			try
			{
				if (_traceSwitch.TraceVerbose) System.Diagnostics.Trace.WriteLine("AlraLios.Enterprise.WebControls.ReportDatabaseLogon.PopulateDataModelFromDataSource", _traceCategory);
				base.PopulateDataModelFromDataSource();

				// first determine error UI
				// item source is missing
				if (ItemSource == null)
				{
					IsMessageUI = true;
					MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), ID);
					return;
				}
				// identity is missing
				if (IdentityInternal == null)
				{
					IsMessageUI = true;
					MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
					return;
				}

				// user not logged on
				if (!IdentityInternal.IsLoggedOnAuto)
				{
					IsMessageUI = true;
					MessageText = LoggedOffText;
					return;
				}
				// null data
				AlraLios.Enterprise.InfoObject item = ItemSource.InfoObject;
				if (item == null)
				{
					IsMessageUI = true;
					MessageText = EmptyText;
					return;
				}
				// item is not report
				AlraLios.Enterprise.Desktop.Report report = AlraLios.Enterprise.Utils.Utilities.GetReportFromItem(item);
				if(report == null)
				{
					IsMessageUI = true;
					MessageText = NotReportText;
					return;
				}

				//write reports concrete bits into _tableLogOnInfos
				using (Desktop.ReportLogons rls = report.ReportLogons)
				{
					// Copies the report's logons into the control-level collection, which
					// CreateControlHierarchyFromDataModel hands to the list during data binding.
					DatabaseLogonsUtils.PopulateTableLogOnInfos(rls, _tableLogOnInfos);
				}

				// An empty collection switches the UI to the no-logon message.
				HasTableLogOnInfos = _tableLogOnInfos.Count > 0;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) System.Diagnostics.Trace.WriteLine("AlraLios.Enterprise.WebControls.ReportDatabaseLogon.PopulateDataModelFromDataSource", _traceCategory);
			}
		}

		/// <summary>
		/// Applies this control to the ItemSource's item based on the user input.
		/// </summary>
		/// <param name="dest">The IItemSource to apply the user input to</param>
		public void Submit(
			IItemSource dest)
		{
			try
			{
				if (_traceSwitch.TraceVerbose) System.Diagnostics.Trace.WriteLine("AlraLios.Enterprise.WebControls.ReportDatabaseLogon.Submit", _traceCategory);

				// Does nothing without a destination or a logged-on identity, so no change is
				// written for an anonymous session.
				if (dest == null || dest.Identity == null || !dest.Identity.IsLoggedOnAuto)
					return;
				// ApplyChanges is run by EnterpriseItemSource.ApplyChanges on the destination's
				// item.
				EnterpriseItemSource.ApplyChanges(dest, new ChangeApplier(ApplyChanges));
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) System.Diagnostics.Trace.WriteLine("AlraLios.Enterprise.WebControls.ReportDatabaseLogon.Submit", _traceCategory);
			}
		}
		#endregion

		private void ApplyChanges(AlraLios.Enterprise.InfoObject item)
		{
			AlraLios.Enterprise.Desktop.Report report = AlraLios.Enterprise.Utils.Utilities.GetReportFromItem(item);
			using (Desktop.ReportLogons rls = report.ReportLogons)
			{
				// Writes the values now held by the list, including user input, into the report's
				// logons.
				DatabaseLogonsUtils.MergeFromTableLogOnInfos(_databaseLogOnList.LogOnInfos, rls);
			}
		}

		#region UI event handlers

		private void DatabaseLogOn_LogOnSubmit(object source, EventArgs e)
		{
			OnSubmitClicked(e);
		}
		#endregion

		#region event funcitons

		///<summary>
		///Performs the default behavior when the control is submitted
		///</summary>
		///<remarks>
		///Note that you DO NOT need to call DataBind after calling this method
		///</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void DoSubmitClicked(
			EventArgs e)
		{
			// Stops without saving or scheduling unless the user is logged on.
			if (this.IdentityInternal == null || this.IdentityInternal.IsLoggedOnAuto == false)
				return;

			Submit(this.ItemSource);

			//save the report with new logon parameters and schedule it
			this.ItemSource.Schedule();
		}

		private void OnSubmitClicked(EventArgs e)
		{
			// With AutoHandleEvents the default save and schedule runs, then the page is rebound
			// so the shown data reflects the saved report.
			if (AutoHandleEvents == true)
			{
				DoSubmitClicked(e);
				Page.DataBind();
			}
			
			// Subscribers are raised whether or not automatic handling ran.
			if (SubmitClicked != null)
				SubmitClicked(this, e);
		}
		#endregion
	}
}
