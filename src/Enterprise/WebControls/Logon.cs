/*
 * Renders a log-on panel that shows one of two forms. The first is a table with system, user name,
 * password and authentication inputs and a logon button; the second is a welcome line with a
 * logoff button. The form is chosen when the model is filled from the attached Identity, kept in
 * view state as IsLogonUI, and then built as child controls. On postback the posted input values
 * are copied back into the model. A bubbled Logon or LogOff command then drives SubmitInternal
 * against the Identity and rebinds the page. AuthenticationProps and SystemProps hold the label,
 * visibility and read-only settings for the authentication and system rows and report each change
 * through a Notify callback.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Specialized;
using System.Drawing;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

using AlraLios.Enterprise.WebControls;
using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Utils;


namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    /// <summary>
    /// Implements IIdentityConsumer through the Identity property. LogonClicked is the default
    /// event, and both events are raised from the bubbled button commands handled in OnBubbleEvent.
    /// </summary>
    [
		ToolboxBitmap(typeof(AlraLios.Enterprise.WebControls.Logon), "images.Logon.bmp"),
        Designer(typeof(IdentityConsumerDesigner)),
        DefaultEvent("LogonClicked"),
    ]
	/// <summary>
	/// Class AlraLios.Enterprise.WebControls.Logon. 
	/// </summary>
	public class Logon : BaseControl, IIdentityConsumer
	{
        private const bool DEFAULT_SHOW_TITLE                                   = true;
        private const bool DEFAULT_IS_LOGON_UI                                  = true;
        private const string DEFAULT_INPUTCONTROLWIDTH                          = "200px";
        private const HorizontalAlign DEFAULT_LABEL_ALIGNMENT                   = HorizontalAlign.Right;
		/// <summary>
		/// The switch is named after the full type name. Every trace enter and exit call below is
		/// gated on TraceVerbose, so when verbose tracing is off each call costs only a flag check.
		/// </summary>
		private static readonly TraceSwitch _traceSwitch						= new TraceSwitch(typeof(Logon).FullName, "traces Fabrikam Logon web control");
        /// <summary>
        /// Wraps the switch display name in parentheses; because the display name is the type's
        /// full name, the category reads "(AlraLios.Enterprise.WebControls.Logon)".
        /// </summary>
        private static readonly string _traceCategory                           = string.Format("({0})", _traceSwitch.DisplayName);
		/// <summary>
		/// Parsed once per instance from "200px". The same width is applied to the system, user
		/// name and password text boxes and to the authentication drop-down, so the input column
		/// lines up.
		/// </summary>
		private readonly Unit _inputControlWidth                                = Unit.Parse(DEFAULT_INPUTCONTROLWIDTH);

		#region Protected Constants
		/// <summary>
		/// These command names are both assigned to the buttons' CommandName and matched,
		/// case-sensitively, in OnBubbleEvent. A mismatch between the two means the click bubbles
		/// past this control unhandled.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected const string LOGON_COMMAND_NAME							    = "Logon";
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected const string LOGOFF_COMMAND_NAME							    = "LogOff";
		#endregion

		#region Private Constants
		// IDs used on the server used to render the UI
		private const string SYSTEM_NAME_ID 								    = "SystemName";
		/// <summary>
		/// The button IDs are passed both to the button property objects and to
		/// WebUtils.CreateButton when the buttons are built.
		/// </summary>
		private const string LOGON_BUTTON_ID								    = "LogonButton";
		private const string LOGOFF_BUTTON_ID								    = "LogoffButton";
		#endregion

		#region Event Handlers
		[LocalizedCategory("IDS_CATEGORY_ACTION")]
		[LocalizedDescription("IDS_EVENT_LOGON_CLICKED")]
		public event EventHandler LogonClicked;
		
		[LocalizedCategory("IDS_CATEGORY_ACTION")]
		[LocalizedDescription("IDS_EVENT_LOGOFF_CLICKED")]
		public event EventHandler LogoffClicked;
		#endregion

		#region Override Public Properties
		/// <summary>
		/// IsLogonUI is read from view state, so this reflects the form rendered on the previous
		/// request, which is the form whose inputs are being posted back.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override bool NeedPostData
		{
			get 
			{
				// get post data only for logon ui so user can modify username/password
				return(IsLogonUI);
			}
		}
		#endregion
 
		#region Private Member Variables
 		/// <summary>
 		/// Applied to the label cell of each of the four input rows in BuildLogonUI; the button
 		/// cells use their own Alignment instead.
 		/// </summary>
 		private HorizontalAlign _labelAlignment = DEFAULT_LABEL_ALIGNMENT;
		private string _password                                                = null;
        private Identity _identityComponent                                     = null;
		private AuthenticationProps _authProps								    = null;
		private SystemProps	_systemProps									    = null;
		private LogonButtonProps _logonButtonProps							    = null;
		private LogoffButtonProps _logoffButtonProps						    = null;
		private TextBox _userNameTextBox   									    = null;
		private TextBox _passwordTextBox   									    = null;
		private TextBox _systemNameTextBox 									    = null;
		private DropDownList _authDropDownList								    = null;
		#endregion
		
		#region Public Properties

		#region Appearance properties

        [LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(DEFAULT_LABEL_ALIGNMENT)]
        [LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT")]
		public HorizontalAlign LabelAlignment
		{
			get { return _labelAlignment; }
			set
			{
				// Returning early on an unchanged value means IsControlHierarchyStale is set only
				// when the alignment really changes.
				if (LabelAlignment == value) return;
				_labelAlignment = value;
				IsControlHierarchyStale = true;
			}
		}

		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[LocalizedDefaultStringValue("IDS_USERNAME")]
        [LocalizedDescription("IDS_PROP_USER_NAME_LABEL_TEXT")]
		public string UserNameText
		{
			get 
			{
                // The text is stored in view state and falls back to the localized "IDS_USERNAME"
                // resource when nothing is stored, so assigning null restores the localized
                // default.
                string s                                                        = ViewState["UserNameText"] as string;

                return(s!=null? s : GetLocalizedString("IDS_USERNAME"));
			}
			set
			{
				// The comparison is made against the getter, so assigning the localized default
				// while nothing is stored returns early and stores nothing.
				if (UserNameText == value) return;
				ViewState["UserNameText"] = value;
				IsControlHierarchyStale = true;
			}
		}
		
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[LocalizedDefaultStringValue("IDS_PASSWORD")]
        [LocalizedDescription("IDS_PROP_PASSWORD_LABEL_TEXT")]
		public string PasswordText
		{
			get 
			{
				// Follows the same view-state-with-localized-fallback rule as UserNameText, using
				// the "IDS_PASSWORD" resource.
				string s = ViewState["PasswordText"] as string;

				return (s != null? s : GetLocalizedString("IDS_PASSWORD"));			
			}
			set
			{
				if (PasswordText == value) return;
				ViewState["PasswordText"] = value;
				IsControlHierarchyStale = true;
			}
		}
		#endregion

		#region Model properties

		/// <summary>
		/// Decides which form is built and which Identity call a submit makes. It is kept in view
		/// state so the choice survives the postback, and it defaults to true (the logon form) when
		/// never set.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool IsLogonUI
		{
			get 
			{
				object o = ViewState["IsLogonUI"];
				return(o != null? (bool)o : DEFAULT_IS_LOGON_UI);
			}
			set
			{
				if (IsLogonUI == value) return;
				ViewState["IsLogonUI"] = value;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected string WelcomeName
		{
			get 
			{
				// When nothing is stored, an empty string is returned, so the HtmlEncode call in
				// BuildLogoffUI never receives null from here.
				string s = ViewState["WelcomeName"] as string;

				return(s != null? s : string.Empty);
			}
			set
			{
				if (WelcomeName == value) return;
				ViewState["WelcomeName"] = value;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected string UserName
		{
			get 
			{
				string s = ViewState["UserName"] as string;

				return(s != null? s : string.Empty);
			}
			set
			{
				if (UserName == value) return;
				ViewState["UserName"] = value;
			}
		}
		
		/// <summary>
		/// Unlike the other model values, the password lives only in a plain field, not in view
		/// state. It lasts for the current request only, being set from post data or from
		/// Identity.Password.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected string Password
		{
			get 
			{
				return (_password != null? _password : string.Empty);
			}
			set
			{
				_password = value;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected string SystemName
		{
			get 
			{
				string s = ViewState[SYSTEM_NAME_ID] as string;

				return(s != null? s : string.Empty);
			}
			set
			{
				// The value is normalized with Utilities.TrimToNull before the comparison, so both
				// the equality check and the stored value use the normalized form. The view-state
				// key is the same SYSTEM_NAME_ID string used for the row.
				string s = Utilities.TrimToNull(value);
				if (SystemName == s) return;
				ViewState[SYSTEM_NAME_ID] = s;
			}
		}
				
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected string AuthenticationType
		{
			get 
			{
				string s = ViewState["AuthenticationType"] as string;

				return(s != null? s : string.Empty);
			}
			set
			{
				// The value is normalized with Utilities.Trim before it is compared and stored.
				string s = Utilities.Trim(value);
				if (AuthenticationType == s) return;
				ViewState["AuthenticationType"] = s;
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected IList AuthList
		{
			get 
			{
				// Returns null when view state holds nothing, or holds something that is not an
				// IList. The list becomes the drop-down's data source, and because it is kept in
				// view state its items must be serializable by the view-state formatter.
				IList list = ViewState["AuthList"] as IList;

				return(list != null ? list : null);
			}
			set
			{
				ViewState["AuthList"] = value;
			}
		}
		#endregion

		#region IIdentityConsumer Members
		/// <summary>
		/// Backed by a plain field rather than view state, and hidden from designer serialization.
		/// The reference therefore lasts only as long as this control instance.
		/// </summary>
		[
		LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
		LocalizedDescription("IDS_IDENTITY_COMPONENT"),
        DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		RefreshProperties(RefreshProperties.All),
		]
		public Identity Identity
		{
			get
			{
				return _identityComponent;
			}

			set
			{
				_identityComponent = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected sealed override Identity IdentityInternal
		{
			// Hands the base class the same Identity instance that this control exposes publicly.
			get {return Identity; }
		}
		#endregion

		#region Subcomponent Properties

		[
			NotifyParentProperty(true),
			LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
			LocalizedDescription("IDS_PROP_LOGON_BUTTON_TEXT"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public LogonButtonProps LogonButton
		{
			get
			{
				// The property object is created lazily on first access. It is given this control,
				// its ID and the Notify callback so that it can report its own changes.
				if (_logonButtonProps == null) _logonButtonProps = new LogonButtonProps(this, LOGON_BUTTON_ID, Notify);
				return _logonButtonProps;
			}
		}

		[
			NotifyParentProperty(true),
			LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
			LocalizedDescription("IDS_PROP_LOGOFF_BUTTON_TEXT"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public LogoffButtonProps LogoffButton
		{
			get
			{
				if (_logoffButtonProps == null) _logoffButtonProps = new LogoffButtonProps(this, LOGOFF_BUTTON_ID, Notify);
				return _logoffButtonProps;
			}
		}

		[
			NotifyParentProperty(true),
			LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
			LocalizedDescription("IDS_PROP_AUTHENTICATION"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public AuthenticationProps Authentication
		{
			get
			{
				// The ID "Authentication" becomes the prefix of this object's view-state keys, for
				// example "Authentication.Visible".
				if (_authProps == null) _authProps = new AuthenticationProps(this, "Authentication", Notify);
				return _authProps;
			}
		}

		[
			NotifyParentProperty(true),
			LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
			LocalizedDescription("IDS_PROP_SYSTEMDESCRIPTION"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		]
		public SystemProps System
		{
			get
			{
				if (_systemProps == null) _systemProps = new SystemProps(this, "System", Notify);
				return _systemProps;
			}
		}
		#endregion
		#endregion

		#region Lifecycle Methods

		#region Protected Methods
		/// <summary>
		/// Only CommandEventArgs whose name is exactly "Logon" or "LogOff" are handled here. Any
		/// other event, and any non-command event, is passed on up with RaiseBubbleEvent, and the
		/// return value tells the caller whether bubbling stopped here.
		/// </summary>
		protected override bool OnBubbleEvent(Object source, EventArgs e)
		{
			bool handled = false;
            try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);
 
				if (e is CommandEventArgs)
				{
					CommandEventArgs ce = (CommandEventArgs)e;
					switch (ce.CommandName)
					{
						case LOGON_COMMAND_NAME:
							OnLogonClicked(e);
							handled = true;
							break;
						case LOGOFF_COMMAND_NAME:
							OnLogoffClicked(e);
							handled = true;
							break;
						default:
							break;
					}
				}

				if (!handled) RaiseBubbleEvent(source, e);
				return handled;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// If the Identity component is not hooked up properly, we should get the data bound, or else the error message
			// will not show up correctly.
			bool isLogonUI = Identity == null || !Identity.IsLoggedOn;
			if (IsLogonUI != isLogonUI) DataBind();
			base.OnPreRender(e);
		}

		/// <summary>
		/// Public entry point for submitting without a button click. A null identity is ignored,
		/// and the logon or logoff choice follows the current IsLogonUI rather than the identity's
		/// own state.
		/// </summary>
		public void Submit(Identity identity)
		{
			SubmitInternal(identity);
		}

		/// <summary>
		/// Overrode to collect data rendered in the control when it has postback on.
		/// If user chooses to override this method, she must call base.PopulateDataModelFromPostData first.
		/// </summary>
		/// <param name="postData"></param>
		/// <returns>the result of the base class implementation</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
        {
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);
				// The base result is what gets returned; the model assignments below do not affect
				// hasChanged.
				bool hasChanged = base.PopulateDataModelFromPostData(postData);

				// The input fields are non-null only if BuildLogonUI ran in this request, so
				// posted values are read only when the logon form's hierarchy exists. Each value
				// is looked up by the control's UniqueID.
				if (_userNameTextBox != null) UserName = postData[_userNameTextBox.UniqueID];
				if (_passwordTextBox != null) Password = postData[_passwordTextBox.UniqueID];
				// The system name is read only when its box is enabled. BuildLogonUI disables the
				// box when it is read-only or the control is disabled, and browsers do not post
				// disabled inputs, so the stored SystemName is left unchanged.
				if (_systemNameTextBox != null && _systemNameTextBox.Enabled) SystemName = postData[_systemNameTextBox.UniqueID];
                if (_authDropDownList != null) AuthenticationType = postData[_authDropDownList.UniqueID];

				return hasChanged;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}
		#endregion

        #region HTMLRenderer Methods

		/// <summary>
		/// Requires a non-null Identity; both callers check this before calling. The authentication
		/// choices come from Identity.VisibleAuthentications, sorted through
		/// Utilities.GetSortedAuthList.
		/// </summary>
		private void PopulateDataModelForLogonUI()
		{
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);
				
                UserName = Identity.UserName;
                Password = Identity.Password;
                SystemName = Identity.System;
                AuthenticationType = Identity.SelectedAuthentication;
			    AuthList = Utilities.GetSortedAuthList(Identity.VisibleAuthentications);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}

		private void PopulateDataModelForLogoffUI()
		{
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);
				
                // The UserInfo is disposed by the using block as soon as its user name has been
                // copied into WelcomeName.
                using (UserInfo userInfo = Identity.EnterpriseSession.UserInfo)
				    WelcomeName = userInfo.UserName;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected override void PopulateDataModelFromDataSource()
		{
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);
				
				// Firstly use the baseclass PopulateDataModelFromDataSource to get the message if any
				base.PopulateDataModelFromDataSource();

				// With no Identity, the control switches to message mode and formats its own ID
				// into the localized missing-identity text. The early return then skips the model
				// reset below.
				if (Identity == null)
				{
					IsMessageUI = true;
					MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ID);
					return;
				}
				
                // All model values are cleared first, so nothing restored from view state carries
                // over into the form chosen below. For example, a stale WelcomeName does not
                // survive a switch back to the logon form.
                UserName = null;
                Password = null;
				SystemName = null;

				// Default to Enterprise authentication.
				AuthenticationType = "Enterprise";
        
			    AuthList = null;

				WelcomeName  = null;

				// The mode is chosen from IsLoggedOnAuto, whereas OnPreRender compares against
				// IsLoggedOn.
				IsLogonUI = !Identity.IsLoggedOnAuto;

				if (IsLogonUI) PopulateDataModelForLogonUI();
				else PopulateDataModelForLogoffUI();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override void PopulateDataModelForDesignTime()
		{
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);
				
                // Firstly use the baseclass PopulateDataModelForDesignTime to get the message if any
				base.PopulateDataModelForDesignTime();
                // At design time the logon form is always shown with empty values. The Identity is
                // consulted only when one is attached, so a design surface without one still
                // renders the inputs.
                IsLogonUI = true;
                UserName = string.Empty;
                Password = string.Empty;
                SystemName = string.Empty;
                AuthenticationType = "Enterprise";


				if (Identity != null) PopulateDataModelForLogonUI();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override IList CreateControlHierarchyFromDataModel()
		{
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);

                IList controlHierarchy = base.CreateControlHierarchyFromDataModel();		// Calls PopulateDataModelFromDataSource
				// In message mode only the base hierarchy is returned. The input fields then stay
				// null, and PopulateDataModelFromPostData skips every posted value.
				if (IsMessageUI) return controlHierarchy;									// Identity was null
				
				if (IsLogonUI) BuildLogonUI(controlHierarchy);
				else BuildLogoffUI(controlHierarchy);
				
				return controlHierarchy;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}

		/// <summary>
		/// Builds a table in which each row has a label cell, an input cell and an empty trailing
		/// cell: system, user name, password, authentication, then an optional button row.
		/// References to the inputs are kept in fields so that the next postback can read their
		/// values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void BuildLogonUI(IList controlHierarchy)
		{
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);

                Table table = new Table() ;
                table.CellSpacing = 2;
                table.CellPadding = 0 ;
				TableRow tableRow = null;
				TableCell tableCell = null;
				
                controlHierarchy.Add(table);
                
				tableRow = new TableRow();
				table.Rows.Add(tableRow);


				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				tableCell.HorizontalAlign = LabelAlignment;
				Label label = new Label();
				// Label texts are HTML-encoded because they go out as markup together with the
				// trailing &nbsp;, which keeps a space before the input column.
				label.Text=HttpUtility.HtmlEncode(System.Text)+"&nbsp;";
				// When the system row is hidden, only the label and text box are hidden; the row
				// and its cells are still added to the table.
				label.Visible = System.Visible;
				tableCell.Controls.Add(label);
				
				
				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				_systemNameTextBox = new TextBox();
				_systemNameTextBox.Visible = System.Visible;
				// Read-only is copied from SystemProps, and it also decides the box's Enabled
				// state at the end of this method.
				_systemNameTextBox.ReadOnly = System.ReadOnly;
                _systemNameTextBox.Width = _inputControlWidth;
				_systemNameTextBox.Text = SystemName;
				tableCell.Controls.Add(_systemNameTextBox);

				tableCell = new TableCell();
                tableRow.Cells.Add(tableCell);


                tableRow = new TableRow();
                table.Rows.Add(tableRow);

				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				tableCell.HorizontalAlign = LabelAlignment;
				label = new Label();
				label.Text = HttpUtility.HtmlEncode(UserNameText)+"&nbsp;";
				tableCell.Controls.Add(label);


				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				_userNameTextBox = new TextBox();
                _userNameTextBox.Width = _inputControlWidth;
				_userNameTextBox.Text = UserName;
				tableCell.Controls.Add(_userNameTextBox);

				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);


				tableRow = new TableRow();
                table.Rows.Add(tableRow);

				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				tableCell.HorizontalAlign = LabelAlignment;
				label = new Label();
				label.Text = HttpUtility.HtmlEncode(PasswordText)+"&nbsp;";
				tableCell.Controls.Add(label);


				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				_passwordTextBox = new TextBox();
                _passwordTextBox.Width = _inputControlWidth;
				_passwordTextBox.TextMode = TextBoxMode.Password;
				// Assigning Text to a Password-mode box is how Identity.Password is carried into
				// the form; its rendered value is up to the TextBox control.
				_passwordTextBox.Text = Password;
				tableCell.Controls.Add(_passwordTextBox);

				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);

				tableRow = new TableRow();
				table.Rows.Add(tableRow);

				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				tableCell.HorizontalAlign = LabelAlignment;
				label = new Label();
				label.Text = HttpUtility.HtmlEncode(Authentication.Text) + "&nbsp;";
				label.Visible = Authentication.Visible;
				tableCell.Controls.Add(label);


				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);
				_authDropDownList = new DropDownList();
				// The drop-down and its label follow Authentication.Visible. SubmitLogon reads the
				// same flag to decide whether the selected type is sent.
				_authDropDownList.Visible = Authentication.Visible;
                _authDropDownList.Width = _inputControlWidth;

                // The items are created once from AuthList, and then the DataSource reference is
                // dropped. The selected item is chosen by WebUtils.SelectListControlItem using
                // AuthenticationType, which defaults to "Enterprise".
                _authDropDownList.DataSource = AuthList;
                _authDropDownList.DataBind();
                _authDropDownList.DataSource= null;
                WebUtils.SelectListControlItem(_authDropDownList, AuthenticationType);
				tableCell.Controls.Add(_authDropDownList);
				
				tableCell = new TableCell();
				tableRow.Cells.Add(tableCell);

                // The button sits in the middle column, under the inputs. Its CommandName makes
                // the click bubble as the Logon command that OnBubbleEvent handles.
                if (LogonButton.Visible)
                {
                    tableRow = new TableRow();
                    table.Rows.Add(tableRow);

                    tableCell = new TableCell();
                    tableRow.Cells.Add(tableCell);

                    tableCell = new TableCell();
                    tableRow.Cells.Add(tableCell);
                    tableCell.HorizontalAlign = LogonButton.Alignment;
                    tableCell.VerticalAlign = VerticalAlign.Top;
                    IButton logonButton = WebUtils.CreateButton(LogonButton, LOGON_BUTTON_ID);
                    logonButton.CommandName = LOGON_COMMAND_NAME;
                    tableCell.Controls.Add((Control)logonButton);

                    tableCell = new TableCell();
                    tableRow.Cells.Add(tableCell);
                }
				
                // This runs before the system box's Enabled value is set below, so that value is
                // the last one this method assigns to the box.
                CascadeProperties(controlHierarchy);

                // The system name text box is enabled only if the control is enabled and the box is not read-only.
                if (_systemNameTextBox != null) _systemNameTextBox.Enabled = Enabled && !_systemNameTextBox.ReadOnly;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}

		/// <summary>
		/// Builds a single row: the encoded welcome name, followed by a cell for the logoff button
		/// when LogoffButton.Visible is true.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void BuildLogoffUI(IList controlHierarchy)
		{
			try
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodEnter(_traceCategory);
								
                Table table = new Table();
                TableRow tableRow = null;
                TableCell tableCell = null;

                table.CellSpacing = 2;
                table.CellPadding = 0 ;
                controlHierarchy.Add(table);


				tableRow = new TableRow();
				table.Rows.Add(tableRow);

				tableCell = new TableCell();
                tableRow.Cells.Add(tableCell);
				tableCell.VerticalAlign = VerticalAlign.Middle;
				Label label = new Label();
                label.Text = HttpUtility.HtmlEncode(WelcomeName) + "&nbsp;";
				tableCell.Controls.Add(label);
                
                            
				if (LogoffButton.Visible)
				{
					tableCell = new TableCell();
					tableCell.HorizontalAlign = LogoffButton.Alignment;
					tableRow.Cells.Add(tableCell);
					IButton logoffButton = WebUtils.CreateButton(LogoffButton, LOGOFF_BUTTON_ID);
					// The LogOff command name is what routes this click to OnLogoffClicked through
					// OnBubbleEvent.
					logoffButton.CommandName = LOGOFF_COMMAND_NAME;
					tableCell.Controls.Add((Control)logoffButton);
				}

                CascadeProperties(controlHierarchy);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose) WebUtils.WriteTraceMethodExit(_traceCategory);
			}
		}
 
		#endregion

		#region Processing Methods

		/// <summary>
		/// Chooses the Logon overload by row visibility. With both rows visible, all four values
		/// are passed. With only the system row, three values are passed. With only authentication,
		/// SelectedAuthentication is set first and then the two-argument call is made. With neither
		/// row, only the user name and password are passed.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void SubmitLogon(Identity identity)
		{
			if (Authentication.Visible && System.Visible)
                identity.Logon(UserName, Password, SystemName, AuthenticationType);
			else
                if (System.Visible)
                identity.Logon(UserName, Password, SystemName);
			else 
			{
				if (Authentication.Visible) identity.SelectedAuthentication = AuthenticationType;
				identity.Logon(UserName, Password);
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void SubmitLogoff(Identity identity)
		{
			// The logoff call itself is the whole default implementation; derived classes can
			// override it.
			identity.Logoff();
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void SubmitInternal(Identity identity)
		{
			// The form posted back, recorded in IsLogonUI, decides whether a logon or a logoff is
			// submitted.
			if (identity == null) return;
			
			if (IsLogonUI) SubmitLogon(identity);
			else SubmitLogoff(identity);
		}
		#endregion

		#region Event Handling Methods
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void DoLogonClicked(EventArgs e)
		{
			// The control's own Identity is passed in, so with no Identity attached the click
			// submits nothing.
			SubmitInternal(Identity);
		}

		private void OnLogonClicked(EventArgs e)
		{
			// With AutoHandleEvents on, the submit and Page.DataBind run before subscribers are
			// called, so LogonClicked handlers see the identity after the logon attempt. With it
			// off, only the event is raised.
			if (AutoHandleEvents)
			{
				DoLogonClicked(e);
				Page.DataBind();
			}

			if (LogonClicked != null)
				LogonClicked(this, e);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected virtual void DoLogoffClicked(EventArgs e)
		{
			SubmitInternal(Identity);
			// After logging off, auto logon is switched off on the same Identity.
			Identity.EnableAutoLogon = false;
		}

		private void OnLogoffClicked(EventArgs e)
		{
			// Follows the same order as OnLogonClicked: the automatic logoff and rebind happen
			// first, and then LogoffClicked is raised in either case.
			if (AutoHandleEvents)
			{
				DoLogoffClicked(e);				
				Page.DataBind();
			}

			if (LogoffClicked != null) 
				LogoffClicked(this, e);
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// Holds the authentication row's settings. Visible is stored in view state under a key
	/// prefixed by the ID, while Text is kept in a field; both report changes through Notify.
	/// </summary>
	public sealed class AuthenticationProps : Subproperties
	{
		private const bool DEFAULT_VISIBLE = true;
		private string _text									                    = null;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AuthenticationProps(BaseControl ownerControl, string id,Notify notify) : base(ownerControl, id,notify)
		{
		}

		[
			NotifyParentProperty(true),
			DefaultValue(DEFAULT_VISIBLE),
			LocalizedDescription("IDS_PROP_SHOWAUTHENTICATION"),
        ]
		public bool Visible
		{
			get
			{
				// With the ID "Authentication", the key is "Authentication.Visible", and the
				// default is true when nothing is stored.
				object o = ViewState[ID + ".Visible"];
				return (o == null ? DEFAULT_VISIBLE : (bool)o);
			}
			set
			{
				if (Visible == value) return;
				ViewState[ID + ".Visible"] = value;
				Notify(NotifyType.Change, this, "Visible");
			}
		}	
		
		[
			NotifyParentProperty(true),
			LocalizedDefaultStringValue("IDS_AUTHENTICATION"),
			LocalizedDescription("IDS_PROP_AUTH_LABEL_TEXT"),
		]
		public string Text
		{
			// Falls back to the localized "IDS_AUTHENTICATION" text while no value has been
			// assigned. The field is not kept in view state.
			get { return(_text != null ? _text : GetLocalizedString("IDS_AUTHENTICATION")); }
			set
			{
				// The value is passed through Utilities.ConvertEmptyToSpace before it is compared,
				// so both the equality check and the stored text use the converted form.
				string s = Utilities.ConvertEmptyToSpace(value);
				if (Text == s) return;
				_text = s;
				Notify(NotifyType.Change, this, "Text");
			}
		}		
		
		/// <summary>
		/// Returns the label text, the localized default included.
		/// </summary>
		public sealed override string ToString()
		{
			return Text;
		}
	}

	/// <summary>
	/// Holds the system row's settings. It uses the same view-state Visible and field-backed Text
	/// pattern as AuthenticationProps, plus a ReadOnly flag.
	/// </summary>
	public sealed class SystemProps : Subproperties
	{
		private const bool DEFAULT_VISIBLE = true;
		private const bool DEFAULT_READONLY = false;

		private bool _readOnly										            = DEFAULT_READONLY;
		private string _text										            = null;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public SystemProps(BaseControl ownerControl, string id,Notify notify) : base(ownerControl, id,notify)
		{
		}


		[
			NotifyParentProperty(true),
			DefaultValue(DEFAULT_VISIBLE),
			LocalizedDescription("IDS_PROP_SHOW_CMS"),
		]
		public bool Visible
		{
			get
			{
				object o = ViewState[ID + ".Visible"];
				return (o == null ? DEFAULT_VISIBLE : (bool)o);
			}
			set
			{
				if (Visible == value) return;
				ViewState[ID + ".Visible"] = value;
				Notify(NotifyType.Change, this, "Visible");
			}
		}

		[
			NotifyParentProperty(true),
			LocalizedDefaultStringValue("IDS_SYSTEM"),
			LocalizedDescription("IDS_PROP_SYSTEM_LABEL_TEXT"),
		]
		public string Text
		{
			// Falls back to the localized "IDS_SYSTEM" text while no value has been assigned.
			get { return(_text != null ? _text : GetLocalizedString("IDS_SYSTEM")); }
			set
			{
				string s = Utilities.ConvertEmptyToSpace(value);
				if (Text == s) return;
				_text = s;
				Notify(NotifyType.Change, this, "Text");
			}
		}

		/// <summary>
		/// BuildLogonUI uses this flag to make the system box read-only and to disable it, and a
		/// disabled box's posted value is not read back.
		/// </summary>
		[
			NotifyParentProperty(true),
			RefreshProperties(RefreshProperties.All),
			DefaultValue(DEFAULT_READONLY),
			LocalizedDescription("IDS_PROP_READ_ONLY_CMS"),
		]
		public bool ReadOnly
		{
			get { return _readOnly; }
			set
			{
				if (ReadOnly == value) return;
				_readOnly = value;
				Notify(NotifyType.Change, this, "ReadOnly");
			}
		}
		/// <summary>
		/// Returns the label text, the localized default included.
		/// </summary>
		public override string ToString()
		{
			return Text;
		}
		
	}
}
