/*
 * Design-time designer for a server control that exposes ReportSource as a data binding rather
 * than a plain value. PreFilterProperties swaps the control's ReportSource entry in the property
 * grid for one declared on this designer type, with a custom UITypeEditor attached, so grid reads
 * and writes go through the designer's ReportSource property. Its setter turns the entered text
 * into a binding expression with CreateDataBindExpression and stores it in DataBindings. Its
 * getter turns the stored expression back into display text. The remaining helpers read the web
 * form's folder from the project item and resolve an expression to a sited component or a display
 * string.
 */
using System;
using EnvDTE;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.Win32;
using System.Web.UI;
using System.Web.UI.Design;
using System.Drawing.Design;
using AlraLios.ReportSource;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.VSDesigner
{
	/// <summary>
	/// Implements a default designer for the ReportSourceBase type.
	///	ReportSourceBase is the extended designer to the custom server 
	///	control ReportSource
	/// </summary>
    public class ReportSourceDesignerBase : ControlDesigner
    {
        /// <summary>
        /// Key shared by the property-grid entry and the data binding, so both refer to the same
        /// name.
        /// </summary>
        private const string REPORT_SOURCE = "ReportSource";
        public const char BACKSLASH_CHAR = '\\';

        /// <summary>
        /// This is where we create the properties for our object.
        /// </summary>
        /// <param name="properties"></param>
        protected override void PreFilterProperties(IDictionary properties)
        {
            // The base call runs first so the dictionary already holds the control's descriptors
            // before one is replaced.
            base.PreFilterProperties(properties);
            PropertyDescriptor propReportSource = (PropertyDescriptor)properties[REPORT_SOURCE];
            if (propReportSource != null)
            {
                System.ComponentModel.AttributeCollection attrs = propReportSource.Attributes;
                // The array is one slot larger so the editor attribute goes at the end; with 3
                // existing attributes the editor lands at index 3.
                Attribute[] newAttrs = new Attribute[attrs.Count + 1];
                attrs.CopyTo(newAttrs, 0);
                newAttrs[attrs.Count] = new EditorAttribute(typeof(AlraLios.Windows.Forms.ReportSourceEditor), typeof(System.Drawing.Design.UITypeEditor));            
                // Creating the descriptor on this designer's type routes property-grid access to
                // the ReportSource property below instead of the control's own property.
                propReportSource = TypeDescriptor.CreateProperty(this.GetType(), REPORT_SOURCE, typeof(string), newAttrs);
                
                //Override the original prop with the new one.
                properties[REPORT_SOURCE] = propReportSource;
            }
        }

        public virtual string ReportSource
        {
            get
            {
                // With no binding stored, the getter falls through and returns an empty string.
                DataBinding dataBindingReportSource = DataBindings[REPORT_SOURCE];
                if (dataBindingReportSource != null) // Has a DataBinding.
                {
                    // The raw binding expression is turned into display text by DesignerUtils,
                    // which is given the current project item.
                    ProjectItem projectItem = (ProjectItem)GetService(typeof(ProjectItem));
                    return DesignerUtils.MakeStringForDatabinding(projectItem, dataBindingReportSource.Expression);
                }

                return string.Empty;
            }

            set
            {
                // Null, empty or whitespace-only input such as "  " clears the binding instead of
                // storing it.
                if (value == null || (value.Trim().Length == 0))
                {
                    DataBindings.Remove(REPORT_SOURCE);
                }
                else
                {
                    DataBinding dataBindingReportSource = DataBindings[REPORT_SOURCE];
    				
                    string sExpression = null;
                    // A name that matches a component in the container comes back as that
                    // component object, not a string, so the else branch keeps the typed text as
                    // the expression.
                    object obj = CreateDataBindExpression(value);
                        
                    if (obj is string)
                    {
                        sExpression = obj.ToString();
                    }
                    else
                    {
                        sExpression = value;
                    }

                    if (dataBindingReportSource == null)
                    {
                        dataBindingReportSource = new DataBinding(REPORT_SOURCE, typeof(object), sExpression);
                    }
                    else
                    {
                        dataBindingReportSource.Expression = sExpression;
                    }

                    // Add runs for both new and edited bindings, so the edited expression is
                    // stored either way.
                    DataBindings.Add(dataBindingReportSource);
                }
            }
        }


        /// <summary>
        /// create a string for data-binding such as "<%# "raltanixviewer1.ReportSource" %>"
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected object CreateDataBindExpression(object obj)
        {
            // Any exception is swallowed and the input is returned unchanged through the final
            // return.
            try
            {
                if (obj is string)
                {
                    string objValue = (string)obj;				
                    //
                    // Hooking into the Container components:
                    //
                    ISite site = Component.Site;
                    if (site != null)
                    {
                        IContainer container = (IContainer)site.GetService(typeof(IContainer));
                        if (container != null)
                        {
                           // Looks up the text as the name of a component in the design container.
                           object binding = container.Components[objValue];
                            if (binding == null)
                            {
                                ProjectItem projectItem = (ProjectItem)GetService(typeof(ProjectItem));
                                // When no component has that name, DesignerUtils builds a quoted,
                                // slash-adjusted expression string from the text.
                                binding = DesignerUtils.AddSlashAndQuotesInDatabinding(projectItem, objValue);
                            }
                        
                           return binding;
                        }
                    }
                }
                else
                {
                    return obj;
                }
            }
            catch // Not vitally important that it works right.
            {
                
            }
            // Reached when there is no site, no container, or an exception; the input is returned
            // as given.
            return obj;
        }

        /// <summary>
        /// Get's the browsing web form's physical file path.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetWebFormPhysicalPath()
        {
            // Stays empty when the component is not sited.
            string path = string.Empty;
            if (Component.Site != null)
            {
                ProjectItem projectItem = (ProjectItem)Component.Site.GetService(typeof(ProjectItem));
                // EnvDTE file-name indexes start at 1, so this reads the item's first file path.
                string sFileName = projectItem.get_FileNames((short)1);
                int idx = sFileName.LastIndexOf(BACKSLASH_CHAR);
                // Keeps everything before the last backslash, so "C:\Site\Default.aspx" gives
                // "C:\Site".
                path = sFileName.Substring(0, idx);
            }
            return path;
        }

        /// <summary>
        /// get Data-Binded object from expression; if not exist, return the data-binding string made from the expression.
        /// </summary>
        /// <param name="expr"></param>
        /// <returns></returns>
        protected object GetDataBindingObject(string expr)
        {
            // Stays null when there is no site or container.
            object obj = null;
            ISite site = Component.Site;
            string sExpr = expr;
            if (site != null)
            {
                IContainer container = (IContainer)site.GetService(typeof(IContainer));
                if (container != null)
                {
                    obj = container.Components[sExpr];
                    if (obj == null)
                    {
                        ProjectItem projectItem = (ProjectItem)GetService(typeof(ProjectItem));
                        // This uses the same display conversion as the getter, not the quoting
                        // helper used by CreateDataBindExpression.
                        obj = DesignerUtils.MakeStringForDatabinding(projectItem, sExpr);
                    }
                }
            }
            return obj;
        }

    }
    
}
