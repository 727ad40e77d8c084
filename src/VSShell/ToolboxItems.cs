/*
 * Lets a user drop a report component from the toolbox onto a designer. When the designer asks
 * ReportToolboxItem for components, it adds report assembly references to the containing project.
 * It then shows ReportToolboxItemDialog so the user can pick a report class, and adds either the
 * chosen report or its cached companion to the designer container. The component's name gets a
 * numeric suffix that is unique across the plain and cached name forms. The dialog fills
 * ReportTypeComboBox by walking the project's code model and creates instances through the
 * designer host on OK. The cached checkbox is hidden when the project's "ProjectType" property
 * reads 0, and it is disabled when the first, default entry is selected.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

using EnvDTE;
using AlraLios.FenraBex.Engine;
using AlraLios.VSShell.TrackProjDocEvents;
using AlraLios.ReportSource;

namespace AlraLios.VSShell
{
    #region ReportToolboxItem Class
    [Serializable, ToolboxItem(typeof(ReportToolboxItem))]
    public class ReportToolboxItem : ToolboxItem
    {
        protected static Type[] types = new Type[] { typeof(ReportDocument) };
        private const string s_reportDocTypeAsString = "AlraLios.FenraBex.Engine.ReportDocument";
        /// <summary>
        /// Prefix that FindUniqueSuffix puts in front of a name to build the cached variant names
        /// it checks for collisions.
        /// </summary>
        internal static string CachedPrefix = "cached";

        public ReportToolboxItem()
            : base(typeof(ReportDocument))
        {
            Type classType = typeof(ReportToolboxItem);
            // The icon comes from the embedded "report.ico" resource scoped to this class's
            // namespace.
            this.Bitmap = new Icon(classType, "report.ico").ToBitmap();
        }

        public ReportToolboxItem(SerializationInfo info, StreamingContext context)
        {
            // Restores the item's state through ToolboxItem.Deserialize instead of the base
            // constructor.
            this.Deserialize(info, context);
        }

        protected override IComponent[] CreateComponentsCore(IDesignerHost host)
        {
            // The designer host must provide a ProjectItem service; references are added before
            // the dialog opens, so they stay even if the user cancels.
            ProjectItem projItem = (ProjectItem)host.GetService(typeof(ProjectItem));
            RptFileManager.AddProjectReferencesForRpt(projItem);

            ReportToolboxItemDialog dlg = new ReportToolboxItemDialog(projItem.ContainingProject, host);
            DialogResult result = (DialogResult)dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                IContainer container = host.Container;

                IComponent comp = dlg.ReportInstance;
                // For a type named "SalesReport" this yields "salesReport".
                string sReportInstanceName = ToLeadingLowerCase(comp.GetType());

                string sCachedReportInstanceName = string.Empty;
                IComponent cachedReportInstance = null;
                // IsCached is true only when the checkbox is both enabled and checked; if the
                // cached type could not be created, CachedInstance is null and the name stays
                // empty, so the plain report is used below.
                if (dlg.IsCached)
                {
                    cachedReportInstance = (IComponent)dlg.CachedInstance;
                    if (cachedReportInstance != null)
                        sCachedReportInstanceName = ToLeadingLowerCase(cachedReportInstance.GetType());
                }

                // One suffix is computed for both names, so for example "salesReport2" is never
                // chosen while "cachedSalesReport2" already exists.
                int iSuffix = FindUniqueSuffix(container, sReportInstanceName, sCachedReportInstanceName);

                // Only one component is ever added: either the plain report, e.g. "salesReport1",
                // or in the cached case only the cached instance, while the plain instance from
                // the dialog is left out of the container.
                if (sCachedReportInstanceName == string.Empty)	// Meaning it is not cached report instance,
                {								// so our normal job is to pass on the report instance.
                    sReportInstanceName += iSuffix.ToString();
                    container.Add(comp, sReportInstanceName);

                    IComponent[] comps = new IComponent[1];
                    comps[0] = comp;

                    return comps;
                }
                else
                {				// Otherwise we need to pass on the cached report instance too.
                    sCachedReportInstanceName += iSuffix.ToString();
                    container.Add(cachedReportInstance, sCachedReportInstanceName);

                    IComponent[] comps = new IComponent[1];
                    comps[0] = cachedReportInstance;

                    return comps;
                }
            }
            else
            {
                // Cancel produces an empty array, and nothing is added to the container.
                IComponent[] comps = new IComponent[0];
                return comps;
            }
        }

        /// <summary>
        /// Lowercases the run of leading capitals but keeps the capital that starts the next word:
        /// "SalesReport" gives "salesReport", "ABCReport" gives "abcReport" (the 'R' is followed by
        /// lowercase 'e', so the rest is copied as is), "ABC" gives "abc". The check i ==
        /// name.Length - 1 comes before name[i + 1], so the index never goes past the end.
        /// </summary>
        internal string ToLeadingLowerCase(Type type)
        {
            string name = type.Name;
            StringBuilder builder = new StringBuilder(name.Length);

            for (int i = 0; i < name.Length; i++)
            {
                if (char.IsUpper(name[i]) && (i == 0 || i == name.Length - 1 || char.IsUpper(name[i + 1])))
                {
                    builder.Append(char.ToLower(name[i]));
                    continue;
                }

                builder.Append(name.Substring(i));
                break;
            }

            name = builder.ToString();
            return name;
        }

        /// <summary>
        /// Starts at 1 and counts up until none of the three candidate names exists; the Components
        /// indexer returns null for a name not in the container. When no cached name is given, it
        /// checks "cached" + name and a variant with the first letter's case flipped, e.g.
        /// "cachedsalesReport" and "cachedSalesReport". When a cached name is given, the alternate
        /// stays empty and the third candidate is only the digits, e.g. "1". If "salesReport1"
        /// exists, the result is 2.
        /// </summary>
        internal int FindUniqueSuffix(IContainer container, string sName, string sCachedName)
        {
            int iSuffix = 1;
            string sAltCachedName = string.Empty;

            if (sCachedName == string.Empty)
            {
                sCachedName = CachedPrefix + sName;
                StringBuilder builder = new StringBuilder(CachedPrefix);
                builder.Append(char.IsUpper(sName[0]) ? char.ToLower(sName[0]) : char.ToUpper(sName[0]));
                builder.Append(sName.Substring(1));
                sAltCachedName = builder.ToString();
            }

            string sCandidate = sName + iSuffix.ToString();
            string sCachedCandidate = sCachedName + iSuffix.ToString();
            string sAltCachedCandidate = sAltCachedName + iSuffix.ToString();

            while (container.Components[sCandidate] != null
                || container.Components[sCachedCandidate] != null
                || container.Components[sAltCachedCandidate] != null)
            {
                iSuffix++;
                sCandidate = sName + iSuffix.ToString();
                sCachedCandidate = sCachedName + iSuffix.ToString();
                sAltCachedCandidate = sAltCachedName + iSuffix.ToString();
            }

            return iSuffix;
        }
    }
    #endregion // ReportToolboxItem Class

    #region ReportToolboxItemDialog Window
    public class ReportToolboxItemDialog : System.Windows.Forms.Form
    {
        private static string reportDocTypeAsString = typeof(ReportDocument).ToString();
        /// <summary>
        /// Inserted before the class name to find the cached companion type, e.g.
        /// "MyApp.SalesReport" becomes "MyApp.CachedSalesReport".
        /// </summary>
        static internal string CachedSuffix = "Cached";

        private System.Windows.Forms.Button okButton;
        private AlraLios.FenraBex.Engine.ReportDocument instanceToUse = null;
        private object cachedInstanceToUse = null;

        private Project project;
        private IDesignerHost host;
        /// <summary>
        /// When true, the cached checkbox is neither laid out nor added to the form, and the index
        /// handler does nothing.
        /// </summary>
        private bool isVBMigratedProject;
        private ReportTypeComboBox typesCombo;
        private System.Windows.Forms.CheckBox cachedReport;

        public ReportToolboxItemDialog(Project currentProject, IDesignerHost currentDesignerHost)
        {
            this.project = currentProject;
            this.host = currentDesignerHost;

            try
            {
                // If the property is missing or not an int, the exception is swallowed and the
                // flag stays false, so the checkbox is shown.
                isVBMigratedProject = ((int)currentProject.Properties.Item("ProjectType").Value == 0);
            }
            catch (Exception)
            {
            }

            InitializeDialog();
        }

        public AlraLios.FenraBex.Engine.ReportDocument ReportInstance
        {
            get { return instanceToUse; }
        }

        public object CachedInstance
        {
            get { return cachedInstanceToUse; }
        }

        public bool IsCached
        {
            get { return cachedReport.Checked && cachedReport.Enabled; }
        }

        /// <summary>
        /// yCoord accumulates the vertical position: the message is at 10, the name row at 55, the
        /// help text at 95, and the checkbox at 145. The buttons are at 195 when the checkbox is
        /// shown and at 145 otherwise, so the form height is 255 or 205.
        /// </summary>
        private void InitializeDialog()
        {
            int yCoord = 0;

            Label msgLabel = new Label();
            Label nameLabel = new Label();
            Label help = new Label();
            System.Windows.Forms.Button cancelButton = new System.Windows.Forms.Button();

            typesCombo = new ReportTypeComboBox(project);
            cachedReport = new CheckBox();
            okButton = new System.Windows.Forms.Button();


            AutoScaleBaseSize = new Size(5, 13); // To get the right layout on different platforms.
            this.Text = ResourceStrings.T("IDS_REPORTTOOLBOX_DIALOG_TITLE");
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = null;

            yCoord += 10;
            msgLabel.Location = new Point(15, yCoord);
            msgLabel.Size = new Size(350, 30);
            msgLabel.Text = ResourceStrings.T("IDS_REPORTTOOLBOX_MESSAGE");

            yCoord += 45;
            nameLabel.Location = new Point(25, yCoord + 3);
            nameLabel.Size = new Size(53, 30);
            nameLabel.Text = ResourceStrings.T("IDS_REPORTTOOLBOX_NAME");
            nameLabel.UseMnemonic = true;

            typesCombo.Location = new Point(80, yCoord);
            typesCombo.Size = new Size(255, 30);
            typesCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // Selects the last entry; with no report classes found, that is index 0, the default
            // item, so the checkbox starts disabled. DropDownList here replaces the DropDown style
            // set in the combo box constructor.
            typesCombo.SelectedIndex = typesCombo.ItemCount - 1;

            typesCombo.TextChanged += new EventHandler(onTypesCombo_IndexChanged);
            typesCombo.SelectedIndexChanged += new EventHandler(onTypesCombo_IndexChanged);

            yCoord += 40;
            help.Location = new Point(70, yCoord);
            help.Size = new Size(280, 50);
            help.Text = ResourceStrings.T("IDS_REPORTTOOLBOX_HELP");


            yCoord += 50;

            // Same enable-and-check rule as onTypesCombo_IndexChanged, applied once for the
            // initial selection.
            if (!isVBMigratedProject)
            {
                cachedReport.Location = new Point(35, yCoord);
                cachedReport.Size = new Size(300, 40);
                cachedReport.Text = ResourceStrings.T("IDS_REPORTTOOLBOX_USECACHEDREPORT");

                if (typesCombo.SelectedIndex == 0)
                {
                    cachedReport.Enabled = false;
                    cachedReport.Checked = false;
                }
                else
                {
                    cachedReport.Enabled = true;
                    cachedReport.Checked = true;
                }

                yCoord += 50;
            }

            okButton.Location = new Point(170, yCoord);
            okButton.Text = ResourceStrings.T("IDS_OKAY");
            // This DialogResult closes the form on click unless OnOkButtonDown resets it to None.
            okButton.DialogResult = DialogResult.OK;
            okButton.Click += new EventHandler(OnOkButtonDown);
            this.AcceptButton = okButton;

            cancelButton.Location = new Point(270, yCoord);
            cancelButton.Text = ResourceStrings.T("IDS_CANCEL");
            cancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton = cancelButton;

            yCoord += 60;
            this.Size = new Size(380, yCoord);

            // The checkbox is added only when it is shown, so for those projects it stays off the
            // form.
            this.Controls.Clear();
            this.Controls.AddRange(new Control[] { msgLabel, nameLabel, typesCombo, help, okButton, cancelButton });
            if (!isVBMigratedProject)
                Controls.Add(cachedReport);
        }

        /// <summary>
        /// Resolves the selected type name through the designer host and creates an instance with
        /// its parameterless constructor. Any exception, including an InvalidCastException from the
        /// cast below when the object is not a ReportDocument, is swallowed. In that case
        /// instanceToUse stays null and the method returns false, which keeps the dialog open.
        /// </summary>
        private bool CreateInstance()
        {
            // Cleared first so a failed retry does not return an instance from an earlier attempt.
            instanceToUse = null;

            string documentType = typesCombo.SelectedTypeName;
            if (documentType == null || documentType.Length == 0)
                return false;

            try
            {
                Type docType = host.GetType(documentType);
                if (null == docType)
                    MessageBox.Show(this, ResourceStrings.T("IDS_NOTREPORTTYPE"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                object instance = Activator.CreateInstance(docType);
                if (null == instance)
                    MessageBox.Show(this, ResourceStrings.T("IDS_CANNOTINITIALIZE"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (!(instance is ReportDocument))
                    MessageBox.Show(this, ResourceStrings.T("IDS_NOTREPORTTYPE"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                instanceToUse = (ReportDocument)instance;

                if (IsCached)
                {
                    object cachedInstance = null;
                    // With no dot in the name, LastIndexOf returns -1 and the suffix goes at
                    // position 0, e.g. "SalesReport" becomes "CachedSalesReport".
                    int lastIndexOfDot = documentType.LastIndexOf('.');
                    string cachedInstanceType = documentType.Insert(lastIndexOfDot + 1, CachedSuffix);
                    Type cachedDocType = host.GetType(cachedInstanceType);
                    if (null == cachedDocType)
                        MessageBox.Show(this, ResourceStrings.T("IDS_NOCACHEDTYPEAVAILABLE"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        cachedInstance = Activator.CreateInstance(cachedDocType);
                        if (null == cachedInstance)
                            MessageBox.Show(this, ResourceStrings.T("IDS_CANNOTINITIALIZE"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Stored even when null; ReportToolboxItem then falls back to the plain
                    // instance.
                    cachedInstanceToUse = cachedInstance;
                }
            }
            catch (Exception)
            {
            }
            return (null == instanceToUse ? false : true);
        }

        private void OnOkButtonDown(object sender, EventArgs e)
        {
            // DialogResult None keeps the form open, so the user can pick another type after a
            // failed creation.
            if (!CreateInstance())
                this.DialogResult = DialogResult.None;
        }

        private void onTypesCombo_IndexChanged(object sender, EventArgs e)
        {
            if (isVBMigratedProject)
                return;

            // The default entry has no cached companion, so the checkbox is disabled; picking any
            // other entry re-enables it and checks it again, even if the user had unchecked it.
            if (typesCombo.SelectedIndex == 0)
            {
                cachedReport.Enabled = false;
                cachedReport.Checked = false;
            }
            else
            {
                cachedReport.Enabled = true;
                cachedReport.Checked = true;
            }
        }
    }
    #endregion

    #region ReportTypeComboBox class

	//
	// ReportTypeComboBox is a combobox that has all the report classes
	// in the project.  
	//
    internal class ReportTypeComboBox : ComboBox
    {
        private static string defaultItem			= ResourceStrings.T("IDS_DEFAULTREPORT");
        /// <summary>
        /// Full name of ReportClass; only code types derived from it are listed.
        /// </summary>
        private static string defaultCodeTypeName	= typeof(ReportClass).ToString();
        private string[] derivedCodeTypeNames;
		string     		typeName 			= defaultItem;

		/// <summary>
		/// Scans the project's top-level code elements and keeps the full names of types derived
		/// from ReportClass. For other types it searches their members for nested types. When it
		/// reaches the namespace whose name matches the project's identifier form, it searches that
		/// namespace and stops scanning. A null project, or any code-model exception, gives
		/// whatever was collected so far, possibly an empty array.
		/// </summary>
		private string[] DerivedCodeTypeNames( Project project )
		{
			ArrayList names = new ArrayList();

			if (project != null)
			{
				try
				{
					CodeElements elements = project.CodeModel.CodeElements;
					string rootNamespace = MakeIdentifier( project.Name );

					// CodeElements is a 1-based collection, so the loop runs from 1 to Count
					// inclusive.
					for (int i = 1; i <= elements.Count; i++)
					{
						CodeElement element = elements.Item( i );
						if (element.IsCodeType)
						{
							CodeType codeType = element as CodeType;
							if (codeType.get_IsDerivedFrom( defaultCodeTypeName ))
								names.Add( codeType.FullName );
							else
								CollectDerivedTypes( codeType.Members, names );
						}

						if (element.Name == rootNamespace)
						{
							CodeNamespace codeNamespace = element as CodeNamespace;
							if (codeNamespace != null)
							{
								CollectDerivedTypes( codeNamespace.Members, names );
								// The break means top-level elements after the root namespace are
								// never visited.
								break;
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}

			string[] result = new string[names.Count];
			names.CopyTo( result, 0 );
			return result;
		}

		/// <summary>
		/// Recurses through namespaces defined in the project and through the members of types that
		/// are not themselves report classes. A matching type is added without searching its nested
		/// types.
		/// </summary>
		private void CollectDerivedTypes( CodeElements elements, ArrayList names )
		{
			if (elements != null)
			{
				for (int i = 1; i <= elements.Count; i++)
				{
					CodeElement element = elements.Item( i );
					CodeNamespace codeNamespace = element as CodeNamespace;
					if (codeNamespace != null)
					{
						// Only project namespaces are searched further.
						if (element.InfoLocation == vsCMInfoLocation.vsCMInfoLocationProject)
							CollectDerivedTypes( codeNamespace.Members, names );
					}
					else
					{
						CodeType codeType = element as CodeType;
						if (codeType != null)
						{
							if (codeType.get_IsDerivedFrom( defaultCodeTypeName ))
								names.Add( codeType.FullName );
							else
								CollectDerivedTypes( codeType.Members, names );
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces every character other than a letter, digit or underscore with '_', and puts '_'
		/// in front of a leading digit: "My App-2" gives "My_App_2", and "2Reports" gives
		/// "_2Reports".
		/// </summary>
		private string MakeIdentifier( string name )
		{
			StringBuilder builder = new StringBuilder( name );

			for (int i = 0; i < builder.Length; i++)
			{
				char ch = builder[ i ];
				if (char.IsLetterOrDigit( ch ) || ch == '_')
					continue;

				builder[ i ] = '_';
			}

			if (char.IsDigit( builder[ 0 ] ))
				builder.Insert( 0, '_' );

			return builder.ToString();
		}

		public ReportTypeComboBox( Project currentProject )
		{
			DropDownStyle = ComboBoxStyle.DropDown;
			derivedCodeTypeNames = DerivedCodeTypeNames(currentProject);
            // Shows the found types plus the default entry, from 1 up to 5 rows: 0 types give 1
            // row, 2 types give 3 rows, and 10 types give 5 rows.
            MaxDropDownItems = Math.Max( 1, Math.Min( derivedCodeTypeNames.Length, 4 ) + 1 );

            Items.Clear();
			// The default entry is always index 0, which the dialog treats as having no cached
			// variant.
			Items.Add(defaultItem);
			Items.AddRange(derivedCodeTypeNames);
		}

		/// <summary>
		/// Returns the number of items in the combo box including the default one
		/// </summary>
		/// <value></value>
        public int ItemCount
        {
            get { return Items.Count; }
        }

		/// <summary>
		/// Returns the selected type name, or the ReportDocument type name
		/// when the default item is selected
		/// </summary>
		/// <value></value>
		public string SelectedTypeName
		{
			get
			{
				// Reads the trimmed text rather than the selected item; the default entry maps to
				// ReportDocument's full name, and any other text is returned as it stands.
				string selectedTypeAsString = Text.Trim();

				if (selectedTypeAsString.Equals(defaultItem))
				{					
					return typeof(ReportDocument).ToString();
				}

				return selectedTypeAsString;
			}
		}
    }

    #endregion
}
