using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

using AlraLios.Web;
using System.Security.Permissions;
using System.Security;
using AlraLios.VSDesigner;
namespace AlraLios.Web.Design.Microsoft
{
    // Summary:
    // Provides a User interface for configuring the data sources of a report
    [SecurityCritical]
	[PermissionSet(SecurityAction.InheritanceDemand, Name = "FullTrust")]
    public class DataSourcesEditor : System.Drawing.Design.UITypeEditor
    {
        // Edits the value.
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {

            // With no provider or editor service the value passes through unchanged.
            if (provider != null)
            {
                IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // show the editor
                if (edSvc != null)
                {
                    // A null or foreign value is replaced by an empty DataSources, so the form
                    // always has a collection to edit.
                    DataSources currentDataSources = value as DataSources;
                    if (currentDataSources == null)
                        currentDataSources = new DataSources();


                    string reportPath = null;
                    // The physical report path is resolved only when the edited object is a
                    // Report; otherwise the form gets a null path.
                    if (context != null && context.Instance is Report)
                    {
                        reportPath = ((Report)context.Instance).FileName;
                        reportPath = DesignerUtils.GetPhysicalReportPath(provider, reportPath);
                    }
                    DataSourceCollectionEditForm form = new DataSourceCollectionEditForm(provider, reportPath, currentDataSources);

                    if (edSvc.ShowDialog(form) == DialogResult.OK)
                    {
                        // If the dialog returns an OK, we set it as the dirty flag in the designer, this make sure that the designer's project will be checked out if necessary
                        if (context != null)
                            context.OnComponentChanged();

                        // The form edits currentDataSources in place, so on OK the same instance
                        // is returned; on Cancel the original value is returned, though changes
                        // made in the form can remain on that object.
                        return currentDataSources;  // return the new value for the data sources
                    }
                }
            }


            return value; // can't edit, return the original value
        }

        //  This component can be called using the ellipses button within the property grid.
        // Summary:
        //     Gets the editor style.
        //
        // Parameters:
        //   context:
        //     The context information.
        //
        // Returns:
        //     The editor style.
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal style is reported only when there is an instance to edit, which decides
            // whether the ellipsis button appears.
            if (context != null && context.Instance != null)
            {
                return System.Drawing.Design.UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
    }
}
