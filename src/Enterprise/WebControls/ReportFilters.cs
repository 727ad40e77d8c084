using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Diagnostics;
using System.Web.UI.WebControls;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
	using Utilities = AlraLios.Enterprise.Utils.Utilities;
	/// <summary>
	/// Report filters control
	/// </summary>
	[ToolboxBitmap(typeof(ReportFilters),"images.ReportFilters.bmp")]
	[Designer(typeof(AlraLios.Enterprise.WebControls.Design.ItemSourceConsumerDesigner))]
	[DefaultEvent("SubmitClicked")]
	public class ReportFilters : BaseControl, IItemSourceConsumer
	{

		// trace switch
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(ReportFilters).FullName, "traces Fabrikam ReportFilters web control");
		// logging category
		private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

		// submit command name
		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected const string SUBMIT_COMMAND_NAME = "Submit";

		// the record formula textbox
		private TextBox _recordTextBox = null;

		// the group formula textbox
		private TextBox _groupTextBox = null;

		/// <summary>
		/// The subproperty objects are created on first access by their property getters, so they
		/// can be null until then.
		/// </summary>
		private GroupFilterProps _groupProps = null;
		private RecordFilterProps _recordProps = null;
		private SubmitButtonProps _submitButtonProps = null;
		private HorizontalAlign _labelAlignment = System.Web.UI.WebControls.HorizontalAlign.Right;

		// the data model to deride information from
		private IItemSource _itemSource = null;

		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override bool NeedPostData
		{
			get
			{
				// To get the texts from text boxes through postbacks
				return true;
			}
		}
		
		/// <summary>
		/// The message to display when the ItemSource is empty
		/// </summary>
		[LocalizedDescription("IDS_PROP_EMPTY_TEXT")]
		[LocalizedDefaultStringValue("IDS_PROP_EMPTY_TEXT_DEFAULT")]
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		public string EmptyText
		{
			get
			{
				// A null entry falls back to the localized default, so setting null brings back
				// the default text.
				string emptyText = ViewState["EmptyText"] as string;
				return (emptyText != null) ? emptyText : GetLocalizedString("IDS_PROP_EMPTY_TEXT_DEFAULT");
			}
			set 
			{
				if(EmptyText == value) return;
				ViewState["EmptyText"] = value; 
				// Changing a message marks the hierarchy stale so the next render rebuilds it with
				// the new text.
				IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The message to display when the ItemSource's user has logged off
		/// </summary>
		[LocalizedDescription("IDS_PROP_USER_LOGGED_OFF_TEXT")]
		[LocalizedDefaultStringValue("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT")]
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		public string LoggedOffText
		{
			get
			{
				string loggedOffText = ViewState["LoggedOffText"] as string;
				return (loggedOffText != null) ? loggedOffText : GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT");
			}
			set 
			{
				if(LoggedOffText == value) return;
				ViewState["LoggedOffText"] = value; 
				IsControlHierarchyStale = true;
			}
		}
		
		/// <summary>
		/// The message to display when the ItemSource is not a report within the iTemSource
		/// </summary>
		[LocalizedDescription("IDS_PROP_NOT_REPORT_TEXT")]
		[LocalizedDefaultStringValue("IDS_PROP_NOT_REPORT_TEXT_DEFAULT")]
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		public string NotReportText
		{
			get
			{
				string notReportText = ViewState["NotReportText"] as string;
				return (notReportText != null) ? notReportText : GetLocalizedString("IDS_PROP_NOT_REPORT_TEXT_DEFAULT");
			}
			set 
			{
				if(NotReportText == value) return;
				ViewState["NotReportText"] = value; 
				IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The alignment of the labels in a group, record or text filter control.
		/// </summary>
		[LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT")]
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[DefaultValue(HorizontalAlign.Right)]
		public HorizontalAlign LabelAlignment
		{
			get
			{
				return _labelAlignment;
			}
			set 
			{
				if(LabelAlignment == value) return;
				// The alignment is held in a field rather than in view state, so a change made at
				// run time does not survive a postback.
				_labelAlignment = value; 
				IsControlHierarchyStale = true;
			}
		}

		/// <summary>
		/// The properties of the submit button
		/// </summary>
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[LocalizedDescription("IDS_PROP_BUTTONPROPS_DESCRIPTION")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SubmitButtonProps SubmitButton
		{
			get { if (_submitButtonProps == null) _submitButtonProps = new SubmitButtonProps(this,"SubmitButton", Notify); return _submitButtonProps; }
		}
	
		/// <summary>
		/// The properties of the group filter
		/// </summary>
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[LocalizedDescription("IDS_PROP_FILTERGROUP_DESCRIPTION")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GroupFilterProps Group
		{
			get { if (_groupProps == null) _groupProps = new GroupFilterProps(this,"Group",Notify); return _groupProps; }
		}
	
		/// <summary>
		/// The properties of the record filter
		/// </summary>
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[LocalizedDescription("IDS_PROP_FILTERRECORD_DESCRIPTION")]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RecordFilterProps Record
		{
			get { if (_recordProps == null) _recordProps =  new RecordFilterProps(this,"Record",Notify); return _recordProps; }
			// Record has a setter while Group and SubmitButton do not; assigning null here makes
			// the next get create a fresh default object.
			set { _recordProps = value; }
		}

		/// <summary>
		/// The item source that this server control is bound to
		/// </summary>
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("IDS_PROP_ITEM_SOURCE")]
		[RefreshProperties(RefreshProperties.All)]
		public IItemSource ItemSource
		{
			get { return _itemSource; }
			set {  _itemSource = value; }
		}

		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected sealed override Identity IdentityInternal
		{
			get
			{
				return (ItemSource != null) ? ItemSource.Identity : null;
			}
		}

		/// <summary>
		/// the current group record formula for the report
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected string GroupFormula
		{
			get 
			{
				// An empty string stands for no formula, so callers never get null back.
				string formula = ViewState["GroupFormula"] as string;
				return (formula != null) ? formula : string.Empty;
			}
			set 
			{
				ViewState["GroupFormula"] = value; 
			}
		}
		
		/// <summary>
		/// the current record formula for the report
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected string RecordFormula
		{
			get 
			{
				string formula = ViewState["RecordFormula"] as string;
				return (formula != null) ? formula : string.Empty;
			}
			set 
			{
				ViewState["RecordFormula"] = value; 
			}
		}

		/// <summary>
		/// An event triggered when the report filters values are submitted.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_SUBMITING")]
		[LocalizedCategory("IDS_CATEGORY_ACTION")]
		public event EventHandler SubmitClicked;

		/// <summary>
		/// Constructor
		/// </summary>
		public ReportFilters() {}
		
		/// <summary>
		/// Creates the control hierarchy using the current ControlHierarchyFactory. 
		/// While the hierarchy represents the current state of the UI, the data 
		/// model is the central authority for construction decisions. 
		/// Note: this should never be called by client code.
		/// </summary>
		///<returns>the newly created list of controls</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Entering ReportFilters::CreateControlHierarchyFromDataModel()");
				}				
				// The base call is made first; it may already have switched the control into
				// message mode.
				IList controls = base.CreateControlHierarchyFromDataModel();
				
				//If we're in message mode, don't render the rest of the control update UI
				if (IsMessageUI) return controls;
				
				//Determine how many rows we need in the control updater UI
				int rows = 0;
				if (Record.Visible) rows++;
				if (Group.Visible) rows++;
				if (SubmitButton.Visible) rows++;
			
				TableFactory tableFactory = new TableFactory(rows, 2);
				Table contentTable = tableFactory.GetTable();
				controls.Add(contentTable);
				contentTable.CellPadding = 0;
				contentTable.CellSpacing = 2;
				int row = 0;

				//Render the record formula text and text box
				if (Record.Visible)
				{
					Label recordLabel  = new Label();
					// Format instruction to htmlencode the variables
					recordLabel.Text = HttpUtility.HtmlEncode(Record.Text) + "&nbsp;";

					tableFactory.GetTableCell(row,0).HorizontalAlign = _labelAlignment;
					tableFactory.GetTableCell(row,0).VerticalAlign = VerticalAlign.Top;
					tableFactory.GetTableCell(row,0).Controls.Add(recordLabel);

					// The text box references are kept so that on the next postback
					// PopulateDataModelFromPostData can read their values by UniqueID.
					_recordTextBox = new TextBox();
					_recordTextBox.TextMode = TextBoxMode.MultiLine;
					_recordTextBox.Rows = Record.Rows;
					_recordTextBox.Columns = Record.Columns;
					_recordTextBox.Text = RecordFormula;
					// The row index moves on only after the text box cell is filled, so the label
					// and the text box share one row.
					tableFactory.GetTableCell(row++,1).Controls.Add(_recordTextBox);
				}

				//Render the group formula text and text box
				if (Group.Visible)
				{
					Label groupLabel = new Label();
					// Format instruction to htmlencode the variables
					groupLabel.Text = HttpUtility.HtmlEncode(Group.Text) + "&nbsp;";
					tableFactory.GetTableCell(row,0).HorizontalAlign = _labelAlignment;
					tableFactory.GetTableCell(row,0).VerticalAlign = VerticalAlign.Top;
					tableFactory.GetTableCell(row,0).Controls.Add(groupLabel);

					_groupTextBox = new TextBox();
					_groupTextBox.TextMode = TextBoxMode.MultiLine;
					_groupTextBox.Rows = Group.Rows;
					_groupTextBox.Columns = Group.Columns;
					_groupTextBox.Text = GroupFormula;
					tableFactory.GetTableCell(row++,1).Controls.Add(_groupTextBox);
				}
				
				//Render the Submit button
				if (SubmitButton.Visible)
				{
					// The button goes in the second column of the row after the last filter that
					// was shown.
					ActionUIGenerator.GenerateActionUI(SubmitButton, tableFactory.GetTableCell(row,1));
					WebUtils.SetControlText(this, "SubmitButton", SubmitButton.Text);
				}

				// Properties are cascaded last, once every child control exists.
				CascadeProperties(controls);

				return controls;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Leaving ReportFilters::CreateControlHierarchyFromDataModel()");
				}				
			}
		}


		/// <summary>
		///<exclude/>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Entering ReportFilters::PopulateDataModelFromPostData()");
				}				

				// The base result is returned unchanged; this method only adds reading the two
				// formula boxes.
				bool bStateFullBaseCalled = base.PopulateDataModelFromPostData(postData);

				// For group textbox
				if (_groupTextBox != null)
				{
					// If the posted form has no field for this box, the indexer returns null and
					// the getter then reads it as an empty string.
					GroupFormula = postData[_groupTextBox.UniqueID];
				}

				if (_recordTextBox != null)
				{
					RecordFormula = postData[_recordTextBox.UniqueID];
				}

				return bStateFullBaseCalled;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Leaving ReportFilters::PopulateDataModelFromPostData()");
				}				
			}
		}
		
		/// <summary>
		/// Common implementation of PopulateDataModelFromEnterpriseItems and 
		/// PopulateDataModelFromEnterpriseItem and any other implementation of 
		/// PopulateDataModelFrom<<DataType>> that we support in this control.
		/// </summary>
		private void PopulateDataModelFromEnterpriseItems()
		{		
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Entering ReportFilters::PopulateDataModelFromEnterpriseItems()");
				}				

				// This cast assumes the caller has already checked that ItemSource is an
				// EnterpriseItems.
				AlraLios.Enterprise.InfoObjects items = ((EnterpriseItems)ItemSource).InfoObjects;
				// If there are no items then show the message
				if ((items == null) || (items.Count <= 0))
				{
					IsMessageUI = true;
					MessageText = EmptyText;
					
					return;
				}

				// If any of the items is not a report then show the message
				foreach (AlraLios.Enterprise.InfoObject infoObject in items)
				{
					if (Utilities.GetReportFromItem(infoObject) == null)
					{
						IsMessageUI = true;
						MessageText = NotReportText;

						return;
					}
				}
			
				// Several reports do not share one formula, so both boxes start out empty.
				this.GroupFormula = string.Empty;
				this.RecordFormula = string.Empty;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Leaving ReportFilters::PopulateDataModelFromEnterpriseItems()");
				}				
			}
		}
		
		private void PopulateDataModelFromEnterpriseItem()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Entering ReportFilters::PopulateDataModelFromEnterpriseItem()");
				}				

				// This cast covers every item source that is not an EnterpriseItems, as
				// PopulateDataModelFromDataSource dispatches.
				AlraLios.Enterprise.InfoObject item = ((EnterpriseItem)ItemSource).InfoObject;
				if (item == null)
				{
					IsMessageUI = true;
					MessageText = EmptyText;
		
					return;
				}
	
				// get the information from the report object
				Desktop.Report report = Utilities.GetReportFromItem(item);
	
				if (report == null)
				{
					IsMessageUI = true;
					MessageText = NotReportText;

					return;
				}
	
				GroupFormula = report.GroupFormula;
				RecordFormula = report.RecordFormula;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Leaving ReportFilters::PopulateDataModelFromEnterpriseItem()");
				}				
			}
		}
		
		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void PopulateDataModelFromDataSource()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Entering ReportFilters::PopulateDataModelFromDataSource()");
				}				

				// The checks run in order: missing source, then missing identity, then a
				// logged-off identity; the first one that fails sets the message and stops.
				base.PopulateDataModelFromDataSource();

				if (ItemSource == null)
				{
					IsMessageUI = true;
					MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), ID);
					
					return;
				}
				if (IdentityInternal == null)
				{
					IsMessageUI = true;
					MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);

					return;
				}
				if (!IdentityInternal.IsLoggedOnAuto)
				{
					IsMessageUI = true;
					MessageText = LoggedOffText;

					return;
				}
	
				// Further populate the data model from the type
				if (ItemSource is EnterpriseItems)
				{
					PopulateDataModelFromEnterpriseItems();
				}
				else // (ItemSource is EnterpriseItem)
				{
					PopulateDataModelFromEnterpriseItem();
				}
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Leaving ReportFilters::PopulateDataModelFromDataSource()");
				}				
			}
		}

		///<exclude/>
		protected override bool OnBubbleEvent(object source, EventArgs e)
		{
			try 
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Entering ReportFilters::OnBubbleEvent()");
				}				

				bool handled = false;
				
				// Only command events are looked at; anything else is passed up to the parent.
				if (e is CommandEventArgs)
				{
					string commandName = ((CommandEventArgs)e).CommandName;
					
					switch(commandName)
					{
						// The SUBMIT command
						case SUBMIT_COMMAND_NAME:
							OnSubmitClicked(e);
							handled = true;
							break;
						default:
							break;
					}
				}

				if (!handled)
				{
					RaiseBubbleEvent(source, e);
				}

				return handled;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Leaving ReportFilters::OnBubbleEvent()");
				}				
			}
		}
		
		public void Submit(IItemSource dest)			
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Entering ReportFilters::Submit()");
				}				
			
				// A missing destination, a missing identity, or a logged-off identity makes this
				// return without doing anything, and without an error.
				if (dest == null || dest.Identity == null || !dest.Identity.IsLoggedOnAuto)
				{	
					return;
				}

				// The changes are applied to each item of the destination through the ApplyChanges
				// callback.
				AlraLios.Enterprise.WebControls.EnterpriseItemSource.ApplyChanges(dest, new AlraLios.Enterprise.WebControls.ChangeApplier(this.ApplyChanges));
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine(_traceCategory + "Leaving ReportFilters::Submit()");
				}				
			}
		}

		private void ApplyChanges(AlraLios.Enterprise.InfoObject item)
		{
			// get the information from the report object
			Desktop.Report report = 
				Utilities.GetReportFromItem(item);
			
			// set the properties
			if (Record.Visible) report.RecordFormula = RecordFormula;
			// Only formulas whose box is visible are written back, so a hidden filter never
			// overwrites the formula stored in the report.
			if (Group.Visible) report.GroupFormula = GroupFormula;
		}

		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual void DoSubmitClicked(EventArgs e)
		{
			// A missing or logged-off identity makes the click do nothing: there is no submit and
			// no schedule.
			if ((IdentityInternal == null) || (!IdentityInternal.IsLoggedOnAuto))
			{
				// ignore the click
				return;
			}

			Submit(ItemSource);

			// Scheduling comes after the formulas are saved, so the run uses the new filters.
			ItemSource.Schedule();
		}

		private void OnSubmitClicked(EventArgs e)
		{
			// If we auto handle the events,
			// handle it before calling delegates.
			if (AutoHandleEvents)
			{
				// The built-in handling runs before the user's delegates, so those handlers see
				// the formulas already saved.
				DoSubmitClicked(e);
				
				// At this point databinding would reset any changes, so force a re-databind
				Page.DataBind();
			}
            
			// Now process the event delegates
			if (SubmitClicked != null) SubmitClicked(this, e);
		}
	}
	
	///<exclude/>
	public class FilterProps : Subproperties
	{
		private static readonly bool DEFAULT_VISIBLE = true;
		/// <summary>
		/// By default the text boxes are 40 columns wide and 6 rows high; these values live in
		/// fields, not in view state.
		/// </summary>
		private static readonly int DEFAULT_COLUMNS = 40;
		private int _columns = DEFAULT_COLUMNS;
		private static readonly int DEFAULT_ROWS = 6;
		private int _rows = DEFAULT_ROWS;

		/// <summary>
		/// Visibility of the filter control
		/// </summary>
		[LocalizedDescription("IDS_PROP_FILTER_VISIBLE")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		public bool Visible
		{
			get { object b = ViewState[ID + ".Visible"]; return (b == null) ? DEFAULT_VISIBLE : (bool)b; }								 
			set
			{
				if (Visible == value) return;
				ViewState[ID + ".Visible"] = value;
				Notify(NotifyType.Change, this, "Visible");
			}
		}
		
		/// <summary>
		/// The number of columns in the text box
		/// </summary>
		[LocalizedDescription("IDS_PROP_FILTER_COLUMNS")]
		[DefaultValue(40)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		public int Columns
		{
			get { return _columns; }
			set 
			{
				if(Columns == value) return;

				// Zero is accepted; a negative value throws, and the stored value stays as it was.
				if (value < 0) throw new System.ArgumentOutOfRangeException("value");
				_columns = value; 
				Notify(NotifyType.Change, this, "Columns");
			}
		}

		/// <summary>
		/// The number of rows in the text box
		/// </summary>
		[LocalizedDescription("IDS_PROP_FILTER_ROWS")]
		[DefaultValue(6)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		public int Rows
		{
			get { return _rows; }
			set 
			{
				if(Rows == value) return;
				if (value < 0) throw new System.ArgumentOutOfRangeException("value");
				_rows = value; 
				Notify(NotifyType.Change, this, "Rows");
			}
		}

		/// <summary>
		/// The text of the filter control
		/// </summary>
		[LocalizedDescription("IDS_PROP_FILTERPROPS_LABEL_DESCRIPTION")]
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		public virtual string Text
		{
			get
			{
				string text = ViewState[ID + ".Text"] as string;
				// If no text has been set, the subclass's default label is used, with an empty
				// value turned into a space.
				return (text != null) ? text : Utilities.ConvertEmptyToSpace(DefaultText);
			}
			set 
			{
				// The incoming value is normalized before the comparison, so setting "" and then a
				// space counts as one value and raises no second notification.
				string val =Utilities.ConvertEmptyToSpace(value);
				if(Text == val) return;
				ViewState[ID + ".Text"] = val; 
				Notify(NotifyType.Change, this, "Text");
			}
		}

		/// <summary>
		/// Carries the default text
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected virtual string DefaultText
		{
			// The base class has no default label; the group and record subclasses supply
			// localized ones.
			get { return null; }
		}

		/// <summary>
		/// Not intended to be used in user code
		/// </summary>
		/// <param name="ownerControl">Owner control</param>
		/// <param name="id">id used in ViewStates</param>
		/// <param name="notify">delegate to notify the owner when property changes</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public FilterProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)  
		{}
		
		///<exclude/>
		public override string ToString()
		{
			return Text;
		}
	}
	///<exclude/>
	public class GroupFilterProps : FilterProps
	{
		///<exclude/>
		[LocalizedDefaultStringValue("IDS_FILTER_GROUP_LABEL")]
		public override string Text
		{
			get { return base.Text;  }
			set { base.Text = value; }
		}
		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected override string DefaultText
		{
			get { return GetLocalizedString("IDS_FILTER_GROUP_LABEL"); }
		}
		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public GroupFilterProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)  {}
	}
	///<exclude/>
	public class RecordFilterProps : FilterProps
	{
		///<exclude/>
		[LocalizedDefaultStringValue("IDS_FILTER_RECORD_LABEL")]
		public override string Text
		{
			get { return base.Text;  }
			set { base.Text = value; }
		}
		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		protected override string DefaultText
		{
			get { return GetLocalizedString("IDS_FILTER_RECORD_LABEL"); }
		}
		///<exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public RecordFilterProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)  {}
		
	}
}
