using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.Windows.Forms; 
using AlraLios.FenraBex.Engine;
using AlraLios.Windows.Forms;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.Windows.Forms
{
	/// <summary>
	/// Designer for the report viewer control.
	/// </summary>
	public class ReportViewerDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		private DesignerActionListCollection actionLists;
		private DesignerVerbCollection verbs;

		#region Overrides
		/// <summary>
		/// Hooks the events on Initialization
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// Get the change service and hook onto its events.
			IComponentChangeService service = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if (service != null)
			{
				service.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
				service.ComponentAdded += new ComponentEventHandler(OnComponentAdded);
			}

			// Set the path in the controls Designer here, in case one of the subsequent operations
			// dealing with report options / report document will need this path to load the report
			// document ( e.g. the designer asks a report options dialog to load a rpt, it can't seem
			// to figure out the source of the view )
			Viewer.DesignTimeWinFormDirectory = GetDesignTimeWinFormDirectory();
		}
		#endregion

		#region Implementation methods
		/// <summary>
		/// Gets the filename of the win form being designed
		/// </summary>
		/// <returns></returns>
		string GetDesignTimeWinFormFileName()
		{
			string winFormFileName = String.Empty;
			if (Control.Site != null)
			{
				// Assumes the site supplies a ProjectItem whenever Site is non-null; a null item
				// throws on the next line.
				EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)Control.Site.GetService(typeof(EnvDTE.ProjectItem));
				// get_FileNames uses 1-based indexing. If the path has no separator, pos is -1 and
				// the whole path is kept as the file name.
				string projPath = projItem.get_FileNames(1);
				int pos = projPath.LastIndexOf(Path.DirectorySeparatorChar);
				winFormFileName = projPath.Substring(pos+1);
			}
			return winFormFileName;

		}

		/// <summary>
		/// Returns the directory of the current winForm being designed (and is hosting the control) 
		/// </summary>
		/// <returns></returns>
		string GetDesignTimeWinFormDirectory()
		{
			string winFormDirectory = String.Empty;
			if (Control.Site != null)
			{
				EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)Control.Site.GetService(typeof(EnvDTE.ProjectItem));
				string projPath = projItem.get_FileNames(1);
				int pos = projPath.LastIndexOf(Path.DirectorySeparatorChar);
		
				// Unlike the file name case, a path with no separator gives pos -1 and Substring
				// throws here.
				winFormDirectory = projPath.Substring(0 , pos);
			}
			return winFormDirectory;
		}
		#endregion
		#region Implementation properties

		/// <summary>
		/// Returns the current Report Source of the designer. 
		/// </summary>
		/// 
		/// <value>
		/// The runtime should be able to handle the cases where the object it returns is associated
		/// with a rpt file in the project, and where is is just a local instance of ReportDocument.
		/// In the former case, it should get the filename from the Resource name and load the
		/// rpt doc, in the latter case it should load document in the file name of the report
		/// document. If a strongly typed reportdoc is an item in the project, then this will return
		/// a type object of the report. This is because winForm designer hosts (Vs.Net) instantiate objects
		/// declared in the InitializeComponent. 
		/// </value>
		public virtual object ReportSource
		{
			get
			{
				if (Viewer != null)
					return Viewer.ReportSource;
				// With no viewer, the getter returns an empty string rather than null, so callers
				// that compare with null see a source.
				return String.Empty;
			}
			set
			{
				// Sometimes the design surface will set the ReportSource to null when it's updating
				// the object's properties or something to that effect. This was causing designer
				// exceptions when opening winforms that contain the designer.
				if ( Viewer != null )
				{
					// If the reportsource we are going to replace has the ReportDocument as one of its controls,
					// we need to disconnect the events before replacing the report source
					UnhookChildControls(Viewer);

					// Figure if the value being passed is a type
					if(value is string)
					{
						// A string value is first tried as a type name; Type.GetType may throw or
						// return null, and both cases fall through to treating the string as a
						// file path.
						Type oType = null;
						try
						{
							oType = Type.GetType((string)value);
						}
						catch{}

						Type reportClassType = Type.GetType(AlraLios.VSDesigner.Windows.Forms.ReportViewerDesigner.REPORT_CLASS);
						// Only subclasses of ReportClass are turned into designer components; any
						// other resolvable type name is kept as a plain path string.
						if((oType != null) && (oType.IsSubclassOf(reportClassType)))
						{
							System.ComponentModel.Design.IDesignerHost designerHost = (System.ComponentModel.Design.IDesignerHost)this.GetService(typeof(System.ComponentModel.Design.IDesignerHost));
							CreateComponentAndSetSource(designerHost, oType, oType.Name);
						}
						else
						{
							// A missing file is reported but still assigned, so the property keeps
							// whatever path was typed.
							if (! File.Exists(value.ToString()))
							{
								string message = String.Format(VSShellSys.GetString("IDS_ERROR_INVALID_REPORT_PATH") , value.ToString());
								System.Windows.Forms.MessageBox.Show( message, GetDesignTimeWinFormFileName());
							}
							// Reached for any string that is not a ReportClass subclass name,
							// whether or not the file exists.
							Viewer.ReportSource = value;
						}
					}
					else
						Viewer.ReportSource = value;
				}
			}
		}
		#endregion

		#region ReportViewerDesigner_SupportMethods

		/// <summary>
		/// Short hand to get access to the report viewer
		/// </summary>
		internal RaltaNixViewer Viewer 
		{
			get 
			{ 
				return (RaltaNixViewer) Control; 
			}
		}

		/// <summary>
		/// Tries to get the correct report file path from the ReportDocument object. If the object
		/// is linked to the RPT File in the project, then it just uses the resource name to it 
		/// won't go stale with a renamed rpt file. Else it uses the file name of the object.
		/// </summary>
		/// <param name="newReport"></param>
		/// <returns></returns>
		private string GetReportFilePath(ReportDocument newReport)
		{
			string reportFilePath = newReport.FileName;
			if(newReport is ReportClass)
			{
				ReportClass reportClass = newReport as ReportClass;
				// ResourceName is combined with the form directory, so the resulting path follows
				// the form's folder rather than the report's stored FileName.
				reportFilePath = Path.Combine(Viewer.DesignTimeWinFormDirectory, reportClass.ResourceName);
			}
			
			return reportFilePath;
		}

		/// <summary>
		/// Returns a list of reports in the current project that this viewer can open. This list will
		/// contain objects that represent displayable name ( to be used in combobox / listbox ) as
		/// well as the data.
		/// ReportSource Objects ( compiled in, add project ).
		/// </summary>
		/// <returns></returns>
		internal System.Collections.ArrayList GetReportsInProject()
		{
			System.Collections.ArrayList foundReports = new System.Collections.ArrayList();

			// Fetch all the RPT files in the Project
			EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));
			if(projItem != null)
			{
				EnvDTE.Project project = projItem.ContainingProject;

				// Get the project directory path.
				string projDirPath = Path.GetDirectoryName(project.FullName);
				
				AddReportInItems(foundReports,projDirPath, project.ProjectItems, string.Empty);
			}

			// Fetch Compiled In Report Objects
			IDesignerHost dHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			if(dHost != null)
			{
				//Find objects of type ReportDocument
				foreach(IComponent comp in dHost.Container.Components)
				{
					if(comp is ReportDocument)
					{
						foundReports.Add(comp);
					}
				}
				
			}
			return foundReports;
		}

		/// <summary>
		/// Add the Report in the given Project Directory.
		/// </summary>
		/// <param name="objList"></param>
		/// <param name="basePhysicalDir"></param>
		/// <param name="projItems"></param>
		/// <param name="basePath"></param>
		private void AddReportInItems(System.Collections.ArrayList objList, string basePhysicalDir, EnvDTE.ProjectItems projItems, string basePath)
		{
			foreach (EnvDTE.ProjectItem projItem in projItems)
			{
				// get the relative path.
				string relativePath = Path.Combine(basePath, projItem.Name);

				// get the physical directory
				string physicalDir = Path.Combine(basePhysicalDir, relativePath);

				bool isProjectItemAFolder = false;
				// Web project paths can start with "http:", where Directory.Exists cannot be used;
				// such folders are recognised by a file name that ends with a backslash.
				if (physicalDir.StartsWith("http:"))
				{
					// XSP Application, it doesn't recognise that folders do actually exist
					// as projitems in the filename, so we need another way to find out if this is a folder.
					string projFileName = projItem.get_FileNames(1);
					isProjectItemAFolder = projFileName.EndsWith(@"\");
				}
				else
				{
					// Must be a vanilla web site, not running in XSP.
					isProjectItemAFolder = System.IO.Directory.Exists(physicalDir);
				}

				if (projItem.Name.EndsWith(AlraLios.VSDesigner.Windows.Forms.ReportViewerDesigner.REPORT_FILE_EXT) ||
					projItem.Name.EndsWith(AlraLios.VSDesigner.Windows.Forms.ReportViewerDesigner.READ_ONLY_REPORT_FILE_EXT) ||
					(isProjectItemAFolder))
				{
					// Folders are listed alongside .rpt and .rptr files, whether or not their
					// subtree holds any report.
					objList.Add(relativePath);
				}

				// If it is a folder, go recursively call AddReportInItems on it.
				if (isProjectItemAFolder)
				{
					// add only if we find an .rpt, or .rptr file in the subtree.
					AddReportInItems(objList, basePhysicalDir, projItem.ProjectItems, relativePath);
				}
			}
		}

		/// <summary>
		/// Returns the naming preference for a component viz. 
		/// 	ReportDocument -  maps to reportDocument
		/// 	CushReportDoc -  maps to cushReportDoc
		/// 	USReport - maps to usReport
		/// 	MyRaltaNix - maps to myRaltaNix
		/// </summary>
		/// <param name="compClass"></param>
		/// <returns></returns>
		internal string GetBaseComponentName(Type compClass)
		{
			//Convert the type name to base name
			string baseName1 = compClass.Name;
			StringBuilder baseName = new StringBuilder(baseName1.Length);
			
			// iterate through the type name to figure out the base name
			// Algorithm is :
			//    USReport - u1,s1,R - find the first char with case transition
			//    ReportDocument - R - find the first char with case transition and return rest of word
			int i  = 0;
			// An all-uppercase name such as "ABC" is lowered char by char and never hits the
			// break, giving "abc"; an empty type name yields an empty string.
			while ( i < baseName1.Length)
			{
				// Emits lowercase while the current char is upper and is either the first char,
				// the last char, or followed by another upper; the first other char copies the
				// rest verbatim. "USReport" gives "us" then copies "Report" as "usReport";
				// "ReportDocument" gives "r" then "eportDocument".
				if (Char.IsUpper(baseName1[i]) && (i == 0 || i == (baseName1.Length - 1) || Char.IsUpper(baseName1[i+1])))
				{
					baseName.Append(Char.ToLower(baseName1[i])) ;
				}
				else
				{
					baseName.Append(baseName1.Substring(i));
					break;
				}
				i++;
			}
			baseName1 = baseName.ToString();
			return baseName1;
		}

		
		/// <summary>
		/// This is the callback for event fired VERB to create new rpt document and set it as 
		/// the Viewer's report source. This results in a strongly typed ReportDocument added
		/// to the project, and the viewer's ReportSource is it.
		/// </summary>
		internal void OnCreateReportSource(object sender , EventArgs e)
		{
			this.CreateReportSource(false);
		}

        private void CreateReportSource(bool bSilent)
        {
            //Get service for IdesignerHost.
            IDesignerHost dHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            if (dHost == null)
            {
                return;
            }

            EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));
            if (projItem == null)
            {
                return;
            }
            
            EnvDTE.Project oProj = projItem.ContainingProject;
            if (oProj == null)
            {
                return;
            }
            
            //Get the Created component.
            bool bSuccess = true;
            EnvDTE.ProjectItem oNewProjItem = null;
            // The suggested name is only a starting value; in non-silent mode the user may replace
            // it in the dialog.
            string reportName = DesignerUtils.GetUniqueReportName(oProj);

            do
            {
                // if silent is false and we have no project items, show a dialog to ask for new rpt name
                if (!bSilent)
                {
                    IUIService uiService = (IUIService)GetService(typeof(IUIService));
                    NewReportNameDialog newRptDlg = new NewReportNameDialog(reportName, uiService);
                    newRptDlg.Site = this.Component.Site;

                    DialogResult dr = ShowDialog(newRptDlg);
                    if (dr == DialogResult.OK)
                    {
                        reportName = newRptDlg.ReportName;
                        // Keeps asking while the chosen name already exists next to the form;
                        // cancelling sets the name empty, which ends the whole command.
                        while (! string.IsNullOrEmpty(reportName) && File.Exists(Path.Combine(GetDesignTimeWinFormDirectory(), reportName)))
                        {
                            uiService.ShowMessage(String.Format(VSShellSys.GetString("IDS_FILE_EXISTS_DIALOG_MESSAGE"), reportName));
                            dr = ShowDialog(newRptDlg);
                            if (dr == DialogResult.OK)
                                reportName = newRptDlg.ReportName;
                            else
                                reportName = String.Empty;
                        }

                        if (string.IsNullOrEmpty(reportName))
                            return;
                    }
                    else
                        return;
                }

                // In silent mode nothing is added from a template and bSuccess stays true, so the
                // loop runs once. In non-silent mode a failed add shows the dialog again.
                if (!bSilent)
                    bSuccess = DesignerUtils.AddNewReportFromTemplateOrDisplayError(oProj, reportName);
            }
            while (!bSuccess);

            string reportClassName = AlraLios.VSDesigner.CodeGen.ReportCodeGenerator.MakeClassName(reportName);

            StringBuilder reportComponentNameSpace = new StringBuilder();

            if (oProj != null)
            {
                // The class is looked up as RootNamespace.ClassName; if the host cannot resolve
                // it, the type is null and CreateComponentAndSetSource throws.
                reportComponentNameSpace.Append(oProj.Properties.Item("RootNamespace").Value);
                reportComponentNameSpace.Append(".");
            }
            reportComponentNameSpace.Append(reportClassName);
            Type reportClassType = dHost.GetType(reportComponentNameSpace.ToString());

            this.CreateComponentAndSetSource(dHost, reportClassType, reportClassName);
        }

        /// <summary>
        /// This method will copy the report file into the project and create a strongly typed
        /// report document based off it on the designer.
        /// </summary>
        internal object AddReportToProject(string reportFilePath)
        {
            if (reportFilePath.Length == 0 || !File.Exists(reportFilePath))
                return null;

            EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));

            if (projItem != null)
            {
                EnvDTE.ProjectItem oNewProjItem = null;
                EnvDTE.Project oProj = projItem.ContainingProject;
                if (oProj != null)
                {
                    try
                    {
                        // Copies the file into the project root, so only the file name is later
                        // used to find the new item.
                        oNewProjItem = oProj.ProjectItems.AddFromFileCopy(reportFilePath);
                    }
                    catch (System.Runtime.InteropServices.COMException ce)
                    {
                        string message = String.Format(VSShellSys.GetString("IDS_ERROR_ADDING_REPORT_TO_PROJ_MESSAGE"), ce.Message);
                        System.Windows.Forms.MessageBox.Show
                                                    (   
                                                        message,
                                                        VSShellSys.GetString("IDS_ERROR_CREATING_NEW_REPORT_CAPTION"),
                                                        MessageBoxButtons.OK, 
                                                        MessageBoxIcon.Exclamation 
                                                    );
                        return null;
                    }

                }

                if (oNewProjItem != null)
                {
                    // Create a reporDocument object with it's filename property set to the report file. This is cause
                    // add project report feature is both add a rpt file and then add a report object.
                    // c\:\Temp\wf1\grpTreeReport.rpt

                    string reportFileName = System.IO.Path.GetFileName(reportFilePath);
                    return AddStronglyTypedReportDocument(reportFileName);
                }
            }

            return null;
        }


        /// <summary>
        /// This method will create a simple report document based off the file path of the reportFilePath
        /// and add it to the designer.
        /// </summary>
        internal object AddReportDocument(string reportFilePath)
        {
            if (reportFilePath.Length == 0 || !File.Exists(reportFilePath))
                return null;

            EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));

            if (projItem != null)
            {
                //Get the IDesignerHost.
                IDesignerHost dHost = (IDesignerHost)GetService(typeof(IDesignerHost));
                if (dHost != null)
                {
                    // Create a reportDocument object with it's filename property set to the report file. This is cause
                    // add project report feature is both add a rpt file and then add a report object.
                    // c\:\Temp\wf1\grpTreeReport.rpt

                    int index = GetComponentIndex(dHost.Container, "ReportDocument");
                    // Names follow the "reportDocumentN" pattern, numbered past any existing
                    // "ReportDocument"/"reportDocument" components.
                    string newReportComponentName = "reportDocument" + index.ToString();

                    //Create Report Document on the Designer.
                    IComponent newDocument  = dHost.CreateComponent(typeof(AlraLios.FenraBex.Engine.ReportDocument), newReportComponentName);
                    if ( newDocument is ReportDocument)
                    {
                        ReportDocument report = (ReportDocument) newDocument;
                        report.FileName = reportFilePath;
                        return report;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// creates a strongly typed reportDocument based off the project item name
        /// </summary>
        internal object AddStronglyTypedReportDocument(string reportNameInProject)
        {
            if (reportNameInProject.Length == 0)
                return null;

            EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));

            if (projItem != null)
            {
                EnvDTE.Project project = projItem.ContainingProject;
                StringBuilder reportClassComponent = new StringBuilder();

                //Generate the report class name based off of rpt file name
                string reportClassName = AlraLios.VSDesigner.CodeGen.ReportCodeGenerator.MakeClassName(reportNameInProject);

                bool oldStyle = false;
                string language = project.Kind;
                // Projects whose kind matches the VB language id always get the root namespace
                // prefix; other projects get it only when no custom tool namespace is set.
                if (string.Compare(language, AlraLios.VSDesigner.CodeGen.GenerateReportCodeHandler.LANGUAGE_VB, true) == 0)
                {
                    //old style
                    oldStyle = true;
                }

                //Get the default namespace of the project
                object projNamespace = project.Properties.Item("RootNamespace").Value;
                if ((oldStyle && (projNamespace != null)) && !projNamespace.ToString().Equals(string.Empty))
                {
                    reportClassComponent.Append(projNamespace);
                    reportClassComponent.Append(".");
                }

                // Assumes the item is found by this path; a null result throws on the next line.
                EnvDTE.ProjectItem oProjItm = AlraLios.VSDesigner.DesignerUtils.GetProjectItemByPath(project, reportNameInProject);

                object customNamespace = oProjItm.Properties.Item("CustomToolNamespace").Value;
                // A custom tool namespace replaces the root namespace and folder prefixes for
                // non-VB projects; for VB it is appended after the root namespace.
                if (customNamespace != null && !customNamespace.ToString().Equals(string.Empty))
                {
                    reportClassComponent.Append(customNamespace);
                    reportClassComponent.Append(".");
                }
                else
                {
                    if (!oldStyle)
                    {
                        if (!(projNamespace == null || projNamespace.ToString().Equals(string.Empty)))
                        {
                            reportClassComponent.Append(projNamespace);
                            reportClassComponent.Append(".");
                        }

                        // Folders in the item path become namespace parts, e.g.
                        // "Reports\Sales.rpt" becomes the prefix "Reports." before the class name.
                        int lastIndx = reportNameInProject.LastIndexOf(Path.DirectorySeparatorChar);
                        if (lastIndx >= 0)
                        {
                            string reportPath = reportNameInProject.Substring(0, lastIndx);
                            reportPath = reportPath.Replace(Path.DirectorySeparatorChar, '.');
                            reportClassComponent.Append(reportPath);
                            reportClassComponent.Append(".");
                        }
                    }
                }

                reportClassComponent.Append(reportClassName);

                // Get the IDesignerHost
                IDesignerHost dHost = (IDesignerHost)GetService(typeof(IDesignerHost));

                if (dHost != null)
                {
                    // At Design Time, we can't instantiate the report through Activator. So we talk to designer host which knows how
                    // to instantiate the streamed object at design time.
                    Type reportClassType = dHost.GetType(reportClassComponent.ToString());

                    if (reportClassType != null)
                    {
                        // see if that already exits in the Designer, then give the reportComponentName a default index
                        string reportComponentName = reportClassName;
                        // The index is computed against the class name, so a second "Sales" report
                        // becomes "Sales2" if "Sales1" exists.
                        int index = GetComponentIndex(dHost.Container, reportClassName);
                        reportComponentName = reportClassName + index.ToString();

                        return dHost.CreateComponent(reportClassType, reportComponentName);
                    }
                    else
                    {
                        string message = String.Format(VSShellSys.GetString("IDS_ERROR_INVALID_REPORT"));
                        System.Windows.Forms.MessageBox.Show(message, VSShellSys.GetString("IDS_ERROR_OPENING_REPORT_FILE_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            return null;
        }
        #endregion

        #region Verb, Action and Task Implementation
		/// <summary>
		/// Shows the browse report dialog
		/// </summary>
		internal void OnBrowseReportSource(object sender , EventArgs e)
		{
			BrowseReportSourceDialog browseReport = new BrowseReportSourceDialog(this, Viewer.ReportSource);
			browseReport.Site = Viewer.Site;
			if ( ShowDialog(browseReport) == DialogResult.OK )
				ChangeReportSource(browseReport.ReportSource);
		}

		/// <summary>
		/// Clears the report source
		/// </summary>
		internal void OnClearReportSource(object sender , EventArgs e)
		{
			ChangeReportSource(null);
		}

		/// <summary>
		/// Opens the current report source in a rpt designer window
		/// </summary>
		internal void OnEditReportSource(object sender , EventArgs e)
		{
			object objReportSource = Viewer.ReportSource;
			string strReportFilePath = String.Empty;
            if (objReportSource is ReportClass)
            {
                strReportFilePath = GetReportFilePath((ReportClass)objReportSource);
            }
            else
            {
                if (objReportSource is string)
                {
                    if (File.Exists((string)objReportSource))
                    {
                        strReportFilePath = (string)objReportSource;
                    }
                }
                else if (objReportSource is ReportDocument)
                {
                    string fileName = ((ReportDocument)objReportSource).FileName;

                    // if the rpt doc is a rassdk based report, we will trim off the scheme portion
                    // of the URI and just get the absolute path
                    if (AlraLios.Shared.SharedUtils.IsRasSdkUri(fileName))
                    {
                        // The RAS scheme prefix is dropped so the rest can be opened as a path in
                        // the IDE.
                        strReportFilePath = fileName.Substring(AlraLios.Shared.SharedUtils.RASSDK_SCHEME.Length);
                    }
                    else
                    {
                        strReportFilePath = fileName;
                    }
                }
            }

			// An empty path means the source is neither a ReportClass, an existing file path nor a
			// ReportDocument, so nothing is opened.
			if(strReportFilePath.Length > 0)
			{
				EnvDTE.DTE oDTE = (EnvDTE.DTE)GetService(typeof(EnvDTE.DTE));
				try
				{
					// Any failure to open is shown as a message rather than propagated to the
					// designer.
					oDTE.ItemOperations.OpenFile(strReportFilePath, null);
				}
				catch
				{
					string message = String.Format(VSShellSys.GetString("IDS_ERROR_OPENING_REPORT_FILE_MESSAGE"), strReportFilePath);
					System.Windows.Forms.MessageBox.Show
						(   
                        message,
						VSShellSys.GetString("IDS_ERROR_OPENING_REPORT_FILE_CAPTION"),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Exclamation 
						);
				}
			}
		}    
		
		void OnExpanding(object sender , EventArgs e)
		{
		}

		void OnConvertToReport(object sender , EventArgs e)
		{
			
		}

		/// <summary>
		/// Hooks event handlers onto all child controls of viewer control
		/// so we get the tooltip events.
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			// By Default nothing is done here;
			base.OnPaintAdornments(pe);

			// Hook events here
			// Add our mouse hover event handlers here for all children
			if ( Viewer != null )
			{
				// Called on every adornment paint, so the hooking has to cope with controls that
				// are already hooked.
				HookChildControls(Viewer);
			}
		}

		/// <summary>
		/// This function shows the form in a modal dialog
		/// </summary>
		/// <param name="form"></param>
		/// <returns></returns>
		private DialogResult ShowDialog(Form form)
		{
			IUIService uiService = (IUIService)GetService(typeof(IUIService));
			// Assumes the IUIService is available; a null service throws here.
			return uiService.ShowDialog(form);
		}

		/// <summary>
		/// Returns the current smart tag activities of this control.
		/// </summary>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (actionLists == null)
				{
					actionLists = new DesignerActionListCollection();
					actionLists.AddRange(base.ActionLists);
					
					// Add a custom action list to this collection.
					ReportViewerActionList drvActionList = new ReportViewerActionList(this);
					actionLists.Add(drvActionList);
				}
				return actionLists;
			}
		}

		/// <summary>
		/// Adds verbs to the Context menu
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				if ( verbs != null )
					return verbs;

				verbs = new DesignerVerbCollection();

				// Add Verbs that allow user to create reports at designer level without
				// using the tasks
				verbs.Add( new DesignerVerb( VSShellSys.GetString("IDS_TASK_CREATE_REPORTSOURCE_TEXT") , new EventHandler(OnCreateReportSource) ) );
				verbs.Add( new DesignerVerb( VSShellSys.GetString("IDS_TASK_BROWSE_REPORTSOURCE_TEXT") , new EventHandler(OnBrowseReportSource) ) );
				DesignerVerb editReportSource = new DesignerVerb( VSShellSys.GetString("IDS_TASK_EDIT_REPORTSOURCE_TEXT") , new EventHandler(OnEditReportSource) );
				verbs.Add( editReportSource );
				// The texts of the edit and clear verbs are kept so OnContextMenu can find them
				// among all verbs by text.
				this.reportSourceCommandTexts.Add( editReportSource.Text );
				DesignerVerb clearReportSource = new DesignerVerb( VSShellSys.GetString("IDS_TASK_CLEAR_REPORTSOURCE_TEXT") , new EventHandler(OnClearReportSource) );
				verbs.Add( clearReportSource );
				this.reportSourceCommandTexts.Add( clearReportSource.Text );

				return verbs;
			}
		}

        /// <summary>
        /// Uses the IMenuCommandService to determine when to display our verbs in the Context menu
        /// </summary>
		protected override void OnContextMenu(int x, int y)
		{
			IMenuCommandService menuCommandService = (IMenuCommandService)GetService(typeof(IMenuCommandService)); 
			foreach (System.ComponentModel.Design.DesignerVerb verb in menuCommandService.Verbs)
			{
				if (this.reportSourceCommandTexts.Contains(verb.Text))
				{
					// Edit and clear are shown only when a source is set; since the getter returns
					// an empty string when there is no viewer, this test only hides them for a
					// null source.
					verb.Enabled = (this.ReportSource != null);
					verb.Visible = (this.ReportSource != null);
				}
			}
			base.OnContextMenu(x,y);
		}
		#endregion

		#region Event Handlers and Component Changed
		/// <summary>
		/// Event Handler to react to components being deleted
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnComponentRemoved(object sender, ComponentEventArgs e)
		{
			// If the viewer source is the same component that is being deleted,
			//set report source to null
			if (System.Object.ReferenceEquals(Viewer.ReportSource, e.Component))
				Viewer.ReportSource = null;
		}
		
		/// <summary>
		/// Event Handler to react to components being added
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnComponentAdded(object sender, ComponentEventArgs e)
		{
			// Make sure the project has the references needed for rpt based objects.
			EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));
			// Runs for every component added to the form, not only report components.
			AlraLios.VSDesigner.TrackProjDocEvents.RptFileManager.AddProjectReferencesForRpt(projItem);
		}

        /// <summary>
        /// create an IComponent in the winForm based on the Type of CrystalDesigner class
        /// </summary>
        private void	CreateComponentAndSetSource(IDesignerHost dhost, Type reportClassType, string reportComponentName)
		{
			// A type that the host cannot resolve arrives as null, which is why the host and the
			// type are checked together and reported as one failure.
			if ((dhost == null) || (reportClassType == null))
				throw( new Exception("Can't resolve strongly report class at design time."));

			//IE line makes sure there is no name clash
			int index = GetComponentIndex(dhost.Container, reportComponentName);
			// The index is appended here, so callers pass the name without a numeric suffix.
			reportComponentName += index.ToString();

			//Create the component on the designer Surface
			IComponent newComponent=dhost.CreateComponent(reportClassType,reportComponentName);
			// The new component becomes the viewer source through ChangeReportSource, so the
			// change is recorded with the change service instead of being assigned directly.
			if (newComponent != null)
				//Select the report option
				ChangeReportSource(newComponent);
		}

		/// <summary>
		/// Changes the report source
		/// </summary>
		/// <param name="newReportSource"></param>
		protected virtual void ChangeReportSource(object newReportSource)
		{
			if (Viewer == null)
			{
				return;
			}

			// Before we fire the mouse event handlers and change the source of control, we need to
			// unhook all the events because the current source will be removed and if there are hooked
			// would keep getting invoked after the removal.
			UnhookChildControls(Viewer);
			
			// Tell the Designer Host not to paint the report while the source is changing.

			Thread.SetData(Thread.GetNamedDataSlot("DisablePaint"), true);

			// Indicate that ReportSource property is going to change
			PropertyDescriptor propDescriptor = TypeDescriptor.GetProperties(typeof(RaltaNixViewer))[ReportViewerDesigner.REPORT_SOURCE];	
			IComponentChangeService changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService)); 
			// Changing and Changed bracket the assignment so the host can record undo and mark the
			// form dirty; the old value is captured before the assignment for the Changed call.
			if (changeService != null)
				changeService.OnComponentChanging(Viewer, propDescriptor);

			// Now update the report source
			object oldReportSource = Viewer.ReportSource;
			Viewer.ReportSource = newReportSource;

			// Indicate that ReportSource property has just changed
			if (changeService != null)
				changeService.OnComponentChanged(Viewer, propDescriptor, oldReportSource, newReportSource);

            // Now, indicate that it is safe for the Designer Host to paint the report.

            Thread.SetData(Thread.GetNamedDataSlot("DisablePaint"), false);

            // Forces a repaint now that painting is allowed again.
            Viewer.Invalidate();
		}
        
        #endregion

        #region Disposal and other overrides

        /// <summary>
        /// The clean up routines to be called before disposal of this component
        /// </summary>
        /// <param name="bDisposing"></param>
        protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
                disposing = bDisposing;

            if (bDisposing)
                disposed = true;

			IComponentChangeService service = (IComponentChangeService)GetService(typeof(IComponentChangeService));
			if (service != null)
			{
				// Removing works with new delegate instances because delegates to the same method
				// on the same target compare equal.
				service.ComponentRemoved -= new ComponentEventHandler(OnComponentRemoved);
				service.ComponentAdded -= new ComponentEventHandler(OnComponentAdded);
			}
            
            base.Dispose(bDisposing);
		}

        
        /// <summary>
        /// Convert the ReportSource TypeConverter to a string editor.
        /// </summary>
        /// <param name="properties"></param>
        protected override void PreFilterProperties(IDictionary properties) 
        {
            base.PreFilterProperties(properties);

            PropertyDescriptor propertyDescriptor = (PropertyDescriptor)properties[ReportViewerDesigner.REPORT_SOURCE];

            if (propertyDescriptor != null) {
                AttributeCollection existingAttrs = propertyDescriptor.Attributes;
                Attribute[] newAttrs = new Attribute[existingAttrs.Count + 1];
                existingAttrs.CopyTo(newAttrs, 0);
                newAttrs[existingAttrs.Count] = new EditorAttribute(typeof(AlraLios.Windows.Forms.ReportSourceEditor), typeof(System.Drawing.Design.UITypeEditor));
				// The property is redeclared on the designer as an Object with an added editor, so
				// the property grid reads and writes ReportSource through this designer's setter.
				propertyDescriptor = TypeDescriptor.CreateProperty(this.GetType(), ReportViewerDesigner.REPORT_SOURCE, typeof(Object), newAttrs);
                properties[ReportViewerDesigner.REPORT_SOURCE] = propertyDescriptor;
            }
        }

        /// <summary>
        ///  return the next integer  such that component+Count1+count2 if Objtype are unique in the designer.  
        /// </summary>
        internal int GetComponentIndex(System.ComponentModel.IContainer container, string baseName1)
        {
            int count1 = 1;
            string baseName2 = string.Empty;

            // if basename is reportDocument, then this line converts the name to ReportDocument
            // else if name was Report, then this line will convert it to report
            StringBuilder name = new StringBuilder();
            // Flips the case of the first char so both spellings are checked, e.g.
            // "ReportDocument" is also tried as "reportDocument". Throws on an empty base name.
            name.Append(Char.IsUpper(baseName1[0]) ? Char.ToLower(baseName1[0]) : Char.ToUpper(baseName1[0]));
            name.Append(baseName1.Substring(1));
            baseName2 = name.ToString();

            String baseVarName1 = baseName1 + count1.ToString();
            String baseVarName2 = baseName2 + count1.ToString();
            // Counting starts at 1 and stops at the first suffix free under either spelling, so
            // with "reportDocument1" and "ReportDocument2" present the result is 3.
            while (container.Components[baseVarName1] != null || container.Components[baseVarName2] != null)
            {
                count1++;
                baseVarName1 = baseName1 + count1.ToString();
                baseVarName2 = baseName2 + count1.ToString();
            }

            return count1;
        }

        /// <summary>
        /// Ignores window messages once the designer is being disposed.
        /// </summary>

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Messages are dropped once disposal has begun; exceptions are rethrown only if
            // disposal has not started while handling the message.
            bool bDispose = disposing || disposed;
            if (!bDispose)
            {
                try
                {
                    base.WndProc(ref m);
                }
                catch 
                {
                    bDispose = disposing || disposed;
                    if (!bDispose)
                    {
                        throw;
                    }
                }
            }
        }

        private ArrayList reportSourceCommandTexts = new ArrayList(); 

        private bool disposing = false;
        private bool disposed = false;
        #endregion          

        #region Constants
        /// <summary>
        /// Constants to fetch RPT objects
        /// </summary>
        protected static readonly string REPORT_SOURCE = "ReportSource";
		protected static readonly string REPORT_FILE_EXT = ".rpt";
		protected static readonly string READ_ONLY_REPORT_FILE_EXT = ".rptr";
        protected static readonly string REPORT_CLASS = "AlraLios.FenraBex.Engine.ReportClass";
        #endregion
    }
}
