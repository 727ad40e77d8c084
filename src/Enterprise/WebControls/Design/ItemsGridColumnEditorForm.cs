/*
 * Modal dialog for editing a grid's column list. The constructor keeps the caller's column set,
 * and Load works on a clone, so edits go to the copy the caller reads back through ColumnsInfo. A
 * leading image column is taken out before editing and put back at index 0 on OK, so the list box
 * only shows text columns. The list box and Columns are kept in step, with item i naming column i,
 * and every add, remove and move changes both at the same index. Changing the selection loads that
 * column into the editors, and Modify writes the editors back.
 */
using System;

using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.WebControls.Design
{
	internal class ItemsGridColumnEditorForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.ListBox lstSelected;
		private System.Windows.Forms.Label lblHeaderText;
		private System.Windows.Forms.ComboBox cmbDataField;
		private System.Windows.Forms.TextBox txtHeaderText;
		private System.Windows.Forms.Label lblDataField;
		private System.Windows.Forms.CheckBox chkHyperlink;
		private System.Windows.Forms.GroupBox grpSelectedColumns;
		private System.Windows.Forms.GroupBox grpColumnProps;

		/// <summary>
		/// The caller's column set; it is only cloned, never edited directly.
		/// </summary>
		private ItemsGridColumns _origColumnsInfo = null;
		/// <summary>
		/// The working copy that holds all edits, and the value returned through ColumnsInfo.
		/// </summary>
		private ItemsGridColumns _columnsInfo = null;
		internal ItemsGridColumns ColumnsInfo
		{
			get { return _columnsInfo; }
		}

		/// <summary>
		/// The image column removed from position 0 during Load, kept for reinsertion on OK.
		/// </summary>
		private ItemsGridImageColumn _imageColumn = null;

		/// <summary>
		/// Fields offered in the data-field combo box; Name is shown and ID is stored as the
		/// column's Field.
		/// </summary>
		private static readonly NameMapping[] _itemFields = new NameMapping[]
		{
			NameMapping.CreateField("SI_ID"),
			NameMapping.CreateField("SI_CUID"),
			NameMapping.CreateField("SI_NAME"),
			NameMapping.CreateField("SI_DESCRIPTION"),
			NameMapping.CreateField("SI_PARENTID"),
			NameMapping.CreateField("SI_PARENT_CUID"),
			NameMapping.CreateField("SI_INSTANCE"),
			NameMapping.CreateField("SI_PROGID"),
			NameMapping.CreateField("SI_OWNER"),
			NameMapping.CreateField("SI_OWNERID"),
			NameMapping.CreateField("SI_CREATION_TIME"),
			NameMapping.CreateField("SI_LAST_RUN_TIME"),
			NameMapping.CreateField("SI_UPDATE_TS"),
			NameMapping.CreateField("SI_SCHEDULE_STATUS")
		};
		private IList Columns
		{
			get { return _columnsInfo.Columns; }
		}

		/// <summary>
		/// Returns null when nothing is selected (index -1) or when the index lies past the end of
		/// Columns.
		/// </summary>
		private ItemsGridColumn SelectedColumn
		{
			get
			{
				int idx = lstSelected.SelectedIndex;
				if ((idx < 0) || (idx > (Columns.Count - 1)))
					return null;
				else
					return (ItemsGridColumn)Columns[idx];
			}
		}
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ItemsGridColumnEditorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor that accepts ItemsGridColumns as a parameter.
		/// </summary>
		internal ItemsGridColumnEditorForm(ItemsGridColumns columnsInfo) : this()
		{
			// A null set is rejected here, because Load clones it unconditionally.
			if (null == columnsInfo)
				throw new ArgumentNullException("columnsInfo");

			_origColumnsInfo = 	columnsInfo;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.grpSelectedColumns = new System.Windows.Forms.GroupBox();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.lstSelected = new System.Windows.Forms.ListBox();
			this.grpColumnProps = new System.Windows.Forms.GroupBox();
			this.chkHyperlink = new System.Windows.Forms.CheckBox();
			this.cmbDataField = new System.Windows.Forms.ComboBox();
			this.lblDataField = new System.Windows.Forms.Label();
			this.txtHeaderText = new System.Windows.Forms.TextBox();
			this.lblHeaderText = new System.Windows.Forms.Label();
			this.grpSelectedColumns.SuspendLayout();
			this.grpColumnProps.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.CausesValidation = false;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(440, 160);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 23);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "_OK_";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(512, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "_Cancel_";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(224, 32);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.TabIndex = 13;
			this.btnAdd.Text = "_Add_";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(224, 72);
			this.btnModify.Name = "btnModify";
			this.btnModify.TabIndex = 14;
			this.btnModify.Text = "_Modify_";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(224, 112);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.TabIndex = 15;
			this.btnRemove.Text = "_Remove_";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// grpSelectedColumns
			// 
			this.grpSelectedColumns.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.btnDown,
																							  this.btnUp,
																							  this.lstSelected});
			this.grpSelectedColumns.Location = new System.Drawing.Point(304, 8);
			this.grpSelectedColumns.Name = "grpSelectedColumns";
			this.grpSelectedColumns.Size = new System.Drawing.Size(280, 144);
			this.grpSelectedColumns.TabIndex = 16;
			this.grpSelectedColumns.TabStop = false;
			this.grpSelectedColumns.Text = "_Selected columns_";
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(208, 88);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(64, 23);
			this.btnDown.TabIndex = 4;
			this.btnDown.Text = "_Down_";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(208, 48);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(64, 23);
			this.btnUp.TabIndex = 3;
			this.btnUp.Text = "_Up_";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// lstSelected
			// 
			this.lstSelected.Location = new System.Drawing.Point(8, 24);
			this.lstSelected.Name = "lstSelected";
			this.lstSelected.Size = new System.Drawing.Size(192, 108);
			this.lstSelected.TabIndex = 0;
			this.lstSelected.SelectedIndexChanged += new System.EventHandler(this.lstSelected_SelectedIndexChanged);
			// 
			// grpColumnProps
			// 
			this.grpColumnProps.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.chkHyperlink,
																						 this.cmbDataField,
																						 this.lblDataField,
																						 this.txtHeaderText,
																						 this.lblHeaderText});
			this.grpColumnProps.Location = new System.Drawing.Point(8, 8);
			this.grpColumnProps.Name = "grpColumnProps";
			this.grpColumnProps.Size = new System.Drawing.Size(208, 144);
			this.grpColumnProps.TabIndex = 17;
			this.grpColumnProps.TabStop = false;
			this.grpColumnProps.Text = "_Column properties_";
			// 
			// chkHyperlink
			// 
			this.chkHyperlink.Location = new System.Drawing.Point(8, 112);
			this.chkHyperlink.Name = "chkHyperlink";
			this.chkHyperlink.Size = new System.Drawing.Size(192, 24);
			this.chkHyperlink.TabIndex = 4;
			this.chkHyperlink.Text = "_Hyperlink_";
			// 
			// cmbDataField
			// 
			this.cmbDataField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataField.Location = new System.Drawing.Point(8, 88);
			this.cmbDataField.Name = "cmbDataField";
			this.cmbDataField.Size = new System.Drawing.Size(192, 21);
			this.cmbDataField.TabIndex = 3;
			this.cmbDataField.SelectedIndexChanged += new System.EventHandler(this.cmbDataField_SelectedIndexChanged);
			// 
			// lblDataField
			// 
			this.lblDataField.Location = new System.Drawing.Point(8, 72);
			this.lblDataField.Name = "lblDataField";
			this.lblDataField.Size = new System.Drawing.Size(192, 16);
			this.lblDataField.TabIndex = 2;
			this.lblDataField.Text = "_Data field_";
			// 
			// txtHeaderText
			// 
			this.txtHeaderText.Location = new System.Drawing.Point(8, 40);
			this.txtHeaderText.Name = "txtHeaderText";
			this.txtHeaderText.Size = new System.Drawing.Size(192, 20);
			this.txtHeaderText.TabIndex = 1;
			this.txtHeaderText.Text = "";
			// 
			// lblHeaderText
			// 
			this.lblHeaderText.Location = new System.Drawing.Point(8, 24);
			this.lblHeaderText.Name = "lblHeaderText";
			this.lblHeaderText.Size = new System.Drawing.Size(192, 16);
			this.lblHeaderText.TabIndex = 0;
			this.lblHeaderText.Text = "_Header text_";
			// 
			// ItemsGridColumnEditorForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(594, 191);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.grpColumnProps,
																		  this.grpSelectedColumns,
																		  this.btnRemove,
																		  this.btnModify,
																		  this.btnAdd,
																		  this.btnCancel,
																		  this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ItemsGridColumnEditorForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_Columns Editor_";
			this.Load += new System.EventHandler(this.ItemsGridColumnEditorForm_Load);
			this.grpSelectedColumns.ResumeLayout(false);
			this.grpColumnProps.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ItemsGridColumnEditorForm_Load(object sender, System.EventArgs e)
		{
			Text = ResourceManager.GetString("IDS_COLUMNS_EDITOR");
			grpColumnProps.Text = ResourceManager.GetString("IDS_COLUMN_PROPERTIES");
			grpSelectedColumns.Text =  ResourceManager.GetString("IDS_SELECTED_COLUMNS");
			btnOK.Text =  ResourceManager.GetString("IDS_OK");
			btnCancel.Text =  ResourceManager.GetString("IDS_CANCEL");
			lblHeaderText.Text =  ResourceManager.GetString("IDS_HEADER_TEXT");
			lblDataField.Text =  ResourceManager.GetString("IDS_DATA_FIELD");
			chkHyperlink.Text =  ResourceManager.GetString("IDS_HYPERLINK");
			btnAdd.Text =  ResourceManager.GetString("IDS_ADD");
			btnModify.Text =  ResourceManager.GetString("IDS_MODIFY");
			btnRemove.Text =  ResourceManager.GetString("IDS_REMOVE");
			btnUp.Text =  ResourceManager.GetString("IDS_UP");
			btnDown.Text =  ResourceManager.GetString("IDS_DOWN");

			// Edits go to this clone, so closing with Cancel leaves the original set unchanged.
			_columnsInfo = (ItemsGridColumns)((ICloneable)_origColumnsInfo).Clone();

			// Check if the first column is an ImageColumn. If so, remove the column from ColumnsInfo
			if ((Columns.Count > 0) && (Columns[0] is ItemsGridImageColumn))
			{
				// Only position 0 is checked, and every column left after this is treated as an
				// ItemsGridTextColumn.
				_imageColumn = (ItemsGridImageColumn)Columns[0];
				Columns.RemoveAt(0);
			}
			
			cmbDataField.DataSource = _itemFields;
			cmbDataField.DisplayMember = "Name";
			cmbDataField.ValueMember = "ID";

			if (Columns.Count > 0)
			{
				// Preselects the first column's field in the combo box before the list is filled.
				string selFld = ((ItemsGridTextColumn)Columns[0]).Field;
				cmbDataField.SelectedValue = selFld;
			}

			foreach (ItemsGridColumn column in Columns)
				lstSelected.Items.Add(column.HeaderText); 
			
			// Selecting index 0 raises SelectedIndexChanged, which loads the first column into the
			// editors.
			lstSelected.SelectedIndex = ((Columns.Count > 0) ? 0 : -1);
		}

		/// <summary>
		/// Calling Modify first commits pending edits to the selected column, so changes typed
		/// without pressing Modify still count; the button's DialogResult supplies the OK result.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// update stuff that's on the form, but not yet in _columnsInfo.
			btnModify_Click(null, null);

			// Put back the imageColumn
			if (null != _imageColumn)
				Columns.Insert(0, _imageColumn);
			
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Forces a valid selection, then replaces the header text with the field's resource
		/// string, for example field SI_NAME gives key IDS_SI_NAME. This overwrites any header the
		/// user typed.
		/// </summary>
		private void cmbDataField_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cmbDataField.SelectedIndex < 0)
				cmbDataField.SelectedIndex = 0;

			string fieldID = ((NameMapping)cmbDataField.SelectedItem).ID;
			txtHeaderText.Text = ResourceManager.GetString("IDS_" + fieldID);
		}

		/// <summary>
		/// Needs both a header and a field; the new column is appended to Columns and to the list
		/// at the same index, then selected, which loads it back into the editors.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if ((txtHeaderText.Text.Length > 0) && (cmbDataField.Text.Length > 0))
			{
				ItemsGridTextColumn column = new ItemsGridTextColumn(txtHeaderText.Text, 
					(string)cmbDataField.SelectedValue, 
					chkHyperlink.Checked);
				Columns.Add(column);
				lstSelected.Items.Add(txtHeaderText.Text);
				lstSelected.SelectedIndex = lstSelected.Items.Count - 1;
			}
		}

		/// <summary>
		/// Does nothing when no column is selected, which makes the call from OK harmless on an
		/// empty list.
		/// </summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
			int idx = lstSelected.SelectedIndex;
			if (idx < 0)
				return;

			if ((txtHeaderText.Text.Length > 0) && (cmbDataField.Text.Length > 0))
			{
				ItemsGridTextColumn column = (ItemsGridTextColumn)Columns[idx];

				column.HeaderText = txtHeaderText.Text;
				column.Field = (string)cmbDataField.SelectedValue;
				column.IsHyperlink = chkHyperlink.Checked;

				// Keeps the list entry in step with the column's new header.
				lstSelected.Items[lstSelected.SelectedIndex] = txtHeaderText.Text;
			}
		}

		/// <summary>
		/// Removes the entry at the same index from both lists, then selects the previous entry, or
		/// the first if index 0 was removed. For example, removing index 2 of 4 selects index 1.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			int idx = lstSelected.SelectedIndex;
			if (idx >= 0)
			{
				lstSelected.Items.RemoveAt(idx);
				Columns.RemoveAt(idx);
			}
			if (lstSelected.Items.Count > 0)
			{
				lstSelected.SelectedIndex = ((idx > 0) ? (idx - 1) : 0);
				if (idx > 0)
					lstSelected.SelectedIndex = idx - 1;
				else
					lstSelected.SelectedIndex = 0;
			}
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			int idx = lstSelected.SelectedIndex;
			// The column is read before the removal below shifts the indices.
			ItemsGridColumn column = SelectedColumn;
            // Index 0 is already at the top, and -1 means no selection, so both do nothing;
            // otherwise the entry swaps with its predecessor in both lists and stays selected.
            if (idx > 0)
			{
				string value = (string)lstSelected.Items[idx];
				lstSelected.Items.RemoveAt(idx);
				lstSelected.Items.Insert(idx - 1, value);
				Columns.RemoveAt(idx);
				Columns.Insert(idx - 1, column);
				lstSelected.SelectedIndex = idx - 1;
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			int idx = lstSelected.SelectedIndex;
			ItemsGridColumn column = SelectedColumn;
            // Does nothing for the last entry or when nothing is selected; otherwise the entry
            // moves one place down in both lists, for example index 1 of 3 becomes 2.
            if ((idx != (lstSelected.Items.Count - 1)) && (idx >= 0))
			{
				string value = (string)lstSelected.Items[idx];
				lstSelected.Items.RemoveAt(idx);
				lstSelected.Items.Insert(idx + 1, value);
				Columns.RemoveAt(idx);
				Columns.Insert(idx + 1, column);
				lstSelected.SelectedIndex = idx + 1;
			}
		}

		private void lstSelected_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lstSelected.SelectedIndex >= 0)
			{
				ItemsGridTextColumn column = (ItemsGridTextColumn)Columns[lstSelected.SelectedIndex];
				// The field is set before the header because the combo box's change handler
				// rewrites the header from resources; setting the header afterwards keeps the
				// column's own text.
				cmbDataField.SelectedValue = column.Field;
				txtHeaderText.Text = column.HeaderText;
				chkHyperlink.Checked = column.IsHyperlink;
			}
			else
			{
				// With no selection, the editors are cleared so Add starts from blank values.
				cmbDataField.SelectedValue = string.Empty;
				txtHeaderText.Text = string.Empty;
				chkHyperlink.Checked = false;
			}
		}


	}
}
