/*
 * Shows a dialog where the user names a new report source and picks its report file from the
 * project's reports, a newly created report or a browsed file. The constructor takes the
 * designer's component site first, so that GetService reaches the design host, and then builds the
 * controls and fills the combo box. Picking one of the two fixed entries runs CreateReport or
 * BrowseReport, and the name that comes back is appended and selected. On closing, ClosingDialog
 * checks ReportPath: a failed check after Finish keeps the dialog open, and any other close clears
 * the path. Callers then read ReportSourceID, ReportPath and NewReportName.
 */
using AlraLios.VSDesigner;
using AlraLios.VSDesigner.Util;
using AlraLios.VSDesigner.Windows.Forms;
using EnvDTE;
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Web.UI;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using WindowsControlDesigner = System.Windows.Forms.Design.ControlDesigner;
using AlraLios.Web;
using AlraLios.FenraBex.Design;

namespace AlraLios.Web.Design.Microsoft
{
  internal class CreateReportSourceDialog : AlraLios.VSDesigner.DesignTimeForm
  {
		#region Private Fields
    #region Private Const String Fields
    /// <summary>
    /// These texts are looked up once, when the class is first used. NEW_REPORT and BROWSE_REPORT
    /// are also combo box entries, and the selection handler recognises them by comparing text.
    /// </summary>
    private static string NEW_REPORT_DATA_SOURCE = VSShellSys.GetString( "IDS_NEW_REPORT_DATA_SOURCE" );
    private static string NEW_REPORT = VSShellSys.GetString( "IDS_NEW_REPORT" );
    private static string BROWSE_REPORT = VSShellSys.GetString( "IDS_BROWSE_REPORT" );
    private static string DIALOG_TITLE = VSShellSys.GetString("IDS_REPORTSOURCEPICKER_TITLE");
    
    // Label text
    private static string LABEL_DIALOG_DESCRIPTION = VSShellSys.GetString("IDS_CREATE_REPORT_SOURCE_LABEL_DIALOG_DESCRIPTION");
    private static string LABEL_HEADER = VSShellSys.GetString("IDS_CREATE_REPORT_SOURCE_LABEL_HEADER");
    private static string LABEL_REPORT_DATASOURCENAME = VSShellSys.GetString("IDS_CREATE_REPORT_SOURCE_LABEL_REPORT_DATASOURCENAME");
    private static string LABEL_REPORT_FILE_NAME = VSShellSys.GetString("IDS_CREATE_REPORT_SOURCE_LABEL_REPORT_FILE_NAME");

    // Button Text
    private static string FINISH_BUTTON = VSShellSys.GetString("ID_BUTTON_OK");
    private static string CANCEL_BUTTON = VSShellSys.GetString("ID_BUTTON_CANCEL");

    private static string INVALID_REPORT_SOURCE_NAME = VSShellSys.GetString("IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE");
    private static string INVALID_REPORT_SOURCE_DESCRIPTION = VSShellSys.GetString("IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE_DESCRIPTION");
    #endregion
  	
    #region Private Constant non-String fields
    #endregion

    #region Private Non-const non-string fields
    /// <summary>
    /// This is set only when CreateReport accepts a name, and it is never reset afterwards.
    /// </summary>
    private string m_NewReportName = null;
    private ReportSourceBoundDesigner m_designer = null;
    /// <summary>
    /// buttonFinish_Click sets this and ClosingDialog reads and resets it, so a Finish close can be
    /// told apart from Cancel or the window's close box.
    /// </summary>
    private bool ClickedFinishButton = false;
    #endregion

    #region Private Controls Fields
    private TextBox textBoxReportDataSourceName;
    private Button buttonFinish;
    private Button buttonCancel;
    private Label labelReportDataSourceName;
    private ComboBox comboBoxReportFileName;
    private System.ComponentModel.IContainer components = null;
    private Panel panel1;
    private Panel panel2;
    private Label labelHeader;
    private Label labelDialogDescription;
    private Label labelReportFileName;
    #endregion
		#endregion	

    #region Construction
    public CreateReportSourceDialog(ReportSourceBoundDesigner designer)
		{
			m_designer = designer;
			// The site must be assigned before InitializeComponent. That method calls
			// CreateNewReportDataSourceID, which returns an empty string when there is no site.
			// FillReportFileNameList and the GetService calls below also depend on the site.
			this.Site = ( ( System.ComponentModel.Design.ComponentDesigner )( designer ) ).Component.Site;
			InitializeComponent();
			this.Text = DIALOG_TITLE;
			FillReportFileNameList();
			// 
			// Initialize Fonts
			// 
			IUIService uiService = ( IUIService )GetService( typeof( IUIService ) );
			if ( uiService != null )
			{
				// When the host supplies a dialog font, the header is made bold at 1.2 times its
				// size, so 9pt becomes 10.8pt. Without one, the header keeps the 10pt bold set in
				// InitializeComponent.
				System.Drawing.Font dialogFont = uiService.Styles[ "DialogFont" ] as Font;
				if ( dialogFont != null )
				{
					this.Font = dialogFont;
					labelHeader.Font = new System.Drawing.Font( dialogFont.Name, dialogFont.SizeInPoints * 1.2f, FontStyle.Bold );
				}
			}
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
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.buttonFinish = new System.Windows.Forms.Button();
			this.textBoxReportDataSourceName = new System.Windows.Forms.TextBox();
			this.comboBoxReportFileName = new System.Windows.Forms.ComboBox();
			this.labelReportFileName = new System.Windows.Forms.Label();
			this.labelReportDataSourceName = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelDialogDescription = new System.Windows.Forms.Label();
			this.labelHeader = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonFinish
			// 
			this.buttonFinish.AutoSize = true;
			this.buttonFinish.Location = new System.Drawing.Point(255, 252);
			this.buttonFinish.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4 );
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.Size = new System.Drawing.Size(103, 23);
			this.buttonFinish.TabIndex = 6;
			this.buttonFinish.Text = CreateReportSourceDialog.FINISH_BUTTON;
			this.buttonFinish.DialogResult = DialogResult.OK;
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// textBoxReportDataSourceName
			// 
			this.textBoxReportDataSourceName.Location = new System.Drawing.Point(29, 126);
			this.textBoxReportDataSourceName.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4 );
			this.textBoxReportDataSourceName.Name = "textBoxReportDataSourceName";
			this.textBoxReportDataSourceName.Size = new System.Drawing.Size(434, 20);
			this.textBoxReportDataSourceName.TabIndex = 3;
			this.textBoxReportDataSourceName.Text = CreateNewReportDataSourceID();
			// 
			// comboBoxReportFileName
			// 
			this.comboBoxReportFileName.FormattingEnabled = true;
			this.comboBoxReportFileName.Location = new System.Drawing.Point(29, 194);
			this.comboBoxReportFileName.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4 );
			this.comboBoxReportFileName.Name = "comboBoxReportFileName";
			this.comboBoxReportFileName.Size = new System.Drawing.Size(434, 21);
			this.comboBoxReportFileName.TabIndex = 4;
			this.comboBoxReportFileName.SelectedIndexChanged += new System.EventHandler(this.comboBoxReportFileName_SelectedIndexChanged);
			// 
			// labelReportFileName
			// 
			this.labelReportFileName.Location = new System.Drawing.Point(29, 177);
			this.labelReportFileName.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelReportFileName.Name = "labelReportFileName";
			this.labelReportFileName.Size = new System.Drawing.Size(156, 13);
			this.labelReportFileName.TabIndex = 13;
			this.labelReportFileName.Text = CreateReportSourceDialog.LABEL_REPORT_FILE_NAME;
			this.labelReportFileName.AutoSize = true;
			// 
			// labelReportDataSourceName
			// 
			this.labelReportDataSourceName.Location = new System.Drawing.Point(26, 109);
			this.labelReportDataSourceName.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelReportDataSourceName.Name = "labelReportDataSourceName";
			this.labelReportDataSourceName.Size = new System.Drawing.Size(202, 13);
			this.labelReportDataSourceName.TabIndex = 9;
			this.labelReportDataSourceName.Text = CreateReportSourceDialog.LABEL_REPORT_DATASOURCENAME;
			this.labelReportDataSourceName.AutoSize = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(366, 252);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(97, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = CreateReportSourceDialog.CANCEL_BUTTON;
			this.buttonCancel.AutoSize = true;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Controls.Add(this.labelDialogDescription);
			this.panel1.Controls.Add(this.labelHeader);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(500, 76);
			this.panel1.TabIndex = 12;
			// 
			// labelDialogDescription
			// 
			this.labelDialogDescription.Location = new System.Drawing.Point(29, 45);
			this.labelDialogDescription.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelDialogDescription.Name = "labelDialogDescription";
			this.labelDialogDescription.Size = new System.Drawing.Size(165, 13);
			this.labelDialogDescription.TabIndex = 1;
			this.labelDialogDescription.Text = CreateReportSourceDialog.LABEL_DIALOG_DESCRIPTION;
			this.labelDialogDescription.AutoSize = true;
			// 
			// labelHeader
			// 
			this.labelHeader.Font = new System.Drawing.Font( System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Bold );
			this.labelHeader.Location = new System.Drawing.Point(14, 17);
			this.labelHeader.Margin = new System.Windows.Forms.Padding( 4, 0, 4, 0 );
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(117, 16);
			this.labelHeader.TabIndex = 0;
			this.labelHeader.Text = CreateReportSourceDialog.LABEL_HEADER;
			this.labelHeader.AutoSize = true;
			// 
			// CreateReportSourceDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(500, 300);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonFinish);
			this.Controls.Add(this.comboBoxReportFileName);
			this.Controls.Add(this.labelReportFileName);
			this.Controls.Add(this.labelReportDataSourceName);
			this.Controls.Add(this.textBoxReportDataSourceName);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding( 4, 4, 4, 4 );
			this.Name = "CreateReportSource";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.CancelButton = this.buttonCancel;
			this.AcceptButton = this.buttonFinish;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.AutoSize = true;
			this.panel1.PerformLayout();
			this.ResumeLayout( false );
			this.Closing += new System.ComponentModel.CancelEventHandler( ClosingDialog );
    }
    #endregion

  
    #region Public properties
    /// <summary>
    /// This reads and writes the text box directly, with no checks here.
    /// </summary>
    public virtual string ReportSourceID
    {
      set
      {
        this.textBoxReportDataSourceName.Text = value;
      }
      get
      {
        return this.textBoxReportDataSourceName.Text;
      }
    }

    /// <summary>
    /// This is the combo box's Text, so it can be a typed value that is not in the list, or one of
    /// the two fixed entries.
    /// </summary>
    public virtual string ReportPath
    {
      set
      {
        this.comboBoxReportFileName.Text = value;
      }
      get
      {
        return this.comboBoxReportFileName.Text;
      }
    }
    #endregion

    #region Private methods		
		private void comboBoxReportFileName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The fixed entries are found by exact text comparison with the localised strings.
			// Appending the new name and setting SelectedIndex raises this event again, but the
			// new text no longer matches either entry.
			if( this.comboBoxReportFileName.Text.CompareTo( NEW_REPORT ) == 0 )
			{
				string newReportName = CreateReport();
  			if (newReportName.Length > 0)
				{
					this.comboBoxReportFileName.Items.Add( newReportName );
					this.comboBoxReportFileName.SelectedIndex = this.comboBoxReportFileName.Items.Count - 1;
				}
				else
				{
					// An empty result means the user cancelled, so the selected text in the edit
					// portion is replaced with an empty string.
					this.comboBoxReportFileName.SelectedText = string.Empty;
				}
 			}
			else if ( this.comboBoxReportFileName.Text.CompareTo( BROWSE_REPORT ) == 0 )
			{
				string newReportName = BrowseReport();
				if (newReportName.Length > 0)
				{
					this.comboBoxReportFileName.Items.Add( newReportName );
					this.comboBoxReportFileName.SelectedIndex = this.comboBoxReportFileName.Items.Count - 1; 
				}
				else
				{
					this.comboBoxReportFileName.SelectedText = string.Empty;
				}
			}
		}

  
  #region Helper Methods
  /// <summary>
  /// This shows NewReportNameDialog repeatedly, starting from a unique name taken from the project
  /// and ProjectPath, until a name is accepted or the user cancels. A name is rejected and asked
  /// for again if a file of that name already exists under ProjectPath or if FileNameValidator
  /// rejects it. The method returns the bare name, not a path. It returns an empty string on
  /// cancel, or when there is no site or no designer host.
  /// </summary>
  protected virtual string CreateReport()
  {
    if (this.Site != null)
    {
      IDesignerHost host = (IDesignerHost) this.GetService(typeof(IDesignerHost));

      if ( host != null )
      {
        string newReportName = null;

        // Create an EnvDTe.Project in order to determine the project path as well as unique name of the report.
        EnvDTE.Project project = null;
        EnvDTE.ProjectItem projectItem = (ProjectItem)GetService(typeof(ProjectItem));
        if (projectItem != null)
          project = projectItem.ContainingProject;

        IUIService uisvc = (IUIService)GetService( typeof( IUIService ) );
        NewReportNameDialog newReportNameDlg = new NewReportNameDialog( DesignerUtils.GetUniqueReportName( project, ProjectPath ), uisvc );
        newReportNameDlg.Site = this.Site;
        bool validNewReportName = false;

        while ( validNewReportName == false )
        {
          DialogResult result = newReportNameDlg.ShowDialog();

          // Pressing OK with an empty name is treated the same as cancelling.
          if ( result == DialogResult.OK && string.IsNullOrEmpty( newReportNameDlg.ReportName ) == false )
          {
            validNewReportName = true;
            
            newReportName = newReportNameDlg.ReportName;

            // For example, ProjectPath "C:\Site" and name "Report1" are checked as
            // "C:\Site\Report1".
            if (File.Exists( Path.Combine( ProjectPath, newReportName ) ) == true)
            {
              validNewReportName = false;
              MessageBox.Show(string.Format(VSShellSys.GetString("IDS_FILE_EXISTS_DIALOG_MESSAGE"), newReportName), VSShellSys.GetString("IDS_DESTINATION_FILE_EXISTS"));
            }
            else
            {
              // Check to see if the Report Name is valid.
              validNewReportName = FileNameValidator.Validate(newReportName, false, true);

              if ( validNewReportName )
                m_NewReportName = newReportName;
            }
          }
          else
          {
            // User cancelled, so just exit.
            newReportName = string.Empty;
            // The break leaves the loop at once and returns the empty name.
            validNewReportName = true;
            break;
          }
        }
        return newReportName;
      }
    }
    return string.Empty;
  }

  private void buttonFinish_Click(object sender, System.EventArgs e)
  {
    // This is set before Close so that ClosingDialog runs the strict Finish-time check on
    // ReportPath.
    ClickedFinishButton = true;

    this.textBoxReportDataSourceName.Focus();
    this.textBoxReportDataSourceName.SelectAll();
    
    // Finish already has DialogResult.OK; Close ends the dialog explicitly after the flag is set.
    Close();
  }

  private bool EnableFinishButton()
  {
    return true;
  }

  private string BrowseReport()
  {
    OpenFileDialog dlg = new OpenFileDialog();

    // Because CheckFileExists is false, the user can enter the name of a file that does not exist
    // yet. The full chosen path is returned, or an empty string on cancel.
    dlg.CheckFileExists = false;
    dlg.Title = VSShellSys.GetString( "IDS_OPEN_REPORT_DIALOG_TITLE" );
    dlg.Filter = VSShellSys.GetString("IDS_OPEN_REPORT_DIALOG_FILTER");

    if (dlg.ShowDialog() == DialogResult.OK)
      return dlg.FileName;
    else
      return string.Empty;
  }

  /// <summary>
  /// With the host's name service, the default ID is a name unique in the site's container for the
  /// FenraBexource type. Without that service it is the site's name plus "_ReportSource", so
  /// "Viewer1" gives "Viewer1_ReportSource". With no site it is an empty string.
  /// </summary>
  private string CreateNewReportDataSourceID()
  {
    if (this.Site != null)
    {
      INameCreationService nameSvc = (INameCreationService)this.GetService(typeof(INameCreationService));
      if ( nameSvc != null)
      {
        return nameSvc.CreateName( this.Site.Container, typeof(AlraLios.Web.FenraBexource));
      }
      else
      {
        return this.Site.Name + "_ReportSource";
      }
    }
    else
      return string.Empty;
  }

  /// <summary>
  /// This builds a FenraBexource whose report document points at reportSource and gives it the
  /// requested ID. If the name service rejects the ID, or the container already holds a component
  /// with that name, it shows an error, focuses the ID box and returns null. Otherwise it registers
  /// the type's tag prefix and adds the control to the page.
  /// </summary>
  private AlraLios.Web.FenraBexource CreateNewReportDataSource( string newReportDataSourceID, string reportSource )
  {
    AlraLios.Web.FenraBexource newDataSource = new AlraLios.Web.FenraBexource();

    newDataSource.ReportDocument.FileName = reportSource;

    System.Web.UI.Control control = newDataSource;

    if (control != null)
    {
      control.ID = newReportDataSourceID;
      if ( this.Site != null )
      {
        INameCreationService nameSvc = (INameCreationService)this.GetService(typeof(INameCreationService));
        if ( nameSvc != null)
        {
          // Validate the new name - specifically whether or not this is a valid identifier
          // in the language of the current designer
          try
          {
            // ValidateName throws when the ID is not acceptable to the current designer, and the
            // catches below turn that into a message box.
            nameSvc.ValidateName(newReportDataSourceID);
          }
          catch (Exception exception)
          {
            // Handle all CLS Compliant Exception, but...
            MessageBox.Show(exception.Message, CreateReportSourceDialog.DIALOG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.textBoxReportDataSourceName.Focus();
            return null;
          }
          catch
          {
            // Handle non-CLS Compliant Exception
            MessageBox.Show("Non-CLS Exception", CreateReportSourceDialog.DIALOG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.textBoxReportDataSourceName.Focus();
            return null;
          }
          IContainer container = this.Site.Container;
          if ( container != null )
          {
            ComponentCollection components = container.Components;
            if ( components != null )
            {
              // The collection's indexer returns null when no component has that name, so a
              // non-null result means the ID is already taken.
              if ( components[ newReportDataSourceID ] != null )
              {
                MessageBox.Show( VSShellSys.GetString( "IDS_DUPLICATE_ID" ), CreateReportSourceDialog.DIALOG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.textBoxReportDataSourceName.Focus();
                return null;
              }
            }
          }
        }
        IDesignerHost host = (IDesignerHost)this.GetService(typeof(IDesignerHost));

        if (host != null)
        {
          IComponent baseComponent = host.RootComponent;
          if ( baseComponent != null )
          {
            object designer = host.GetDesigner( baseComponent );
            System.Web.UI.Design.WebFormsRootDesigner baseDesigner = designer as System.Web.UI.Design.WebFormsRootDesigner;
            if ( baseDesigner != null )
            {
              WebFormsReferenceManager referenceMgr = baseDesigner.ReferenceManager;
              if ( referenceMgr != null )
              {
                // The type is registered with the page's reference manager before the control is
                // added, so the page can refer to it.
                referenceMgr.RegisterTagPrefix( typeof(AlraLios.Web.FenraBexource));
              }
              // ControlLocation.First places the new control as the first control in the document.
              string currentUiCultureName = baseDesigner.AddControlToDocument(control, null, ControlLocation.First);
            }
          }
        }
      }
    }
    return newDataSource;
  }

  /// <summary>
  /// Fill out the Report File Name drop down.
  /// </summary>
  private void FillReportFileNameList()
  {
    // The list is cleared and refilled with the project's reports, followed by the New Report and
    // Browse entries, so those two entries come last after filling.
    this.comboBoxReportFileName.Items.Clear();

    // Add name of reports to the list in the project.
    if ( this.Site != null )
    {
      ProjectItem projectItem = this.GetService(typeof( ProjectItem )) as ProjectItem;

      EnvDTE.Project project = projectItem.ContainingProject;
      
      ArrayList reports = DesignerUtils.GetReportFilesInProject( project );
      // When the project has no reports, or the lookup returns null, only the two fixed entries
      // are listed.
      if ( reports != null && reports.Count > 0 )
      {
        foreach (object item in reports)
          this.comboBoxReportFileName.Items.Add(item);
      }
    }
    
    // Add the static New Report and Browse Report options for this dialog.
    this.comboBoxReportFileName.Items.Add(NEW_REPORT);
    this.comboBoxReportFileName.Items.Add(BROWSE_REPORT);
  }

  /// <summary>
  /// This prefers the web application's root physical path. Otherwise it takes the current project
  /// item's first file name (EnvDTE indexes from 1) and cuts it at the last backslash, so
  /// "C:\Site\Default.aspx" gives "C:\Site". With neither service it returns an empty string.
  /// </summary>
  private string ProjectPath
  {
    get
    {
      IWebApplication webAppSrv = (IWebApplication)this.GetService(typeof(IWebApplication));
      if (webAppSrv != null)
      {
        return webAppSrv.RootProjectItem.PhysicalPath;
      }
      else
      {
        // Create an EnvDTE.Project in order to determine the project path as well as unique name of the report.
        EnvDTE.ProjectItem projectItem = (ProjectItem)GetService(typeof(ProjectItem));
        if (projectItem != null)
        {
          string tempString = projectItem.get_FileNames( 1 );
          int index = tempString.LastIndexOf( '\\' );
          return tempString.Substring( 0, index );
        }
        else
        {
          return string.Empty;
        }
      }
    }
  }

  private void ClosingDialog( object sender, System.ComponentModel.CancelEventArgs e )
  {
    // The third argument tells the validator whether Finish started this close.
    if ( !AlraLios.VSDesigner.Util.FileNameValidator.Validate( this.ReportPath, true, ClickedFinishButton ) )
    {
      // If the check fails after Finish, the close is cancelled so the user can correct the path.
      // On any other close, the path is cleared so callers see an empty ReportPath.
      if ( ClickedFinishButton == true )
        e.Cancel = true;
      else
        this.ReportPath = string.Empty;
    }
    // The flag is reset so the next close attempt is judged by how that attempt was started.
    ClickedFinishButton = false;
  }
  #endregion

  private bool IsValidString(string str)
  {
    bool valid = true;
    // The string counts as valid unless it contains a character from Path.InvalidPathChars.
    if (str.IndexOfAny(Path.InvalidPathChars) >= 0) 
      valid = false;
    return valid;
  }
  #endregion

  #region Property Accessors
  // Accesors for private members.
  internal string NewReportName
  {
    // This still holds the last name CreateReport accepted, even if the user later picks a
    // different entry.
    get{return m_NewReportName;}
  }
  #endregion

  protected override string HelpKeyword
  {
    get
    {
      return "alralios.vsdesigner.14.0.addnewreportdialogbox";
    }
  }
  }
}
