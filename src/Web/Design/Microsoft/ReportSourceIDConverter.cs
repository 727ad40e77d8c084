/*
 * ReportSourceIDConverter keeps only FenraBexource components from DataSourceIDConverter's list
 * and rebuilds it with a localized "none" entry first and a "new report source" entry last.
 * ReportSourceIDEditor shows a ReportSourceIDListBox in the property grid's drop-down, filled from
 * that converter. Choosing the "none" entry gives an empty string, any click closes the drop-down,
 * and the list box's ReportSourceID becomes the edited value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using AlraLios.VSDesigner;
using AlraLios.Web;
using AlraLios.FenraBex.Design;


namespace AlraLios.Web.Design.Microsoft
{
    /// <summary>
    /// Lists only FenraBexource IDs, with the localized "None" first and "new report source"
    /// last.
    /// </summary>
    public class ReportSourceIDConverter : System.Web.UI.Design.WebControls.DataSourceIDConverter
    {

        protected override bool IsValidDataSource(System.ComponentModel.IComponent component)
        {
            return (component is FenraBexource);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }

        /// <summary>
        /// Assumes the base list starts with its own "none" entry and ends with its create-new
        /// entry, and copies only the items between them. Example: [none, src1, src2, new] becomes
        /// [ID_NONE, src1, src2, ID_NEW_REPORTSOURCE]. With fewer than three values, no IDs are
        /// copied.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            StandardValuesCollection values = base.GetStandardValues(context);
            ArrayList newValues = new ArrayList(values.Count);
            newValues.Add(VSShellSys.GetString("ID_NONE")); // Always add None first.
            for (int i = 1; i < values.Count - 1; i++) // Skip None and CreateNewReportSource
            {
                newValues.Add(values[i]);
            }

            newValues.Add(VSShellSys.GetString("ID_NEW_REPORTSOURCE")); // Always add "CreateNewReportSource" last.
            return new StandardValuesCollection(newValues);
        }
    }

    [ToolboxItem(false)]
    internal class ReportSourceIDListBox : System.Windows.Forms.ListBox
    {
        private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc;
        private string newValue = null;
        private UITypeEditor editor = null;
        private object instance = null;

        /// <summary>
        /// The height is the dialog font height times the item count, so four items at 13 pixels
        /// give 52 and every entry shows without scrolling.
        /// </summary>
        public ReportSourceIDListBox(UITypeEditor editor, ITypeDescriptorContext context, IWindowsFormsEditorService service)
        {
            edSvc = service;
            this.editor = editor;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;

            this.Items.Clear();

            // Fill the list.
            ReportSourceIDConverter dsc = new ReportSourceIDConverter();
            if (dsc.GetStandardValuesSupported())
            {
                foreach (object value in dsc.GetStandardValues(context))
                {
                    this.Items.Add(value);
                }
            }

            // Height should be set by the contents, which may vary based on
            // the font.
            IUIService uiService = (IUIService)context.GetService(typeof(IUIService));
            Font dialogFont = uiService.Styles["DialogFont"] as Font;
            if (dialogFont != null)
                this.Height = dialogFont.Height * this.Items.Count;

            // Remember the instance so it can be cleared when the editor is closed.
            if (context != null)
                this.instance = context.Instance;
        }

        /// <summary>
        /// Ignores an out-of-range index. The "none" entry is stored as an empty string, and every
        /// other entry, including the new-source text, is stored as shown.
        /// </summary>
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            if ((Items.Count < 1) || (this.SelectedIndex < 0) || (this.SelectedIndex >= Items.Count))
                return;

            newValue = (string)this.Items[this.SelectedIndex];
            if (this.Items[this.SelectedIndex].ToString() == VSShellSys.GetString("ID_NONE"))
            {
                this.ReportSourceID = String.Empty;
            }
        }

        /// <summary>
        /// Any click closes the drop-down, which lets DropDownControl in EditValue return.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            edSvc.CloseDropDown();
        }

        public string ReportSourceID
        {
            get
            {
                return newValue;
            }
            // The setter selects the first item that matches exactly, case included, and leaves
            // the selection as it is when there is no match. The selection change sends the value
            // back through OnSelectedIndexChanged.
            set
            {
                newValue = value;
                if (value != null)
                {
                    for (int i = 0; i < this.Items.Count; i++)
                    {

                        if (((string)this.Items[i]).Equals(value))
                        {
                            this.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        ~ReportSourceIDListBox()
        {
            edSvc = null;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            edSvc = null;
        }


    }

    [System.Security.SecurityCritical]
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class ReportSourceIDEditor : System.Drawing.Design.UITypeEditor
    {
        /// <summary>
        /// DropDownControl blocks until the drop-down closes. If nothing new is picked,
        /// ReportSourceID still holds the value set before the drop-down, so the value is
        /// unchanged. Without a provider or editor service, the current value is returned as is.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object currentValue)
        {
            if (provider != null)
            {
                IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (edSvc != null)
                {
                    ReportSourceIDListBox catList = new ReportSourceIDListBox(this, context, edSvc);
                    catList.ReportSourceID = (string)currentValue;

                    edSvc.DropDownControl(catList);
                    currentValue = catList.ReportSourceID;
                    catList.Dispose();
                }
            }
            return currentValue;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
