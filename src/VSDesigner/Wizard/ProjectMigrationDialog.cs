/*
 * Shows a modal WinForms dialog for native callers that asks whether to convert a project and, if
 * so, whether and where to back it up. RunWizard fills the backup text box from the caller's
 * folder, shows the dialog over the caller's window, and maps the closing result to a number. The
 * check box and radio handlers all call UpdateContentPanelUI, so which controls are enabled
 * follows the current choices. Pressing OK validates the location only when a backup is wanted,
 * stores the resolved full path in backupFolder and closes with Yes; GetBackupPath then hands that
 * field out. WindowWrapper adapts the native owner handle for ShowDialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.Wizard
{
	/// <summary>
	/// COM-visible conversion dialog for native callers. RunWizard returns Yes to convert, No to
	/// skip conversion, or Cancel; GetBackupPath is read afterwards.
	/// </summary>
	[Guid("C0A2FE3E-72FB-4FC7-B5F0-06549D1ABD6B"), ComVisible(true)]
	[CLSCompliant(true)]
	public class ProjectMigrationDialog : Form, CRVsPackageLib.IProjectMigrationWizard
	{
        private Label labExplainBackup;
        private Button btnOK;
        private Button btnCancel;
        private Panel panelHeader;
        private Panel panelContent;
        private CheckBox cbCreateBackup;
        private RadioButton rbNoConvert;
        private RadioButton rbConvert;
        private TextBox tbBackupLocation;
        private Button btnBrowse;
        private Label labLocation;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label labTitle;

		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// Stays Cancel unless ShowDialog actually returns, so a closed or cancelled dialog reports
		/// Cancel.
		/// </summary>
		private DialogResult dialogResult = DialogResult.Cancel;
		/// <summary>
		/// Holds the caller's base folder only until RunWizard replaces it with the full default
		/// location that GetDefaultBackupLocation builds from it.
		/// </summary>
		private string defaultBackupFolder = string.Empty;

		/// <summary>
		/// Written by btnOK_Click as a resolved full path and cleared by btnCancel_Click; it stays
		/// empty if the dialog closes any other way.
		/// </summary>
		private string backupFolder = string.Empty;
			
		public ProjectMigrationDialog()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because it reads and sets the controls that call
			// creates.
			InitializeDialog();
		}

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
		/// Besides layout, sets the starting choices (Convert and Create Backup checked) and maps
		/// Enter to btnOK and Esc to btnCancel through AcceptButton and CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labTitle = new System.Windows.Forms.Label();
            this.labExplainBackup = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelContent = new System.Windows.Forms.Panel();
            this.cbCreateBackup = new System.Windows.Forms.CheckBox();
            this.rbNoConvert = new System.Windows.Forms.RadioButton();
            this.rbConvert = new System.Windows.Forms.RadioButton();
            this.tbBackupLocation = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.labLocation = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panelHeader.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.BackColor = System.Drawing.Color.White;
            this.panelHeader.Controls.Add(this.labTitle);
            this.panelHeader.Controls.Add(this.labExplainBackup);
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(600, 100);
            this.panelHeader.TabIndex = 3;
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.White;
            this.labTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labTitle.Location = new System.Drawing.Point(12, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(591, 40);
            this.labTitle.TabIndex = 3;
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labExplainBackup
            // 
            this.labExplainBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labExplainBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.labExplainBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labExplainBackup.Location = new System.Drawing.Point(12, 40);
            this.labExplainBackup.Name = "labExplainBackup";
            this.labExplainBackup.Size = new System.Drawing.Size(591, 60);
            this.labExplainBackup.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(435, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(516, 263);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelContent
            // 
            this.panelContent.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.panelContent.Controls.Add(this.cbCreateBackup);
            this.panelContent.Controls.Add(this.rbNoConvert);
            this.panelContent.Controls.Add(this.rbConvert);
            this.panelContent.Controls.Add(this.tbBackupLocation);
            this.panelContent.Controls.Add(this.btnBrowse);
            this.panelContent.Controls.Add(this.labLocation);
            this.panelContent.Location = new System.Drawing.Point(0, 107);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(600, 148);
            this.panelContent.TabIndex = 4;
            // 
            // cbCreateBackup
            // 
            this.cbCreateBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCreateBackup.Checked = true;
            this.cbCreateBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCreateBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbCreateBackup.Location = new System.Drawing.Point(31, 44);
            this.cbCreateBackup.Name = "cbCreateBackup";
            this.cbCreateBackup.Size = new System.Drawing.Size(557, 24);
            this.cbCreateBackup.TabIndex = 6;
            this.cbCreateBackup.CheckedChanged += new System.EventHandler(this.cbCreateBackup_CheckedChanged);
            // 
            // rbNoConvert
            // 
            this.rbNoConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbNoConvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbNoConvert.Location = new System.Drawing.Point(12, 119);
            this.rbNoConvert.Name = "rbNoConvert";
            this.rbNoConvert.Size = new System.Drawing.Size(576, 24);
            this.rbNoConvert.TabIndex = 9;
            this.rbNoConvert.TabStop = true;
            this.rbNoConvert.CheckedChanged += new System.EventHandler(this.rbNoConvert_CheckedChanged);
            // 
            // rbConvert
            // 
            this.rbConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.rbConvert.Checked = true;
            this.rbConvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbConvert.Location = new System.Drawing.Point(12, 14);
            this.rbConvert.Name = "rbConvert";
            this.rbConvert.Size = new System.Drawing.Size(576, 24);
            this.rbConvert.TabIndex = 5;
            this.rbConvert.TabStop = true;
            this.rbConvert.CheckedChanged += new System.EventHandler(this.rbConvert_CheckedChanged);
            // 
            // tbBackupLocation
            // 
            this.tbBackupLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBackupLocation.Location = new System.Drawing.Point(51, 93);
            this.tbBackupLocation.Name = "tbBackupLocation";
            this.tbBackupLocation.Size = new System.Drawing.Size(456, 20);
            this.tbBackupLocation.TabIndex = 7;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = (System.Windows.Forms.AnchorStyles.Right);
            this.btnBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBrowse.Location = new System.Drawing.Point(516, 90);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(72, 23);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labLocation
            // 
            this.labLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labLocation.Location = new System.Drawing.Point(48, 74);
            this.labLocation.Name = "labLocation";
            this.labLocation.Size = new System.Drawing.Size(256, 23);
            this.labLocation.TabIndex = 11;
            // 
            // ProjectMigrationDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(600, 298);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjectMigrationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelHeader.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


		#region methods
	
		private void InitializeDialog()
		{
			// Runs before the texts are set so the enabled states match the designer defaults:
			// Convert and Create Backup are both checked.
			UpdateContentPanelUI();
			// Every visible text comes from a VSShellSys resource string; InitializeComponent sets
			// none of them.
			this.Text = VSShellSys.GetString("IDS_PROJCONVERSION");
			labTitle.Text = VSShellSys.GetString("IDS_PROJCONVERSION_TITLE");
			labExplainBackup.Text = VSShellSys.GetString("IDS_PROJCONVERSION_DESCRIPTION");

			rbConvert.Text = VSShellSys.GetString("IDS_PROJCONVERSION_CONVERT");
			rbNoConvert.Text = VSShellSys.GetString("IDS_PROJCONVERSION_DONOTCONVERT");
			cbCreateBackup.Text = VSShellSys.GetString("IDS_PROJCONVERSION_CREATE_BACKUP");
			labLocation.Text = VSShellSys.GetString("IDS_PROJCONVERSION_BACKUP_LOCATION");
			btnBrowse.Text = VSShellSys.GetString("IDS_PROJCONVERSION_BTN_BROWSE") + "...";
			btnCancel.Text = VSShellSys.GetString("ID_BUTTON_CANCEL");
			btnOK.Text = VSShellSys.GetString("ID_BUTTON_OK");
		}

		/// <summary>
		/// Appends the localized backup folder name to the caller's folder, e.g. "C:\Proj" becomes
		/// "C:\Proj\" plus that name. A null or empty folder falls back to the process's current
		/// directory.
		/// </summary>
		private string GetDefaultBackupLocation()
		{
			System.Text.StringBuilder sb;

			if (this.defaultBackupFolder != null && this.defaultBackupFolder.Length > 0)
				sb = new System.Text.StringBuilder(this.defaultBackupFolder);
			else
				sb = new System.Text.StringBuilder(System.Environment.CurrentDirectory);
			sb.Append(System.IO.Path.DirectorySeparatorChar);
			sb.Append(VSShellSys.GetString("IDS_PROJCONVERSION_BACKUP_FOLDER"));
			
			return sb.ToString();
		}

		/// <summary>
		/// Checks only that the text parses as a full path; the folder need not exist. Null, empty
		/// or whitespace-only input counts as invalid. Every failure shows an error box before
		/// returning false.
		/// </summary>
		private bool IsDirectoryPathValid(string path)
		{
			bool directoryPathIsValid = false;
			bool throwMessageBox = false;
			string exceptionOrErrorMessage = string.Empty;

			try
			{
				if (path != null)
				{
					// Trims only the local copy; the caller's text box is not touched here.
					path = path.Trim();
					if (path.Length > 0)
					{
						// The returned path is discarded; the call is made only for the exceptions
						// it throws on malformed input.
						System.IO.Path.GetFullPath(path);
						directoryPathIsValid = true;
					}
				}

				if (!directoryPathIsValid)
				{
					exceptionOrErrorMessage = VSShellSys.GetString("IDS_PROJCONVERSION_ERROR_INVALIDPATH");
					throwMessageBox = true;
				}
			}
			catch(System.Security.SecurityException)
			{
				exceptionOrErrorMessage = VSShellSys.GetString("IDS_PROJCONVERSION_ERROR_ACCESSERROR", path);
				throwMessageBox = true;
			}
			catch (System.IO.PathTooLongException)
			{
				exceptionOrErrorMessage = VSShellSys.GetString("IDS_PROJCONVERSION_ERROR_PATHTOOLONG", path);
				throwMessageBox = true;
			}
			catch (System.Exception exc)
			{
				// The generic invalid-path text and the exception detail are joined with
				// CARRIAGE_RETURN so they show on separate lines.
				System.Text.StringBuilder sb = new System.Text.StringBuilder(VSShellSys.GetString("IDS_PROJCONVERSION_ERROR_INVALIDPATH"));
				sb.Append(CARRIAGE_RETURN);
				sb.Append(VSShellSys.GetString("IDS_DETAIL_MESSAGE", exc.Message));
				exceptionOrErrorMessage = sb.ToString();
				throwMessageBox = true;
			}
			finally
			{
				// Shown from finally so the success path and every catch branch share one message
				// box.
				if (throwMessageBox)
				{
					string caption = VSShellSys.GetString("IDS_PROJCONVERSION");
					MessageBox.Show(this, exceptionOrErrorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			return directoryPathIsValid;
		}

		/// <summary>
		/// The backup options apply only when converting, and the location controls only when a
		/// backup is also wanted.
		/// </summary>
		private void UpdateContentPanelUI()
		{
			// Disabling the check box does not clear it, so a backup choice made before switching
			// to Do Not Convert is still Checked afterwards.
			this.cbCreateBackup.Enabled = this.rbConvert.Checked;

			// For example, Convert checked and Create Backup unchecked gives false here, greying
			// out both the text box and Browse.
			this.tbBackupLocation.Enabled = (this.rbConvert.Checked && this.cbCreateBackup.Checked);
			this.btnBrowse.Enabled = (this.rbConvert.Checked && this.cbCreateBackup.Checked);			
		}

		#endregion

		#region event handlers
	
		/// <summary>
		/// Switching radio buttons raises CheckedChanged on both buttons, so UpdateContentPanelUI
		/// runs twice; it recomputes from the current state, so the second call changes nothing.
		/// </summary>
		private void rbConvert_CheckedChanged(object sender, EventArgs e)
		{
			UpdateContentPanelUI();
		}

		private void rbNoConvert_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateContentPanelUI();
		}

		private void cbCreateBackup_CheckedChanged(object sender, EventArgs e)
		{
			UpdateContentPanelUI();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			DialogResult dResult = folderBrowserDialog1.ShowDialog();
			// Accepts Yes as well as OK as a confirmed folder choice.
			if (dResult == DialogResult.OK || dResult == DialogResult.Yes)
			{
				// Overwrites whatever was typed; RunWizard set SelectedPath beforehand so the
				// browser opens at the default location.
				tbBackupLocation.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (rbConvert.Checked && cbCreateBackup.Checked)
			{
				// Trimmed in place so the validated text and the text later resolved with
				// GetFullPath are the same.
				tbBackupLocation.Text = tbBackupLocation.Text.Trim();
				// On a bad path, focus returns to the text box with all its text selected, and
				// returning before DialogResult is set keeps the dialog open.
				if (!IsDirectoryPathValid(tbBackupLocation.Text))
				{
					tbBackupLocation.Select();
					tbBackupLocation.SelectAll();
					return;
				}
			}

			// Runs even when no backup was requested; GetBackupPath then hides the value by
			// checking the checkbox.
			if (tbBackupLocation.Text.Length > 0)
			{
				try
				{
					// Relative text resolves against the process's current directory, e.g. "bak"
					// becomes that directory plus "\bak".
					backupFolder = System.IO.Path.GetFullPath(tbBackupLocation.Text);
				}
				catch (System.Exception)
				{
					// Unvalidated text that does not parse leaves no backup folder.
					backupFolder = string.Empty;
				}
			}

			// Yes rather than OK, because RunWizard treats Yes as "accepted" and turns it into No
			// when Do Not Convert is chosen.
			this.DialogResult = DialogResult.Yes;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Reached by a click or by Esc, because the form's CancelButton points at this button.
			this.backupFolder = string.Empty;
			this.DialogResult = DialogResult.Cancel;
		}

		#endregion
		
		public uint RunWizard(int ownerHWND, string defaultBackupFolder)
		{
			// Overwritten a few lines later; it is stored first only because
			// GetDefaultBackupLocation reads the field rather than a parameter.
			this.defaultBackupFolder = defaultBackupFolder;
			
			// The caller's folder is only a base; the stored default becomes that base plus the
			// backup subfolder.
			this.defaultBackupFolder = GetDefaultBackupLocation();
			tbBackupLocation.Text = this.defaultBackupFolder;
			folderBrowserDialog1.SelectedPath = this.defaultBackupFolder;

			// Wraps the native owner handle so the dialog is modal to the calling window.
			dialogResult = ShowDialog(new WindowWrapper(new IntPtr(ownerHWND)));
			// Yes can come only from btnOK_Click, so this remaps an accepted dialog; closing by
			// the title bar or Esc leaves Cancel.
			if (dialogResult == DialogResult.Yes && rbNoConvert.Checked)
			{
				dialogResult = DialogResult.No;
			}

			// Native callers receive the WinForms DialogResult value: Yes is 6, No is 7 and Cancel
			// is 2.
			return (uint)(int)dialogResult;
		}

		/// <summary>
		/// Returns an empty string whenever Create Backup is unchecked, whatever was typed.
		/// </summary>
		public void GetBackupPath(out string strBackupPath)
		{
			// Reads the check box itself rather than a saved copy, so it reflects the state the
			// controls were in when the dialog closed.
			if(this.cbCreateBackup.Checked)
			{
				strBackupPath = this.backupFolder;
			}
			else
			{
				strBackupPath = string.Empty;
			}
		}

        /// <summary>
        /// Used only to split the error message built in IsDirectoryPathValid.
        /// </summary>
        private static string CARRIAGE_RETURN = "\r\n";
	}

	/// <summary>
	/// Lets a raw native window handle act as a WinForms dialog owner.
	/// </summary>
	internal class WindowWrapper : IWin32Window
	{
		private IntPtr _hwnd;

		/// <summary>
		/// Keeps the handle as given; Handle returns it unchanged.
		/// </summary>
		public WindowWrapper(IntPtr handle)
		{
			_hwnd = handle;
		}

		public IntPtr Handle
		{
			get { return _hwnd; }
		}
	}

}
