/*
 * Dialog that edits a collection of report parameters, binding each one either to a fixed default
 * value or to a control on the design surface, and to either the main report or a named subreport.
 * The constructor puts clones of the incoming parameters into a three-column list view, and each
 * item's tag holds its working copy. The selected item fills the editing controls on the right,
 * and their change handlers write straight back to that item's tag and cells. Combo box choices
 * come from the lazily loaded report file and from the designer host's components. Only the OK
 * handler replaces the caller's collection with the tags, and both OK and Cancel close the loaded
 * report.
 */
using System;
using System.Collections;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Windows.Forms;
using System.Drawing;
using AlraLios.Web;
using AlraLios.VSDesigner;
using AlraLios.FenraBex.Design;
using AlraLios.FenraBex.Engine;

namespace AlraLios.Web.Design.Microsoft
{
	internal class ParameterCollectionEditForm : DesignTimeForm
	{
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label ReportParameterLabel;
        private System.Windows.Forms.Button btnRemoveParameter;
        private System.Windows.Forms.Button btnAddParameter;
        private System.Windows.Forms.ListView ParameterListView;
        private System.Windows.Forms.ComboBox cmbParameterSourceID;
        private RadioButton radioButtonSubreport;
        private RadioButton radioButtonMainRpt;
        private ComboBox cmbSubreportName;
        private GroupBox grpbxReport;
        private Label labelDefaultValue;
        private TextBox txtDefaultValue;
        private CheckBox chkBxControlID;
        /// <summary>
        /// Caller's collection; it stays untouched until OK clears it and refills it from the list
        /// view tags.
        /// </summary>
        private ParameterCollection m_parameters = null;
        private Label labelParameterName;
        private ComboBox cmbParameterName;
        /// <summary>
        /// Path of the report file; the Report property loads it into m_rpt on first use.
        /// </summary>
        private string m_rptPath = null;
        private ReportDocument m_rpt = null;
        /// <summary>
        /// Raised while UpdateItemDisplayControls pushes a parameter into the controls, so that
        /// chkBxControlID_CheckedChanged does not replace the selected parameter object in
        /// response.
        /// </summary>
        private bool m_updatingDisplay = false;
        /// <summary>
        /// Label shown in the first column for parameters with an empty report name;
        /// UpdateItemDisplayControls compares against the same text to decide that an item belongs
        /// to the main report.
        /// </summary>
        private static string MAIN_REPORT_NAME =  VSShellSys.GetString("ID_MAIN_REPORT_LISTITEM");
        /// <summary>
        /// Name given to every parameter created by the Add button.
        /// </summary>
        private static string NEW_PARAM_NAME = VSShellSys.GetString("ID_NEWPARAMETER1");
        
        /// <summary>
        /// Column headers, added in the order subreport, parameter name, value; this order fixes
        /// SubItems indexes 0, 1 and 2, which every handler uses.
        /// </summary>
        private static string PARAMETER_NAME_COLUMN_NAME = VSShellSys.GetString("ID_PARAMETER_NAME_COLUMN_NAME");
        private static string SUBREPORT_NAME_COLUMN_NAME = VSShellSys.GetString("ID_SUBREPORT_NAME_COLUMN_NAME");
        private static string PARAMETER_VALUE_COLUMN_NAME = VSShellSys.GetString("ID_VALUE");
        /// <summary>
        /// Designer service provider, the source of the designer host for control choices and of
        /// the help service.
        /// </summary>
        private System.IServiceProvider m_provider = null;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;  // the designer container

        internal ParameterCollectionEditForm(System.IServiceProvider provider, string rptPath, ParameterCollection paramsColl)
		{
            // The fields are stored before InitializeComponent and the fill calls below because
            // those calls read them.
            this.m_rptPath = rptPath;
            this.m_provider = provider;
            m_parameters = paramsColl;
			InitializeComponent();
            
            btnCancel.Text = VSShellSys.GetString("ID_BUTTON_CANCEL");
            btnOK.Text = VSShellSys.GetString("ID_BUTTON_OK");
            ReportParameterLabel.Text = VSShellSys.GetString("ID_REPORT_PARAMETERS");
            btnRemoveParameter.Text = VSShellSys.GetString("ID_REMOVE_DATASOURCE");
            btnAddParameter.Text = VSShellSys.GetString("ID_ADD_DATASOURCE");

            radioButtonSubreport.Text = VSShellSys.GetString("ID_SUBREPORT");
            radioButtonMainRpt.Text = VSShellSys.GetString("ID_MAIN_REPORT");
            grpbxReport.Text = VSShellSys.GetString("ID_REPORT_PROPERTY_GROUP_NAME");
            labelDefaultValue.Text = VSShellSys.GetString("ID_DEFAULT_VALUE");
            chkBxControlID.Text = VSShellSys.GetString("ID_SPECIFY_CONTROLID");
            labelParameterName.Text = VSShellSys.GetString("ID_PARAMETER_NAME");
            this.Text = VSShellSys.GetString("ID_PARAMETER_COLLECTION_EDITOR");
            // The list is filled first, then the subreport names, which triggers the lazy report
            // load, then the control choices; parameter names wait for the Load event.
            InitParameterListViewContent();
            GetSubreportNames();
            GetControlID();
        }
        /// <summary>
        /// Sets the list up as a single-select, full-row detail grid whose selection stays visible
        /// while focus is on the editing controls, then adds the columns and the cloned parameters.
        /// </summary>
        private void InitParameterListViewContent()
        {
            this.ParameterListView.View = System.Windows.Forms.View.Details;
            this.ParameterListView.AllowColumnReorder = true;
            this.ParameterListView.FullRowSelect = true;
            this.ParameterListView.GridLines = true;
            this.ParameterListView.MultiSelect = false;
            this.ParameterListView.HideSelection = false;
            // Add the columns to the ListView control.
            ParameterListView.Columns.Add(SUBREPORT_NAME_COLUMN_NAME, -2, System.Windows.Forms.HorizontalAlignment.Left);
            ParameterListView.Columns.Add(PARAMETER_NAME_COLUMN_NAME, -2, System.Windows.Forms.HorizontalAlignment.Left);
            ParameterListView.Columns.Add(PARAMETER_VALUE_COLUMN_NAME, -2, System.Windows.Forms.HorizontalAlignment.Left);
            
            // Columns are added even without a collection, so the list can still take new
            // parameters.
            if (m_parameters == null) return;
            foreach (object oParam in m_parameters)
            {
                   // Entries that are not Parameter are skipped; each kept entry is cloned, so
                   // edits made in the dialog stay off the caller's objects until OK.
                   Parameter param = oParam as Parameter;
                   if (param != null)
                       AddParameterToViewList((Parameter)param.Clone());              
            }
        }
        private void AddParameterToViewList(Parameter param)
        {
            if (param == null)
                return;
            ListViewItem item = new ListViewItem();
            // A null or empty report name means the main report, which is shown with the localized
            // label instead of a blank.
            if (param.ReportName == null || param.ReportName.Length == 0)
                item.Text = MAIN_REPORT_NAME;
            else item.Text = param.ReportName;
            // The tag is the working parameter object; handlers read and replace it, and OK copies
            // the tags back.
            item.Tag = param;
            item.SubItems.Add(param.Name);
            item.SubItems.Add(GetParameterDisplayValue(param));
            ParameterListView.Items.Add(item);          
        }
        /// <summary>
        /// Builds the value column text. For a ControlParameter with a control ID it joins the ID
        /// and the property name: ControlID TextBox1 and PropertyName Text give TextBox1.Text, or
        /// just TextBox1 when there is no property name. In every other case, including a
        /// ControlParameter with an empty ID, it returns the default value.
        /// </summary>
        private string GetParameterDisplayValue(Parameter param)
        {
            if (param is ControlParameter)
            {
                ControlParameter cParam = param as ControlParameter;
                if (cParam.ControlID != null && cParam.ControlID.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(cParam.ControlID);
                    if (cParam.PropertyName != null && cParam.PropertyName.Length > 0)
                    {
                        sb.Append(".");
                        sb.Append(cParam.PropertyName);
                    }
                    return sb.ToString();
                }
            }
            return param.DefaultValue;
        }
        /// <summary>
        /// Enables or disables the whole editing panel. When enabling, the subreport combo then
        /// follows the Subreport radio button and the control combo follows the check box, so only
        /// inputs that apply can be edited.
        /// </summary>
        private void EnableItemDisplayControls(Boolean enable)
        {
            labelDefaultValue.Enabled = enable;
            txtDefaultValue.Enabled = enable;
            labelParameterName.Enabled = enable;
            cmbParameterName.Enabled = enable;
            grpbxReport.Enabled = enable;
            chkBxControlID.Enabled = enable;
            cmbParameterSourceID.Enabled = enable;
            if (enable)
            {
                cmbSubreportName.Enabled = radioButtonSubreport.Checked;
                cmbParameterSourceID.Enabled = chkBxControlID.Checked;
            }
            else
            {
                cmbSubreportName.Enabled = enable;
                cmbParameterSourceID.Enabled = enable;
            }
        }
        /// <summary>
        /// Loads the report file on first access and caches it; with a null or empty path it
        /// returns null without trying to load.
        /// </summary>
        private ReportDocument Report
        {
            get
            {
                // The report is loaded once and cached.
                if (m_rpt != null) return m_rpt;
                if (m_rptPath == null || m_rptPath.Length == 0) return null;
                this.m_rpt = new ReportDocument();
                // Load failures are swallowed so a missing or unreadable report file still lets
                // the dialog open, without a report.
                try
                {
                    m_rpt.Load(m_rptPath);
                }
                catch
                {
                    // A failed load resets the cache to null, so the next access tries to load the
                    // file again.
                    m_rpt = null;
                }
                return m_rpt;
               
            }
        }
        /// <summary>
        /// Fills the control combo with one ControlItem per web control in the designer host's
        /// container that has a value property. Without a provider, host or container, the combo
        /// stays empty.
        /// </summary>
        private void GetControlID()
        {
            if (m_provider == null) return;
            IDesignerHost host = (IDesignerHost)m_provider.GetService(typeof(IDesignerHost));
            if (host != null)
            {
                IContainer container = host.Container;
                if (container != null)
                {
                    foreach (System.ComponentModel.IComponent component in container.Components)
                    {
                        if (component is System.Web.UI.Control)
                        {
                            System.Web.UI.Control control = component as System.Web.UI.Control;
                            string controlId = control.ID;
                            string propertyName = GetValueProperty(control);
                            if (component is System.Web.UI.WebControls.ListBox)
                            {
                                // ListBox uses Items whatever its attribute says, so every list
                                // box on the surface is offered.
                                propertyName = "Items";
                            }
                            // A control with no ControlValuePropertyAttribute gives an empty name
                            // and is left out.
                            if (propertyName.Length > 0)
                            {
                                cmbParameterSourceID.Items.Add(new ControlItem(controlId, propertyName));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gets the value of the ControlValuePropertyAttribute on the control.  
        /// If the control has no such attribute, an empty string is returned.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>A string that represents the value property for the control, otherwise it 
        /// returns String.Empty</returns>
        private string GetValueProperty(System.Web.UI.Control control)
        {
            // The first ControlValuePropertyAttribute among the attributes reported by
            // TypeDescriptor decides the result.
            AttributeCollection collection = TypeDescriptor.GetAttributes(control);
            foreach (Attribute attribute in collection)
            {
                if (attribute is System.Web.UI.ControlValuePropertyAttribute)
                {
                    System.Web.UI.ControlValuePropertyAttribute cvpa = attribute as System.Web.UI.ControlValuePropertyAttribute;
                    return cvpa.Name;
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Adds the name of each subreport of the loaded report to the subreport combo; nothing is
        /// added when no report loads.
        /// </summary>
        private void GetSubreportNames()
        {
            if (this.Report != null)
            {
                ArrayList array = null;
                // The list is created only when there are subreports; with none, the loop does
                // nothing and the null list passed on is ignored by AddUniqueItemsToComboBox.
                if (this.Report.Subreports.Count > 0)
                    array = new ArrayList(this.Report.Subreports.Count);
                foreach (ReportDocument subReport in this.Report.Subreports)
                {
                    array.Add(subReport.Name);
                }
                this.AddUniqueItemsToComboBox(this.cmbSubreportName, array);
            }
        }
        /// <summary>
        /// Offers the parameter names of the subreport named by the subreport combo's text, or of
        /// the main report when that text is empty.
        /// </summary>
        private void GetParameterName()
        {
            if (this.Report != null)
            {
               
                ReportDocument report = this.Report;
                if(this.cmbSubreportName.Text != null && this.cmbSubreportName.Text.Length > 0)
                     report = this.Report.Subreports[this.cmbSubreportName.Text];
                ArrayList array = null;
                // A subreport lookup that yields null ends the method without adding names.
                if (report == null) return;
                if (report.DataDefinition.ParameterFields.Count > 0)
                    array = new ArrayList(report.DataDefinition.ParameterFields.Count);
                foreach (ParameterFieldDefinition parameterField in report.DataDefinition.ParameterFields)
                {
                    // Lists only fields that take discrete values, alone or together with ranges,
                    // and whose usage flags include InUse.
                    if ((parameterField.DiscreteOrRangeKind == AlraLios.Shared.DiscreteOrRangeKind.DiscreteValue
                        || parameterField.DiscreteOrRangeKind == AlraLios.Shared.DiscreteOrRangeKind.DiscreteAndRangeValue)
                        && (parameterField.ParameterFieldUsage2 & AlraLios.Shared.ParameterFieldUsage2.InUse) == AlraLios.Shared.ParameterFieldUsage2.InUse)
                    {
                        array.Add(parameterField.Name);
                    }
                }
                this.AddUniqueItemsToComboBox(this.cmbParameterName, array);
            }
        }
        
        // this method prevents duplicate items from being added to the editor
        private void AddUniqueItemsToComboBox(System.Windows.Forms.ComboBox cmb, System.Collections.ArrayList array)
        {
            if (array == null) return;
            foreach (object obj in array)
            {
                // FindStringExact ignores case, so a name that differs from an existing entry only
                // in case is not added; items are stored as their ToString text.
                if (cmb.FindStringExact(obj.ToString()) == -1)
                    cmb.Items.Add(obj.ToString());
            }
        }
		
        // Event handlers for OK and Cancel buttons
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closing without touching m_parameters discards every edit made to the cloned
            // parameters.
            if (this.Report != null)
                this.Report.Close();
            this.Close();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            
            if (m_parameters != null)
            {

                // The caller's collection is cleared and refilled in list order, so removed items
                // drop out and the edited clones replace the originals.
                m_parameters.Clear();
                if (ParameterListView.Items.Count > 0)
                {
                    foreach (ListViewItem item in ParameterListView.Items)
                    {
                        if (item.Tag != null && item.Tag is Parameter)
                        {
                            m_parameters.Add((Parameter)item.Tag);
                        }
                    }
                }
            }
            if (this.Report != null)
                this.Report.Close();
            this.Close();
        }
        /// <summary>
        /// Toggling the check box swaps the selected parameter for a new object of the other kind.
        /// Checked gives a ControlParameter, bound to the chosen control if one is selected;
        /// unchecked gives a plain Parameter. Name, default value and report name carry over, and
        /// the value column is refreshed.
        /// </summary>
        private void chkBxControlID_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbParameterSourceID.Enabled = chkBxControlID.Checked;
            // m_updatingDisplay skips the swap when UpdateItemDisplayControls sets the box, as
            // opposed to the user.
            if (ParameterListView.SelectedItems.Count > 0 && !m_updatingDisplay)
            {
                Parameter param = ParameterListView.SelectedItems[0].Tag as Parameter;
                Parameter newParam = null;
                if (chkBxControlID.Checked)
                {
                    newParam = new ControlParameter();
                    if (cmbParameterSourceID.Text != null && cmbParameterSourceID.Text.Length > 0)
                    {
                        // If there is text but no selected ControlItem, the new parameter stays
                        // unbound.
                        ControlItem item = cmbParameterSourceID.SelectedItem as ControlItem;
                        if (item != null)
                        {
                            ControlParameter newControlParam = newParam as ControlParameter;
                            newControlParam.ControlID = item.ControlID;
                            newControlParam.PropertyName = item.PropertyName;
                        }
                    }
                }
                else
                {
                    newParam = new Parameter();
                }
                newParam.Name = param.Name;
                newParam.DefaultValue = param.DefaultValue;
                newParam.ReportName = param.ReportName;
                ParameterListView.SelectedItems[0].Tag = newParam;
                ParameterListView.SelectedItems[0].SubItems[2].Text = GetParameterDisplayValue(newParam);
            }
        }

        /// <summary>
        /// When a control is picked and the selected parameter is a ControlParameter, copies the
        /// control ID and value property into it and refreshes the value column.
        /// </summary>
        private void cmbParameterSourceID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ParameterListView.SelectedItems.Count > 0)
            {
                ControlParameter param = ParameterListView.SelectedItems[0].Tag as ControlParameter;
                if (param != null)
                {
                    ControlItem item = cmbParameterSourceID.SelectedItem as ControlItem;
                    if (item != null)
                    {
                        param.ControlID = item.ControlID;
                        param.PropertyName = item.PropertyName;
                    }
                }
                ParameterListView.SelectedItems[0].SubItems[2].Text = GetParameterDisplayValue(param);
            }
        }

        /// <summary>
        /// Assigns the selected parameter to the main report by giving it an empty report name and
        /// the main-report label.
        /// </summary>
        private void radioButtonMainRpt_CheckedChanged(object sender, EventArgs e)
        {
            if (ParameterListView.SelectedItems.Count > 0)
            {
                ParameterListView.SelectedItems[0].SubItems[0].Text = MAIN_REPORT_NAME;
                Parameter param = ParameterListView.SelectedItems[0].Tag as Parameter;
                if (param != null)
                {
                    param.ReportName = "";
                }
            }
        }

        /// <summary>
        /// Enables the subreport combo to match the radio button and stores the combo's current
        /// text as the selected parameter's report name.
        /// </summary>
        private void radioButtonSubreport_CheckedChanged(object sender, EventArgs e)
        {
                cmbSubreportName.Enabled = radioButtonSubreport.Checked;
                if (ParameterListView.SelectedItems.Count > 0)
                {
                    ParameterListView.SelectedItems[0].SubItems[0].Text = cmbSubreportName.Text;
                    Parameter param = ParameterListView.SelectedItems[0].Tag as Parameter;
                    if (param != null)
                    {
                        param.ReportName = cmbSubreportName.Text;
                    }
                }
        }

        /// <summary>
        /// Typing or picking a subreport name keeps the first column and the parameter's report
        /// name in step.
        /// </summary>
        private void cmbSubreportName_TextChanged(object sender, EventArgs e)
        {
            if (ParameterListView.SelectedItems.Count > 0)
            {
                ParameterListView.SelectedItems[0].SubItems[0].Text = cmbSubreportName.Text;
                Parameter param = ParameterListView.SelectedItems[0].Tag as Parameter;
                if (param != null)
                {
                    param.ReportName = cmbSubreportName.Text;
                }
            }
        }

        /// <summary>
        /// Pushes the item's values into the editing controls. Setting these controls raises their
        /// change handlers, which write the same values back to the selected item; each caller
        /// selects this item first.
        /// </summary>
        private void UpdateItemDisplayControls(ListViewItem item)
        {
            if (item == null) return;
            // The first column's text, not the tag, decides between main report and subreport.
            if (item.SubItems[0].Text != null && item.SubItems[0].Text.Equals(MAIN_REPORT_NAME))
            {
                radioButtonMainRpt.Checked = true;
            }
            else
            {
                cmbSubreportName.Text = item.SubItems[0].Text;
                radioButtonSubreport.Checked = true;
            }
            cmbParameterName.Text = item.SubItems[1].Text;
            Parameter param = item.Tag as Parameter;
            if (param != null)
            {
                txtDefaultValue.Text = param.DefaultValue;
            }
            ControlParameter controlParam = item.Tag as ControlParameter;
            // The flag is raised only around the check box update, the one change whose handler
            // would otherwise replace the tag.
            m_updatingDisplay = true;
            if (controlParam != null && controlParam.ControlID != null && controlParam.ControlID.Length > 0)
            {
                chkBxControlID.Checked = true;
                // In a drop-down list, setting Text selects the entry with matching text, and
                // ControlItem displays its control ID, so this selects the bound control.
                cmbParameterSourceID.Text = controlParam.ControlID;
                
            }
            else
            {
                chkBxControlID.Checked = false;
            }
            m_updatingDisplay = false;
        }

        /// <summary>
        /// On load, if there are parameters it selects and shows the first one; otherwise it
        /// disables the editing panel and focuses Add. Parameter names are read last, so a
        /// subreport shown for the first item decides which report's names are offered.
        /// </summary>
        private void ParameterCollectionEditForm_Load(object sender, EventArgs e)
        {
            if (ParameterListView.Items.Count > 0)
            {
                EnableItemDisplayControls(true);
                ParameterListView.Items[0].Selected = true;
                UpdateItemDisplayControls(ParameterListView.Items[0]);
                cmbParameterName.Select();
            }
            else
            {
                EnableItemDisplayControls(false);
                btnRemoveParameter.Enabled = false;
                btnAddParameter.Select();
            }
            GetParameterName();
        }

        /// <summary>
        /// A new parameter starts as a ControlParameter with the placeholder name and no report
        /// name, so it shows under the main report; the new last item is then selected and shown.
        /// </summary>
        private void btnAddParameter_Click(object sender, EventArgs e)
        {
            EnableItemDisplayControls(true);
            btnRemoveParameter.Enabled = true;

            ControlParameter newParam = new ControlParameter();
            newParam.Name = NEW_PARAM_NAME;

            AddParameterToViewList(newParam);
            ParameterListView.Items[ParameterListView.Items.Count - 1].Selected = true;
            UpdateItemDisplayControls(ParameterListView.Items[ParameterListView.Items.Count - 1]);
            cmbParameterName.Select();
        }

        /// <summary>
        /// Removes the selected item and selects the one now at the same position, or the last one
        /// if the removed item was last; for example, removing index 2 of 3 items selects index 1.
        /// Removing the only remaining item clears and disables the editing panel.
        /// </summary>
        private void btnRemoveParameter_Click(object sender, EventArgs e)
        {
            int index = 0;
            if (ParameterListView.SelectedItems.Count > 0)
                index = ParameterListView.SelectedItems[0].Index;
            foreach (ListViewItem item in ParameterListView.SelectedItems)
            {
                ParameterListView.Items.Remove(item);
            }
            if (ParameterListView.Items.Count > 0)
            {
                if (index > ParameterListView.Items.Count - 1)
                    index = ParameterListView.Items.Count - 1;
                ParameterListView.Items[index].Selected = true;
            }
            else
            {
                cmbSubreportName.Text = "";
                cmbParameterName.Text = "";
                cmbParameterSourceID.Text = "";
                txtDefaultValue.Text = "";
                EnableItemDisplayControls(false);
                btnRemoveParameter.Enabled = false;    
            }
        }

        /// <summary>
        /// Keeps the name column and the parameter's name in step with the name combo.
        /// </summary>
        private void cmbParameterName_TextChanged(object sender, EventArgs e)
        {
            if (ParameterListView.SelectedItems.Count > 0)
            {
                ParameterListView.SelectedItems[0].SubItems[1].Text = cmbParameterName.Text;
                Parameter param = ParameterListView.SelectedItems[0].Tag as Parameter;
                if (param != null)
                {
                    param.Name = cmbParameterName.Text;
                }
            }
        }

        private void txtDefaultValue_TextChanged(object sender, EventArgs e)
        {

            if (ParameterListView.SelectedItems.Count > 0)
            {
                // While the parameter is bound to a control, the value column shows the control
                // reference, so only the stored default value changes.
                if(!chkBxControlID.Checked)
                    ParameterListView.SelectedItems[0].SubItems[2].Text = txtDefaultValue.Text;
                Parameter param = ParameterListView.SelectedItems[0].Tag as Parameter;
                if (param != null)
                {
                    param.DefaultValue = txtDefaultValue.Text;
                }
            }


        }

        /// <summary>
        /// A new selection enables the panel and shows the selected item; clearing the selection
        /// disables the panel.
        /// </summary>
        private void ParameterListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ParameterListView.SelectedItems.Count > 0)
            {
                EnableItemDisplayControls(true);
                UpdateItemDisplayControls(ParameterListView.SelectedItems[0]);
            }
            else
            {
                EnableItemDisplayControls(false);
            }
        }

        /// <summary>
        /// Keyword used to look up help for this dialog.
        /// </summary>
        protected override string HelpKeyword
        {
           get{ return "alralios.vsdesigner.webform.14.0.paremetercollectioneditordialogbox";}
        }
        // overriding this method  makes the whole form responsive to F1 key press when this form has the focus
        protected override System.Object GetService(System.Type service)
        {
            // Only IHelpService requests go to the provider given to the constructor; all other
            // services come from the base form.
            if (service == typeof(System.ComponentModel.Design.IHelpService))
                return m_provider.GetService(service);
            else
            return base.GetService (service);
        }
		/// <summary>
		/// Disposes the designer container on explicit disposal, then the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{				    
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Entry in the control combo that pairs a control ID with the property supplying its
        /// value; ToString returns the ID, so the combo shows the ID and matches on it.
        /// </summary>
        internal class ControlItem
        {
            internal string controlID;
            internal string propertyName;
            
            internal ControlItem(string id, string name)
            {
                controlID = id;
                propertyName = name;
            }
            

            internal string ControlID
            {
                get { return controlID; }
                set { controlID = value; }
            }
            internal string PropertyName
            {
                get { return propertyName; }
                set { propertyName = value; }
            }
            
            public override string ToString()
            {
                return controlID;
            }
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ReportParameterLabel = new System.Windows.Forms.Label();
            this.btnRemoveParameter = new System.Windows.Forms.Button();
            this.btnAddParameter = new System.Windows.Forms.Button();
            this.ParameterListView = new System.Windows.Forms.ListView();
            this.cmbParameterSourceID = new System.Windows.Forms.ComboBox();
            this.radioButtonSubreport = new System.Windows.Forms.RadioButton();
            this.radioButtonMainRpt = new System.Windows.Forms.RadioButton();
            this.cmbSubreportName = new System.Windows.Forms.ComboBox();
            this.grpbxReport = new System.Windows.Forms.GroupBox();
            this.labelDefaultValue = new System.Windows.Forms.Label();
            this.txtDefaultValue = new System.Windows.Forms.TextBox();
            this.chkBxControlID = new System.Windows.Forms.CheckBox();
            this.labelParameterName = new System.Windows.Forms.Label();
            this.cmbParameterName = new System.Windows.Forms.ComboBox();
            this.grpbxReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(512, 426);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(424, 426);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // ReportParameterLabel
            // 
            this.ReportParameterLabel.AutoSize = true;
            this.ReportParameterLabel.Location = new System.Drawing.Point(12, 12);
            this.ReportParameterLabel.Name = "ReportParameterLabel";
            this.ReportParameterLabel.Size = new System.Drawing.Size(103, 16);
            this.ReportParameterLabel.TabIndex = 1;
            this.ReportParameterLabel.Text = "Report &Parameters:";
            // 
            // btnRemoveParameter
            // 
            this.btnRemoveParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveParameter.Location = new System.Drawing.Point(252, 386);
            this.btnRemoveParameter.Name = "btnRemoveParameter";
            this.btnRemoveParameter.Size = new System.Drawing.Size(99, 23);
            this.btnRemoveParameter.TabIndex = 4;
            this.btnRemoveParameter.Text = "Re&move";
            this.btnRemoveParameter.Click += new EventHandler(this.btnRemoveParameter_Click);
            // 
            // btnAddParameter
            // 
            this.btnAddParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddParameter.Location = new System.Drawing.Point(148, 386);
            this.btnAddParameter.Name = "btnAddParameter";
            this.btnAddParameter.Size = new System.Drawing.Size(99, 23);
            this.btnAddParameter.TabIndex = 3;
            this.btnAddParameter.Text = "&Add";
            this.btnAddParameter.Click += new EventHandler(this.btnAddParameter_Click);
            // 
            // ParameterListView
            // 
            this.ParameterListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ParameterListView.Location = new System.Drawing.Point(12, 33);
            this.ParameterListView.Name = "ParameterListView";
            this.ParameterListView.Size = new System.Drawing.Size(339, 348);
            this.ParameterListView.TabIndex = 2;
            this.ParameterListView.SelectedIndexChanged += new EventHandler(this.ParameterListView_SelectedIndexChanged);
            // 
            // cmbParameterSourceID
            // 
            this.cmbParameterSourceID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbParameterSourceID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            
            this.cmbParameterSourceID.Enabled = false;
            this.cmbParameterSourceID.FormattingEnabled = true;
            this.cmbParameterSourceID.Location = new System.Drawing.Point(398, 111);
            this.cmbParameterSourceID.Name = "cmbParameterSourceID";
            this.cmbParameterSourceID.Size = new System.Drawing.Size(189, 21);
            this.cmbParameterSourceID.TabIndex = 7;
            this.cmbParameterSourceID.SelectedIndexChanged += new EventHandler(this.cmbParameterSourceID_SelectedIndexChanged);
            // 
            // radioButtonSubreport
            // 
            this.radioButtonSubreport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonSubreport.AutoSize = true;
            this.radioButtonSubreport.Location = new System.Drawing.Point(6, 41);
            this.radioButtonSubreport.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.radioButtonSubreport.Name = "radioButtonSubreport";
            this.radioButtonSubreport.Size = new System.Drawing.Size(170, 17);
            this.radioButtonSubreport.TabIndex = 9;
            this.radioButtonSubreport.Text = "&Subreport";
            this.radioButtonSubreport.CheckedChanged += new System.EventHandler(this.radioButtonSubreport_CheckedChanged);
            // 
            // radioButtonMainRpt
            // 
            this.radioButtonMainRpt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonMainRpt.AutoSize = true;
            this.radioButtonMainRpt.Checked = true;
            this.radioButtonMainRpt.Location = new System.Drawing.Point(6, 19);
            this.radioButtonMainRpt.Name = "radioButtonMainRpt";
            this.radioButtonMainRpt.Size = new System.Drawing.Size(170, 17);
            this.radioButtonMainRpt.TabIndex = 8;
            this.radioButtonMainRpt.TabStop = true;
            this.radioButtonMainRpt.Text = "&Main report";
            this.radioButtonMainRpt.CheckedChanged += new System.EventHandler(this.radioButtonMainRpt_CheckedChanged);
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
            // grpbxReport
            // 
            this.grpbxReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbxReport.Controls.Add(this.cmbSubreportName);
            this.grpbxReport.Controls.Add(this.radioButtonMainRpt);
            this.grpbxReport.Controls.Add(this.radioButtonSubreport);
            this.grpbxReport.Location = new System.Drawing.Point(378, 154);
            this.grpbxReport.Name = "grpbxReport";
            this.grpbxReport.Size = new System.Drawing.Size(213, 104);
            this.grpbxReport.TabIndex = 11;
            this.grpbxReport.TabStop = false;
            this.grpbxReport.Text = "Report";
            // 
            // labelDefaultValue
            // 
            this.labelDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDefaultValue.AutoSize = true;
            this.labelDefaultValue.Location = new System.Drawing.Point(378, 264);
            this.labelDefaultValue.Name = "labelDefaultValue";
            this.labelDefaultValue.Size = new System.Drawing.Size(72, 16);
            this.labelDefaultValue.TabIndex = 12;
            this.labelDefaultValue.Text = "&Default Value";
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultValue.Location = new System.Drawing.Point(378, 283);
            this.txtDefaultValue.Name = "txtDefaultValue";
            this.txtDefaultValue.Size = new System.Drawing.Size(209, 20);
            this.txtDefaultValue.TextChanged += new System.EventHandler(this.txtDefaultValue_TextChanged);
            this.txtDefaultValue.TabIndex = 13;
            // 
            // chkBxControlID
            // 
            this.chkBxControlID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxControlID.Location = new System.Drawing.Point(378, 89);
            this.chkBxControlID.Name = "chkBxControlID";
            this.chkBxControlID.Size = new System.Drawing.Size(209, 17);
            this.chkBxControlID.TabIndex = 6;
            this.chkBxControlID.Text = "Specify Control&ID";
            this.chkBxControlID.CheckedChanged += new System.EventHandler(this.chkBxControlID_CheckedChanged);
            // 
            // labelParameterName
            // 
            this.labelParameterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelParameterName.AutoSize = true;
            this.labelParameterName.Location = new System.Drawing.Point(378, 33);
            this.labelParameterName.Name = "labelParameterName";
            this.labelParameterName.Size = new System.Drawing.Size(90, 14);
            this.labelParameterName.TabIndex = 35;
            this.labelParameterName.Text = "Parameter &Name";
            // 
            // cmbParameterName
            // 
            this.cmbParameterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbParameterName.FormattingEnabled = true;
            this.cmbParameterName.Location = new System.Drawing.Point(378, 52);
            this.cmbParameterName.Name = "cmbParameterName";
            this.cmbParameterName.Size = new System.Drawing.Size(209, 21);
            this.cmbParameterName.TabIndex = 5;
            this.cmbParameterName.TextChanged += new System.EventHandler(this.cmbParameterName_TextChanged);
            // 
            // ParameterCollectionEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(607, 461);
            this.Controls.Add(this.cmbParameterName);
            this.Controls.Add(this.labelParameterName);
            this.Controls.Add(this.chkBxControlID);
            this.Controls.Add(this.txtDefaultValue);
            this.Controls.Add(this.labelDefaultValue);
            this.Controls.Add(this.grpbxReport);
            this.Controls.Add(this.cmbParameterSourceID);
            this.Controls.Add(this.ReportParameterLabel);
            this.Controls.Add(this.btnRemoveParameter);
            this.Controls.Add(this.btnAddParameter);
            this.Controls.Add(this.ParameterListView);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.CancelButton = this.btnCancel;
            this.Name = "ParameterCollectionEditForm";
            this.Text = "Parameter Collection Editor";
            this.Load += new System.EventHandler(this.ParameterCollectionEditForm_Load);
            this.grpbxReport.ResumeLayout(false);
            this.grpbxReport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
