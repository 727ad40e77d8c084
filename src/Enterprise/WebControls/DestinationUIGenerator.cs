/*
 * Builds the ASP.NET Web Forms table rows that let a user pick and configure a delivery
 * destination for a Destination control. CreateControlHierarchy appends TableRow objects and
 * composite controls to a caller-supplied IList, in this order: the destination dropdown (with an
 * Add button and a list of chosen destinations in multiple-destination mode), the fields for the
 * selected type, the cleanup and deliver-per-user check boxes, and the submit row. It then hands
 * the list to WebUtils.CascadeControlProperties. Each input it creates is kept in a field behind
 * an internal property, so Destination can read posted values and handle the events that are wired
 * to its own methods.
 */
using System;
using System.Collections;
using System.Resources;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Enterprise;
using BOE = BusinessObjects.Enterprise.Dest;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
  /// <summary>
  /// Holds the controls of one build: each CreateControlHierarchy run overwrites the fields it
  /// touches and leaves the others as they were.
  /// </summary>
  internal class DestinationUIGenerator
  {
	  #region Const/Member variables
	  // Web Control Instance Variables
	  private DropDownList _destDropDownList = null;
	  private Name  _fileNameControl = null;
	  private EmailSubject _subjectControl = null;
	  private EmailBody _msgControl = null;
	  private TextBox _userTextBox = null;
	  private TextBox _passwordTextBox = null;
	  private TextBox _hostTextBox = null;
	  private TextBox _portTextBox = null;
	  private TextBox _accountTextBox = null;
	  private TextBox _fromTextBox = null;
	  private TextBox _toTextBox = null;
	  private TextBox _ccTextBox = null;
	  private Attachment _attachmentControl = null;
	  private DropDownList _chooseDropDownList = null;
	  private TextBox _searchTextBox = null;
	  private IButton _searchButton = null;
	  private ListBox _availableListBox = null;
	  private ListBox _selectedListBox = null;
	  private RadioButton _shortcutRadioButton = null;
	  private RadioButton _copyRadioButton = null;
	  private Name _targetNameControl = null;
	  private CheckBox _cleanupCheckBox = null;
	  private CheckBox _deliverPerUserCheckBox = null;
    private ListBox _selectedDestListBox = null;
    private Button _addDestButton = null;
    private Button _removeDestButton = null;
	  private Directory _directoryControl = null;

	  // Private Constants
	  private static Unit INPUT_CONTROL_WIDTH = Unit.Pixel(200);

	  // Internal Constants
	  public const string DUMMY_PASSWORD = "********";

	  // Internal Included String Constants
	  private const string DIR_TEXT_BOX_ID            = "Dir";

	  // Private String Constants
	  private const string USER_TEXT_BOX_ID            = "User";
	  /// <summary>
	  /// These strings become control IDs, and the RequiredFieldValidator and the port validator
	  /// find their inputs through the same strings, so an ID and its validator reference must
	  /// change together.
	  /// </summary>
	  private const string PASSWORD_TEXT_BOX_ID        = "Password";
	  private const string HOST_TEXT_BOX_ID            = "Host";
	  private const string PORT_TEXT_BOX_ID            = "Port";
	  private const string ACCOUNT_TEXT_BOX_ID         = "Account";
	  private const string FROM_TEXT_BOX_ID            = "From";
	  private const string TO_TEXT_BOX_ID              = "To";
	  private const string CC_TEXT_BOX_ID              = "CC";
	  private const string CHOOSE_DROP_DOWN_ID         = "Choose";
	  private const string SEARCH_TEXT_BOX_ID          = "SearchText";
	  private const string SEARCH_BUTTON_ID            = "Search";
	  private const string AVAILABLE_LIST_BOX_ID       = "Available";
	  private const string SELECTED_LIST_BOX_ID        = "Selected";
	  private const string ADD_BUTTON_ID               = "Add";
	  private const string ADD_ALL_BUTTON_ID           = "AddAll";
	  private const string REMOVE_BUTTON_ID            = "Remove";
	  private const string REMOVE_ALL_BUTTON_ID        = "RemoveAll";
	  private const string SEND_OPTION_GROUP_NAME      = "SendOptionGroup";
		#endregion

	  #region Properties
	  internal DropDownList DestDropDownList
	  {
		  get { return _destDropDownList; }
		  set { _destDropDownList = value; }
	  }

	  // infer the destination type from what is currently displayed in the DestDropDownList
	  internal DestinationType DestinationType
	  {
		  get
		  {
				// The dropdown is only built when more than one destination option exists, so a
				// null list means no choice was offered and the enterprise default is assumed.
				if (_destDropDownList == null)
					return DestinationType.DefaultEnterprise;

				// Item values are written by CreateDestOption as option.ToString(), which is what
				// lets Enum.Parse turn them back into the enum. The getter expects a selected
				// item: with an empty list SelectedItem is null.
				DestinationType destType = (DestinationType)System.Enum.Parse(typeof(DestinationType), _destDropDownList.SelectedItem.Value);
				return destType;
		  }
	  }

    internal ListBox SelectedDestListBox
    {
      get { return _selectedDestListBox; }
      set { _selectedDestListBox = value; }
    }

	  internal TextBox UserTextBox
	  {
		  get { return _userTextBox; }
		  set { _userTextBox = value; }
	  }

	  internal TextBox PasswordTextBox
	  {
		  get { return _passwordTextBox; }
		  set { _passwordTextBox = value; }
	  }

	  internal TextBox HostTextBox
	  {
		  get { return _hostTextBox; }
		  set { _hostTextBox = value; }
	  }

	  internal TextBox PortTextBox
	  {
		  get { return _portTextBox; }
		  set { _portTextBox = value; }
	  }

	  internal TextBox AccountTextBox
	  {
		  get { return _accountTextBox; }
		  set { _accountTextBox = value; }
	  }

	  internal TextBox FromTextBox
	  {
		  get { return _fromTextBox; }
		  set { _fromTextBox = value; }
	  }

	  internal TextBox ToTextBox
	  {
		  get { return _toTextBox; }
		  set { _toTextBox = value; }
	  }

	  internal TextBox CcTextBox
	  {
		  get { return _ccTextBox; }
		  set { _ccTextBox = value; }
	  }

	  internal Name FileNameControl
	  {
		  get { return _fileNameControl; }
		  set { _fileNameControl = value; }
	  }

	  internal EmailSubject EmailSubjectControl
	  {
		  get { return _subjectControl; }
		  set { _subjectControl = value; }
	  }

	  internal EmailBody EmailBodyControl
	  {
		  get { return _msgControl; }
		  set { _msgControl = value; }
	  }

	  internal Attachment AttachmentControl
	  {
		  get { return _attachmentControl; }
		  set { _attachmentControl = value; }
	  }

	  internal Directory DirectoryControl
	  {
		  get { return _directoryControl; }
		  set { _directoryControl = value; }
	  }

	  internal DropDownList ChooseDropDownList
	  {
		  get { return _chooseDropDownList; }
		  set { _chooseDropDownList = value; }
	  }

	  internal RecipientKind ChooseRecipientKind
	  {
		  get
		  {
				// The recipient dropdown exists only when the inbox recipient picker was built, so
				// Users is the fallback.
				if (_chooseDropDownList == null)
					return RecipientKind.Users;

				// The values parsed here are the Users and Groups enum names added in
				// GenerateChooseRecipientsSelectionUI.
				RecipientKind recipientKind = (RecipientKind)System.Enum.Parse(typeof(RecipientKind), _chooseDropDownList.SelectedItem.Value);
				return recipientKind;
		  }
	  }

	  internal TextBox SearchTextBox
	  {
		  get { return _searchTextBox; }
		  set { _searchTextBox = value; }
	  }

	  internal IButton SearchButton
	  {
		  get { return _searchButton; }
		  set { _searchButton = value; }
	  }

	  internal ListBox AvailableListBox
	  {
		  get { return _availableListBox; }
		  set { _availableListBox = value; }
	  }

	  internal ListBox SelectedListBox
	  {
		  get { return _selectedListBox; }
		  set { _selectedListBox = value; }
	  }

	  internal RadioButton ShortcutRadioButton
	  {
		  get { return _shortcutRadioButton; }
		  set { _shortcutRadioButton = value; }
	  }

	  internal RadioButton CopyRadioButton
	  {
		  get { return _copyRadioButton; }
		  set { _copyRadioButton = value; }
	  }

	  internal Name TargetNameControl
	  {
		  get { return _targetNameControl; }
		  set { _targetNameControl = value; }
	  }

	  internal CheckBox CleanupCheckBox
	  {
		  get { return _cleanupCheckBox; }
		  set { _cleanupCheckBox = value; }
	  }

	  internal CheckBox DeliverPerUserCheckBox
	  {
		  get { return _deliverPerUserCheckBox; }
		  set { _deliverPerUserCheckBox = value; }
	  }

	  internal Button AddDestButton
	  {
		  get { return _addDestButton; }
		  set { _addDestButton = value; }
	  }

	  internal Button RemoveDestButton
	  {
		  get { return _removeDestButton; }
		  set { _removeDestButton = value; }
	  }
	  #endregion

	  internal DestinationUIGenerator()
	  {
	  }

	// ///////////////////////////////////////////////////////////
	// UI Control Hierarchy Generator
	// ///////////////////////////////////////////////////////////

	// generate the control hierarchy for Destination
      internal void CreateControlHierarchy(Destination control, IList controlHierarchy)
	  {
        // The per-type fields follow control.SelectedType, not the dropdown's current item; the
        // dropdown is only set to match it further down.
        DestinationType selectedDestType = control.SelectedType;

		//-- the destination dropdown
		if (((IHasEditableDropDownList)control).SelectedDropDownListOptions.Count > 1)
		{
			// Like every row in this class, this one has a label cell followed by an input cell,
			// with an empty first cell where no label is needed, so all inputs line up in the
			// second column.
			TableRow row1 = new TableRow();
			controlHierarchy.Add(row1);

			TableCell cell1 = new TableCell();
			row1.Cells.Add(cell1);
			GenerateLabelTableCell(cell1, control.DestinationText, control.LabelAlignment);

			TableCell cell2 = new TableCell();
			row1.Cells.Add(cell2);
			GenerateDestinationSelectionUI(control, cell2);

            // In single mode the dropdown posts back on change (AutoPostBack is set in
            // GenerateDestinationSelectionUI) and switches the type right away. In multiple mode a
            // choice takes effect only through the Add button.
            if (!control.IsMultipleDestination)
				DestDropDownList.SelectedIndexChanged += new EventHandler(control.DestSelected_OnChange);

			// check which option is selected
			if (DestDropDownList.Items.Count > 0)
			{
                // ListItemCollection.IndexOf compares items by text and value, so a freshly built
                // item for the selected type finds its twin. If the type is not among the allowed
                // options, or was left out of the list because it is already chosen, index 0 is
                // used. For example, with options DefaultEnterprise and SpecificEmail and a
                // selected SpecificFtp, the first item is shown.
                int index = DestDropDownList.Items.IndexOf(CreateDestOption(control, selectedDestType));
                if (!((IHasEditableDropDownList)control).SelectedDropDownListOptions.Contains(selectedDestType) || index < 0)
                    index = 0;

				DestDropDownList.SelectedIndex = index;
			}

            // Multiple-destination mode adds an Add button next to the dropdown and a second row
            // listing the destinations already chosen.
            if (control.IsMultipleDestination)
            {
			  AddDestButton = new Button();
              AddDestButton.Text = control.GetLocalizedString("IDS_ADD");
              AddDestButton.Click += new EventHandler(control.AddDestButton_Click);
              cell2.Controls.Add(AddDestButton);

              // generate "selected destination" listbox
              TableRow destinationListRow = new TableRow();
              controlHierarchy.Add(destinationListRow);

              destinationListRow.Cells.Add( new TableCell() );

              TableCell destinationListCell = new TableCell();
              destinationListRow.Cells.Add(destinationListCell);

              // A result of -1 means the current type is not in the chosen list, and the list box
              // is then left with no selection.
              int selectedIndex = GenerateDestinationSelectionListUI(control, destinationListCell, selectedDestType);
              if (selectedIndex >= 0)
                SelectedDestListBox.SelectedIndex = selectedIndex;
              // The chosen-list box posts back on change (AutoPostBack in
              // GenerateDestinationSelectionListUI) and uses the same handler as the single-mode
              // dropdown.
              SelectedDestListBox.SelectedIndexChanged += new EventHandler(control.DestSelected_OnChange);
              RemoveDestButton = new Button();
              RemoveDestButton.Text = control.GetLocalizedString("IDS_REMOVE");
              RemoveDestButton.Click += new EventHandler(control.RemoveDestButton_Click);
              // Remove skips page validation, so a destination can be removed even while required
              // fields such as host or To are empty. The Add button keeps the default and
              // validates.
              RemoveDestButton.CausesValidation = false;
              destinationListCell.Controls.Add(RemoveDestButton);
            }
		}

		// The casts in the switch expect DestinationControlOption to be the option class for the
		// selected type; a mismatch throws InvalidCastException.
		DestinationControlOption destControlOption = control.DestinationControlOption;

		// Default types and DefaultEnterprise match no case and add no fields of their own.
		switch (selectedDestType)
		{
			case DestinationType.SpecificInbox:
				CreateControlHierarchyForInbox(control, controlHierarchy, (ManagedControlOption) destControlOption);
                break;

			case DestinationType.SpecificFile:
				CreateControlHierarchyForDiskUnmanaged(control, controlHierarchy, (DiskUnmanagedControlOption) destControlOption);                    
				break;

			case DestinationType.SpecificFtp:
				CreateControlHierarchyForFtp(control, controlHierarchy, (FtpControlOption) destControlOption);
				break;

			case DestinationType.SpecificEmail:
				CreateControlHierarchyForSmtp(control, controlHierarchy, (SmtpControlOption) destControlOption);
                break;
		}

		// add 'cleanup' option
        if ( control.ShowCleanup && control.DefaultDestinationType != DestinationType.DefaultEnterprise )
            GenerateCleanupCheckBoxUI(control, controlHierarchy, (selectedDestType != DestinationType.DefaultEnterprise));

        // add 'Deliver per user' option
        if (control.ShowDeliverPerUser && control.DefaultDestinationType != DestinationType.DefaultEnterprise) 
            GenerateDeliverPerUserCheckBoxUI(control, controlHierarchy);



		// create submit Button
		if (control.SubmitButton.Visible)
		{
			// The submit row is only added when the submit button is visible; its label cell stays
			// empty so the button sits in the input column.
			TableRow actionRow = new TableRow();
			TableCell blankTableCell = new TableCell();
			TableCell actionTableCell = new TableCell();
			actionRow.Cells.Add(blankTableCell);
			actionRow.Cells.Add(actionTableCell);
			controlHierarchy.Add(actionRow);

			ActionUIGenerator.GenerateActionUI(control.SubmitButton, actionTableCell);
		}

		// cascade Viewer's properties to this child UI Generator
		WebUtils.CascadeControlProperties(control, controlHierarchy);
	  }

	  // create an new Infobox destination object and add it to the ControlHierarchy List
	  internal void CreateControlHierarchyForInbox(Destination control, IList controlHierarchy, ManagedControlOption inboxControlOption)
	  {
		  // One row and cell variable is reused for every row. The recipient picker is built only
		  // when ShowRecipients is set, but the target name and the two send-option rows are
		  // always added.
		  TableRow row;
          TableCell cell;

          // This width is shared by the four arrow buttons between the two recipient list boxes.
          Unit buttonWidth = Unit.Pixel(30);

          // create Recipients Selection UI
          if (control.Inbox.ShowRecipients)
          {
              // add 'select recipients' dropdown to the PlaceHolder
              row = new TableRow();
              controlHierarchy.Add(row);

              // 'Choose Group/Users" RadioButton
              cell = new TableCell();
              row.Cells.Add(cell);
              GenerateLabelTableCell(cell, control.Inbox.ChooseRecipientsText, control.LabelAlignment);

              cell = new TableCell();
              row.Cells.Add(cell);
              GenerateChooseRecipientsSelectionUI(control, cell, inboxControlOption.RecipientKind);

              ChooseDropDownList.Style.Add("margin-top", "2px");

              // generate the search textbox row
              row = new TableRow();
              controlHierarchy.Add(row);

              cell = new TableCell();
              row.Cells.Add(cell);
              GenerateLabelTableCell(cell, control.Inbox.SearchText, control.LabelAlignment);

              cell = new TableCell();
              row.Cells.Add(cell);
              // The search box is optional, so no RequiredFieldValidator is attached and an empty
              // search can be posted.
              SearchTextBox = GenerateTextBoxTableCell(cell, SEARCH_TEXT_BOX_ID, inboxControlOption.SearchText, true, null);

              SearchTextBox.Style.Add("margin-right", "2px");

              // create Button to fire Search
              SearchButton = WebUtils.CreateButton(control.Inbox.SearchButton, SEARCH_BUTTON_ID);
              SearchButton.Click += new EventHandler(control.SearchButton_Click);
              cell.Controls.Add((Control) SearchButton);

              // need to show warning?
              if (inboxControlOption.EffectiveTooManyAvailable)
              {
                  // The warning row appears only when the option reports too many available
                  // recipients and the text is not empty after trimming, so whitespace-only text
                  // hides it.
                  string warningText = control.Inbox.TooManyAvailableText.Trim();

                  if (warningText.Length > 0)
                  {
                      row = new TableRow();
                      controlHierarchy.Add(row);

                      row.Cells.Add(new TableCell());

                      cell = new TableCell();
                      row.Cells.Add(cell);

                      // The warning is always left-aligned, whatever LabelAlignment says, and is
                      // styled red and bold on the cell.
                      GenerateLabelTableCell(cell, warningText, HorizontalAlign.Left);
                      cell.ForeColor = Color.Red;
                      cell.ControlStyle.Font.Bold = true;
                  }
              }

              // create the Infobox selection UI
              row = new TableRow();
              controlHierarchy.Add(row);
              row.Cells.Add(new TableCell());
              cell = new TableCell();
              row.Cells.Add(cell);

              // A nested table lays out the picker. Row one holds the headers Available, blank and
              // Selected. Row two holds the Available list, the Add button and the Selected list.
              // Three more rows hold AddAll, Remove and RemoveAll in the middle column.
              Table destListTable = new Table();
              cell.Controls.Add(destListTable);

              row = new TableRow();
              destListTable.Rows.Add(row);

              // create and populate the Available group header label
              cell = new TableCell();
              row.Cells.Add(cell);

              GenerateLabelTableCell(cell, control.Inbox.AvailableRecipientsText, HorizontalAlign.Left);

              row.Cells.Add(new TableCell());

              // create the Existing group header label
              cell = new TableCell();
              row.Cells.Add(cell);

              GenerateLabelTableCell(cell, control.Inbox.SelectedRecipientsText, HorizontalAlign.Left);

              // create new table row
              TableRow controlRow = new TableRow();
              destListTable.Rows.Add(controlRow);

              // create the table cell for the Available ListBox
              row = controlRow;
              cell = new TableCell();
              // RowSpan 4 matches the four button rows (controlRow plus the three rows added below
              // it), so both lists stand beside all four buttons.
              cell.RowSpan = 4;
              row.Cells.Add(cell);

              // create and populate the Available ListBox
              AvailableListBox = new ListBox();
              cell.Controls.Add(AvailableListBox);

              AvailableListBox.ID = AVAILABLE_LIST_BOX_ID;
              AvailableListBox.Width = INPUT_CONTROL_WIDTH;
              // Multiple selection lets one click of the arrow buttons move several recipients at
              // once.
              AvailableListBox.SelectionMode = ListSelectionMode.Multiple;
              AvailableListBox.Rows = 8;

              WebUtils.BindListControl(AvailableListBox, inboxControlOption.EffectiveAvailable, true, true);

              // create Add Button
              row = controlRow;
              cell = new TableCell();
              row.Cells.Add(cell);

              // create the Add Button
              IButton addButton = WebUtils.CreateButton(ButtonType.Button, ">", null, ADD_BUTTON_ID);
              addButton.ToolTip = control.GetLocalizedString("IDS_SELECT_RECIPIENTS");
              addButton.Click += new EventHandler(control.AddButton_Click);
              // Add and AddAll are disabled when there is nothing to add. Remove and RemoveAll
              // below are disabled in the same way when nothing is selected.
              addButton.Enabled = inboxControlOption.EffectiveAvailable.Count > 0;
              addButton.Width = buttonWidth;
              cell.Controls.Add((Control) addButton);

              // create new table row for the 'Add All' button
              row = new TableRow();
              destListTable.Rows.Add(row);

              // create the Add All Button
              cell = new TableCell();
              row.Cells.Add(cell);

              IButton addAllButton = WebUtils.CreateButton(ButtonType.Button, ">>", null, ADD_ALL_BUTTON_ID);
              addAllButton.ToolTip = control.GetLocalizedString("IDS_SELECT_RECIPIENTS_ALL");
              addAllButton.Click += new EventHandler(control.AddAllButton_Click);
              addAllButton.Enabled = inboxControlOption.EffectiveAvailable.Count > 0;
              addAllButton.Width = buttonWidth;
              cell.Controls.Add((Control) addAllButton);

              // create new table row for the Remove Button(s)
              row = new TableRow();
              destListTable.Rows.Add(row);

              // create the Remove Button
              cell = new TableCell();
              row.Cells.Add(cell);

              IButton removeButton = WebUtils.CreateButton(ButtonType.Button, "<", null, REMOVE_BUTTON_ID);
              removeButton.ToolTip = control.GetLocalizedString("IDS_DESELECT_RECIPIENTS");
              removeButton.Click += new EventHandler(control.RemoveButton_Click);
              removeButton.Enabled = inboxControlOption.EffectiveSelected.Count > 0;
              removeButton.Width = buttonWidth;
              cell.Controls.Add((Control) removeButton);

              // create new table row for the Remove All Button
              row = new TableRow();
              destListTable.Rows.Add(row);

              // create the Remove All Button
              cell = new TableCell();
              row.Cells.Add(cell);

              IButton removeAllButton = WebUtils.CreateButton(ButtonType.Button, "<<", null, REMOVE_ALL_BUTTON_ID);
              removeAllButton.ToolTip = control.GetLocalizedString("IDS_DESELECT_RECIPIENTS_ALL");
              removeAllButton.Click += new EventHandler(control.RemoveAllButton_Click);
              removeAllButton.Enabled = inboxControlOption.EffectiveSelected.Count > 0;
              removeAllButton.Width = buttonWidth;
              cell.Controls.Add((Control) removeAllButton);

              // create the table cell for the Selected ListBox
              row = controlRow;
              cell = new TableCell();
              cell.RowSpan = 4;
              row.Cells.Add(cell);

              // create and populate the Selected ListBox
              SelectedListBox = new ListBox();
              cell.Controls.Add(SelectedListBox);

              SelectedListBox.ID = SELECTED_LIST_BOX_ID;
              SelectedListBox.Width = INPUT_CONTROL_WIDTH;
              SelectedListBox.SelectionMode = ListSelectionMode.Multiple;
              SelectedListBox.Rows = 8;

              WebUtils.BindListControl(SelectedListBox, inboxControlOption.EffectiveSelected, true, true);
          }

		  // create 'Target Name' string
		  TargetNameControl = new Name(control);
		  TargetNameControl.NameLabelText = control.Inbox.TargetNameText;
		  TargetNameControl.LabelAlignment = control.LabelAlignment;
		  // The target name comes from the stored option, so a postback shows the last value the
		  // option held.
		  TargetNameControl.SpecificName = inboxControlOption.TargetName;
		  controlHierarchy.Add(TargetNameControl);

		  row = new TableRow();
		  controlHierarchy.Add(row);

		  cell = new TableCell();
		  row.Cells.Add(cell);
		  GenerateLabelTableCell(cell, control.Inbox.SendOptionText, control.LabelAlignment);

		  cell = new TableCell();
		  row.Cells.Add(cell);

		  // Shortcut radio button
		  ShortcutRadioButton = new RadioButton();
		  // Shortcut and Copy share a group name, so the browser allows only one of them to be
		  // checked; Shortcut stands for any option but Copy, so the group always posts a value.
		  ShortcutRadioButton.GroupName = SEND_OPTION_GROUP_NAME;
		  ShortcutRadioButton.Text = control.GetLocalizedString("IDS_SHORTCUT");
		  // Every send option other than Copy counts as a shortcut here. Checked is set from the
		  // option on each build, so the radio buttons always reflect the stored value.
		  ShortcutRadioButton.Checked = inboxControlOption.SendOption != BOE.CeManagedSendOption.Copy;
		  ShortcutRadioButton.CheckedChanged += new EventHandler(control.ShortcutRadioButton_CheckChanged);
		  cell.Controls.Add(ShortcutRadioButton);

		  row = new TableRow();
		  controlHierarchy.Add(row);
		  row.Cells.Add(new TableCell());

		  cell = new TableCell();
		  row.Cells.Add(cell);

		  // Copy radio button
		  CopyRadioButton = new RadioButton();
		  CopyRadioButton.GroupName = SEND_OPTION_GROUP_NAME;
		  CopyRadioButton.Text = control.GetLocalizedString("IDS_COPY");
		  // Copy is checked only for an exact Copy send option, so exactly one of the two radio
		  // buttons starts checked.
		  CopyRadioButton.Checked = inboxControlOption.SendOption == BOE.CeManagedSendOption.Copy;
		  CopyRadioButton.CheckedChanged += new EventHandler(control.CopyRadioButton_CheckChanged);
		  cell.Controls.Add(CopyRadioButton);
	  }

    /// <summary>
    /// The local file form has a directory, a file name, and optional user name and password
    /// fields, each on its own row.
    /// </summary>
    internal void CreateControlHierarchyForDiskUnmanaged(Destination control, IList controlHierarchy, DiskUnmanagedControlOption diskUnmanagedControlOption)
      {
          DirectoryControl = new Directory(control);
          DirectoryControl.ShowPlaceholders = control.File.ShowDirectoryPlaceholders;
          DirectoryControl.DirectoryLabelText = control.File.DirectoryText;
          DirectoryControl.LabelAlignment = control.LabelAlignment;
          DirectoryControl.DirectoryValue = diskUnmanagedControlOption.Directory;
          // Only this file branch sets an ErrorMessage on the directory control; the FTP directory
          // below sets none.
          DirectoryControl.ErrorMessage = control.GetLocalizedString("IDS_ERROR_FILL_IN_DIRECTORY");
          controlHierarchy.Add(DirectoryControl);

          // create 'FileName' string
          FileNameControl = new Name(control);
          FileNameControl.NameLabelText = control.File.FileNameText;
          FileNameControl.LabelAlignment = control.LabelAlignment;
          FileNameControl.SpecificName = diskUnmanagedControlOption.FileName;
          controlHierarchy.Add(FileNameControl);

          //UserName
          TableRow userNameRow = new TableRow();
          controlHierarchy.Add(userNameRow);

          TableCell userNameLabelCell = new TableCell();
          userNameRow.Cells.Add(userNameLabelCell);
          GenerateLabelTableCell(userNameLabelCell, control.File.UserNameText, control.LabelAlignment);

          TableCell userNameTextCell = new TableCell();
          userNameRow.Cells.Add(userNameTextCell);
          this.UserTextBox = GenerateTextBoxTableCell(userNameTextCell, USER_TEXT_BOX_ID, diskUnmanagedControlOption.UserName, true, null);

          // Password
          TableRow passwordRow = new TableRow();
          controlHierarchy.Add(passwordRow);

          TableCell passwordLabelCell = new TableCell();
          passwordRow.Cells.Add(passwordLabelCell);
          GenerateLabelTableCell(passwordLabelCell, control.File.PasswordText, control.LabelAlignment);

          TableCell passwordTextCell = new TableCell();
          passwordRow.Cells.Add(passwordTextCell);
          // A Password-mode TextBox does not render its Text. When a password is stored, the mask
          // is written into the value attribute instead, so the field looks filled without sending
          // the stored password to the browser.
          PasswordTextBox = GenerateTextBoxTableCell(passwordTextCell, PASSWORD_TEXT_BOX_ID, diskUnmanagedControlOption.Password, true, null);
          PasswordTextBox.TextMode = TextBoxMode.Password;
          if (diskUnmanagedControlOption.Password != String.Empty)
            PasswordTextBox.Attributes.Add("value", DUMMY_PASSWORD);
      }

      /// <summary>
      /// The FTP form has a required host, a validated port, optional user, password and account
      /// fields, then directory and file name controls. Rows appear in that order.
      /// </summary>
      internal void CreateControlHierarchyForFtp(Destination control, IList controlHierarchy, FtpControlOption ftpControlOption)
	  {
		  TableRow hostRow = new TableRow();
		  controlHierarchy.Add(hostRow);

		  TableCell hostLabelCell = new TableCell();
		  hostRow.Cells.Add(hostLabelCell);
		  GenerateLabelTableCell(hostLabelCell, control.FTP.HostText, control.LabelAlignment);

		  TableCell hostTextCell = new TableCell();
		  hostRow.Cells.Add(hostTextCell);
		  // Passing false with a message attaches a RequiredFieldValidator, so the page will not
		  // validate while the host is empty.
		  HostTextBox = GenerateTextBoxTableCell(hostTextCell, HOST_TEXT_BOX_ID, ftpControlOption.Host, false, control.GetLocalizedString("IDS_ERROR_FILL_IN_HOST"));

		  TableRow portRow = new TableRow();
		  controlHierarchy.Add(portRow);

		  TableCell portLabelCell = new TableCell();
		  portRow.Cells.Add(portLabelCell);
		  GenerateLabelTableCell(portLabelCell, control.FTP.PortText, control.LabelAlignment);

		  TableCell portTextCell = new TableCell();
		  portRow.Cells.Add(portTextCell);
		  // The port cell builds its own TextBox and range validator and stores it in PortTextBox
		  // directly, instead of returning it.
		  GeneratePortTableCell(control, portTextCell, ftpControlOption.Port);

		  TableRow userNameRow = new TableRow();
		  controlHierarchy.Add(userNameRow);

		  TableCell userNameLabelCell = new TableCell();
		  userNameRow.Cells.Add(userNameLabelCell);
		  GenerateLabelTableCell(userNameLabelCell, control.FTP.UserNameText, control.LabelAlignment);

		  TableCell userNameTextCell = new TableCell();
		  userNameRow.Cells.Add(userNameTextCell);
		  this.UserTextBox = GenerateTextBoxTableCell(userNameTextCell, USER_TEXT_BOX_ID, ftpControlOption.UserName, true, null);

		  TableRow passwordRow = new TableRow();
		  controlHierarchy.Add(passwordRow);

		  TableCell passwordLabelCell = new TableCell();
		  passwordRow.Cells.Add(passwordLabelCell);
		  GenerateLabelTableCell(passwordLabelCell, control.FTP.PasswordText, control.LabelAlignment);

		  TableCell passwordTextCell = new TableCell();
		  passwordRow.Cells.Add(passwordTextCell);
		  PasswordTextBox = GenerateTextBoxTableCell(passwordTextCell, PASSWORD_TEXT_BOX_ID, ftpControlOption.Password, true, null);
          PasswordTextBox.TextMode = TextBoxMode.Password;
          // Same masking as the file branch: a non-empty stored FTP password shows as
          // DUMMY_PASSWORD and never as its real value.
          if (ftpControlOption.Password != String.Empty) PasswordTextBox.Attributes.Add("value", DUMMY_PASSWORD);

		  TableRow accountRow = new TableRow();
		  controlHierarchy.Add(accountRow);

		  TableCell accountLabelCell = new TableCell();
		  accountRow.Cells.Add(accountLabelCell);
		  GenerateLabelTableCell(accountLabelCell, control.FTP.AccountText, control.LabelAlignment);

		  TableCell accountTextCell = new TableCell();
		  accountRow.Cells.Add(accountTextCell);
		  AccountTextBox = GenerateTextBoxTableCell(accountTextCell, ACCOUNT_TEXT_BOX_ID, ftpControlOption.Account, true, null);

		  // create new Directory object
		  DirectoryControl = new Directory(control);
		  DirectoryControl.ShowPlaceholders = control.FTP.ShowDirectoryPlaceholders;
		  DirectoryControl.DirectoryLabelText = control.FTP.DirectoryText;
		  DirectoryControl.LabelAlignment = control.LabelAlignment;
		  DirectoryControl.DirectoryValue = ftpControlOption.Directory;
		  controlHierarchy.Add(DirectoryControl);

		  // create new FileName object
		  FileNameControl = new Name(control);
		  FileNameControl.NameLabelText = control.FTP.FileNameText;
		  FileNameControl.LabelAlignment = control.LabelAlignment;
		  FileNameControl.SpecificName = ftpControlOption.FileName;
		  controlHierarchy.Add(FileNameControl);
	  }

	  internal void CreateControlHierarchyForSmtp(Destination control, IList controlHierarchy, SmtpControlOption smtpControlOption)
	  {
		  // pull the following options from Destination if there is no previous assigned values
		  string toString = smtpControlOption.To != "" ? smtpControlOption.To : control.Email.DefaultTo;
		  // An empty stored To or Subject falls back to the Email defaults. For example, a stored
		  // To of "" shows Email.DefaultTo, while any non-empty stored value wins. From, CC and
		  // Message have no such fallback.
		  string subject = smtpControlOption.Subject != "" ? smtpControlOption.Subject : control.Email.DefaultSubject;

		  // From string
		  TableRow fromRow = new TableRow();
		  controlHierarchy.Add(fromRow);

		  TableCell fromLabelCell = new TableCell();
		  fromRow.Cells.Add(fromLabelCell);
		  GenerateLabelTableCell(fromLabelCell, control.Email.FromText, control.LabelAlignment);

		  TableCell fromTextCell = new TableCell();
		  fromRow.Cells.Add(fromTextCell);
		  // From and To are required fields with their own localized messages, and CC is optional.
		  FromTextBox = GenerateTextBoxTableCell(fromTextCell, FROM_TEXT_BOX_ID, smtpControlOption.From, false, control.GetLocalizedString("IDS_ERROR_FILL_IN_FROM"));

		  TableRow toRow = new TableRow();
		  controlHierarchy.Add(toRow);

		  TableCell toLabelCell = new TableCell();
		  toRow.Cells.Add(toLabelCell);
		  GenerateLabelTableCell(toLabelCell, control.Email.ToText, control.LabelAlignment);

		  TableCell toTextCell = new TableCell();
		  toRow.Cells.Add(toTextCell);
		  ToTextBox = GenerateTextBoxTableCell(toTextCell, TO_TEXT_BOX_ID, toString, false, control.GetLocalizedString("IDS_ERROR_FILL_IN_TO"));

		  TableRow ccRow = new TableRow();
		  controlHierarchy.Add(ccRow);

		  TableCell ccLabelCell = new TableCell();
		  ccRow.Controls.Add(ccLabelCell);
		  GenerateLabelTableCell(ccLabelCell, control.Email.CCText, control.LabelAlignment);

		  TableCell ccTextCell = new TableCell();
		  ccRow.Controls.Add(ccTextCell);
		  CcTextBox = GenerateTextBoxTableCell(ccTextCell, CC_TEXT_BOX_ID, smtpControlOption.CC, true, null);

		  // create new Subject object
		  EmailSubjectControl = new EmailSubject(control);
		  EmailSubjectControl.SubjectLabelText = control.Email.SubjectText;
		  EmailSubjectControl.LabelAlignment = control.LabelAlignment;
		  // The subject shown is the value resolved above, so it may be the default subject rather
		  // than the stored one.
		  EmailSubjectControl.Subject = subject;
		  controlHierarchy.Add(EmailSubjectControl);

		  // create new Message object
		  EmailBodyControl = new EmailBody(control);
		  EmailBodyControl.MessageLabelText = control.Email.MessageText;
		  EmailBodyControl.LabelAlignment = control.LabelAlignment;
		  EmailBodyControl.Message = smtpControlOption.Message;
		  controlHierarchy.Add(EmailBodyControl);

		  // create new Attachment object
		  AttachmentControl = new Attachment(control);
		  AttachmentControl.AttachmentLabelText = control.Email.AttachmentText;
		  AttachmentControl.LabelAlignment = control.LabelAlignment;
		  AttachmentControl.HasAttachment = smtpControlOption.Attachment;
		  AttachmentControl.SpecificFileName = smtpControlOption.FileName;
		  // The attachment control is always added to the hierarchy and keeps its values.
		  // ShowSmtpAttachments only decides whether it is rendered.
		  AttachmentControl.Visible = control.ShowSmtpAttachments;
		  controlHierarchy.Add(AttachmentControl);
	  }

		#region Helper methods
		private void GenerateLabelTableCell(TableCell cell, string labelText, HorizontalAlign horizontalAlignment)
		{
			Label label = new Label();
			// The label text is HTML-encoded before the raw &nbsp; entity is appended. Label text
			// like "A<B" renders as A<B followed by a space, while the entity still works as
			// markup.
			label.Text = HttpUtility.HtmlEncode(labelText) + "&nbsp;";
			cell.HorizontalAlign = horizontalAlignment;
			cell.Controls.Add(label);
		}

		private TextBox GenerateTextBoxTableCell(TableCell cell, string controlID, string text, bool isOptional, string errorMsg)
		{
			// Builds an input of INPUT_CONTROL_WIDTH in the cell and returns it so the caller can
			// store it in a field.
			TextBox textBox = new TextBox();
			textBox.ID = controlID;
			textBox.Text = text;
			textBox.Width = INPUT_CONTROL_WIDTH;
			cell.Controls.Add(textBox);

			if (isOptional)
				return textBox;

			// The validator finds its input by ID, so the ID must be unique in the naming
			// container. The "*" shows inline next to the field, while ErrorMessage feeds any
			// validation summary.
			RequiredFieldValidator validator = new RequiredFieldValidator();
			validator.ControlToValidate = controlID;
			validator.Display = ValidatorDisplay.Dynamic;
			validator.Text = "*";
			validator.ErrorMessage = errorMsg;
			cell.Controls.Add(validator);
			return textBox;
		}

		private ListItem CreateDestOption(Destination control, DestinationType option)
		{
			string labelTextResourceName = null;

			// The value of the ListItem is always option.ToString(), whichever label is used, so
			// the DestinationType getter can parse it back. Only the text depends on the case.
			switch (option)
			{
				case DestinationType.DefaultInbox:
					labelTextResourceName = "IDS_DEFAULT_INBOX";
					break;
				case DestinationType.DefaultFile:
					labelTextResourceName = "IDS_DEFAULT_FILE_LOCATION";
					break;
				case DestinationType.DefaultFtp:
					labelTextResourceName = "IDS_DEFAULT_FTP_SERVER";
					break;
				case DestinationType.DefaultEmail:
					labelTextResourceName = "IDS_DEFAULT_EMAIL_RECIPIENTS";
					break;
				case DestinationType.SpecificInbox:
					labelTextResourceName = "IDS_INBOX";
					break;
				case DestinationType.SpecificFile:
					labelTextResourceName = "IDS_DISK_UNMANAGED";
					break;
				case DestinationType.SpecificFtp:
					labelTextResourceName = "IDS_FTP";
					break;
				case DestinationType.SpecificEmail:
					labelTextResourceName = "IDS_SMTP";
					break;
				default:
				case DestinationType.DefaultEnterprise:
					// DefaultEnterprise and any value not listed take their label from
					// control.DefaultDestinationText without a resource lookup.
					return new ListItem(control.DefaultDestinationText, option.ToString());
			}

			string labelText = control.GetLocalizedString(labelTextResourceName);
			return new ListItem(labelText, option.ToString());
		}

		private void GenerateDestinationSelectionUI(Destination control, TableCell cell)
		{
			// The list is rebuilt from the allowed options on every call, so items and the
			// selection do not depend on a previous build.
			DestDropDownList = new DropDownList();

			// populate dropdown based on the options set in viewer
            if (!control.IsMultipleDestination)
                DestDropDownList.AutoPostBack = true;

            Boolean isSelected = false;

            foreach (DestinationType option in ((IHasEditableDropDownList)control).SelectedDropDownListOptions)
            {
                isSelected = false;
                int index = (int)option;
                // An enum value above 4 is reduced by 4 to get its slot in
                // MultipleDestinationsSelected. Value 6 and value 2 both read slot 2, and values
                // up to 4 use their own number. That array needs an entry for every slot reached,
                // even in single mode.
                if (index > 4)
                    index = index - 4;
              
                isSelected = control.MultipleDestinationsSelected[index];


                // In single mode every allowed option is listed. In multiple mode options whose
                // slot is already chosen are left out, so one destination cannot be added twice.
                if (!control.IsMultipleDestination || (control.IsMultipleDestination && !isSelected))
                {
                    ListItem destOption = CreateDestOption(control, option);
                    DestDropDownList.Items.Add(destOption);
                }
            }

			// add to Destination object
			cell.Controls.Add(DestDropDownList);
		}

        private int GenerateDestinationSelectionListUI(Destination control, TableCell cell, DestinationType destType)
        {
          int selectedIndex = -1;
          // Only the multiple-destination path builds SelectedDestListBox; otherwise it is left
          // untouched and -1 is returned.
          if (!control.IsMultipleDestination) // current assumptions: we have not specified next destination seletions
            return selectedIndex;

          #region multidestinations is true
          SelectedDestListBox = new ListBox();
          SelectedDestListBox.AutoPostBack = true;

          int currentListIndex = -1;
          Boolean isSelected = false;

          foreach (DestinationType option in ((IHasEditableDropDownList)control).SelectedDropDownListOptions)
          {
            isSelected = false;
            int index = (int)option;
            // Both options that share a slot are tested. The one above 4 counts only when the slot
            // is chosen without UseServerDefault, and the one at or below 4 only when
            // UseServerDefault is set. A chosen slot therefore shows up once, in whichever form
            // matches its flag.
            if (index > 4) // Decode if it is original destination or the next destination
            {
              index = index - 4;
              isSelected = control.MultipleDestinationsSelected[index] && !control.MultipleDestinations[index].UseServerDefault;
            } else{
              isSelected = control.MultipleDestinationsSelected[index] && control.MultipleDestinations[index].UseServerDefault;
            }

            if (control.IsMultipleDestination)
            {
              if (isSelected)
              {
                ListItem destOption = CreateDestOption(control, option);
                SelectedDestListBox.Items.Add(destOption);
                // currentListIndex counts only the items actually added. If destType is the third
                // item added, selectedIndex becomes 2 whatever its place in the options.
                currentListIndex++;
                if (option == destType)
                  selectedIndex = currentListIndex;
              }
            }
          }

          // add to Destination object
          cell.Controls.Add(SelectedDestListBox);
          return selectedIndex;
          #endregion

        }

		private void GeneratePortTableCell(Destination control, TableCell cell, string text)
		{
			PortTextBox = new TextBox();
			// The validator is tied to this input by PORT_TEXT_BOX_ID, and the box is narrower (50
			// pixels) than the 200-pixel inputs used elsewhere.
			PortTextBox.ID = PORT_TEXT_BOX_ID;
			PortTextBox.Text = text;
			PortTextBox.Width = Unit.Pixel(50);
			cell.Controls.Add(PortTextBox);

			// The validator is set up as an integer check with an exclusive minimum of "0" and no
			// maximum. No RequiredFieldValidator is added for the port.
			SpecificRangeValidator validator = new SpecificRangeValidator();
			validator.ControlToValidate = PORT_TEXT_BOX_ID;
			validator.Display = ValidatorDisplay.Dynamic;
			validator.Text = "*";
			validator.ErrorMessage = control.GetLocalizedString("IDS_ERROR_INVALID_PORT");
			validator.MinimumValue = "0";
			validator.IncludeMinimumValue = false;
			validator.HasMinimumValue = true;
			validator.HasMaximumValue = false;
			validator.Type = ValidationDataType.Integer;
			cell.Controls.Add(validator);
		}

		private void GenerateChooseRecipientsSelectionUI(Destination control, TableCell cell, RecipientKind recipientKind)
		{
			ChooseDropDownList = new DropDownList();
			// A change of recipient kind posts back right away and is handled by
			// ChooseDropDownList_SelectedIndexChanged.
			ChooseDropDownList.AutoPostBack = true;
			ChooseDropDownList.SelectedIndexChanged += new EventHandler(control.ChooseDropDownList_SelectedIndexChanged);

			string labelText = control.GetLocalizedString("IDS_USERS");
			// Item values are the RecipientKind enum names, which is what the ChooseRecipientKind
			// getter parses.
			ChooseDropDownList.Items.Add(new ListItem(labelText, RecipientKind.Users.ToString()));
			labelText = control.GetLocalizedString("IDS_GROUPS");
			ChooseDropDownList.Items.Add(new ListItem(labelText, RecipientKind.Groups.ToString()));

			// select the current Recipient Kind to display the right   
			WebUtils.SelectListControlItem(ChooseDropDownList, recipientKind.ToString());

			cell.Controls.Add(ChooseDropDownList);
		}

		private void GenerateCleanupCheckBoxUI(Destination control, IList controlHierarchy, bool visible)
		{
			// The caller adds this row only when ShowCleanup is set and the default type is not
			// DefaultEnterprise. Passing visible false keeps the check box and its Checked value
			// in the tree but does not render it; this happens while DefaultEnterprise is
			// selected.
			TableRow row = new TableRow();
			controlHierarchy.Add(row);

			row.Cells.Add(new TableCell());
			TableCell cell = new TableCell();
			row.Cells.Add(cell);

			CleanupCheckBox = new CheckBox();
			CleanupCheckBox.Text = control.GetLocalizedString("IDS_CLEANUP");
			CleanupCheckBox.Visible = visible;
			CleanupCheckBox.Checked = control.Cleanup;
			cell.Controls.Add(CleanupCheckBox);
		}

		private void GenerateDeliverPerUserCheckBoxUI(Destination control, IList controlHierarchy)
		{
			  TableRow row = new TableRow();
			  controlHierarchy.Add(row);

			  row.Cells.Add(new TableCell());
			  TableCell cell = new TableCell();
			  row.Cells.Add(cell);

			  DeliverPerUserCheckBox = new CheckBox();
			  DeliverPerUserCheckBox.Text = control.GetLocalizedString("IDS_DELIVERPERUSER");
			  DeliverPerUserCheckBox.Visible = true;
              // The starting state comes from the current control option, not from a property on
              // Destination, so it follows whichever type option is active. The check box is
              // always visible once built.
              DeliverPerUserCheckBox.Checked = (control.DestinationControlOption.DeliverPerUser);
			  cell.Controls.Add(DeliverPerUserCheckBox);
		}
		#endregion
  }
}
