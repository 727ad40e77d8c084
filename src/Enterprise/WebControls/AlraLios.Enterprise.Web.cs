/*
 * A web form control for changing a password: it lays out old, new and confirm password fields in
 * a table and checks on both client and server that new and confirm match.
 * PopulateDataModelFromDataSource switches to a message UI when no Identity is set, and
 * CreateControlHierarchyFromDataModel then returns early. Otherwise it builds the table and keeps
 * the three text boxes in fields. PopulateDataModelFromPostData reads posted values through those
 * boxes. A bubbled Submit command on a valid page reaches Submit, which raises PasswordChanged, or
 * PasswordChangeFailed on a COMException.
 */
using System;

using System.ComponentModel;

using System.Text;

using System.Reflection;

using System.Collections;

using System.Diagnostics;

using System.Runtime.InteropServices;

using System.Web;

using System.Web.UI;

using System.Web.UI.WebControls;

using System.Collections.Specialized;

using AlraLios.Enterprise;

using AlraLios.Enterprise.WebControls.Design;

using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{

/// <summary>
/// is describing ChangePassword
/// </summary>
[
	DefaultEvent("SubmitClicked"),
	System.Drawing.ToolboxBitmap(typeof(ChangePassword), "images.ChangePassword.bmp"),
	Designer(typeof(IdentityConsumerDesigner))
]
public class ChangePassword : BaseControl, IIdentityConsumer
{
	/// <summary>
	/// The switch is named after the class's full name. Every traced method tests TraceVerbose
	/// before building its message, so the string concatenation is skipped when verbose tracing is
	/// off.
	/// </summary>
	private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(ChangePassword).FullName, "traces Fabrikam ChangePassword web control");
	/// <summary>
	/// Gives the switch's display name in parentheses, for example
	/// "(AlraLios.Enterprise.WebControls.ChangePassword)".
	/// </summary>
	private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);
	/// <summary>
	/// Parsed from "200px" once per instance and applied to all three password text boxes.
	/// </summary>
	private Unit _inputControlWidth = Unit.Parse(DEFAULT_INPUTCONTROLWIDTH);
	private const string DEFAULT_INPUTCONTROLWIDTH = "200px";
	private const HorizontalAlign DEFAULT_LABEL_ALIGNMENT = HorizontalAlign.Right;
	private HorizontalAlign _labelAlignment = DEFAULT_LABEL_ALIGNMENT;
	/// <summary>
	/// This name must match in two places: the JavaScript function emitted by RegisterClientScript
	/// and the validator's ClientValidationFunction.
	/// </summary>
	private const string CLIENT_VALIDATION_FUNCTION = "ChangePassword_Validate";
	/// <summary>
	/// Serves both as the ViewState key for the new-password label and as the ID of the
	/// new-password text box. The client script builds its element id from it, so changing it
	/// affects storage and client lookup together.
	/// </summary>
	private const string NEW_PASSWORD_TEXT_ID = "NewPasswordText";
	private const string CONFIRM_TEXT_ID = "ConfirmText";

	/// <summary>
	/// These are assigned each time the hierarchy is built and stay null until then.
	/// PopulateDataModelFromPostData checks for that null.
	/// </summary>
	private TextBox _oldPasswordTextBox = null;
	private TextBox _newPasswordTextBox = null;
	private TextBox _confirmPasswordTextBox = null;

	/// <summary>
	/// Fires when the submit button is pressed.
	/// </summary>
	[LocalizedDescription("IDS_EVENT_SUBMITING"), LocalizedCategory("IDS_CATEGORY_ACTION")]
	public event EventHandler SubmitClicked;

	/// <summary>
	/// Fires when the password change operation succeeded.
	/// </summary>
	[LocalizedDescription("IDS_EVENT_PASSWORDCHANGED"), LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
	public event EventHandler PasswordChanged;

	/// <summary>
	/// Fires when the password change operation failed.
	/// </summary>
	[LocalizedDescription("IDS_EVENT_PASSWORDCHANGEFAILED"), LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
	public event ExceptionErrorEventHandler PasswordChangeFailed;

	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override bool NeedPostData { get { return true; } }

	[EditorBrowsable(EditorBrowsableState.Never)]
	protected const string SUBMIT_COMMAND_NAME = "Submit";

	/// <summary>
	/// The backing fields may be null, and the getters turn null into an empty string. A key
	/// missing from the post data (the collection returns null) therefore reads as "".
	/// </summary>
	string _oldPassword = null;
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected string OldPassword { get { return _oldPassword != null ? _oldPassword : String.Empty; } 
		set { _oldPassword = value; } }

	string _newPassword = null;
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected string NewPassword { get { return _newPassword != null ? _newPassword : String.Empty; }
		set { _newPassword = value; } }

	string _confirmPassword = null;
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected string ConfirmPassword { get { return _confirmPassword != null ? _confirmPassword : String.Empty; } 
		set { _confirmPassword = value; } }

	Identity _identityComponent = null;

	/// <summary>
	/// the Identity component in the form.
	/// </summary>
	[LocalizedCategory("IDS_CATEGORY_ENTERPRISE"), RefreshProperties(RefreshProperties.All), DefaultValue(null),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		LocalizedDescription("IDS_IDENTITY_COMPONENT")]
	public Identity Identity
	{
		get { return _identityComponent; }
		set { _identityComponent = value; }
	}


	[EditorBrowsable(EditorBrowsableState.Never)]
	protected sealed override Identity IdentityInternal
	{
		get { return this.Identity; }
	}

	/// <summary>
	/// Created lazily on first access, bound to this control and its Notify callback.
	/// </summary>
	SubmitButtonProps _submitButtonProps = null;
	/// <summary>
	/// submit button's propertyies
	/// </summary>
	[LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
	LocalizedDescription("IDS_PROP_BUTTONPROPS_DESCRIPTION"),
	DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public SubmitButtonProps SubmitButton
	{
		get
		{
			if (_submitButtonProps == null)
				_submitButtonProps = new SubmitButtonProps(this, "SubmitButton", new Notify(this.Notify));
			return _submitButtonProps;
		}
	}

	/// <summary>
	/// old password label text
	/// </summary>
	[LocalizedCategory("IDS_CATEGORY_ENTERPRISE"), LocalizedDescription("IDS_PROP_OLD_PWD_LABEL_TEXT"),
	LocalizedDefaultStringValue("IDS_OLD_PWD")]
	public string OldPasswordText
	{
		get
		{
			string _tempString;
			// A null ViewState entry means the text was never set, so the localized resource is
			// used instead.
			_tempString = ViewState["OldPasswordText"] as string;
			if (_tempString != null)
				return _tempString;
			else
				return GetLocalizedString("IDS_OLD_PWD");
		}
		set
		{
			// Assigning a value equal to the current text, including the localized default, is a
			// no-op. This keeps defaults out of ViewState and avoids needless rebuilds.
			if (OldPasswordText == value)
				return;
			ViewState["OldPasswordText"] = value;
			// Marks the child controls for rebuilding so the new label text is rendered.
			IsControlHierarchyStale = true;
		}
	}


	/// <summary>
	/// the "new password" text
	/// </summary>
	[LocalizedCategory("IDS_CATEGORY_ENTERPRISE"), LocalizedDescription("IDS_PROP_NEW_PWD_LABEL_TEXT"),
	LocalizedDefaultStringValue("IDS_NEW_PWD")]
	public string NewPasswordText
	{
		get
		{
			string _tempString;
			_tempString = ViewState[NEW_PASSWORD_TEXT_ID] as string;
			if (_tempString != null)
				return _tempString;
			else
				return GetLocalizedString("IDS_NEW_PWD");
		}
		set
		{
			if (NewPasswordText == value)
				return;
			ViewState[NEW_PASSWORD_TEXT_ID] = value;
			IsControlHierarchyStale = true;
		}
	}

	/// <summary>
	/// confirm label text
	/// </summary>
	[LocalizedCategory("IDS_CATEGORY_ENTERPRISE"), LocalizedDescription("IDS_PROP_CONFIRM_LABEL_TEXT"),
	LocalizedDefaultStringValue("IDS_CONFIRM")]
	public string ConfirmText
	{
		get
		{
			string _tempString;
			_tempString = ViewState[CONFIRM_TEXT_ID] as string;
			if (_tempString != null)
				return _tempString;
			else
				return GetLocalizedString("IDS_CONFIRM");
		}
		set
		{
			if (ConfirmText == value)
				return;
			ViewState[CONFIRM_TEXT_ID] = value;
			IsControlHierarchyStale = true;
		}
	}


	/// <summary>
	/// label text alignment
	/// </summary>
	[LocalizedCategory("IDS_CATEGORY_ENTERPRISE"),
	LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT"), DefaultValue(DEFAULT_LABEL_ALIGNMENT)]
	public HorizontalAlign LabelAlignment
	{
		get
		{
			// Unlike the label texts, this is a plain field rather than ViewState. A value
			// assigned in code is not carried across requests by this class.
			return _labelAlignment;
		}
		set
		{
			if (LabelAlignment == value)
				return;
			_labelAlignment = value;
			IsControlHierarchyStale = true;
		}
	}


	/// <summary>
	/// is describing ChangePassword
	/// </summary>
	public ChangePassword()
	{
	}



	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override IList CreateControlHierarchyFromDataModel()
	{
		if (_traceSwitch.TraceVerbose)
			ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~U"+(String)GetType().ToString()+".CreateControlHierarchyFromDataModel() >", null);
		try
		{
			// The base builds the list first. When the message UI is active, for example with no
			// Identity, only that list is returned and no form is built.
			IList l = base.CreateControlHierarchyFromDataModel();
			if (IsMessageUI)
				return l;
			// There are three rows for the password fields plus one when the button is visible,
			// across three columns: label, input and validator. A visible button gives a 4×3
			// table.
			int rowCount = 3;
			if (SubmitButton.Visible)
				rowCount++;
			TableFactory tableFactory = new TableFactory(rowCount, 3);
			tableFactory.GetTable().CellPadding = 0;
			tableFactory.GetTable().CellSpacing = 2;
			tableFactory.GetTable().Enabled = this.Enabled;
			l.Add(tableFactory.GetTable());
			
			Label oldLabel = new Label();
			// The label text is HTML-encoded because the Label writes its Text as raw markup. The
			// trailing &nbsp; keeps the label apart from the input.
			oldLabel.Text = HttpUtility.HtmlEncode(OldPasswordText) + "&nbsp;";
			TableCell oldTableCell = tableFactory.GetTableCell(0, 0);
			oldTableCell.HorizontalAlign = _labelAlignment;
			oldTableCell.Controls.Add(oldLabel);

			_oldPasswordTextBox = new TextBox();
			_oldPasswordTextBox.TextMode = TextBoxMode.Password;
			_oldPasswordTextBox.Width = _inputControlWidth;
			// Holds the posted value on the server side, which ChangePassword_ServerValidate later
			// compares.
			_oldPasswordTextBox.Text = OldPassword;
			oldTableCell = tableFactory.GetTableCell(0, 1);
			oldTableCell.Controls.Add(_oldPasswordTextBox);

			Label newLabel = new Label();
			newLabel.Text = HttpUtility.HtmlEncode(NewPasswordText) + "&nbsp;";
			TableCell newTableCell = tableFactory.GetTableCell(1, 0);
			newTableCell.HorizontalAlign = _labelAlignment;
			newTableCell.Controls.Add(newLabel);
			_newPasswordTextBox = new TextBox();
			_newPasswordTextBox.TextMode = TextBoxMode.Password;
			// Only the new and confirm boxes get fixed IDs. The client script locates exactly
			// these two as "<ClientID>_NewPasswordText" and "<ClientID>_ConfirmText".
			_newPasswordTextBox.ID = NEW_PASSWORD_TEXT_ID;
			_newPasswordTextBox.Width = _inputControlWidth;
			_newPasswordTextBox.Text = NewPassword;
			newTableCell = tableFactory.GetTableCell(1, 1);
			newTableCell.Controls.Add(_newPasswordTextBox);

			Label confirmLabel = new Label();
			confirmLabel.Text = HttpUtility.HtmlEncode(ConfirmText) + "&nbsp;";
			TableCell confirmTableCell = tableFactory.GetTableCell(2, 0);
			confirmTableCell.HorizontalAlign = _labelAlignment;
			confirmTableCell.Controls.Add(confirmLabel);
			_confirmPasswordTextBox = new TextBox();
			_confirmPasswordTextBox.TextMode = TextBoxMode.Password;
			_confirmPasswordTextBox.ID = CONFIRM_TEXT_ID;
			_confirmPasswordTextBox.Width = _inputControlWidth;
			_confirmPasswordTextBox.Text = ConfirmPassword;
			confirmTableCell = tableFactory.GetTableCell(2, 1);
			confirmTableCell.Controls.Add(_confirmPasswordTextBox);

			// No ControlToValidate is set, so the check runs on every page validation whatever
			// field changed. It shows "*" next to the confirm row and supplies the localized
			// message to any summary.
			CustomValidator valid = new CustomValidator();
			valid.Display = ValidatorDisplay.Dynamic;
			valid.Text = "*";
			valid.ClientValidationFunction = CLIENT_VALIDATION_FUNCTION;
			valid.ErrorMessage = GetLocalizedString("IDS_PASSWORD_NOT_CONFIRMED");
			valid.ServerValidate += new ServerValidateEventHandler(ChangePassword_ServerValidate);
			tableFactory.GetTableCell(2, 2).Controls.Add(valid);

			if (SubmitButton.Visible)
			{
				// The button goes in the middle column of the last row, under the inputs.
				ActionUIGenerator.GenerateActionUI(SubmitButton, tableFactory.GetTableCell(3, 1));
				WebUtils.SetControlText(this, "SubmitButton", SubmitButton.Text);
			}

			CascadeProperties(l);
			return l;
		}
		finally
		{
			if (_traceSwitch.TraceVerbose)
				ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~^"+(String)GetType().ToString()+".CreateControlHierarchyFromDataModel() <", null);
		}
	}


	/// <summary>
	/// register client script
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override void RegisterClientScript()
	{
		if (_traceSwitch.TraceVerbose)
			ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~U"+(String)GetType().ToString()+".RegisterClientScript() >", null);
		try
		{
			base.RegisterClientScript();

			// The key combines the assembly name and a fixed suffix, so the block is registered at
			// most once per page.
			string key = Assembly.GetExecutingAssembly().FullName + "CHANGEPWD_VALIDATOR";
			if (Page.IsClientScriptBlockRegistered(key))
				return;

			StringBuilder builder = new StringBuilder();
			builder.Append("<script language=\"javascript\">\n");
			builder.Append("<!--\n");
			builder.AppendFormat("function {0}(source, e)\n", CLIENT_VALIDATION_FUNCTION);
			builder.Append("{\n");
			// The client looks the fields up by "<client id>_NewPasswordText" and
			// "<client id>_ConfirmText", so it depends on the IDs set on the new and confirmation
			// text boxes in CreateControlHierarchyFromDataModel and on this control's client id.
			// Renaming either side stops the browser check from finding the fields.
			builder.AppendFormat("value1 = document.all['{0}_{1}'].value;\n", this.ClientID, NEW_PASSWORD_TEXT_ID);
			builder.AppendFormat("value2 = document.all['{0}_{1}'].value;\n", this.ClientID, CONFIRM_TEXT_ID);
			// The check fails only when the two values differ. Two empty fields pass.
			builder.Append("if (value1 != value2) {e.IsValid=false;}");
			builder.Append("}\n");
			builder.Append("// -->\n");
			builder.Append("</script>");

			Page.RegisterClientScriptBlock(key, builder.ToString());
		}
		finally
		{
			if (_traceSwitch.TraceVerbose)
				ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~^"+(String)GetType().ToString()+".RegisterClientScript() <", null);
		}
	}

	/// <summary>
	/// bubble event
	/// </summary>
	/// <param name="source"></param>
	/// <param name="e"></param>
	/// <returns></returns>
	protected override bool OnBubbleEvent(object source, EventArgs e)
	{
		if (_traceSwitch.TraceVerbose)
			ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~U"+(String)GetType().ToString()+".OnBubbleEvent(Object, EventArgs) >", null);
		try
		{
			// Only the Submit command is consumed here. Any other event, or non-command event
			// args, continues bubbling to the parent.
			bool handled = false;

			// CommandEvent
			if (e is CommandEventArgs)
			{
				CommandEventArgs cmdArgs = (CommandEventArgs)e;
				switch (cmdArgs.CommandName)
				{
					case SUBMIT_COMMAND_NAME:
						{
							// An invalid page still counts as handled, so the command does not
							// bubble further, but no submit happens.
							if (Page.IsValid) 
								OnSubmitClicked(e);
						}
						handled = true;
						break;

				}

			}

			if (!handled)
				RaiseBubbleEvent(source, e);

			return handled;
		}
		finally
		{
			if (_traceSwitch.TraceVerbose)
				ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~^"+(String)GetType().ToString()+".OnBubbleEvent(Object, EventArgs) <", null);
		}
	}

	/// <summary>
	/// populate data model from post data
	/// </summary>
	/// <param name="postData"></param>
	/// <returns></returns>
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
	{
		// Values are looked up by each box's UniqueID. If the hierarchy has not been built, the
		// boxes are null and the stored passwords keep their previous values.
		bool result = base.PopulateDataModelFromPostData(postData);

		//Populate the Text of TextBox from post data
		if ( _oldPasswordTextBox != null )
			OldPassword = postData[_oldPasswordTextBox.UniqueID];

		//Populate the Text of TextBox from post data
		if ( _newPasswordTextBox != null )
			NewPassword = postData[_newPasswordTextBox.UniqueID];

		//Populate the Text of TextBox from post data
		if ( _confirmPasswordTextBox != null )
			ConfirmPassword = postData[_confirmPasswordTextBox.UniqueID];

		return result;
	}


	/// <summary>
	/// populate data model from data source
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected override void PopulateDataModelFromDataSource()
	{
		if (_traceSwitch.TraceVerbose)
			ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~U"+(String)GetType().ToString()+".PopulateDataModelFromDataSource() >", null);
		try
		{
			base.PopulateDataModelFromDataSource();
			// A missing Identity switches to message UI with text formatted around this control's
			// ID. That stops the form from being built.
			if (this.Identity == null)
			{
				IsMessageUI = true;
				MessageText = String.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), this.ID);
				return;
			}

		}
		finally
		{
			if (_traceSwitch.TraceVerbose)
				ManagedTrace.To(_traceSwitch.TraceVerbose, _traceCategory, "?~^"+(String)GetType().ToString()+".PopulateDataModelFromDataSource() <", null);
		}
	}

	/// <summary>
	/// change the password of specified user
	/// </summary>
	/// <param name="identity"></param>
	public void Submit(Identity identity)
	{
		// Returns silently with no event when there is no identity or it is not logged on.
		if (identity == null || !identity.IsLoggedOnAuto) return;

		try
		{
			// The UserInfo is disposed right after SetPassword. PasswordChanged fires only if
			// SetPassword returns normally.
			using (UserInfo ui = identity.EnterpriseSession.UserInfo)
			{
				ui.SetPassword(OldPassword, NewPassword);
			}
			OnPasswordChanged(EventArgs.Empty);
		}
		catch (COMException e)
		{
			OnPasswordChangeFailed(new AlraLios.Enterprise.ExceptionEventArgs(e));
		}
	}

	/// <summary>
	/// This is the server-side counterpart of the client script. It compares the Text values filled
	/// from post data when the hierarchy was built. It can only run after that build, because the
	/// validator exists only then.
	/// </summary>
	private void ChangePassword_ServerValidate(object source, ServerValidateEventArgs e)
	{
		if (_newPasswordTextBox.Text != _confirmPasswordTextBox.Text)
			e.IsValid = false;
	}

	/// <summary>
	/// handle submit Clicked event
	/// </summary>
	/// <param name="e"></param>
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected virtual void DoSubmitClicked(EventArgs e)
	{
		// Repeats the guard inside Submit, so an overriding class that calls Submit directly still
		// gets it.
		if (this.Identity == null || !this.Identity.IsLoggedOnAuto) return;
		Submit(this.Identity);
	}

	private void OnSubmitClicked(EventArgs e)
	{
		// With AutoHandleEvents on, the password change is attempted and the whole page is
		// data-bound before SubmitClicked fires. Handlers therefore run after the outcome events.
		if (AutoHandleEvents)
		{
			DoSubmitClicked(e);
			this.Page.DataBind();
		}
		if (SubmitClicked != null)
			SubmitClicked(this, e);
	}

	private void OnPasswordChanged(EventArgs e)
	{
		if (PasswordChanged != null)
			PasswordChanged(this, e);
	}
	
	private void OnPasswordChangeFailed(AlraLios.Enterprise.ExceptionEventArgs e)
	{
		if (PasswordChangeFailed != null)
			PasswordChangeFailed(this, e);
	}
	
}
}
