/*
 * A designer dialog edits a collection of data source references (report or subreport, optional
 * table name, data source ID), and a UITypeEditor opens a parameter collection dialog. The dialog
 * copies the collection into list view rows, and each combo box, check box and radio handler
 * writes straight into the selected row's sub-items: 0 report, 1 table, 2 data source ID. The
 * combos are filled from the report, which Report loads lazily, and from the designer host's data
 * source components. OK clears the passed collection and rebuilds it from the rows; Cancel leaves
 * it as it was.
 */
namespace AlraLios.Web.Design.Microsoft
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.ComponentModel;
    using AlraLios.VSDesigner;
    using AlraLios.FenraBex.Design;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Security.Permissions;
    using AlraLios.FenraBex.Engine;
    using System.Security;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;


    internal class DataSourceCollectionEditForm : DesignTimeForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ReportDataSourceLabel = new System.Windows.Forms.Label();
            this.btnRemoveDataSource = new System.Windows.Forms.Button();
            this.btnAddDataSource = new System.Windows.Forms.Button();
            this.cmbTableName = new System.Windows.Forms.ComboBox();
            this.cmbSubreportName = new System.Windows.Forms.ComboBox();
            this.cmbDataSourceID = new System.Windows.Forms.ComboBox();
            this.DataSourceIDLabel = new System.Windows.Forms.Label();
            this.DataSourceListView = new System.Windows.Forms.ListView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.radioButtonMainRpt = new System.Windows.Forms.RadioButton();
            this.radioButtonSubreport = new System.Windows.Forms.RadioButton();
            this.checkBoxTableName = new System.Windows.Forms.CheckBox();
            this.grpbxReport = new System.Windows.Forms.GroupBox();
            this.grpbxReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportDataSourceLabel
            // 
            this.ReportDataSourceLabel.AutoSize = true;
            this.ReportDataSourceLabel.Location = new System.Drawing.Point(13, 13);
            this.ReportDataSourceLabel.Name = "ReportDataSourceLabel";
            this.ReportDataSourceLabel.Size = new System.Drawing.Size(103, 14);
            this.ReportDataSourceLabel.TabIndex = 1;
            this.ReportDataSourceLabel.Text = "&Report data source:";
            // 
            // btnRemoveDataSource
            // 
            this.btnRemoveDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveDataSource.Location = new System.Drawing.Point(230, 350);
            this.btnRemoveDataSource.Name = "btnRemoveDataSource";
            this.btnRemoveDataSource.Size = new System.Drawing.Size(99, 23);
            this.btnRemoveDataSource.TabIndex = 4;
            this.btnRemoveDataSource.Text = "Remo&ve";
            this.btnRemoveDataSource.Click += new System.EventHandler(this.btnRemoveDataSource_Click);
            // 
            // btnAddDataSource
            // 
            this.btnAddDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDataSource.Location = new System.Drawing.Point(124, 350);
            this.btnAddDataSource.Name = "btnAddDataSource";
            this.btnAddDataSource.Size = new System.Drawing.Size(99, 23);
            this.btnAddDataSource.TabIndex = 3;
            this.btnAddDataSource.Text = "&Add";
            this.btnAddDataSource.Click += new System.EventHandler(this.btnAddDataSource_Click);
            // 
            // cmbTableName
            // 
            this.cmbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTableName.Enabled = false;
            this.cmbTableName.FormattingEnabled = true;
            this.cmbTableName.Location = new System.Drawing.Point(372, 228);
            this.cmbTableName.Name = "cmbTableName";
            this.cmbTableName.Size = new System.Drawing.Size(189, 21);
            this.cmbTableName.TabIndex = 12;
            this.cmbTableName.TextChanged += new System.EventHandler(this.cmbTableName_TextChanged);
            // 
            // cmbSubreportName
            // 
            this.cmbSubreportName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSubreportName.Enabled = false;
            this.cmbSubreportName.FormattingEnabled = true;
            this.cmbSubreportName.Location = new System.Drawing.Point(20, 60);
            this.cmbSubreportName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.cmbSubreportName.Name = "cmbSubreportName";
            this.cmbSubreportName.Size = new System.Drawing.Size(189, 21);
            this.cmbSubreportName.TabIndex = 10;
            this.cmbSubreportName.TextChanged += new System.EventHandler(this.cmbSubreportName_TextChanged);
            // 
            // cmbDataSourceID
            // 
            this.cmbDataSourceID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDataSourceID.Enabled = false;
            this.cmbDataSourceID.FormattingEnabled = true;
            this.cmbDataSourceID.Location = new System.Drawing.Point(352, 55);
            this.cmbDataSourceID.Name = "cmbDataSourceID";
            this.cmbDataSourceID.Size = new System.Drawing.Size(209, 21);
            this.cmbDataSourceID.TabIndex = 6;
            this.cmbDataSourceID.TextChanged += new System.EventHandler(this.cmbDataSourceID_TextChanged);
            // 
            // DataSourceIDLabel
            // 
            this.DataSourceIDLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DataSourceIDLabel.AutoSize = true;
            this.DataSourceIDLabel.Location = new System.Drawing.Point(352, 35);
            this.DataSourceIDLabel.Name = "DataSourceIDLabel";
            this.DataSourceIDLabel.Size = new System.Drawing.Size(112, 14);
            this.DataSourceIDLabel.TabIndex = 5;
            this.DataSourceIDLabel.Text = "C&hoose Data Source:";
            // 
            // DataSourceListView
            // 
            this.DataSourceListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataSourceListView.Location = new System.Drawing.Point(13, 34);
            this.DataSourceListView.Name = "DataSourceListView";
            this.DataSourceListView.Size = new System.Drawing.Size(316, 311);
            this.DataSourceListView.TabIndex = 2;
            this.DataSourceListView.SelectedIndexChanged += new System.EventHandler(this.DataSourceListView_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(488, 393);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(406, 393);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // radioButtonMainRpt
            // 
            this.radioButtonMainRpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonMainRpt.AutoSize = true;
            this.radioButtonMainRpt.Checked = true;
            this.radioButtonMainRpt.Location = new System.Drawing.Point(6, 19);
            this.radioButtonMainRpt.Name = "radioButtonMainRpt";
            this.radioButtonMainRpt.Size = new System.Drawing.Size(74, 17);
            this.radioButtonMainRpt.TabIndex = 8;
            this.radioButtonMainRpt.TabStop = true;
            this.radioButtonMainRpt.Text = "&Main report";
            this.radioButtonMainRpt.CheckedChanged += new System.EventHandler(this.radioButtonMainRpt_CheckedChanged);
            // 
            // radioButtonSubreport
            // 
            this.radioButtonSubreport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonSubreport.AutoSize = true;
            this.radioButtonSubreport.Location = new System.Drawing.Point(6, 41);
            this.radioButtonSubreport.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.radioButtonSubreport.Name = "radioButtonSubreport";
            this.radioButtonSubreport.Size = new System.Drawing.Size(67, 17);
            this.radioButtonSubreport.TabIndex = 9;
            this.radioButtonSubreport.Text = "&Subreport";
            this.radioButtonSubreport.CheckedChanged += new System.EventHandler(this.radioButtonSubreport_CheckedChanged);
            // 
            // checkBoxTableName
            // 
            this.checkBoxTableName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxTableName.Location = new System.Drawing.Point(352, 206);
            this.checkBoxTableName.Name = "checkBoxTableName";
            this.checkBoxTableName.Size = new System.Drawing.Size(209, 17);
            this.checkBoxTableName.TabIndex = 11;
            this.checkBoxTableName.Text = "Specify &Table Name";
            this.checkBoxTableName.CheckStateChanged += new System.EventHandler(this.checkBoxTableName_CheckStateChanged);
            // 
            // grpbxReport
            // 
            this.grpbxReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxReport.Controls.Add(this.cmbSubreportName);
            this.grpbxReport.Controls.Add(this.radioButtonMainRpt);
            this.grpbxReport.Controls.Add(this.radioButtonSubreport);
            this.grpbxReport.Location = new System.Drawing.Point(350, 98);
            this.grpbxReport.Name = "grpbxReport";
            this.grpbxReport.Size = new System.Drawing.Size(213, 88);
            this.grpbxReport.TabIndex = 7;
            this.grpbxReport.TabStop = false;
            this.grpbxReport.Text = "Report";
            // 
            // DataSourceCollectionEditForm
            // 
            this.CancelButton = this.btnCancel;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(578, 426);
            this.Controls.Add(this.grpbxReport);
            this.Controls.Add(this.checkBoxTableName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ReportDataSourceLabel);
            this.Controls.Add(this.btnRemoveDataSource);
            this.Controls.Add(this.btnAddDataSource);
            this.Controls.Add(this.cmbTableName);
            this.Controls.Add(this.cmbDataSourceID);
            this.Controls.Add(this.DataSourceIDLabel);
            this.Controls.Add(this.DataSourceListView);
            this.Name = "DataSourceCollectionEditForm";
            this.Text = "Data Source Collection Editor";
            this.Load += new System.EventHandler(this.DataSourceCollectionEditForm_Load);
            this.grpbxReport.ResumeLayout(false);
            this.grpbxReport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label ReportDataSourceLabel;
		private System.Windows.Forms.Button btnRemoveDataSource;
		private System.Windows.Forms.Button btnAddDataSource;
        private System.Windows.Forms.ComboBox cmbTableName;
        private System.Windows.Forms.ComboBox cmbSubreportName;
		private System.Windows.Forms.ComboBox cmbDataSourceID;
		private System.Windows.Forms.Label DataSourceIDLabel;
        private System.Windows.Forms.ListView DataSourceListView;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton radioButtonMainRpt;
        private System.Windows.Forms.RadioButton radioButtonSubreport;
        private System.Windows.Forms.CheckBox checkBoxTableName;
        private System.Windows.Forms.GroupBox grpbxReport;

        #endregion
    

        #region Constructor/Destructor

        /// <summary>
        /// The fields are set before the combos are filled because the fill methods read m_rptPath,
        /// m_provider and m_datasources. Table names come last: cmbSubreportName has no text yet,
        /// so GetTableName lists the main report's tables.
        /// </summary>
        internal DataSourceCollectionEditForm(System.IServiceProvider provider, string rptPath, AlraLios.Web.DataSources datasources)
        {
            m_rptPath = rptPath;
            m_datasources = datasources;
            m_provider = provider;

            InitializeComponent();

            this.ReportDataSourceLabel.Text = VSShellSys.GetString("ID_REPORTDATASOURCE_LISTVIEW_LABEL");
            this.btnRemoveDataSource.Text = VSShellSys.GetString("ID_REMOVE_DATASOURCE");
            this.btnAddDataSource.Text = VSShellSys.GetString("ID_ADD_DATASOURCE");
            this.DataSourceIDLabel.Text = VSShellSys.GetString("ID_CHOOSE_DATA_SOURCE");
            this.btnCancel.Text = VSShellSys.GetString("ID_BUTTON_CANCEL");
            this.btnOK.Text = VSShellSys.GetString("ID_BUTTON_OK");
            this.radioButtonMainRpt.Text = VSShellSys.GetString("ID_MAIN_REPORT");
            this.radioButtonSubreport.Text = VSShellSys.GetString("ID_SUBREPORT");
            this.checkBoxTableName.Text = VSShellSys.GetString("ID_SPECIFY_TABLENAME");
            this.grpbxReport.Text = VSShellSys.GetString("ID_REPORT_PROPERTY_GROUP_NAME");
            this.Text = VSShellSys.GetString("ID_DATASOURCE_COLLECTION_EDITOR_TITLE");
                                    
            GetSubreportNames();
            GetDataSourceID();
            InitDataSourceListViewContent();
            GetTableName();
        }

        /// <summary>
        /// Column 0 shows this text for the main report in place of an empty ReportName, and
        /// btnOK_Click maps it back to an empty ReportName.
        /// </summary>
        static String MAIN_REPORT_NAME = VSShellSys.GetString("ID_MAIN_REPORT_LISTITEM");
        static String TABLE_NAME_COLUMN_NAME = VSShellSys.GetString("ID_TABLE_NAME_COLUMN_NAME");
        static String SUBREPORT_NAME_COLUMN_NAME = VSShellSys.GetString("ID_SUBREPORT_NAME_COLUMN_NAME");
        static String DATASOURCEID_COLUMN_NAME = VSShellSys.GetString("ID_DATASOURCEID_COLUMN_NAME");

        /// <summary>
        /// Designers that are subclassed from DesignTimeForm will override the HelpKeyword property so that the VS Help system can display context sensitive help
        /// </summary>
        protected override string HelpKeyword
        {
            get
            {
                return "alralios.vsdesigner.webform.14.0.datasourcecollectioneditordialogbox";
            }
        }

        /// <summary>
        /// Gets the specified service object from the service container of the site, replaces the IHelpService wih the a classic VS help system get method
        /// </summary>
        /// <param name="service">The service to retrieve.</param>
        /// <returns>
        /// An instance of the service if it could be resolved, or a null reference (Nothing in Visual Basic) if it could not be resolved.
        /// </returns>
        protected override object GetService(System.Type service)
        {
            // Help requests go to the provider handed in by the editor rather than to the form's
            // own site; every other service comes from the base form.
            if (service == typeof(System.ComponentModel.Design.IHelpService) )
                return m_provider.GetService(service);

            return base.GetService (service);
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Data

        /// <summary>
        /// This is the caller's own collection; only btnOK_Click changes it, and it does so in
        /// place.
        /// </summary>
        AlraLios.Web.DataSources m_datasources = null;
        string m_rptPath = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        AlraLios.FenraBex.Engine.ReportDocument m_rpt = null;

        AlraLios.FenraBex.Engine.ReportDocument Report 
        {
            get
            {
                // The report is loaded on first use and cached; a null or empty path gives null
                // with no load attempt.
                if (m_rpt != null)
                    return m_rpt;

                if (m_rptPath == null || m_rptPath.Length == 0)
                    return null;

                m_rpt = new AlraLios.FenraBex.Engine.ReportDocument();
                // A load that throws leaves m_rpt null, so the next read of Report tries to load
                // the file again.
                try 
                {
                    m_rpt.Load(m_rptPath);
                }               
                catch
                { m_rpt = null; }

                return m_rpt;
            }

        }

        System.IServiceProvider m_provider = null;

        #endregion

        #region Utility methods

        private void InitDataSourceListViewContent()
        {
            DataSourceListView.View = System.Windows.Forms.View.Details;
            DataSourceListView.AllowColumnReorder = true;
            DataSourceListView.FullRowSelect = true;
            DataSourceListView.GridLines = true;
            DataSourceListView.MultiSelect = false;
            DataSourceListView.HideSelection = false;
            // Width -2 sizes each column to its header text. The column order matches the sub-item
            // indices the handlers use: report, table, data source ID.
            DataSourceListView.Columns.Add(SUBREPORT_NAME_COLUMN_NAME, -2, System.Windows.Forms.HorizontalAlignment.Left);
            DataSourceListView.Columns.Add(TABLE_NAME_COLUMN_NAME, -2, System.Windows.Forms.HorizontalAlignment.Left);
            DataSourceListView.Columns.Add(DATASOURCEID_COLUMN_NAME, -2, System.Windows.Forms.HorizontalAlignment.Left);

            if (m_datasources == null)
                return;

            foreach (Object obj in m_datasources)
            {
                AlraLios.Web.DataSourceRef dataSourceRef = (AlraLios.Web.DataSourceRef)obj;

                // Null entries are skipped, and an empty or null ReportName is shown as
                // MAIN_REPORT_NAME.
                if (dataSourceRef != null)
                {
                    ListViewItem item = new ListViewItem();

                    if (dataSourceRef.ReportName == null || dataSourceRef.ReportName.Length == 0)
                        item.Text = MAIN_REPORT_NAME;
                    else
                        item.Text = dataSourceRef.ReportName;

                    item.SubItems.Add(dataSourceRef.TableName);
                    item.SubItems.Add(dataSourceRef.DataSourceID);
                    DataSourceListView.Items.Add(item);
                }
            }
        }

        private void AddUniqueItemsToComboBox(System.Windows.Forms.ComboBox cmb, System.Collections.ArrayList array)
        {
            if (array == null)
                return;

            foreach (Object name in array)
            {                
                // FindStringExact ignores case, so of "Orders" and "orders" only the first is
                // added; a null array adds nothing.
                if (cmb.FindStringExact(name.ToString()) == (-1))
                    cmb.Items.Add(name.ToString());
            }
        }      

        private void GetTableName()
        {
            if (this.Report != null)
            {
                AlraLios.FenraBex.Engine.ReportDocument rpt = this.Report;

                // A non-empty subreport combo switches the lookup to that subreport; with an empty
                // combo the main report's tables are listed.
                if (cmbSubreportName.Text != null && cmbSubreportName.Text.Length > 0)    
                    rpt = this.Report.Subreports[cmbSubreportName.Text];

                System.Collections.ArrayList tableNameArray = null;

                if (rpt == null)
                    return;

                // With no tables the array stays null; the loop then runs zero times, and
                // AddUniqueItemsToComboBox ignores the null.
                if (rpt.Database.Tables.Count > 0)
                    tableNameArray = new System.Collections.ArrayList(rpt.Database.Tables.Count);

                foreach (AlraLios.FenraBex.Engine.Table table in rpt.Database.Tables)
                    tableNameArray.Add(table.Name);

                AddUniqueItemsToComboBox(cmbTableName, tableNameArray);
            }
        }

        private void GetDataSourceID()
        {
            System.Collections.ArrayList aryDataSourceIDs = new System.Collections.ArrayList(5);

            if (m_provider == null)
                return;

            // Offers the site name of every component on the design surface that implements
            // IDataSource. Without a provider or host the combo stays empty, and components with
            // no site or no name are skipped.
            System.ComponentModel.Design.IDesignerHost host = (System.ComponentModel.Design.IDesignerHost)m_provider.GetService (typeof (System.ComponentModel.Design.IDesignerHost));
            
            if (host != null)
            {
                System.ComponentModel.IContainer container = host .Container;
                if (container != null)
                {
                    foreach (System.ComponentModel.IComponent component in container.Components)
                    {
                        if (component is System.Web.UI.IDataSource)
                        {
                            System.ComponentModel.ISite site = component.Site;
                            if (site != null)
                            {
                                String sName = site.Name;
                                if (sName != null)
                                {
                                    aryDataSourceIDs.Add(sName);
                                }
                            }
                        }
                    }
                }
            }

            AddUniqueItemsToComboBox(cmbDataSourceID, aryDataSourceIDs);
        }

        private void GetSubreportNames()
        {
            if (this.Report != null)
            {
                System.Collections.ArrayList subreportNameArray = null;

                // As in GetTableName, a report with no subreports leaves the array null and adds
                // nothing.
                if (this.Report.Subreports.Count > 0)
                    subreportNameArray = new System.Collections.ArrayList(this.Report.Subreports.Count);

                foreach (AlraLios.FenraBex.Engine.ReportDocument rpt in this.Report.Subreports)
                    subreportNameArray.Add(rpt.Name);

                AddUniqueItemsToComboBox(cmbSubreportName, subreportNameArray);
            }
        }
        #endregion

        #region Event Handlers

        private void DataSourceListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (DataSourceListView.SelectedItems.Count > 0)
            {
                EnableItemDisplayControls(true);

                // The main-report text in column 0 maps to an empty subreport combo. Setting the
                // combo texts fires their TextChanged handlers, which write into the newly
                // selected row, and cmbSubreportName_TextChanged also reloads the table list.
                if (DataSourceListView.SelectedItems[0].SubItems[0].Text != null && DataSourceListView.SelectedItems[0].SubItems[0].Text.Equals(MAIN_REPORT_NAME))
                {
                    cmbSubreportName.Text = "";
                }
                else
                {
                    cmbSubreportName.Text = DataSourceListView.SelectedItems[0].SubItems[0].Text;
                }

                cmbTableName.Text = DataSourceListView.SelectedItems[0].SubItems[1].Text;
                cmbDataSourceID.Text = DataSourceListView.SelectedItems[0].SubItems[2].Text;
                // The radio buttons are set last because their CheckedChanged handlers rewrite
                // column 0. When moving from a subreport row to a main-report row, the subreport
                // combo's handler first writes an empty string, radioButtonSubreport's handler
                // writes it again, and checking radioButtonMainRpt puts MAIN_REPORT_NAME back.
                radioButtonSubreport.Checked = (cmbSubreportName.Text != null) && (cmbSubreportName.Text.Length > 0);
                radioButtonMainRpt.Checked = !radioButtonSubreport.Checked;
                // When its state changes, the check box's handler enables or disables cmbTableName
                // to match.
                checkBoxTableName.Checked = (cmbTableName.Text != null) && (cmbTableName.Text.Length > 0);
            }
            else
            {
                // A deselection that leaves nothing selected disables the editing controls.
                EnableItemDisplayControls(false);
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if ( m_datasources !=null )
            {
                // The collection is rebuilt from the rows, so removed rows drop out and every
                // entry becomes a new DataSourceRef.
                m_datasources.Clear();

                foreach (ListViewItem item in DataSourceListView.Items)
                {
                    AlraLios.Web.DataSourceRef dataSourceRef = new AlraLios.Web.DataSourceRef();

                    if (item.SubItems[0].Text.Equals(MAIN_REPORT_NAME))
                        dataSourceRef.ReportName = "";
                    else
                        dataSourceRef.ReportName = item.SubItems[0].Text;

                    dataSourceRef.TableName = item.SubItems[1].Text;
                    dataSourceRef.DataSourceID = item.SubItems[2].Text;
                    m_datasources.Add(dataSourceRef);       
                }
            }

            // Closes the report loaded for the name lists, as Cancel does, before the dialog
            // closes.
            if (this.Report != null)
                this.Report.Close();

            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            if (this.Report != null)
                this.Report.Close();

            this.Close();
        }
        
        private void btnAddDataSource_Click(object sender, System.EventArgs e)
        {
            // New rows start as the main report with an empty table and data source ID, and focus
            // moves to the data source ID combo.
            EnableItemDisplayControls(true);

            btnRemoveDataSource.Enabled = true;
            ListViewItem item = new ListViewItem (MAIN_REPORT_NAME);
            item.SubItems.Add("");
            item.SubItems.Add("");
            item.Selected = true;
            DataSourceListView.Items.Add(item);

            cmbDataSourceID.Select();
        }

        private void btnRemoveDataSource_Click(object sender, System.EventArgs e)
        {
            // The row to select after removal keeps the removed row's index, pulled back to the
            // last row if it runs past the end. Removing index 2 of three rows selects the new
            // last row, index 1. Removing index 0 selects the row that moved up into index 0. With
            // nothing selected, nothing is removed and row 0 is selected.
            int nIndex = 0;
            if (DataSourceListView.SelectedItems.Count > 0)
                nIndex = DataSourceListView.SelectedItems[0].Index;

            foreach (ListViewItem item in DataSourceListView.SelectedItems)
                DataSourceListView.Items.Remove(item);

            if (DataSourceListView.Items.Count > 0)
            {
                if (nIndex > DataSourceListView.Items.Count - 1)
                    nIndex = DataSourceListView.Items.Count - 1;

                DataSourceListView.Items[nIndex].Selected = true;
            }
            else
            {
                // With no rows left nothing is selected, so clearing the combos writes into no
                // row.
                cmbSubreportName.Text = "";
                cmbTableName.Text = "";
                cmbDataSourceID.Text = "";

                EnableItemDisplayControls(false);
                btnRemoveDataSource.Enabled = false;
            }
        }

        private void UpdateItemDisplayControls(ListViewItem item)
        {
            if (item == null)
                return;

            // Used by the Load handler; for a main-report row it only checks the radio button and
            // leaves the subreport combo's text as it is.
            if (item.SubItems[0].Text != null && item.SubItems[0].Text.Equals(MAIN_REPORT_NAME))
            {
                radioButtonMainRpt.Checked = true;
            }
            else
            {
                radioButtonSubreport.Checked = true;
                cmbSubreportName.Text = item.SubItems[0].Text;
            }

            cmbTableName.Text = item.SubItems[1].Text;
            checkBoxTableName.Checked = (cmbTableName.Text != null) && (cmbTableName.Text.Length > 0);
            cmbDataSourceID.Text = item.SubItems[2].Text;

        }

        private void EnableItemDisplayControls(bool enable)
        {
            grpbxReport.Enabled = enable;
            checkBoxTableName.Enabled = enable;
            DataSourceIDLabel.Enabled = enable;
            cmbDataSourceID.Enabled = enable;

            // Enabling does not switch on the subreport and table combos outright; they follow the
            // subreport radio button and the table name check box.
            if (enable)
            {
                cmbSubreportName.Enabled = radioButtonSubreport.Checked;
                cmbTableName.Enabled = checkBoxTableName.Checked;
            }
            else
            {
                cmbSubreportName.Enabled = enable;
                cmbTableName.Enabled = enable;
            }
        }
        #endregion

        private void cmbTableName_TextChanged(object sender, System.EventArgs e)
        {
            // The combo TextChanged handlers write through to the selected row; with nothing
            // selected, the text changes only the combo.
            if (DataSourceListView.SelectedItems.Count > 0)
                DataSourceListView.SelectedItems[0].SubItems[1].Text = cmbTableName.Text;
        }

        private void cmbSubreportName_TextChanged(object sender, System.EventArgs e)
        {
            if (DataSourceListView.SelectedItems.Count > 0)
            {
                DataSourceListView.SelectedItems[0].SubItems[0].Text = cmbSubreportName.Text;
                // A new report name needs a new table list, so the old names are cleared and
                // GetTableName looks up the tables for the name now in the combo.
                cmbTableName.Items.Clear();
                GetTableName();
            }
        }

        private void cmbDataSourceID_TextChanged(object sender, System.EventArgs e)
        {
            if (DataSourceListView.SelectedItems.Count > 0)
                DataSourceListView.SelectedItems[0].SubItems[2].Text = cmbDataSourceID.Text;	
        }
      
        private void checkBoxTableName_CheckStateChanged(object sender, System.EventArgs e)
        {
            cmbTableName.Enabled = checkBoxTableName.Checked;

            // Checking copies the combo's text into column 1 only when it is non-empty. Unchecking
            // blanks column 1 but keeps the combo text, so checking again writes it back.
            if (checkBoxTableName.Checked)
            {
                if ((cmbTableName.Text != null) && (cmbTableName.Text.Length > 0))
                {
                    if (DataSourceListView.SelectedItems.Count > 0)
                        DataSourceListView.SelectedItems[0].SubItems[1].Text = cmbTableName.Text;
                }
            }
            else
            {
                DataSourceListView.SelectedItems[0].SubItems[1].Text = "";
            }
        }

        private void radioButtonSubreport_CheckedChanged(object sender, System.EventArgs e)
        {            
            cmbSubreportName.Enabled = radioButtonSubreport.Checked;

            // Runs on both checking and unchecking and copies the subreport combo's text into
            // column 0, so an empty combo leaves column 0 empty until a name is chosen.
            if (DataSourceListView.SelectedItems.Count > 0)
            {
                DataSourceListView.SelectedItems[0].SubItems[0].Text = cmbSubreportName.Text;
            }   
        }

        private void radioButtonMainRpt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (DataSourceListView.SelectedItems.Count > 0)
            {
                // Resets column 0 to the main-report text and reloads the tables. GetTableName
                // goes by cmbSubreportName, not by this radio button, so the list is the main
                // report's only when that combo is empty.
                DataSourceListView.SelectedItems[0].SubItems[0].Text = MAIN_REPORT_NAME;
                cmbTableName.Items.Clear();
                GetTableName();
            }   
        }

        private void DataSourceCollectionEditForm_Load(object sender, System.EventArgs e)
        {
            // Shows the first row at once; with no rows, the editing controls and Remove are
            // disabled and focus goes to Add.
            if (DataSourceListView.Items.Count > 0)
            {
                EnableItemDisplayControls(true);
                DataSourceListView.Items[0].Selected = true;
                UpdateItemDisplayControls(DataSourceListView.Items[0]);
                cmbDataSourceID.Select();
                // GetTableName runs again after UpdateItemDisplayControls may have set a subreport
                // name; AddUniqueItemsToComboBox skips names already listed.
                GetTableName();
            }
            else
            {
                EnableItemDisplayControls(false);
                btnRemoveDataSource.Enabled = false;
                btnAddDataSource.Select();
            }
        }
    }

    /// <summary>
    /// Property-grid editor for a report control's parameter collection. It is SecurityCritical,
    /// and the inheritance demand lets only fully trusted code derive from it.
    /// </summary>
    [System.Security.SecurityCritical]
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class ParametersEditor : UITypeEditor
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider != null)
			{
				IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (editorService != null)
				{
					// A value that is not a ParameterCollection is replaced by a new empty one,
					// and that collection is what the dialog edits and OK returns.
					AlraLios.Web.ParameterCollection m_parameterCollection = value as AlraLios.Web.ParameterCollection;
						
					if (m_parameterCollection == null)
						m_parameterCollection = new AlraLios.Web.ParameterCollection();

					string rptPath = null;
					// The report path is taken only when the edited object is a Report, and
					// DesignerUtils turns its FileName into a physical path; otherwise the dialog
					// gets a null path.
					if (context != null && context.Instance is AlraLios.Web.Report)
                    {
                        rptPath = ((AlraLios.Web.Report)context.Instance).FileName;
                        rptPath = DesignerUtils.GetPhysicalReportPath(provider, rptPath);
                    }

					ParameterCollectionEditForm form = new ParameterCollectionEditForm(provider, rptPath, m_parameterCollection);

					// On OK the host is told of the change through context.OnComponentChanged. Any
					// other result, or a missing provider or editor service, returns the original
					// value unchanged.
					if (editorService.ShowDialog(form) == DialogResult.OK)
					{
						if (context != null)
							context.OnComponentChanged();

						return m_parameterCollection;
					}
				}
			}

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// The dialog style is Modal only when there is an instance to edit; otherwise the base
			// UITypeEditor style applies.
			if (context != null && context.Instance != null)
			{
				return UITypeEditorEditStyle.Modal;
			}

			return base.GetEditStyle (context);
		}

    }
}
