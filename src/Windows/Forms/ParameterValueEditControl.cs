/*
 * Provides a one-row editor for a single parameter value that switches between a text box, a
 * drop-down list and a calendar button, depending on the field's settings. A container calls
 * StartAddMode to show a read-only placeholder, or Start to build the editor for the current
 * ParameterValue; a click or Enter on the placeholder reaches Start through
 * CreateParameterValueEditControl and raises Added. ValidateAndUpdateValue later reads the active
 * editor, checks the value against ParameterFieldInfo and writes a discrete value back. The
 * _starting flag is held during programmatic changes so the focus, text and click handlers ignore
 * the events those changes fire. Cases the panel cannot edit go out through the ShowAdvancedDialog
 * event.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Summary description for ParameterValueEditControl.
	/// </summary>
	internal class ParameterValueEditControl : System.Windows.Forms.UserControl
	{
		// so that ArrayList items will show a custom display message
		private readonly object _clickForMoreItemsValue = new object();

		/// <summary>
		/// The value being edited; null while the control is in add mode or has no value yet.
		/// </summary>
		private AlraLios.Shared.ParameterValue _parameterValue;
		/// <summary>
		/// Snapshot taken by Start, so a selection of the "more items" entry can be rolled back to
		/// what was chosen before.
		/// </summary>
		private AlraLios.Shared.ParameterValue _parameterValueOld;
		private ParameterFieldInfo _parameterFieldInfo;

		// Image ids
		private static System.Drawing.Icon   WARNINGICON = null;
		/// <summary>
		/// Images are static and shared by every instance; InitializeComponent2 loads all three
		/// together, keyed only on WARNINGICON being null.
		/// </summary>
		private static System.Drawing.Image  CALENDARPIC = null;
		private static System.Drawing.Image  ADVPARAMDLGPIC = null;

		// current control that is being edited
		private System.Windows.Forms.Control _currentEditControl;

		private LocaleManager localeManager;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private ToolBarComboBox comboBox;
		private System.Windows.Forms.Button btnShowCalendar;
		private System.Windows.Forms.Button btnShowAdvancedDialog;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Panel panelEdit;
		private System.Windows.Forms.ToolTip toolTip;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        // starting is a flag to avoid getting events while we modify status of this control
        private bool _starting;

		/// <summary>
		/// Raised by Delete; the handler receives a CancelEventArgs so the container can decide
		/// whether the deletion goes ahead.
		/// </summary>
		public event CancelEventHandler Deleting;
		public event EventHandler Added;
		public event EventHandler ShowAdvancedDialog;

		/// <summary>
		/// True only when an edit control exists and the error provider holds a non-empty message
		/// on panelEdit; any error set before Start has chosen an editor is not reported.
		/// </summary>
		public bool HasError
		{
			get 
			{
				if (_currentEditControl == null)
					return false;
				else
				{
					// Errors are always attached to panelEdit, so this one lookup covers the text
					// box and the combo box alike.
					string errMsg = this.errorProvider.GetError(this.panelEdit);
					if (errMsg == null || errMsg.Length == 0)
						return false;
					else
						return true;
				}
			}
		}

		private string GetErrorMessage()
		{
			return this.errorProvider.GetError(this.panelEdit);
		}

		/// <summary>
		/// Clearing and then setting the same message makes the ErrorProvider treat it as a new
		/// error, so its icon blinks again under the default blink style.
		/// </summary>
		public void BlinkError()
		{
			if (this.HasError)
			{
				string errorMessage = this.GetErrorMessage();
				this.ClearError();
				this.errorProvider.SetError(this.panelEdit, errorMessage);
			}
		}

		public void SetError(string message)
		{
			this.errorProvider.SetError(this.panelEdit, message);
		}
	
		/// <summary>
		/// The getter never returns null: when nothing was assigned, it creates and keeps a default
		/// LocaleManager on first use.
		/// </summary>
		internal LocaleManager LocaleManager
		{
			set { this.localeManager=value; }
			get 
			{ 
				// We can never have a null localeManager, return default one new one if needed
				if (this.localeManager==null)
				{
					this.localeManager = new LocaleManager();
				}
				return this.localeManager;
			}
		}

		/// <summary>
		/// Re-applies the localized tooltips after the locale changes; it uses the same string keys
		/// as InitializeComponent2.
		/// </summary>
		internal void RefreshStrings()
		{
			this.toolTip.SetToolTip (btnShowCalendar, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_DATETIMEPICKER"));
			this.toolTip.SetToolTip (btnShowAdvancedDialog, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_ADV"));
		}
		
		// The parameter field we represent
		internal ParameterFieldInfo ParameterFieldInfo
		{
			set { this._parameterFieldInfo = value; }
			get { return this._parameterFieldInfo; }
		}

		// The parameter value we represent
		public AlraLios.Shared.ParameterValue ParameterValue
		{
			set { this._parameterValue = value; }
			get { return this._parameterValue; }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The handlers attached in InitializeComponent are detached first, so no event can run
			// against child controls that are being torn down.
			if( disposing && components != null )
			{
				// CLEANUP the componment
				this.textBox.Enter -= new System.EventHandler(this.editControl_Enter);
				this.textBox.GotFocus -= new System.EventHandler(this.editControl_GotFocus);
				this.textBox.Leave -= new System.EventHandler(this.editControl_Leave);
				this.textBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.editControl_KeyDown);
				this.textBox.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.editControl_MouseDown);
				this.textBox.TextChanged -= new System.EventHandler(this.editControl_TextChanged);

				this.comboBox.GotFocus -= new System.EventHandler(this.editControl_GotFocus);
				this.comboBox.Leave -= new System.EventHandler(this.editControl_Leave);
				this.comboBox.Enter -= new System.EventHandler(this.editControl_Enter);
				this.comboBox.TextChanged -= new System.EventHandler(this.editControl_TextChanged);
				this.comboBox.SelectedValueChanged  -= new System.EventHandler(this.editControl_TextChanged);

				this.btnShowCalendar.Click -= new System.EventHandler(this.btnShowCalendar_Click);
				this.btnShowCalendar.GotFocus -= new System.EventHandler(this.btnShowCalendar_GotFocus);

				this.btnShowAdvancedDialog.Click -= new System.EventHandler(this.btnShowAdvancedDialog_Click);

				this.panel.Paint -= new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
				this.panelEdit.Paint -= new System.Windows.Forms.PaintEventHandler(this.panelEdit_Paint);

                panel.Controls.Clear();
                panelEdit.Controls.Clear();
                // Child collections are emptied and _currentEditControl is dropped before each
                // child is disposed, so nothing holds a disposed control.
                this.Controls.Clear();
                _currentEditControl = null;
                textBox.Dispose();
                comboBox.Dispose();
                btnShowCalendar.Dispose();
                btnShowAdvancedDialog.Dispose();
                panel.Dispose();
                panelEdit.Dispose();
                toolTip.RemoveAll();
                toolTip.Dispose();

                // The container also owns the error provider created in InitializeComponent2, so
                // it is released here too.
                components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the layout. panel fills the control; panelEdit sits inside it and holds the text
		/// box, the hidden combo box and the hidden calendar button, while the advanced-dialog
		/// button sits to its right at x=165. Focus, leave, text and key handlers are attached only
		/// to the text box and combo box; KeyDown and MouseDown are on the text box alone.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.textBox = new System.Windows.Forms.TextBox();
            this.comboBox = new ToolBarComboBox();
            this.btnShowCalendar = new System.Windows.Forms.Button();
            this.btnShowAdvancedDialog = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBox.Location = new System.Drawing.Point(1, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(162, 19);
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.TabStop = true;
            this.textBox.TabIndex = 0;
            this.textBox.Enter += new System.EventHandler(this.editControl_Enter);
            this.textBox.GotFocus += new System.EventHandler(this.editControl_GotFocus);
            this.textBox.Leave += new System.EventHandler(this.editControl_Leave);
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editControl_KeyDown);
            this.textBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.editControl_MouseDown);
            this.textBox.TextChanged += new System.EventHandler(this.editControl_TextChanged);
            // 
            // comboBox
            // 
            this.comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.comboBox.DrawHover = false;
            this.comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox.Location = new System.Drawing.Point(0, 0);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(163, 21);
            this.comboBox.TabStop = true;
            this.comboBox.TabIndex = 0;
            this.comboBox.ToolTipText = null;
            this.comboBox.Visible = false;
            this.comboBox.GotFocus += new System.EventHandler(this.editControl_GotFocus);
            this.comboBox.Leave += new System.EventHandler(this.editControl_Leave);
            this.comboBox.Enter += new System.EventHandler(this.editControl_Enter);
            this.comboBox.TextChanged += new System.EventHandler(this.editControl_TextChanged);
            this.comboBox.SelectedValueChanged += new System.EventHandler(this.editControl_TextChanged);
            // 
            // btnShowCalendar
            // 
            this.btnShowCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowCalendar.BackColor = System.Drawing.SystemColors.Control;
            this.btnShowCalendar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowCalendar.Location = new System.Drawing.Point(145, 0);
            this.btnShowCalendar.Name = "btnShowCalendar";
            this.btnShowCalendar.Size = new System.Drawing.Size(17, 17);
            this.btnShowCalendar.TabIndex = 1;
            this.btnShowCalendar.TabStop = false;
            this.btnShowCalendar.Visible = false;
            this.btnShowCalendar.Click += new System.EventHandler(this.btnShowCalendar_Click);
            this.btnShowCalendar.GotFocus += new System.EventHandler(this.btnShowCalendar_GotFocus);
            // 
            // btnShowAdvancedDialog
            // 
            this.btnShowAdvancedDialog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowAdvancedDialog.BackColor = System.Drawing.SystemColors.Control;
            this.btnShowAdvancedDialog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowAdvancedDialog.Location = new System.Drawing.Point(165, 0);
            this.btnShowAdvancedDialog.Name = "btnShowAdvancedDialog";
            this.btnShowAdvancedDialog.Size = new System.Drawing.Size(17, 17);
            this.btnShowAdvancedDialog.TabStop = false;
            this.btnShowAdvancedDialog.TabIndex = 2;
            this.btnShowAdvancedDialog.Visible = false;
            this.btnShowAdvancedDialog.Click += new System.EventHandler(this.btnShowAdvancedDialog_Click);
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Window;
            this.panel.Controls.Add(this.panelEdit);
            this.panel.Controls.Add(this.btnShowAdvancedDialog);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(184, 19);
            this.panel.TabStop = false;
            // 
            // panelEdit
            // 
            this.panelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEdit.Controls.Add(this.btnShowCalendar);
            this.panelEdit.Controls.Add(this.textBox);
            this.panelEdit.Controls.Add(this.comboBox);
            this.panelEdit.Location = new System.Drawing.Point(0, 0);
            this.panelEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEdit_Paint);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(164, 18);
            this.panelEdit.TabStop = false;
            // 
            // ParameterValueEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel);
            this.Name = "ParameterValueEditControl";
            this.Size = new System.Drawing.Size(182, 18);
            this.panel.ResumeLayout(false);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Focus on the calendar button is reported as focus on this whole control, so the
		/// container sees one logical editor.
		/// </summary>
		private void btnShowCalendar_GotFocus(object sender, System.EventArgs e)
		{
			// Ignore if we are still starting
			if (this._starting)
				return;

			// Act as if we got focus ourselves...
			this.OnGotFocus(e);
		}

		private void editControl_GotFocus(object sender, System.EventArgs e)
		{
			// Ignore if we are still starting
			if (this._starting)
				return;

			System.Windows.Forms.ComboBox combo = sender as System.Windows.Forms.ComboBox;
			// A custom-value combo (DropDown style) is left unbound by Start, so its list is
			// filled lazily here on first focus; after that the DataSource is set and this branch
			// is skipped.
			if (combo  != null && combo.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown && combo.DataSource == null)
			{
				this.UpdateComboBoxDataSource();
				if (combo.Text != null) {
					// Selects all existing text so typing replaces it.
					combo.Select(0, combo.Text.Length);
				}
			}
			// Act as if we got focus ourselves...
			this.OnGotFocus(e);
		}

		/// <summary>
		/// InitializeComponent must run first, because InitializeComponent2 sets images and
		/// tooltips on the buttons it creates.
		/// </summary>
		public ParameterValueEditControl()
		{
			InitializeComponent();
			InitializeComponent2();
		}

		private void InitializeComponent2()
		{
			// Load images
			if (WARNINGICON==null)
			{
				// Icon(Type, string) and Bitmap(Type, string) load manifest resources scoped to
				// this type's namespace.
				WARNINGICON = new Icon(this.GetType(), "warning.ico");
				CALENDARPIC = new Bitmap(this.GetType(), "calendar.gif");
				ADVPARAMDLGPIC = new Bitmap(this.GetType(),"ParamAdv.gif");
			}

			// Create the ErrorProvider component
			if (this.components==null)
				this.components = new System.ComponentModel.Container();
			// Adding the provider to components means Dispose releases it along with the tooltip.
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);

			// Initialize ErrorProvider component icon
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = WARNINGICON;

			// Initialize pictures
			this.btnShowCalendar.Image = CALENDARPIC;
			this.btnShowAdvancedDialog.Image = ADVPARAMDLGPIC;

			// Initialize tooltips
			this.toolTip.SetToolTip (btnShowCalendar, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_DATETIMEPICKER"));
			this.toolTip.SetToolTip (btnShowAdvancedDialog, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_ADV"));

			this.btnShowCalendar.AccessibleName = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_DATETIMEPICKER");
			this.btnShowAdvancedDialog.AccessibleName = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_ADV");
		}

		/// <summary>
		/// Forwards edits as this control's own TextChanged, except for the "more items" entry,
		/// which opens the advanced dialog.
		/// </summary>
		private void editControl_TextChanged(object sender, System.EventArgs e)
		{
			// Ignore if we are still starting
			if (this._starting)
				return;

			// only the combobox is clickable for more values
			if (sender == this.comboBox)
			{
				ParameterFieldValueInfo pInfo = this.comboBox.SelectedItem as ParameterFieldValueInfo;
				// Reference comparison against the private sentinel object, so no real default
				// value can match it by accident.
				if (pInfo != null && pInfo.Value == _clickForMoreItemsValue)
				{
					this.OnShowAdvancedDialog(new System.EventArgs());
					// reset selection
					ParameterDiscreteValue oldValue = this._parameterValueOld as ParameterDiscreteValue;
					// Restores the previous discrete value if there was one, otherwise the first
					// list entry, so the sentinel never stays selected.
					if (oldValue != null)
						this.comboBox.SelectedValue = oldValue.Value;
					else
						this.comboBox.SelectedIndex = 0;
					// Returns without raising TextChanged, so selecting the sentinel is not
					// reported as an edit.
					return;
				}
			}
			// pass the event to the subscribers
			this.OnTextChanged(e);
		}

		private void btnShowAdvancedDialog_Click(object sender, System.EventArgs e)
		{
			this.OnShowAdvancedDialog(new System.EventArgs());
		}

		protected virtual void OnShowAdvancedDialog(EventArgs e)
		{
			if (this.ShowAdvancedDialog != null)
				this.ShowAdvancedDialog(this, e);
		}

		/// <summary>
		/// Acts only on the add-mode placeholder, where there is neither a value nor an editor;
		/// Enter on a real editor does nothing here.
		/// </summary>
		private void editControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Enter creates a parameter value and your are not currently entering a value
			if ((e.KeyValue == (int)System.Windows.Forms.Keys.Enter) && (this.ParameterValue == null && this._currentEditControl == null) )
			{
				// Default value 
				if (this._parameterFieldInfo.IsKindOfDiscreteValue)
				{
					this.CreateParameterValueEditControl();
				}
                else
                {
					// NON-default value
					if (this.ShowAdvancedDialog != null)
						this.ShowAdvancedDialog(this, new System.EventArgs());
				}

			}
		}

		/// <summary>
		/// Any mouse press on the placeholder starts adding, with the same branching as the Enter
		/// key.
		/// </summary>
		private void editControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only Enter creates a parameter value and your are not currently entering a value
			if ( this.ParameterValue == null && this._currentEditControl == null )
			{
				// Default value 
				if (this._parameterFieldInfo.IsKindOfDiscreteValue)
				{
					this.CreateParameterValueEditControl();
				}
                else
                {
					// NON-default value or default value and MaskEditControl
					if (this.ShowAdvancedDialog != null)
						this.ShowAdvancedDialog(this, new System.EventArgs());
				}
			}
		}

		/// <summary>
		/// Fields with a DCP flag or a non-password edit mask cannot be typed on the panel, so they
		/// go to the advanced dialog. All other fields get an inline editor through Start. Added is
		/// raised in both cases.
		/// </summary>
		private void CreateParameterValueEditControl()
		{
			// Check if we need the MaskEditControl
			if (this._parameterFieldInfo.isDCP || (this._parameterFieldInfo.EditMask != null && this._parameterFieldInfo.EditMask.Length > 0 && !this._parameterFieldInfo.IsPassword))
			{
				if (this.ShowAdvancedDialog != null)
					this.ShowAdvancedDialog(this, new System.EventArgs());
			}
			else
			{
				// Start sets _currentEditControl on every path that returns normally, so the Focus
				// call below has a control to use.
				this.Start();
				// Show an Advanced Dialog icon in case they prefer to type more items
				this.AdvancedDialogIconVisible = true;
					// Set focus to the current edit control
				if (!this._currentEditControl.Focused)
					this._currentEditControl.Focus();
			}

			// inform the container about adding a parameter
			if (this.Added != null)
			{
				this.Added(this, new EventArgs());
			}
		}

		/// <summary>
		/// Does nothing but return.
		/// </summary>
		private void editControl_Enter(object sender, System.EventArgs e)
		{
			// Ignore if we are still starting
			if (this._starting)
				return;
		}

		private void editControl_Leave(object sender, System.EventArgs e)
		{
			// Selections are collapsed even during _starting, so no highlighted text is left
			// behind when focus moves away.
			this.textBox.Select(0, 0);
			this.comboBox.Select(0, 0);

			// Ignore if we are still starting
			if (this._starting)
				return;

			this.OnLeave(e);
		}



		// Delete this parameter value
		public void Delete()
		{
            if (this.Deleting != null)
            {
                this.Deleting(this, new System.ComponentModel.CancelEventArgs());
            }
		}


		/// <summary>
		/// Returns true only after a value has been parsed, validated and stored. It returns false
		/// for fields not editable on the panel, when no editor exists, for range values (which are
		/// shown read-only), and when validation fails, in which case the error provider shows the
		/// reason.
		/// </summary>
		public bool ValidateAndUpdateValue()
		{
			
			// Cannot change ranges for now, they are read only!
			if (!this._parameterFieldInfo.IsEditableOnPanel)
				return false;
		
			// if there is no current edit control return
			if (this._currentEditControl == null)
				return false;

			if (this.ParameterValue != null && this.ParameterValue.IsRange)
				return false;

			bool validation = this.ValidateValue();
			if (validation)
			{
				object o = this.GetValue();
				// update the default parameter value with a maskedit control
				if (ParameterValue == null)
				{
					// In add mode there is no value yet, so a new discrete value is created to
					// receive the parsed result.
					ParameterValue = new ParameterDiscreteValue();
				}
				((AlraLios.Shared.ParameterDiscreteValue)ParameterValue).Value = o;
				return true;
			}

			return false;
		}
		public bool HasValueEditControl
		{
			get {return (_currentEditControl != null);}
		}


		/// <summary>
		/// Text boxes are always parsed through the field info. A combo returns its bound
		/// SelectedValue only when an item is selected and, for DropDown style, the typed text
		/// still matches Text; otherwise the typed EditBoxText is parsed. For example, a user who
		/// picks an item and then edits the text gets the edited text parsed.
		/// </summary>
		private object GetValue()
		{
			object o;
            string text;
			if (this._currentEditControl != this.comboBox)
			{
                text = this._currentEditControl.Text;
				o = this._parameterFieldInfo.GetDiscreteValueFromString(text);
			}
			else
			{
				ToolBarComboBox cb = comboBox;
                if (cb.SelectedIndex < 0 || (cb.DropDownStyle == ComboBoxStyle.DropDown && (cb.Text != cb.EditBoxText)))
				{
	                text = cb.EditBoxText;
					o = this._parameterFieldInfo.GetDiscreteValueFromString(text);
				}
                else o = this.comboBox.SelectedValue;
			}
			return o;
		}

		/// <summary>
		/// A null parse result is treated as a type mismatch and reported with the field's
		/// localized type name; any other value goes to the field's own validation, which reports
		/// failure through a non-null message.
		/// </summary>
		private bool ValidateValue()
		{
			object o = GetValue();
			string errorMessage = null;
			
			if (o == null)
			{
				errorMessage = String.Format(CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_ERROR_PARAMETER_TYPE"), this._parameterFieldInfo.LocalizedParameterValueTypeString);
			}
			else
			{
				this._parameterFieldInfo.Validate(o, true, out errorMessage);
			}
			

			if (errorMessage != null)
			{
				// The message is shown with a fixed suffix appended.
				this.errorProvider.SetError(this.panelEdit, errorMessage + "(RCIWINFORMVIEWER00000002)");
				return false;
			}
			
			this.ClearError();
			return true;
		}



		/// <summary>
		/// Builds the combo list from the field's default display items. When the field has more
		/// defaults than SharedUtils.MaxParameterDefaultValues, a "click here for more items"
		/// sentinel entry is appended. The list is bound only once, while DataSource is still null.
		/// </summary>
		private void UpdateComboBoxDataSource()
		{
			ArrayList defaultValues = _parameterFieldInfo.GetDefaultValueDisplayItems();
			if (defaultValues != null && this._parameterFieldInfo.DefaultValues.Count > SharedUtils.MaxParameterDefaultValues)
			{
				defaultValues.Add( new ParameterFieldValueInfo (CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_CLICK_HERE_FOR_MORE_ITEMS"), _clickForMoreItemsValue));
			}
			// Set default values
			if (this.comboBox.DataSource == null && defaultValues != null)
			{
				ParameterDiscreteValue oldDiscreteValue = this.ParameterValue as ParameterDiscreteValue;

               // sets the CurrentValueView index  = 1 in the list
                // determine this by formating to string the parameter
                if (oldDiscreteValue != null && oldDiscreteValue.Value != null)
                {
					// Is this value already in the default list?
					bool found = false;
	                // Values are compared with Equals on the stored value, so a matching default
	                // is found even when it is a separate object.
	                foreach(ParameterFieldValueInfo vInfo in defaultValues)
		                if (oldDiscreteValue.Value.Equals(vInfo.Value))
						{
							found = true;
							break;
						}
	                // A current value missing from the defaults is inserted at index 0, so
	                // SelectedValue below can still select it.
	                if (!found)
	                {
						// If it's not in the list, then put the old value it up front
		                defaultValues.Insert(0, this.ParameterFieldInfo.GetDefaultValueDisplayItem(oldDiscreteValue));
	                }
					this.comboBox.DataSource = defaultValues;
					this.comboBox.SelectedValue = oldDiscreteValue.Value; // Select it!
                }
                else
                {
					this.comboBox.DataSource = defaultValues;
					// With no current value, nothing is selected and the combo starts empty.
					this.comboBox.SelectedIndex = -1;
                }
			}
		}

		public void ClearError()
		{
			this.errorProvider.Clear();
		}
		
		/// <summary>
		/// Shows the read-only gray "add" placeholder in the text box and drops any value and
		/// editor. The width is reset to the full panel, which undoes the shrink Start applies when
		/// it shows the calendar button.
		/// </summary>
		public void StartAddMode()
		{
			// Ignore if we are still starting
			this._starting = true;

			// Clear error
			this.ClearError();

			this._currentEditControl = null;
			this.ParameterValue = null;

			// Update text control
			this.textBox.Visible = true;
			this.textBox.TabStop = true;
			this.textBox.Width = this.panel.Width;

			// We don't need the comboBox
			this.comboBox.Visible = false;

			// Hide the calendar button
			this.btnShowCalendar.Visible = false;

			this.textBox.ReadOnly = true;
			this.textBox.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_ADD");
			this.textBox.ForeColor = SystemColors.GrayText;
			
			// Ignore if we are still starting
			this._starting = false;
		}

		/// <summary>
		/// Builds the editor for the current value. A range is shown as read-only formatted text. A
		/// field that is editable on the panel, has defaults, has no DCP flag and no edit mask gets
		/// the combo box. Everything else gets the text box, masked with asterisks for passwords.
		/// The finally block always clears _starting and enforces the read-only state for fields
		/// without attributes, even on the early returns.
		/// </summary>
		public void Start()
		{
			// Ignore if we are still starting
			this._starting = true;

			try
			{
				// Update text control
				this.textBox.Text = "";
				this.textBox.ForeColor = SystemColors.WindowText;

				// Reset error
				this.ClearError();
				// Recorded before any editor changes, so the "more items" handler can restore this
				// selection.
				this._parameterValueOld = this._parameterValue;

				if (this.ParameterValue != null && this.ParameterValue is AlraLios.Shared.ParameterRangeValue)
				{
					this.textBox.Visible = true;
					this.textBox.TabStop = true;
					this.textBox.ReadOnly = true;
					this.textBox.ForeColor = SystemColors.GrayText;
					this.comboBox.Visible = false;

					string s = this._parameterFieldInfo.FormatParameterValue((AlraLios.Shared.ParameterRangeValue)this.ParameterValue);
					this.textBox.Text = s;
					this.toolTip.SetToolTip(this.textBox, s);
					this._currentEditControl = this.textBox;
					// Ranges return here; the finally block still runs.
					return;
				}
				
				AlraLios.Shared.ParameterDiscreteValue oldValue = this.ParameterValue as AlraLios.Shared.ParameterDiscreteValue;

				AlraLios.Shared.ParameterValues defaultValues = this._parameterFieldInfo.DefaultValues;
				bool useDefaultValues = defaultValues != null && defaultValues.Count > 0;
				
				// Create comboBox, show editText or editMask depending on what you can do with a parameter
				if (useDefaultValues && this._parameterFieldInfo.IsEditableOnPanel && !this._parameterFieldInfo.isDCP && (this._parameterFieldInfo.EditMask == null || this._parameterFieldInfo.EditMask.Length == 0))
				{
					this.textBox.Visible = false;
					this.textBox.TabStop = false;
					this.comboBox.Visible = true;
					this.comboBox.TabStop = true;
					this.comboBox.DisplayMember = ParameterFieldValueInfo.DisplayMember;
					this.comboBox.ValueMember = ParameterFieldValueInfo.ValueMember;
					if (this._parameterFieldInfo.AllowCustomValues)
					{
						// Custom values allow typing, so the list is not bound yet;
						// editControl_GotFocus binds it on first focus.
						this.comboBox.DropDownStyle = ComboBoxStyle.DropDown;
						if (oldValue != null && oldValue.Value != null)
						{
							this.comboBox.Text = this._parameterFieldInfo.FormatParameterValue(oldValue);
						}
						else
						{
							this.comboBox.SelectedIndex = -1;
							this.comboBox.Text = "";
						}
					}
					else
					{
						this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
						// Set default values
						this.UpdateComboBoxDataSource();
					}
					//now set width
					using (Graphics g = comboBox.CreateGraphics())
					{
						// Sizes the drop-down to the widest default display text plus 20 pixels,
						// rounded. For example, a widest text of 113.4 gives (int)(113.4 + 20 +
						// 0.5) = 133.
						float maxWidth=0;
						foreach(ParameterFieldValueInfo vInfo in this._parameterFieldInfo.GetDefaultValueDisplayItems())
						{
							SizeF size = g.MeasureString(vInfo.DisplayText, comboBox.Font);
							maxWidth = Math.Max(size.Width, maxWidth);
						}
						// add padding if there is a horizontal scroll bar
						comboBox.DropDownWidth = (int)(maxWidth + 20 + 0.5f) ;
					}	
			
					this._currentEditControl = this.comboBox;
				}
				else
				{
					this.textBox.Visible = true;
					this.textBox.TabStop = true;
					this.comboBox.Visible = false;

					// Update text control
					if (oldValue != null)
                        this.textBox.Text = this._parameterFieldInfo.FormatParameterValue(oldValue);
					
					this._currentEditControl = this.textBox;

					if (this._parameterFieldInfo.IsPassword)
						this.textBox.PasswordChar = '*';
				}

				// update text box
				if (!this._parameterFieldInfo.IsEditableOnPanel || this._parameterFieldInfo.isDCP || (this._parameterFieldInfo.EditMask != null && this._parameterFieldInfo.EditMask.Length > 0 && !this._parameterFieldInfo.IsPassword))
				{
					// Same DCP or edit-mask test as CreateParameterValueEditControl: such values
					// can only be changed through the advanced dialog, so the text is shown
					// read-only and gray, with the full text in a tooltip.
					this.textBox.ReadOnly = true;
					this.textBox.ForeColor = SystemColors.GrayText;
					this.toolTip.SetToolTip(this.textBox, this.textBox.Text);
				}
				else
				{
					this.textBox.ReadOnly = false;
				}
			
				// if it is not read only, and it is a date and there is a previous limitation
				if ( this._parameterFieldInfo.IsEditableOnPanel && this._parameterFieldInfo.UseDateTimePicker && !this.btnShowCalendar.Visible)
				{

					// When the field's limits lie wholly outside the picker's supported range,
					// there is no date to pick, so the calendar button stays hidden.
					if (this._parameterFieldInfo.MinimumValue != null && (DateTime)this._parameterFieldInfo.MinimumValue >= DateTimePickerDialog.MaximumDateTime)
						return;

					if (this._parameterFieldInfo.MaximumValue != null && (DateTime)this._parameterFieldInfo.MaximumValue <= DateTimePickerDialog.MinimumDateTime)
						return;

					// Shrink text box a little and enable calendar button
					this._currentEditControl.Size = new Size(this._currentEditControl.Size.Width - this.btnShowCalendar.Width, this._currentEditControl.Size.Height);
	
					this.btnShowCalendar.Visible = true;
					this.btnShowCalendar.TabStop = true;
				}					
			}
			finally
			{
				// Runs on every exit path, so a field without attributes always ends read-only,
				// with both buttons disabled.
				if (!this._parameterFieldInfo.hasAttributes )
				{
					this.textBox.ReadOnly = true;
					this.textBox.ForeColor = SystemColors.GrayText;
					this.btnShowAdvancedDialog.Enabled = false;
					this.btnShowCalendar.Enabled = false;
				}
				// Ignore if we are still starting
				this._starting = false;
			}
		}

		/// <summary>
		/// Opens a date/time picker just below this control, set up with the field's kind and
		/// limits, and writes the picked value back as formatted text. That text change raises
		/// TextChanged as a normal edit.
		/// </summary>
		private void btnShowCalendar_Click(object sender, System.EventArgs e)
		{
			// Ignore if we are still starting
			if (this._starting)
				return;

			// Not a calendar date!
			if (!this._parameterFieldInfo.IsDateOrTimeOrDatetime)
				return;

			AlraLios.Shared.ParameterDiscreteValue dpValue = (AlraLios.Shared.ParameterDiscreteValue)this.ParameterValue;

			using (DateTimePickerDialog dtDialog = new DateTimePickerDialog(LocaleManager))
			{
				// Set dialog position so that its topleft corners meets this control's bottomleft corner.
				System.Drawing.Point showingLocation = this.PointToScreen(new System.Drawing.Point(0, this.ClientRectangle.Height));
				dtDialog.Location = showingLocation;

				// Date, Time and DateTime each map to their own dialog format; any other kind
				// falls back to DateTime.
				switch (this._parameterFieldInfo.ParameterValueKind)
				{
					case ParameterValueKind.DateParameter :
						dtDialog.Format = DateTimePickerDialog.DateTimePickerDialogFormat.Date;
						break;

					case ParameterValueKind.TimeParameter :
						dtDialog.Format = DateTimePickerDialog.DateTimePickerDialogFormat.Time;
						break;

					case ParameterValueKind.DateTimeParameter :
						dtDialog.Format = DateTimePickerDialog.DateTimePickerDialogFormat.DateTime;
						break;

					default :
						dtDialog.Format = DateTimePickerDialog.DateTimePickerDialogFormat.DateTime;
						break;
				}

				if (this._parameterFieldInfo.MaximumValue != null)
				{
					DateTime maximumDateTime = (DateTime)this._parameterFieldInfo.MaximumValue;
					// The field's limits are applied only when they are narrower than the picker's
					// own bounds.
					if (maximumDateTime < DateTimePickerDialog.MaximumDateTime)
						dtDialog.MaxDate = maximumDateTime;
				}

				if (this._parameterFieldInfo.MinimumValue != null)
				{
					DateTime minimumDateTime = (DateTime)this._parameterFieldInfo.MinimumValue;
					if (minimumDateTime > DateTimePickerDialog.MinimumDateTime)
						dtDialog.MinDate = minimumDateTime;
				}

				// Check if the current value is feasible for DateTimePicker first...
				DateTime dtCurrentValue = System.DateTime.Now;
				// The start date is chosen in order: the parsed text in the editor, then the
				// stored value, then the current time.
				object o = this._parameterFieldInfo.GetDiscreteValueFromString(this._currentEditControl.Text);
				if (o != null)
					dtCurrentValue = (DateTime)o;
				else if (dpValue != null && dpValue.Value != null)
					dtCurrentValue = (DateTime)dpValue.Value;

				// A value outside the dialog's min/max is not assigned, so the dialog keeps its
				// own initial date.
				if (dtCurrentValue >= dtDialog.MinDate && dtCurrentValue <= dtDialog.MaxDate)
					dtDialog.Value = dtCurrentValue;

				if (dtDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					this._currentEditControl.Text = this._parameterFieldInfo.FormatParameterValue(dtDialog.Value);
			}
		}

		/// <summary>
		/// The colour is pushed to every child as well, so the panels and editors match the host
		/// row.
		/// </summary>
		public override Color BackColor
		{
			set
			{
				// Set Background of the parameter field
				base.BackColor = value;
				this.textBox.BackColor = value;
				this.comboBox.BackColor = value;
				this.panel.BackColor = value;
				this.panelEdit.BackColor = value;
			}
			get { return base.BackColor; }
		}

		/// <summary>
		/// Does nothing in add mode, when no editor exists.
		/// </summary>
		public void SetSelected()
		{
			if (_currentEditControl != null)
			{
				this._currentEditControl.Select();
			}
		}

		public bool AdvancedDialogIconVisible
		{
			get {return this.btnShowAdvancedDialog.Visible;}
			// Showing the advanced button also clears any error shown on the editor.
			set 
			{
				if (value)
				{
					this.ClearError();
				}
				this.btnShowAdvancedDialog.Visible = value;
				this.btnShowAdvancedDialog.TabStop = value;
			}
		}

		public Color BorderColor
		{ get {return ParameterUnit.ParameterEditControlBorderColor;} }

		/// <summary>
		/// ControlPaint.DrawBorder takes the left, top, right and bottom sides in that order; only
		/// the bottom edge gets a 1-pixel line here.
		/// </summary>
		private void panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draw border
			ControlPaint.DrawBorder(e.Graphics, this.panel.ClientRectangle, BorderColor, 0, ButtonBorderStyle.None, BorderColor, 0, ButtonBorderStyle.None, BorderColor, 0, ButtonBorderStyle.None, BorderColor, 1, ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// Only the right edge is drawn, which separates the edit area from the advanced-dialog
		/// button.
		/// </summary>
		private void panelEdit_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draw border
			ControlPaint.DrawBorder(e.Graphics, this.panelEdit.ClientRectangle, BorderColor, 0, ButtonBorderStyle.None, BorderColor, 0, ButtonBorderStyle.None, BorderColor, 1, ButtonBorderStyle.Solid, BorderColor, 0, ButtonBorderStyle.None);
		}
	}
}
