using System;
using System.Collections;
using System.Text;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using EnvDTE;
using Microsoft.VisualStudio;

using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner
{

	internal class ReportToolboxItemDialog : DesignTimeForm
	{
		private ReportComboBox reportCombo;
		private Button OKButton;
		private CheckBox cachedCB;
		private static string ReportDocumentClassName = typeof(ReportDocument).ToString();
		internal static string CacheReportPrefix = "Cached";
        
		private Project		currentProject;
		private IDesignerHost	currentDesignerHost;
		private ReportDocument	reportInstance = null;
		private object			cachedInstance = null;
		
		bool isLocal;

		public ReportToolboxItemDialog(Project currentProject, IDesignerHost currentDesignerHost)
		{
			this.currentProject = currentProject;
			this.currentDesignerHost = currentDesignerHost;
			
			try
			{
				isLocal = (int) this.currentProject.Properties.Item("ProjectType").Value == 0;
			}
			catch 
			{
			}

			// override the font for the dialog box with what VS uses.
			IUIService svc = (IUIService)GetService(typeof(IUIService));

			if ( svc != null )
			{
				Font font = svc.Styles["DialogFont"] as Font;

				if (font != null)
				{
					Font = font;
				}
			}

			AutoScale = true;

			InitForm(); 
		}

		protected override object GetService(System.Type type)
		{
			if (currentDesignerHost != null)
				return currentDesignerHost.GetService(type);
			
			return base.GetService(type);
		}

		public ReportDocument ReportInstance
		{
			get{return reportInstance;}
		}

		public object CachedInstance
		{
			get {return cachedInstance;}
		}

		public bool IsCached
		{
			get{return (cachedCB.Checked && cachedCB.Enabled);}
		}

		private void InitForm()
		{
			int currentTopPosition = 0;

			// Add label which says "Select report:".
			Label reportListLabel = new Label();
			// Add label for the report combo box.
			Label nameL = new Label();
			// The third is the "Help" label.

			Label helpLabel = new Label();

			// and the two buttons.
			Button cancelButton = new Button();
			reportCombo = new ReportComboBox(currentProject);
			cachedCB = new CheckBox();
			OKButton = new Button();
            
			

			//
			// Form
			//
			this.StartPosition = FormStartPosition.CenterScreen;
            
			AutoScaleBaseSize = new Size(5, 13);
			this.Text = VSShellSys.GetString("IDS_REPORTTOOLBOX_DIALOG_TITLE");
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Icon = null;


			//
			// reportListLabel
			//
			currentTopPosition += 10;
			reportListLabel.Location = new Point(15, currentTopPosition);
			reportListLabel.Size = new Size(350, 50);
			reportListLabel.Text = VSShellSys.GetString("IDS_REPORTTOOLBOX_MESSAGE");
            
			reportListLabel.FlatStyle = FlatStyle.System;
			

			//
			//
			// nameL
			//
			currentTopPosition += 65;
			nameL.Location = new Point(25, currentTopPosition + 3);
			nameL.Size = new Size(53, 30);
			nameL.Text = VSShellSys.GetString("IDS_REPORTTOOLBOX_NAME");
			nameL.UseMnemonic = true;


			//
			// reportCombo
			//

			reportCombo.Location = new Point(80, currentTopPosition);
			reportCombo.Size = new Size(255, 30);
			reportCombo.DropDownStyle = ComboBoxStyle.DropDownList;

			// Select the last entry in the list.
			this.reportCombo.SelectedIndex = this.reportCombo.Count - 1;

			reportCombo.TextChanged += new EventHandler(OnReportNameChanged);
			reportCombo.SelectedIndexChanged += new EventHandler(OnReportNameChanged);

			//
			// helpLabel

			currentTopPosition += 40;
			helpLabel.Location = new Point(15, currentTopPosition);
			helpLabel.Size = new Size(350, 50);
			helpLabel.Text = VSShellSys.GetString("IDS_REPORTTOOLBOX_HELP");
            
			helpLabel.FlatStyle = FlatStyle.System;

			currentTopPosition += 55;

			// 
			// cachedCB (checkbox)
			//

			if (! isLocal)
			{
				cachedCB.Location = new Point(35, currentTopPosition);
				cachedCB.Size = new Size(300, 40);
				cachedCB.Text = VSShellSys.GetString("IDS_REPORTTOOLBOX_USECACHEDREPORT");

				if (reportCombo.SelectedIndex == 0)
				{
					cachedCB.Enabled = false;
					cachedCB.Checked = false;
				}
				else
				{
					cachedCB.Enabled = true;
					cachedCB.Checked = true;
				}
				currentTopPosition += 50;
			}


		
			//Accept / Cancel Buttons
			//
			OKButton.Location = new Point(115, currentTopPosition);
			OKButton.Text = VSShellSys.GetString("IDS_OKAY");
			OKButton.DialogResult = DialogResult.OK;
			OKButton.Size = new Size(100, 25);
			OKButton.Click += new EventHandler(OnClickOKButton);
			this.AcceptButton = OKButton;

			cancelButton.Location = new Point(220, currentTopPosition);
			cancelButton.Text = VSShellSys.GetString("IDS_CANCEL");
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Size = new Size(100, 25);
			this.CancelButton = cancelButton;

			currentTopPosition += 65;

			//
			// Form
			//
			this.Size = new Size(380, currentTopPosition);
			this.Controls.Clear();
			this.Controls.AddRange(new System.Windows.Forms.Control[] {reportListLabel, nameL, reportCombo, helpLabel, OKButton, cancelButton});
			
			if (! isLocal)
			{
				this.Controls.Add(cachedCB);
			}

		}

		private bool CreateReportInstance()
		{
			reportInstance = null;

			// Get the selected report name.
			string reportFullName = reportCombo.ReportName;

			// If it's nothing, return false.
			if (reportFullName == null || reportFullName.Length == 0)
			{
				return false;
			}

			
			try
			{
				// Otherwise create an instance of the selected report.
				if (reportFullName.CompareTo(ReportDocumentClassName) == 0)
				{
					reportInstance = new ReportDocument();
				}
				else
				{
					Type reportInstanceType = currentDesignerHost.GetType(reportFullName);
					if (null == reportInstanceType)
					{
						// If the type cannot be found, we cannot go on.
						MessageBox.Show(this,VSShellSys.GetString("IDS_NOTREPORTTYPE"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);	
					}
					
					object newObject = Activator.CreateInstance(reportInstanceType);
					if (null == newObject)
					{
						// We are not able to create the instance.
						MessageBox.Show(this,VSShellSys.GetString("IDS_CANNOTINITIALIZE"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);	
					}
					else
					{
						if (!(newObject is ReportDocument))
						{
							// we won't be able to continue from here.

							MessageBox.Show(this,VSShellSys.GetString("IDS_NOTREPORTTYPE"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);	
						}
					}
					reportInstance = (ReportDocument)newObject;

				}
				if (IsCached)
				{
					object newCachedObject = null;

					// find the type for the cached document.
					int lastDotIndex = reportFullName.LastIndexOf('.');
					string cachedReportFullName = reportFullName.Insert(lastDotIndex + 1, CacheReportPrefix);

					Type reportInstanceType = currentDesignerHost.GetType(cachedReportFullName);
					if (null == reportInstanceType)
					{
						// If the type cannot be found, we cannot go on.
						MessageBox.Show(this,VSShellSys.GetString("IDS_NOCACHEDTYPEAVAILABLE"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);	
					}
					else
					{
						newCachedObject = Activator.CreateInstance(reportInstanceType);
						if (null == newCachedObject)
						{
							MessageBox.Show(this,VSShellSys.GetString("IDS_CANNOTINITIALIZE"),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);	
						}
					}

					cachedInstance = newCachedObject;
				}
			}
			catch
			{
				// ignoring any error, and just let the refcount go to zero.
			}

			// Just return the result since we are done with the finding.
			return (null != reportInstance);
		}

		private void OnClickOKButton(object sender, System.EventArgs eevent)
		{
			if (!CreateReportInstance())
			{
				DialogResult = DialogResult.None;
				return;
			}
		}

		private void OnReportNameChanged(object sender, System.EventArgs e)
		{
			if (isLocal)
				return;
			
			if (reportCombo.SelectedIndex == 0)
			{
				cachedCB.Enabled = false;
				cachedCB.Checked = false;
			}
			else
			{
				cachedCB.Enabled = true;
				cachedCB.Checked = true;
			}
		}
		protected override string HelpKeyword
		{
			get {
                return "alralios.vsdesigner.14.0.addreportdocumentdialogbox";
			}
		}
	}

	internal class ReportComboBox : System.Windows.Forms.ComboBox
	{
		private static string DefaultReport = VSShellSys.GetString("IDS_DEFAULTREPORT");
		private static string ReportClassName = typeof(ReportClass).ToString();
		private string [] reportNameList;
		
		private string	currentReportName = ReportComboBox.DefaultReport;

		public ReportComboBox(Project currentProject)
		{
			this.DropDownStyle = ComboBoxStyle.DropDown;
			reportNameList = GetClassesInheritReport(currentProject);

			this.MaxDropDownItems = Math.Max(1, Math.Min(reportNameList.Length,4)+1);

			Items.Clear();
			Items.Add(DefaultReport);
			Items.AddRange(reportNameList);
		}

		public int Count
		{
			get {return Items.Count;}
		}

		public string ReportName
		{
			get
			{
				string result = this.Text.Trim();
				if (result.Equals(ReportComboBox.DefaultReport))
				{
					return typeof(ReportDocument).ToString();
				}
				return result;
			}

		}

		private string [] GetClassesInheritReport(Project currentProject)
		{
			ArrayList reportList = new ArrayList();

			if (currentProject != null && null != currentProject.CodeModel)
			{
				try
				{
					CodeElements codeElements = currentProject.CodeModel.CodeElements;
					for (int index = 1; index <= codeElements.Count; index++)
					{
						CodeElement codeElement = codeElements.Item(index);
						if (codeElement.IsCodeType)
						{
							CodeType codeType = codeElement as CodeType;
							if (codeType.get_IsDerivedFrom(ReportClassName))
							{
								reportList.Add(codeType.FullName);
							}
							else
							{
								GetReportCodeElements(codeType.Members, reportList);
							}
						}
						// Don't search inside of System because it's a waste of time:
						if (codeElement.Kind == vsCMElement.vsCMElementNamespace && !codeElement.FullName.StartsWith("System"))
						{
							CodeNamespace ns = codeElement as CodeNamespace;
							if (ns != null)
							{
								GetReportCodeElements(ns.Members, reportList);
							}
						}
					}
				}
				catch (Exception)
				{

				}
				catch
				{
					// Hide all non CLS exceptions as well.
				}
			}

			string [] reportNameArray = new string[reportList.Count];
			reportList.CopyTo(reportNameArray, 0);

			return reportNameArray;
		}

		private void GetReportCodeElements(CodeElements codeElements, ArrayList reportList)
		{
			if (null == codeElements)
				return;

			for (int index = 1; index <= codeElements.Count; index++)
			{
				CodeElement codeElement = codeElements.Item(index);
				CodeNamespace codeNamespace = codeElement as CodeNamespace;
				if (null != codeNamespace)
				{
					if (codeElement.InfoLocation == vsCMInfoLocation.vsCMInfoLocationProject)
					{
						GetReportCodeElements(codeNamespace.Members, reportList);
					}
				}
				else
				{
					CodeType codeType = codeElement as CodeType;

					if (null != codeType)
					{
						if (codeType.get_IsDerivedFrom(ReportClassName) && codeElement.FullName != ReportClassName)
						{
							reportList.Add(codeType.FullName);
						}
						else
						{					
							GetReportCodeElements(codeType.Members, reportList);
						}
					}

				}
			}

		}

		private string getNamespaceName(string projectName)
		{
			// Find out the namespace name.
			System.Text.StringBuilder sbSanitizedProject = new System.Text.StringBuilder(projectName);
            
			// Replace every character that is not a letter, digit or underscore with an underscore.
			for (int i = 0; i < sbSanitizedProject.Length; ++i)
			{
				char charInCeck = sbSanitizedProject[i];
                
				if (!Char.IsLetterOrDigit(charInCeck) && !charInCeck.Equals('_'))
				{
					sbSanitizedProject[i] = '_';
					continue;
				}
			}

			// note if the namespace starts with a digit we should further prepend an underscore.
			if (Char.IsDigit(sbSanitizedProject[0]))
			{
				sbSanitizedProject.Insert(0,'_');
			}
            
			return sbSanitizedProject.ToString();
		}
	}



	public class DesignerUtils
	{
		internal class LangListItem
		{
			public EnumProjLang m_projLang;
			public string m_sLangGuid;
			public LangListItem(EnumProjLang projLang, string sLangGuid)
			{
				this.m_projLang = projLang;
				this.m_sLangGuid = sLangGuid;
			}
		}

        internal static LangListItem[] sm_LangList = {new LangListItem (EnumProjLang.CSharp, "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}"),
														  new LangListItem (EnumProjLang.VB, "{F184B08F-C81C-45f6-A57F-5ABD9991F28F}"),
														  new LangListItem (EnumProjLang.JSharp, "{E6FDF86B-F3D1-11D4-8576-0002A516ECE8}"),
														  new LangListItem (EnumProjLang.Web, "{E24C65DC-7377-472B-9ABA-BC803B73C61A}"),
														  };
                      
		internal static EnumProjLang ProjKindToEnum(string sLangGuid)
		{
			for (int i = 0; i < sm_LangList.Length; i++)
			{
				if (0 == String.Compare(sm_LangList[i].m_sLangGuid, sLangGuid, true, System.Globalization.CultureInfo.InvariantCulture))
				{
					return sm_LangList[i].m_projLang;
				}
            
			}
			return EnumProjLang.Unknown;
		}

		/// <summary>
		/// Get the current project language from the service provided.
		/// This is useful specially when you want to know which language the project is written 
		/// in before the ProjectItem is created.
		/// After ProjectItem is created, use ProjKindToEnum (item.ContainingProject.Kind)
		/// 
		/// </summary>
		/// <param name="serviceProvider">An instance of the service provider object</param>
		/// <returns>References the project language in the current context</returns>
		internal static EnumProjLang GetCurrentProjLang (IServiceProvider serviceProvider)
		{
			// Return the item that is associated with the current service provider.
			if (serviceProvider == null)
			{
				return EnumProjLang.Unknown;
			}
			
			ProjectItem projItem = serviceProvider.GetService(typeof(ProjectItem)) as ProjectItem;
			if (projItem == null)
			{
				return EnumProjLang.Unknown;
			}

			Project proj = projItem.ContainingProject;
			if (proj == null)
			{
				return EnumProjLang.Unknown;
			}
			
			EnumProjLang projLang = DesignerUtils.ProjKindToEnum(proj.Kind);
			return projLang;
		}

		/// <summary>
		/// Get the flag to see if we can create strongly typed reports in this project or not.
		/// </summary>
		internal static bool CanCreateStronglyTypedReports(EnumProjLang projLang)
		{
            return projLang != EnumProjLang.Unknown;
		}
        
        /// <summary>
        /// return a normalized string with the proper escape characters for 
        /// use in codeDOM code generation.
        /// </summary>
        /// <param name="sExpr">the string to associate with the object</param>
        /// <param name="projItem">projItem to get the language of the project automatically. Note that caller can NOT pass in null for this argument even if its the WebReport.</param>
        public static string MakeStringForDatabinding(ProjectItem projItem, string sExpr)
        {
            // the string may be surrounded by a pair of double quotes, we should
            // remove it.

            sExpr = sExpr.TrimStart('\"');
            sExpr = sExpr.TrimEnd('\"');
            

            Project proj = projItem.ContainingProject;
            string sLangKind = proj.Kind;
            EnumProjLang enumLang = DesignerUtils.ProjKindToEnum (sLangKind);
            switch (enumLang)
            {
                case EnumProjLang.Unknown:
                case EnumProjLang.CSharp:
                case EnumProjLang.JSharp:
                case EnumProjLang.Web:
                    // collapse doubled backslashes
                    sExpr = sExpr.Replace("\\\\", "\\");
                    break;
            }
            return sExpr;
        }

        /// <summary>
        /// return a normalized string with the added slashes and double quotes
        /// for use in codeDOM code generation.
        /// </summary>
        /// <param name="sExpr">the string to associate with the object</param>
        /// <param name="projItem">projItem to get the language of the project automatically. Note that caller can NOT pass in null for this argument even if its the WebReport.</param>
        public static string AddSlashAndQuotesInDatabinding(ProjectItem projItem, string sExpr)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            
            if (!sExpr.StartsWith("\""))	sb.Append("\"");
			sb.Append(sExpr);
			if (!sExpr.EndsWith("\""))	sb.Append("\"");

            Project proj = projItem.ContainingProject;
            string sLangKind = proj.Kind;
            EnumProjLang enumLang = DesignerUtils.ProjKindToEnum (sLangKind);
            switch (enumLang)
            {
                case EnumProjLang.Unknown:
                case EnumProjLang.CSharp:
                case EnumProjLang.JSharp:
                case EnumProjLang.Web:
                    // double the backslashes
                    if (sExpr.LastIndexOf("\\\\") <= 0)
                        return sb.ToString().Replace("\\", "\\\\");
                    break;
            }
            return sb.ToString();
        }

        private const string REPORT_FILE_EXT = ".rpt";
        private const string READ_ONLY_REPORT_FILE_EXT = ".rptr";

        // report files (*.rpt) are language independent even the project is a WebSite project.
        // returns 'Web' because it is the only folder where all templates for web site project
        // are stored in RaltaNix.zip as of today.
        private static string GetWebTemplatePath(Project proj)
        {
            Property property = proj != null && DesignerUtils.ProjKindToEnum(proj.Kind) == EnumProjLang.Web
                                ? proj.Properties != null ? proj.Properties.Item("CurrentWebsiteLanguage") : null
                                : null;

            if (property == null)
                return null;

            string currentLang = property.Value as string;

            // Caveat: this may not work in English only machine yet.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Web/");
            if (currentLang == "Visual Basic")
                sb.Append("VisualBasic");
            else if (currentLang == "Visual C#")
                sb.Append("CSharp");
            else if (currentLang == "Visual J#")
                sb.Append("JSharp");

            return sb.ToString();
        }

		internal static ProjectItem AddNewReportFromTemplate(Project proj, string newReportName)
		{
			if (proj == null)
				return null;

			// get the template from the installation folder.
			ProjectItem newReportItem = null;
            string vstemplatePath = null, langFolder = null;

			switch (DesignerUtils.ProjKindToEnum(proj.Kind))
			{
				case EnumProjLang.CSharp:
                    langFolder = "CSharp";
					break;
				case EnumProjLang.VB:
                    langFolder = "VisualBasic";
					break;
				case EnumProjLang.JSharp:
                    langFolder = "JSharp";
					break;
                case EnumProjLang.Web:
                    langFolder = GetWebTemplatePath(proj);
                    break;
			}

            EnvDTE.Solution sln = proj.DTE.Solution;
            EnvDTE80.Solution2 sln2 = sln as EnvDTE80.Solution2;

            if (sln2 != null && !string.IsNullOrEmpty(langFolder))
            {
                vstemplatePath = sln2.GetProjectItemTemplate("RaltaNix.zip", langFolder);

                newReportItem = proj.ProjectItems.AddFromTemplate(vstemplatePath, newReportName);
            }
			

			return newReportItem;
		}

		internal static EnvDTE.ProjectItem FindProjectItem(ProjectItems projItems, string itemName, bool recursive)
		{
			if (projItems == null || itemName == null || itemName.Length == 0)
				return null;

			foreach (EnvDTE.ProjectItem projItem in projItems)
			{
				if (projItem.Name == itemName)
					return projItem;

				if (recursive)
				{
					EnvDTE.ProjectItem foundItem = FindProjectItem(projItem.ProjectItems, itemName, recursive);
					if (foundItem != null)
						return foundItem;
				}
			}
			return null;

		}

		/// <summary>
		/// Create a new item based on some template.
		/// If the error happens because user canceled, no message box will be displayed and method returns false.
		/// </summary>
		internal static bool AddNewReportFromTemplateOrDisplayError(Project proj, string newReportName)
		{
			try
			{
				DesignerUtils.AddNewReportFromTemplate(proj, newReportName);
				return true;
			}
			catch (System.Runtime.InteropServices.COMException comEx)
			{
				if (comEx.ErrorCode != unchecked((int)VSConstants.OLE_E_PROMPTSAVECANCELLED))
					MessageBox.Show(comEx.Message, VSShellSys.GetString("ID_FENRABEX_DIALOG_TITLE"));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, VSShellSys.GetString("ID_FENRABEX_DIALOG_TITLE"));
			}
			catch
			{
				MessageBox.Show("Non-CLS Exception", VSShellSys.GetString("ID_FENRABEX_DIALOG_TITLE"));
			}
			return false;
		}

		/// <summary>
		/// Get the absolute physical path of the rpt file.
		/// If the string is not the absolute path, then use the IServiceProvider to get the 
		/// project path and marry the two.
		/// </summary>
		/// <param name="provider">Container</param>
		/// <param name="rptPath">Either the absolute or the relatively pointing path to rpt file</param>
		/// <returns>An absolute report path if it can verify the file path, otherwise an empty string</returns>
		internal static string GetPhysicalReportPath(IServiceProvider provider, string rptPath)
		{
			if (rptPath == null || rptPath.Length == 0)
				return string.Empty;

			// Check to see if this is an absolute file path that's being input for the first thing.
			if (System.IO.File.Exists(rptPath))
			{
				return rptPath;
			}
			else
			{
				// It's not the absolute, so we look for the absolute file path by combining the current
				// project path and the relative path. If the resulting path is a valid path, then use that too.
				if (provider != null)
				{
					string projPath = DesignerUtils.GetProjectPath(provider);
					if (projPath != null)
					{
						string filePath = System.IO.Path.Combine(projPath, rptPath);
						if (System.IO.File.Exists(filePath))
						{
							return filePath;
						}
						return string.Empty;
					}
				}
			}
			return string.Empty;
		}

		internal static System.Collections.ArrayList GetReportFilesInProject(Project proj)
		{
			ArrayList objList = new ArrayList();

			AddReportInItems(objList, proj.ProjectItems, string.Empty);

			return objList;
		}

		private static void AddReportInItems (ArrayList objList, ProjectItems projItems, string basePath)
		{
			foreach (ProjectItem projItem in projItems)
			{
				string fullName = System.IO.Path.Combine(basePath, projItem.Name);

				if (projItem.Name.ToLower().EndsWith(REPORT_FILE_EXT) ||
					projItem.Name.ToLower().EndsWith(READ_ONLY_REPORT_FILE_EXT))
				{
                    // Skip folders whose names carry the same extension as the report files.
					string fileName = projItem.get_FileNames((short)1);
					if (fileName.EndsWith("\\") || fileName.EndsWith("/"))
						continue;

					objList.Add(fullName);
				}
				else if (projItem.ProjectItems != null && projItem.ProjectItems.Count > 0)
				{
					AddReportInItems(objList, projItem.ProjectItems, fullName);
				}
				
			}
		}

		internal static string GetUniqueReportName(Project project)
		{
			return GetUniqueReportName(project, string.Empty);
		}

		internal static string GetUniqueReportName(Project project, string basePath)
		{
			if (project == null)
				return string.Empty;

			string projectPath = null;

			if (string.IsNullOrEmpty(basePath))
				projectPath= GetProjectPath(project);
			else
				projectPath = basePath;

			int num = 1;
			System.Collections.Specialized.NameValueCollection rptFiles = new System.Collections.Specialized.NameValueCollection();
			GetReportNameList(rptFiles, project.ProjectItems);

			StringBuilder sb = null;
			bool bItemNameAvailable = false;

			while (!bItemNameAvailable)
			{
				sb = new StringBuilder();
				
				sb.Append("RaltaNix");
				sb.Append(num.ToString());
				sb.Append(REPORT_FILE_EXT);
				++num;
				
				bItemNameAvailable = true;

				// first, check if duplicated report name is found in the rpt list.
				if (rptFiles[sb.ToString()] != null)
				{
					bItemNameAvailable = false;
				}

				// next, check if there is any physical file with the name
				if (string.IsNullOrEmpty(projectPath) || projectPath.StartsWith("http"))
                    continue;
				
				bItemNameAvailable = bItemNameAvailable && !System.IO.File.Exists(System.IO.Path.Combine(projectPath, sb.ToString()));
			}
						
			return sb.ToString();

		}

		private static string GetProjectPath(Project proj)
		{
			string projPath = string.Empty;
			if (proj != null)
			{
				string fullName = proj.FullName;
				int i = fullName.LastIndexOf('\\');
				projPath = i >= 0 ? fullName.Substring(0, i) : fullName;
			}
			return projPath;
		}

		internal static string GetProjectPath(IServiceProvider provider)
		{
			string projPath = string.Empty;
			if (provider == null)
				return string.Empty;
			ProjectItem projItem = (ProjectItem) provider.GetService(typeof (ProjectItem));
			if (projItem != null)
			{
				string fullName = projItem.get_FileNames((short)1);
				int i = fullName.LastIndexOf('\\');
				projPath = i >= 0 ? fullName.Substring(0, i) : fullName;
			}
			return projPath;
		}

		private static void GetReportNameList(System.Collections.Specialized.NameValueCollection objList, ProjectItems projItems)
		{
			foreach (ProjectItem projItem in projItems)
			{
				string name = projItem.Name;

				if (name.ToLower().EndsWith(REPORT_FILE_EXT) ||
					name.ToLower().EndsWith(READ_ONLY_REPORT_FILE_EXT))
				{
					objList.Add(name, string.Empty);
				}
				if (projItem.ProjectItems != null)
					GetReportNameList(objList, projItem.ProjectItems);
			}
		}

		internal static EnvDTE.ProjectItem GetProjectItemByPath(Project proj, string relativePath)
		{
			if (proj == null || relativePath == null || relativePath.Equals(string.Empty))
				return null;

			ProjectItems currentProjectItems = proj.ProjectItems;
			ProjectItem retItem = null;
			
			do
			{
				string temp = null;
				int iSlash = relativePath.IndexOf(System.IO.Path.DirectorySeparatorChar);
				if (iSlash >= 0)
				{
					temp = relativePath.Substring(0, iSlash);
					relativePath = relativePath.Substring(iSlash + 1);
				}
				else
				{
					temp = relativePath;
					relativePath = null;
				}
				retItem = currentProjectItems.Item(temp);
				currentProjectItems = retItem.ProjectItems;

			} while (relativePath != null);

			return retItem;
		}

	}
}
