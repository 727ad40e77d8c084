/*
 * Designer for FenraBexource that forwards the component's DataSourceChanged event through its own
 * event and gives the component the project folder path. Configure shows
 * ConfigureReportSourceDialog inside a designer transaction. On OK it commits the transaction,
 * adds a newly created report file to the project when that file was chosen, and reports a change
 * of the Report property. Edit resolves the report file name against the project folder and opens
 * the file in the IDE. ProjectPath is cached after its first successful lookup, and the action
 * list is built only once.
 */
using AlraLios.VSDesigner.Util;
using AlraLios.Web.Design;
using AlraLios.Web.Design.Microsoft;


namespace AlraLios.Web.Design.Microsoft
{

    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Data;
    using System.Data.Design;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using AlraLios.FenraBex.Engine;
    using AlraLios.Shared;
    using AlraLios.Web;
    using AlraLios.ReportSource;
    using AlraLios.VSDesigner;
    using System.IO;
    using AlraLios.FenraBex.Design;

    /// <summary>
    /// Designer for FenraBexource. It shows a placeholder on the design surface and offers
    /// configure and edit actions, and it raises DataSourceChanged whenever the component's source
    /// or its Report changes.
    /// </summary>
    public class ReportSourceDesigner : System.Web.UI.Design.ControlDesigner
    {
        /// <summary>
        /// Built on the first read of ActionLists and reused after that.
        /// </summary>
        private ReportSourceActionList m_actionList = null;
        /// <summary>
        /// Cache for ProjectPath; it stays null until a project item is found, so each read retries
        /// while it is empty.
        /// </summary>
        private string m_projectPath = null;
        private const string FILENAME = "FileName";
        private const string PROPNAME_REPORTDOCUMENT = "ReportDocument";
        private const string SERVER_REPORT_DATABIND_PREFIX = "HttpContext.Current.Server.MapPath( ";
        private const string SERVER_REPORT_DATABIND_SUFFIX = " )";
        private const string REPORT_FILE_EXT = ".rpt";
        public const char BACKSLASH_CHAR = '\\';

        /// <summary>
        /// The cast below assumes the component is a FenraBexource. ProjectPath is pushed to
        /// the component once here, so later lookups can resolve relative report names.
        /// </summary>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            FenraBexource reportSource = component as FenraBexource;
            // Dispose removes this handler with a new delegate for the same method and target,
            // which delegate equality matches.
            reportSource.DataSourceChanged += new EventHandler(OnFenraBexourceChanged);
            reportSource.ProjectPath = this.ProjectPath;

        }

        /// <summary>
        /// Unsubscribing stops the component's event from keeping a reference to this designer.
        /// </summary>
        protected override void Dispose(bool disposeManaged)
        {
            if (disposeManaged)
            {
                if (this.Component != null)
                    ((FenraBexource)this.Component).DataSourceChanged -= new EventHandler(OnFenraBexourceChanged);
            }

            base.Dispose(disposeManaged);

        }

        /// <summary>
        /// Every outcome ends the transaction. OK commits it; a Cancel result, a missing IUIService
        /// (result stays Cancel) or any exception cancels it, which attempts to roll back the
        /// changes recorded in it, including the FileName set by the dialog. Exceptions are
        /// swallowed.
        /// </summary>
        public virtual void Configure()
        {
            // First obtain our host, and start a transaction, so that that user can undo the
            // changes that will happen in this method
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));

			DesignerTransaction transaction = host.CreateTransaction();

            try
            {
                // Second, show the ConfigureReportSourceDialog
                DialogResult result = DialogResult.Cancel;
                ConfigureReportSourceDialog dlg = new ConfigureReportSourceDialog(this);
                dlg.Site = Component.Site;

                IUIService uiService = (IUIService)GetService(typeof(IUIService));
                if (uiService != null)
                    result = uiService.ShowDialog(dlg);

                // Commit the designer transaction if the user clicked OK, undo the changes otherwise.
                if (result == DialogResult.OK)
                {
                    transaction.Commit();
                    // notify the designer that the property has changed.
                    //
                    if (dlg.NewReportName == this.Report.FileName)
                    {
                        //add report
                        EnvDTE.ProjectItem projectItem = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));
                        // Reached only when the created name is still the chosen file. For
                        // example, if the user creates "Report2.rpt" and keeps it selected, it is
                        // added from a template. If the user later picks another file, nothing is
                        // added, and NewReportName is null when nothing was created.
                        if(projectItem !=null)
                        {
                            EnvDTE.Project project = projectItem.ContainingProject;
                            DesignerUtils.AddNewReportFromTemplateOrDisplayError(project, dlg.NewReportName);                        
                        }
                    }
                    // Passing the Report descriptor with null old and new values tells the host
                    // that the component changed; member stays null if the property is not found.
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(Component);
                    PropertyDescriptor member = null;
                    if (properties != null)
                    {
                        member = properties.Find("Report", false);
                        RaiseComponentChanged(member, null, null);
                    }
                }
                else
                {
                    transaction.Cancel();
                }
            }
            catch
            {
                transaction.Cancel();
            }


        }

        /// <summary>
        /// A name that does not exist as given is retried relative to ProjectPath. For example,
        /// "Sales.rpt" becomes "&lt;ProjectPath&gt;\Sales.rpt". If that does not exist either, the
        /// not-set message is shown. DataSourceChanged is raised only after the file opens; any
        /// exception from opening shows an error that includes the path.
        /// </summary>
        public virtual void Edit()
        {
            string reportToEdit = string.Empty;
            if (this.ReportSource != null && this.ReportSource.Report != null)
            {
                reportToEdit = this.ReportSource.Report.FileName;
            }
            if (reportToEdit.Equals(string.Empty))
            {
                MessageBox.Show(VSShellSys.GetString("IDS_REPORT_SOURCE_NOT_SET"),
                    VSShellSys.GetString("IDS_EDITREPORT_ERROR_MSGBOX_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (!File.Exists(reportToEdit))
                    reportToEdit = Path.Combine(this.ProjectPath, reportToEdit);
                if (!File.Exists(reportToEdit))
                {
                    MessageBox.Show(VSShellSys.GetString("IDS_REPORT_SOURCE_NOT_SET"),
                     VSShellSys.GetString("IDS_EDITREPORT_ERROR_MSGBOX_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                EnvDTE.DTE dte = (EnvDTE.DTE)GetService(typeof(EnvDTE.DTE));

                if (dte != null)
                {
                    try
                    {
                        dte.ItemOperations.OpenFile(reportToEdit, EnvDTE.Constants.vsViewKindPrimary);
                        this.OnDataSourceChanged(new EventArgs());
                    }
                    catch
                    {
                        string message = string.Format(VSShellSys.GetString("IDS_ERROR_OPENING_REPORT_FILE_MESSAGE"), reportToEdit);
                        MessageBox.Show(message,
                            VSShellSys.GetString("IDS_ERROR_OPENING_REPORT_FILE_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

            }
        }

        private void OnConfigureReportSource(object sender, EventArgs e)
        {
            Configure();
        }

        private void OnEditReportSource(object sender, EventArgs e)
        {
            Edit();
        }

        /// <summary>
        /// Both descriptors are rebuilt against the designer's type with the original attributes.
        /// FileName also gets an EditorAttribute, so the property grid edits it with
        /// ReportSourceEditor, and ReportDocument is then read through this designer's
        /// ReportDocument property.
        /// </summary>
        protected override void PreFilterProperties( IDictionary properties )
        {
            base.PreFilterProperties (properties);
        
            PropertyDescriptor originalPropDesc = (PropertyDescriptor)properties[FILENAME];
            if( originalPropDesc != null )
            {
                System.ComponentModel.AttributeCollection oldAttributeCollection = originalPropDesc.Attributes;
                // Sized one larger than the original attributes so the editor attribute fits in
                // the last slot.
                Attribute[] newAttributeCollection = new Attribute[ oldAttributeCollection.Count + 1];
                oldAttributeCollection.CopyTo( newAttributeCollection, 0);
                newAttributeCollection[ oldAttributeCollection.Count ] = new EditorAttribute( typeof(AlraLios.Windows.Forms.ReportSourceEditor), typeof(System.Drawing.Design.UITypeEditor) );
                originalPropDesc = TypeDescriptor.CreateProperty( this.GetType(),
                    FILENAME, typeof(string), newAttributeCollection);
                properties[FILENAME] = originalPropDesc;
            }


            originalPropDesc = (PropertyDescriptor)properties[PROPNAME_REPORTDOCUMENT];
            if (originalPropDesc != null)
            {
                System.ComponentModel.AttributeCollection oldAttributeCollection = originalPropDesc.Attributes;
                Attribute[] newAttributeCollection = new Attribute[oldAttributeCollection.Count];
                oldAttributeCollection.CopyTo(newAttributeCollection, 0);
                originalPropDesc = TypeDescriptor.CreateProperty(this.GetType(),
                PROPNAME_REPORTDOCUMENT, typeof(AlraLios.FenraBex.Engine.ReportDocument), newAttributeCollection);
                properties[PROPNAME_REPORTDOCUMENT] = originalPropDesc;
            }
        }

        

        #region Properties

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                try
                {
                    
                    DesignerActionListCollection actionLists = new DesignerActionListCollection();

                    // Only add an instance of action list once. ControlDesigner hangs onto the instance but
                    // checks SelectionService to see if we should request information from this instance of the list.
                    // Storing the list in an instance variable ensures we don’t create multiple lists in the designer.
                    if (this.m_actionList == null)
                    {
                        this.m_actionList = new ReportSourceActionList(this);
                    }

                    actionLists.Add(this.m_actionList);
                    return actionLists;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The cast throws if the component is not a FenraBexource.
        /// </summary>
        public FenraBexource ReportSource
        {
            get
            {
                return (FenraBexource)this.Component;
            }
        }

        /// <summary>
        /// Only the setter raises DataSourceChanged, after it assigns the value to the component.
        /// </summary>
        public virtual AlraLios.Web.Report Report
        {
            get
            {
                return this.ReportSource.Report;
            }
            set
            {
                this.ReportSource.Report = value;

                this.OnDataSourceChanged(new EventArgs());
            }
        }

        #endregion

        /// <summary>
        /// A bare .rpt name (ToLower makes the extension check ignore case) that does not exist as
        /// given and does not start with a backslash is resolved under ProjectPath if it exists
        /// there. For example, "Sales.rpt" gives "&lt;ProjectPath&gt;\Sales.rpt". Any other input,
        /// including null or empty, is returned unchanged.
        /// </summary>
        private string GetReportPathInProject(string reportName)
        {   
            //If reportName is empty, there is nothing to get Path for.
            if (string.IsNullOrEmpty(reportName))
                return reportName;


			//Get the report in the project if a name is specified without path.
			//In the event that the specified name does not physically exist, but  its a rpt file that
			//is in the current web app
            if (!File.Exists(reportName) && reportName.ToLower().EndsWith(REPORT_FILE_EXT) && !reportName.StartsWith("\\")
				&& IsReportInProject(reportName))
            {
                return Path.Combine(ProjectPath, reportName);
            }

            return reportName;
        }
       

        public virtual ReportDocument ReportDocument
        {
            get
            {
                return this.ReportSource.ReportDocument;
            }
        }

        

        #region Private Helper Methods


        /// <summary>
        /// False for null or empty names; otherwise true only when the file exists in the project
        /// folder.
        /// </summary>
        private bool IsReportInProject(string newReportName)
        {
            if (!string.IsNullOrEmpty(newReportName))
            {
                return File.Exists(Path.Combine(this.ProjectPath, newReportName));
            }
            return false;
        }



        #endregion



        #region Properties
        /// <summary>
        /// Takes the directory of the project item's first file name; for example
        /// "C:\Sites\App\Default.aspx" gives "C:\Sites\App". Unlike the dialog's version it is
        /// cached, and it returns null rather than empty when no project item is found.
        /// </summary>
        protected string ProjectPath
        {
            get
            {
                
                if (string.IsNullOrEmpty(this.m_projectPath))
                {
                    // get at the project path.
                    EnvDTE.ProjectItem projectItem = (EnvDTE.ProjectItem)this.GetService(typeof(EnvDTE.ProjectItem));
                    
                    if (projectItem!= null)
                    {
                        string filename = projectItem.get_FileNames(1);
                        int index = filename.LastIndexOf(BACKSLASH_CHAR);
                        m_projectPath = filename.Substring(0, index);
                    }
                }
                return this.m_projectPath;
            }
        }
        #endregion

        /// <summary>
        /// Forwards the component's own change event so listeners on the designer also hear it.
        /// </summary>
        protected void OnFenraBexourceChanged(object sender, EventArgs e)
        {
            OnDataSourceChanged(e);
        }

        public event EventHandler DataSourceChanged;

        /// <summary>
        /// Raised from the Report setter, after a successful Edit, and for each change event of the
        /// component.
        /// </summary>
        protected virtual void OnDataSourceChanged(EventArgs e)
        {
            if (this.DataSourceChanged != null)
                this.DataSourceChanged(this, e);
        }

        /// <summary>
        /// The design surface shows only the standard placeholder, not a rendered report.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            return CreatePlaceHolderDesignTimeHtml();
        }
    
    }
}
