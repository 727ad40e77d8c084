/*
 * Lets the user pick the report file for a FenraBexource from a combo box and, on OK, writes that
 * choice into the designer's Report.FileName. InitForm builds the controls, fills the list with
 * the project's report files and then the new-report and browse entries, and sets OK's enabled
 * state from the combo text. Choosing the browse or new-report entry opens a file dialog or a name
 * dialog, and an accepted name is inserted at the top of the list and selected. A name made
 * through the new-report path is kept in NewReportName, so the designer can add that file to the
 * project after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI.Design;
using AlraLios.Web.Design;
using System.ComponentModel.Design;
using System.IO;
using AlraLios.VSDesigner;
using AlraLios.VSDesigner.Util;
using AlraLios.FenraBex.Design;


namespace AlraLios.Web.Design.Microsoft
{
	/// <summary>
	/// ConfigureReportSourceDialog is used by the action list.
	/// </summary>
    internal class ConfigureReportSourceDialog : DesignTimeForm
	{
        private System.Windows.Forms.Label m_description;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
        private System.Windows.Forms.ComboBox m_ReportFileList;

        /// <summary>
        /// The combo text is compared against these two strings to recognise the special entries,
        /// so a list item whose text equals either one is treated as that action rather than as a
        /// file name.
        /// </summary>
        private static readonly string BROWSE_REPORT = VSShellSys.GetString ("IDS_BROWSE_REPORT");
        private static readonly string NEW_REPORT = VSShellSys.GetString ("IDS_NEW_REPORT");
        private static string INVALID_REPORT_SOURCE_NAME = VSShellSys.GetString ("IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE");
        private static string INVALID_REPORT_SOURCE_DESCRIPTION = VSShellSys.GetString ("IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE_DESCRIPTION");
        /// <summary>
        /// Stays null when the parameterless constructor is used, so every step that touches the
        /// designer or its Report checks for null first.
        /// </summary>
        private ReportSourceDesigner m_designer = null;
        private string m_NewReportName = null; // this will be non-null only if the user created a new report


        private System.ComponentModel.Container components = null;

		public ConfigureReportSourceDialog( ReportSourceDesigner designer )
		{
			m_designer = designer;
			// Site must be set before InitForm, because FillReportFileList asks the site for the
			// project item; without it the list would hold only the new-report and browse entries.
			this.Site = designer.Component.Site;

			InitForm ();
			IUIService uiService = (IUIService)this.Site.GetService(typeof(IUIService));
			if (uiService != null)
			{
				Font dialogFont = uiService.Styles["DialogFont"] as Font;
				if (dialogFont != null)
				{
					this.Font = dialogFont;
				}
			}
		}


        /// <summary>
        /// Without a designer the title names no report source, and OK leaves the choice in
        /// FileName.
        /// </summary>
        public ConfigureReportSourceDialog ()
        {
            InitForm ();
        }
        
        /// <summary>
        /// Null without a designer; the dialog title then formats with a null ID.
        /// </summary>
        protected FenraBexource ReportSource
        {
            get
            {
                return (m_designer != null) ? m_designer.ReportSource : null ;
            }
        }

        /// <summary>
        /// Order matters: the controls must exist before the list is filled, and OK's state is read
        /// after filling because the fill may have selected the current report file.
        /// </summary>
        protected void InitForm ()
        {
            InitializeComponent ();

            // Fill the list of report files
            FillReportFileList ();

            // Set the focus on the file list
            m_ReportFileList.Focus ();

            // Only enable the OK button when the report is not empty
            m_OKButton.Enabled = m_ReportFileList.Text.Length > 0;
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
        /// The title's format placeholder receives ReportSource.ID, or null when no designer is
        /// attached, which String.Format renders as an empty string.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_ReportFileList = new System.Windows.Forms.ComboBox();
            this.m_description = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_OKButton
            // 
            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(224, 108);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.TabIndex = 1;
            this.m_OKButton.Text = VSShellSys.GetString ("IDS_OKAY");
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(304, 108);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.TabIndex = 2;
            this.m_CancelButton.Text = VSShellSys.GetString ("IDS_CANCEL");
            // 
            // m_ReportFileList
            // 
            this.m_ReportFileList.Location = new System.Drawing.Point(16, 72);
            this.m_ReportFileList.Name = "m_ReportFileList";
            this.m_ReportFileList.Size = new System.Drawing.Size(368, 21);
            this.m_ReportFileList.TabIndex = 0;
            this.m_ReportFileList.SelectedValueChanged += new System.EventHandler(this.m_ReportFileList_SelectedValueChanged);
            this.m_ReportFileList.TextChanged += new System.EventHandler(this.m_ReportFileList_TextChanged);
            // 
            // m_description
            // 
            this.m_description.Location = new System.Drawing.Point(16, 24);
            this.m_description.Name = "m_description";
            this.m_description.Size = new System.Drawing.Size(368, 36);
            this.m_description.TabIndex = 3;
            this.m_description.Text = VSShellSys.GetString ("IDS_CONFIGURE_REPORTSOURCE_DESCR");
            // 
            // ConfigureReportSourceDialog
            // 
            this.AcceptButton = this.m_OKButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(402, 144);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_description,
                                                                          this.m_ReportFileList,
                                                                          this.m_CancelButton,
                                                                          this.m_OKButton});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConfigureReportSourceDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = false;

            string dialogTitle = VSShellSys.GetString ("IDS_CONFIGURE_REPORTSOURCE_DIALOG_TITLE");

			this.Text = String.Format(dialogTitle, ReportSource != null ? ReportSource.ID : null);

			this.ResumeLayout(false);
        }

    #endregion

        /// <summary>
        /// FileName is written only when a designer exists, the validator accepts the text, and the
        /// text is non-empty, is not the browse entry and differs from the current name. For
        /// example, with current "A.rpt" and "A.rpt" still selected, nothing is assigned. In every
        /// case the dialog closes.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
            // Is the raltanix source name valid - it should not be "" or "none" before
            // we set the designer name
            string oldReportFileName = string.Empty;
            if (m_designer != null && m_designer.Report != null)
            {
                oldReportFileName = m_designer.Report.FileName;
            }
            
            if (FileNameValidator.Validate(this.m_ReportFileList.Text, true, true))
            {
                if (m_designer != null && this.m_ReportFileList.Text.Length != 0 && this.m_ReportFileList.Text.CompareTo(BROWSE_REPORT) != 0 && this.m_ReportFileList.Text.CompareTo(oldReportFileName)!=0)
                    m_designer.Report.FileName = this.m_ReportFileList.Text;
            }
            this.Close ();
        }


        /// <summary>
        /// Runs when the selection changes; only the browse and new-report entries cause work here.
        /// A non-empty result is placed at index 0 and selected, so the combo text becomes the
        /// chosen file name instead of the action entry.
        /// </summary>
        private void m_ReportFileList_SelectedValueChanged(object sender, EventArgs e)
        {
            string newReportName = string.Empty;
            if (this.m_ReportFileList.Text.CompareTo (BROWSE_REPORT)==0)
            {
                // Let the user browse for the report
                newReportName = BrowseReport ();
                // A cancelled browse clears the selected part of the combo text, so the action
                // entry's text does not stay as the choice.
                if(string.IsNullOrEmpty(newReportName))
                    this.m_ReportFileList.SelectedText = string.Empty;
            }
            else if (this.m_ReportFileList.Text.CompareTo (NEW_REPORT)==0)
            {
                // Let the user create a new report
                newReportName = CreateReport();
                if(string.IsNullOrEmpty(newReportName))
                    this.m_ReportFileList.SelectedText = string.Empty;
                else
                    this.m_NewReportName = newReportName;
            }
            if (!string.IsNullOrEmpty(newReportName))
            {
                this.m_ReportFileList.Items.Insert (0, newReportName);
                this.m_ReportFileList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// CheckFileExists is false, so a name typed for a file that does not exist yet is returned
        /// as well; a cancelled dialog returns an empty string.
        /// </summary>
        private string BrowseReport ()
        {
            OpenFileDialog dlg = new OpenFileDialog ();
            dlg.CheckFileExists = false;
            dlg.Title = VSShellSys.GetString ("IDS_OPEN_REPORT_DIALOG_TITLE");
            dlg.Filter= VSShellSys.GetString("IDS_OPEN_REPORT_DIALOG_FILTER");
            dlg.Site=this.Site;

            if (dlg.ShowDialog () == DialogResult.OK)
                return dlg.FileName;
            else
                return string.Empty;            
        }
        
        /// <summary>
        /// The raw combo text, which can still be the text of an action entry if nothing else was
        /// chosen.
        /// </summary>
        public string FileName { get { return this.m_ReportFileList.Text; } }

        /// <summary>
        /// Resulting order: the project's report files, with the current report file selected or
        /// inserted first, then the new-report and browse entries last. Example: project files
        /// a.rpt and b.rpt with current file c.rpt gives c.rpt, a.rpt, b.rpt, new, browse, with
        /// c.rpt selected.
        /// </summary>
        protected void FillReportFileList ()
        {
            this.m_ReportFileList.Items.Clear();
        

            // With no site, as with the parameterless constructor, no project files are listed.
            if (this.Site != null)
            {
                EnvDTE.ProjectItem projectItem = this.Site.GetService(typeof(EnvDTE.ProjectItem)) as EnvDTE.ProjectItem;
                EnvDTE.Project project = projectItem != null ? projectItem.ContainingProject : null;
                System.Collections.ArrayList reportFilesInProject = project != null ? DesignerUtils.GetReportFilesInProject(project) : null;
                if (reportFilesInProject != null && reportFilesInProject.Count > 0)
                {
                    foreach(object report in reportFilesInProject)
                    {
                        this.m_ReportFileList.Items.Add(report);
                    }
                }

            }

            if (this.m_designer != null && this.m_designer.Report != null)
            {
                if (!string.IsNullOrEmpty(this.m_designer.Report.FileName))
                {
                    //If the report already exists in the list, select it.
                    int index = this.m_ReportFileList.FindStringExact(this.m_designer.Report.FileName);

                    if(index>=0)
                    {
                        this.m_ReportFileList.SelectedIndex = index;
                                                
                    }
                    else
                    {
                        //add and select it
                        this.m_ReportFileList.Items.Insert(0, this.m_designer.Report.FileName);
                        this.m_ReportFileList.SelectedIndex = 0;                        
                    }
                }
            }
            this.m_ReportFileList.Items.Add (NEW_REPORT);
            this.m_ReportFileList.Items.Add (BROWSE_REPORT);
        }

        /// <summary>
        /// Keeps OK disabled while the combo text is empty, whether it was typed away or cleared
        /// after a cancelled browse.
        /// </summary>
        private void m_ReportFileList_TextChanged(object sender, EventArgs e)
        {
            this.m_OKButton.Enabled = this.m_ReportFileList.Text.Length > 0;
        }

        /// <summary>
        /// Needs a designer host reached through the component's site; without one it returns an
        /// empty string. A unique name proposed from the project and ProjectPath seeds the name
        /// dialog. While the entered name already exists under ProjectPath, a message is shown and
        /// the dialog opens again. For example, if "Report1.rpt" exists in the project folder, the
        /// user is asked again. A cancel at any point returns an empty string.
        /// </summary>
        protected virtual string CreateReport()
        {
            IDesignerHost designerHost = null;

            if (this.m_designer != null &&
                this.m_designer.Component != null &&
                this.m_designer.Component.Site != null)
                designerHost = (IDesignerHost)this.m_designer.Component.Site.GetService(typeof(IDesignerHost));

            if (designerHost != null)
            {
                string newReportName = null;
                EnvDTE.Project project = null;
                EnvDTE.ProjectItem projectItem = (EnvDTE.ProjectItem)this.GetService(typeof(EnvDTE.ProjectItem));
                if (projectItem != null)
                    project = projectItem.ContainingProject;

                IUIService uiService = (IUIService)this.Site.GetService(typeof(IUIService));
				AlraLios.VSDesigner.Windows.Forms.NewReportNameDialog dlg = new AlraLios.VSDesigner.Windows.Forms.NewReportNameDialog(DesignerUtils.GetUniqueReportName(project, this.ProjectPath), uiService);
                dlg.Site = this.Site;
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    newReportName = dlg.ReportName;
                    while (!string.IsNullOrEmpty(newReportName) && File.Exists(Path.Combine(ProjectPath, newReportName)))
                    {
                        MessageBox.Show(String.Format (VSShellSys.GetString ("IDS_FILE_EXISTS_DIALOG_MESSAGE"), newReportName), VSShellSys.GetString ("IDS_DESTINATION_FILE_EXISTS"));
                        result = dlg.ShowDialog();
                        if (result == DialogResult.OK)
                            newReportName = dlg.ReportName;
                        else
                            newReportName = string.Empty;
                    }


                    return newReportName;
                }
            }
            
            return string.Empty;
        }


        #region Private Properties
        /// <summary>
        /// Directory of the project item's first file name, cut at the last backslash; for example
        /// "C:\Web\Default.aspx" gives "C:\Web". It is looked up again on every read and is empty
        /// when there is no project item.
        /// </summary>
        private string ProjectPath
        {
            get
            {                   
                    // get at the project path.
                EnvDTE.ProjectItem projectItem = (EnvDTE.ProjectItem)this.GetService(typeof(EnvDTE.ProjectItem));
                if (projectItem != null)
                {
                    string filename = projectItem.get_FileNames(1);
                    int index = filename.LastIndexOf(ReportSourceDesigner.BACKSLASH_CHAR);
                    return filename.Substring(0, index);
                }
                
                return string.Empty;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null unless a report name was created in this dialog.
        /// </summary>
        internal string NewReportName 
        {
            get { return this.m_NewReportName; }
        }

		protected override string HelpKeyword
		{
			get
			{
				return "alralios.vsdesigner.14.0.addnewreportdialogbox";
			}
		}



        #endregion


    }



}
