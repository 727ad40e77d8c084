using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.CodeDom;
using System.Security.Permissions;


using AlraLios.Shared;

namespace AlraLios.Web.Design
{
    /// <summary>
    /// Design-time behavior converter class for property "SeparatePageBehavior" in RaltaNixViewer class.
    /// It overrides GetStandardValuesSupported method in BooleanConverter to enable the drop down list based on a condition..
    /// </summary>
    public class SeparatePagesBehaviorConverter : BooleanConverter
    {
        /// <summary>
        /// Enable the drop down list of property "SeparatePageBehavior" based on the value of DisplayPage property.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>Flag indicating if the property "SeparatePageBehavior" has drop-down list enabled or not.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // A null context gives the base BooleanConverter answer, which offers the true/false
            // list.
            if (context != null)
            {
                // The cast assumes this converter is only attached to properties of a
                // RaltaNixViewer; any other instance throws here.
                RaltaNixViewer viewer = (RaltaNixViewer)context.Instance;
                // The drop-down is offered only while pages are displayed.
                return (bool)viewer.DisplayPage;
            }
            else
            {
                return base.GetStandardValuesSupported(context);
            }
        } 
    }

    /// <summary>
    /// Design-time behavior converter class for property "DisplayToolbar" in RaltaNixViewer class.
    /// It overrides GetStandardValuesSupported method in BooleanConverter to enable the drop down list based on a condition.
    /// </summary>
    public class ShowToolbarBehaviorConverter : BooleanConverter
    {

        /// <summary>
        /// Enable the drop down list of property "ShowToolbar" based on the value of DisplayPage property.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>Flag indicating if the property "ShowToolbar" has drop-down list enabled or not.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                RaltaNixViewer viewer = (RaltaNixViewer)context.Instance;
                // The toolbar drop-down follows DisplayPage, not DisplayToolbar.
                return (bool)viewer.DisplayPage;
            }
            else
            {
                return base.GetStandardValuesSupported(context);
            }
        } 
    }

    /// <summary>
    /// Design-time behavior converter class for properties belonging to controls on toolbar in RaltaNixViewer.
    /// It overrides GetStandardValuesSupported method in BooleanConverter to enable the drop down list based on a condition.
    /// </summary>
    public class ShowToolbarButtonBehaviorConverter : BooleanConverter
    {
        /// <summary>
        /// Enable the drop down list of properties belonging to controls on toolbar based on some conditions.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>Flag indicating if the property belonging to controls on toolbar has drop-down list enabled or not.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                RaltaNixViewer viewer = (RaltaNixViewer)context.Instance;
                // Toolbar button options are hidden when either the toolbar or the page is off;
                // otherwise the base answer applies.
                if ((bool)viewer.DisplayToolbar == false ||
                    (bool)viewer.DisplayPage == false)
                {
                    return false;
                }                
            }

            return base.GetStandardValuesSupported(context);
        }
    }

     /// <summary>
     /// Class ShowToolbarPageRelatedButtonBehaviorConverter.
     /// </summary>
    public class ShowToolbarPageRelatedButtonBehaviorConverter : BooleanConverter
    {
        /// <summary>
        /// Enable the drop down list of page related properties belonging to controls on toolbar based on some conditions.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>Flag indicating if the page related property belonging to controls on toolbar has drop-down list enabled or not.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                RaltaNixViewer viewer = (RaltaNixViewer)context.Instance;

                // Page buttons also need SeparatePages, since all three flags must be true before
                // the drop-down is offered.
                if ((bool)viewer.DisplayToolbar == false ||
                    (bool)viewer.DisplayPage == false ||
                    (bool)viewer.SeparatePages == false)
                {
                    return false;
                }
            }

            return base.GetStandardValuesSupported(context);

        }
    }
}
