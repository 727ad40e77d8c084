/*
 * Implements a dialog that lets the user choose or type the report source for a report viewer
 * designer. The constructor stores the designer and the current source and builds the form. The
 * dropdown is then filled with the project's reports (only when the project language supports
 * strongly-typed reports), a browse entry, and the current source. Choosing the browse entry opens
 * a file dialog and puts the picked path at the top of the list. As the text changes, updateUI
 * enables or forces the two checkboxes. On OK the source becomes the text or the selected item,
 * and full report paths are passed to the designer according to the checkboxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AlraLios.VSDesigner.Util;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.Windows.Forms
{
	internal class BrowseReportSourceDialog : DesignTimeForm
	{
	    // These are used to determine whether an open dialog can be used to determine
	    // whether a path points to an rpt, in which case the user will have the option
	    // of bringing it into the project as a strongly-typed doc
		private static string BROWSE_REPORT = VSShellSys.GetString("IDS_BROWSE_REPORT");
		/// <summary>
		/// Both extensions are matched with EndsWith, so the match is case-sensitive; "a.RPT"
		/// matches neither.
		/// </summary>
		private static string REPORT_EXT = ".rpt";
		private static string READ_ONLY_REPORT_EXT = ".rptr";

		private System.Windows.Forms.ComboBox cmbReportList;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.CheckBox chkBoxReportDocument;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkBoxAddToProject;

		//This is the viewer to which the ReportSource will be associated
		private ReportViewerDesigner m_designer = null;

		// This is the new report source
		private object m_reportsource = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BrowseReportSourceDialog(ReportViewerDesigner designer, object reportsource)
		{
			m_designer = designer;

			// The site comes from the designer's component, so designer must not be null here;
			// GetService below and the OpenFileDialog in BrowseReport use this site.
			this.Site = designer.Component.Site;
	  
			m_reportsource = reportsource;
			// Must follow the assignment of m_reportsource, because FillReportFileList reads
			// ReportSource to mark and select the current source.
			InitForm();

			//Changes the font in this form to be consistent with other VS IDE dlgs.
			System.Windows.Forms.Design.IUIService uiService = (System.Windows.Forms.Design.IUIService)this.Site.GetService(typeof(System.Windows.Forms.Design.IUIService));
                
			if (uiService != null)
			{
				Font dialogFont = uiService.Styles["DialogFont"] as Font;

				if (dialogFont != null)
					this.Font = dialogFont;
			}
		}

        private bool CanCreateStronglyTypedReports {
            get {
                // Evaluated on every read, so the project language is queried again each time
                // updateUI or FillReportFileList uses it.
                EnumProjLang projLang = DesignerUtils.GetCurrentProjLang(m_designer.Component.Site);

                return DesignerUtils.CanCreateStronglyTypedReports(projLang);
            }
        }

		protected void InitForm()
		{
			InitializeComponent();
			// The combo box must already exist, so InitializeComponent has to run first.
			FillReportFileList();
			this.cmbReportList.Focus();

			updateUI();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.cmbReportList = new System.Windows.Forms.ComboBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.chkBoxReportDocument = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkBoxAddToProject = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// cmbReportList
			// 
			this.cmbReportList.Location = new System.Drawing.Point(24, 48);
			this.cmbReportList.Name = "cmbReportList";
			this.cmbReportList.Size = new System.Drawing.Size(344, 21);
			this.cmbReportList.TabIndex = 1;
			this.cmbReportList.TextChanged += new System.EventHandler(this.cmbReportList_TextChanged);
			this.cmbReportList.SelectedIndexChanged += new System.EventHandler(this.cmbReportList_SelectedIndexChanged);
			this.cmbReportList.AutoSize = true;
			this.cmbReportList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// lblDescription
			// 
			this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDescription.Location = new System.Drawing.Point(24, 24);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(320, 23);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = VSShellSys.GetString("IDS_SPECIFY_RALTANIX");
			this.lblDescription.AutoSize = true;
			// 
			// chkBoxReportDocument
			// 
			this.chkBoxReportDocument.Enabled = false;
			this.chkBoxReportDocument.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBoxReportDocument.Location = new System.Drawing.Point(24, 94);
			this.chkBoxReportDocument.Name = "chkBoxReportDocument";
			this.chkBoxReportDocument.Size = new System.Drawing.Size(160, 24);
			this.chkBoxReportDocument.TabIndex = 4;
			this.chkBoxReportDocument.Text = VSShellSys.GetString("IDS_USE_REPORTDOCUMENT");
			this.chkBoxReportDocument.AutoSize = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(208, 128);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = VSShellSys.GetString("IDS_OKAY");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnOK.AutoSize = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(288, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = VSShellSys.GetString("IDS_CANCEL");
			this.btnCancel.AutoSize = true;
			// 
			// chkBoxAddToProject
			// 
			this.chkBoxAddToProject.Enabled = false;
			this.chkBoxAddToProject.Location = new System.Drawing.Point(24, 72);
			this.chkBoxAddToProject.Name = "chkBoxAddToProject";
			this.chkBoxAddToProject.Size = new System.Drawing.Size(160, 24);
			this.chkBoxAddToProject.TabIndex = 7;
			this.chkBoxAddToProject.Text = VSShellSys.GetString("IDS_ADD_TO_PROJECT");
			this.chkBoxAddToProject.AutoSize = true;
			this.chkBoxAddToProject.CheckedChanged += new System.EventHandler(this.chkBoxAddToProject_CheckedChanged);
			// 
			// BrowseReportSourceDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(386, 166);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.chkBoxAddToProject,
																		  this.btnCancel,
																		  this.btnOK,
																		  this.chkBoxReportDocument,
																		  this.lblDescription,
																		  this.cmbReportList});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BrowseReportSourceDialog";
			this.ResumeLayout(false);

			String title = VSShellSys.GetString("IDS_CHOOSEREPORT_DIALOG_TITLE");

			if (m_designer != null) {
			    String id = m_designer.Viewer.ToString();
			    
			    this.Text = String.Format(title, 
				    id.Substring(0, id.IndexOf(" [")));
			}
			else
				this.Text = title;
		}
		#endregion


        #region Properties
		
		/// <summary>
		/// Returns the report source that was entered or selected. May be a string
		/// or a ReportDocument.
		/// </summary>
		internal object ReportSource
		{
			get
			{
				return m_reportsource;
			}
			set
			{
				m_reportsource = value;
			}
		}

		#endregion


		private bool IsReportFilePath(string filename) {
			// Example: "C:\r\a.rpt" and "\\srv\s\a.rptr" pass; "a.rpt" fails because it has
			// neither a colon nor a leading double backslash. A null name throws.
			return (filename.StartsWith("\\\\") || filename.IndexOf(":") != -1) && 
			        (filename.EndsWith(REPORT_EXT) || filename.EndsWith(READ_ONLY_REPORT_EXT));
		}
		
		private void handleReportFilePath(string reportName)
		{
			// Add-to-project wins when both boxes are checked. If neither is checked, ReportSource
			// keeps the plain path string the caller already set.
			if (chkBoxAddToProject.Checked)
			{
				if (m_designer != null)
					this.ReportSource = m_designer.AddReportToProject(reportName);
			}
			else if (chkBoxReportDocument.Checked)
			{
				if (m_designer != null)
					this.ReportSource = m_designer.AddReportDocument(reportName);
			}
		}


        #region UI Action Handlers
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// With no list item selected, the combo text itself becomes the source.
			if (cmbReportList.SelectedItem == null)
			{
				string reportName = cmbReportList.Text;
				this.ReportSource = reportName;

				if (IsReportFilePath(reportName))
					handleReportFilePath(reportName);
			}
			else
			{
				// Case when the user selected the new Report from the Dropdown
				this.ReportSource = cmbReportList.SelectedItem;

				// Determine whether the new item is a report path or a string

				if (cmbReportList.SelectedItem is String) {

					// Items that are not strings, such as objects from GetReportsInProject, stay
					// as the source unchanged.
					string reportName = cmbReportList.SelectedItem as String;
				
					if (IsReportFilePath(reportName)) {
						handleReportFilePath(reportName);
					}
					else if (reportName.EndsWith(REPORT_EXT) || reportName.EndsWith(READ_ONLY_REPORT_EXT))
					{
						// when dropdown list already has a reportdocument created
						if (m_designer != null)
							this.ReportSource = m_designer.AddStronglyTypedReportDocument(reportName);
					}
				}
			}
		}


		private void cmbReportList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Inserting the picked path and selecting it raises this handler again. The text is
			// then the path, not the browse entry, so it does not loop. Cancelling the file dialog
			// clears the selection, and updateUI then disables OK.
			if (cmbReportList.Text.CompareTo(BROWSE_REPORT) == 0) 
			{
				string reportName = BrowseReport();
				if ( reportName.Length > 0 )
				{
					cmbReportList.Items.Insert(0, reportName);
					cmbReportList.SelectedIndex = 0;
				}
				else
				{
					cmbReportList.SelectedIndex = -1;
				}
				cmbReportList.Focus();
			}
			updateUI();
		}

		private void cmbReportList_TextChanged(object sender, System.EventArgs e)
		{
			updateUI();
		}

		private void chkBoxAddToProject_CheckedChanged(object sender, System.EventArgs e)
		{
			// Adding to the project implies a report document, so that box is forced on and
			// locked. Unchecking only unlocks it and leaves it checked.
			if (chkBoxAddToProject.Checked) 
			{
				chkBoxReportDocument.Checked = true;
				chkBoxReportDocument.Enabled = false;
			} 
			else
			{
				chkBoxReportDocument.Enabled = true;
			}
		}
		#endregion

		/// <summary>
		/// Open a file dialog to browse for a Report
		/// </summary>		
		private string BrowseReport()
		{
			System.Windows.Forms.OpenFileDialog rptDlg	= new System.Windows.Forms.OpenFileDialog();
			rptDlg.CheckFileExists						= false; // Do not check existance for remote files
			rptDlg.Title  								= VSShellSys.GetString("IDS_OPEN_REPORT_DIALOG_TITLE");
			rptDlg.Filter								= VSShellSys.GetString("IDS_OPEN_REPORT_DIALOG_FILTER");

			rptDlg.Site									= this.Site;

			if (rptDlg.ShowDialog() == DialogResult.OK)
				return rptDlg.FileName;
				
			return string.Empty;
		}

		/// <summary>
		/// Fill the report file dropdown list
		/// </summary>
		protected void FillReportFileList()
		{
			this.cmbReportList.Items.Clear();

			bool alreadyPresent = false;

			if (CanCreateStronglyTypedReports) {
				foreach (object obj in m_designer.GetReportsInProject()) {
					// The == comparison is on object references, so only the same instance counts
					// as present. An equal string from another instance is added a second time.
					if (this.ReportSource != null && this.ReportSource == obj)
						alreadyPresent = true;
           		 
                    cmbReportList.Items.Add(obj);
                }
			}
			
			this.cmbReportList.Items.Add(BROWSE_REPORT);

			if ( this.ReportSource != null  &&  !alreadyPresent)
                this.cmbReportList.Items.Add(this.ReportSource);

			// A null ReportSource leaves nothing selected.
			this.cmbReportList.SelectedItem = this.ReportSource;
		}


		private void updateUI() 
		{
			string reportName = cmbReportList.Text;

			// Returns early, so the checkbox state from the previous text is left unchanged.
			if ( string.IsNullOrEmpty(reportName) )
			{
				btnOK.Enabled = false;
				return;
			}

			btnOK.Enabled = reportName.Length > 0;

			// A full path enables both boxes and keeps their checks. A bare .rpt name, or any path
			// when strongly-typed reports are unsupported, locks both boxes with only the
			// report-document box checked. Any other text locks and clears both.
			if (IsReportFilePath(reportName) && CanCreateStronglyTypedReports) 
			{
				chkBoxAddToProject.Enabled = true;
				chkBoxReportDocument.Enabled = true;			     
			}
			else if (reportName.EndsWith(REPORT_EXT) || reportName.EndsWith(READ_ONLY_REPORT_EXT)) 
			{
				chkBoxAddToProject.Enabled = false;
				chkBoxReportDocument.Enabled = false;
				chkBoxAddToProject.Checked = false;
				chkBoxReportDocument.Checked = true;
			}
			else 
			{
				chkBoxAddToProject.Enabled = false;
				chkBoxReportDocument.Enabled = false;
				chkBoxAddToProject.Checked = false;
				chkBoxReportDocument.Checked = false;
			}
		}

		protected override string HelpKeyword
		{
			get
			{
				// If you change this UI, update the help to match!
				return "alralios.vsdesigner.winform.14.0.browsereportdialogbox";
			}
		}
	}
}
