/*
 * Provides Visual Studio web-forms designer support for a parts viewer control. Initialize puts
 * the control in design-time mode, gives it the folder of the web form, hooks the document
 * service's LoadComplete event and asks a package helper to add assembly entries to web.config.
 * GetDesignTimeHtml renders the control into a string, or returns placeholder HTML while the form
 * is loading or when rendering throws. Binding and property changes pass through
 * TryUsingDataBinding, which turns bound expressions into live objects, and UpdateDesignView,
 * which re-renders and copies SelectionFormula onto the designer behavior. PreFilterProperties
 * hides several inherited style and state properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls ;
using System.Web.UI.Design;
using System.CodeDom;
using Microsoft.Win32;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Designer.Interfaces;
using AlraLios.Web;
using EnvDTE;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner
{
    /// <summary>
    /// Component is cast to RaltaNixPartsViewer in every member, so attaching this designer to any
    /// other control type throws InvalidCastException on first use.
    /// </summary>
    public class ReportPartsViewerDesigner : ControlDesigner
    {
        /// <summary>
        /// Separator that GetWebFormPhysicalPath uses to cut the file name off the web form's full
        /// path.
        /// </summary>
        public const char BACKSLASH_CHAR = '\\';

        /// <summary>
        /// Explicit loading flag, read by WebformBeingLoaded; OnBindingsCollectionChanged raises it
        /// around a rebinding so the designer shows the loading placeholder meanwhile.
        /// </summary>
        private bool m_bWebformBeingLoaded = false;

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            // base.Initialize must run first because it sets Component, which the cast below
            // reads.
            base.Initialize(component);
            // bind to the designer
            AlraLios.Web.RaltaNixPartsViewer crv = (AlraLios.Web.RaltaNixPartsViewer)Component;
            crv.DesignTime = true;

            // Computed once here, so the control keeps whatever folder the form had at
            // initialization; it is an empty string when the component has no site.
            crv.DesignTimeWebFormPhysicalPath = GetWebFormPhysicalPath();

            IWebFormsDocumentService ws = (System.Web.UI.Design.IWebFormsDocumentService)GetService(typeof(System.Web.UI.Design.IWebFormsDocumentService));
            // The handler resolves bindings and refreshes the view once the page finishes loading;
            // Dispose removes the same handler.
            if (ws != null)
                ws.LoadComplete += new EventHandler(OnWebFormLoadComplete);

            //Add the required assembly settings to web.config if they are missing
            try
            {
                //Get project item
                CRVsPackageLib.IServiceProvider iorg = (CRVsPackageLib.IServiceProvider)this.GetService(typeof(CRVsPackageLib.IServiceProvider));
                // Any failure in these lookups or in AddAssemblies is swallowed by the empty catch
                // below, so initialization still completes.
                ProjectItem item = (ProjectItem)this.GetService(typeof(ProjectItem));

                //Insert/Update xml node element for web.config
                CRVsPackageLib.CRVSConfigWebFile crvsConfigWebFile = new CRVsPackageLib.CRVSConfigWebFileClass();
                crvsConfigWebFile.AddAssemblies(iorg, item);
            }
            catch (Exception)
            {
            }
        }

        //FenraBex for VS.NET - this is defined to return a true when the webform is loading.
        private bool WebformBeingLoaded
        {
            get
            {
                // true when either
                // #1. the report source is databound and the webform is still loading, or
                // #2. the flag has been set explicitly
bool bisPropertyBound = IsPropertyBound("ReportSource");
// Stays false when the document service is unavailable, leaving only the explicit flag to decide.
bool bIsWebformLoading = false;
IWebFormsDocumentService iWebService =  (IWebFormsDocumentService)this.GetService(typeof(IWebFormsDocumentService));
if(iWebService != null)
    bIsWebformLoading = iWebService.IsLoading;
// && binds tighter than ||, so this is (bound && loading) || flag; for example bound = true,
// loading = false and flag = false gives false, while flag = true gives true whatever the other
// two are.
return (bisPropertyBound && bIsWebformLoading  || m_bWebformBeingLoaded);
            }
            set
            {
                // Only the explicit flag is stored; the bound-and-loading part of the getter is
                // always recomputed.
                m_bWebformBeingLoaded = value;
            }
        }


        // This method is used to return some HTML that should be displayed in the designer
        public override string GetDesignTimeHtml()
        {
            // check to see if we are loading the page - return some temporary
            // HTML that tells the user if we are loading
            if (WebformBeingLoaded)
                return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_LoadingHtml"));

            // otherwise, render the viewer at design time; if rendering fails,
            // use CreatePlaceHolderDesignTimeHtml to show a message instead.
            RaltaNixPartsViewer crv = (RaltaNixPartsViewer)Component;

            // Rendering goes into an in-memory writer, and its text becomes the designer HTML when
            // no exception occurs.
            StringWriter sw = new StringWriter();
            HtmlTextWriter tw = new HtmlTextWriter(sw);
            try
            {
                // DesignTimeRender may throw; the catch below turns each failure into placeholder
                // HTML instead of letting it reach the designer.
                crv.DesignTimeRender(tw);
            }
            catch (Exception e)
            {
                // Logon, parameter-value and missing-report-parts failures each get their own
                // message; any other exception gets the generic text with its Message appended
                // after a space.
                if (e is AlraLios.FenraBex.Engine.LogOnException)
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewLogon"));
                else if (e is AlraLios.FenraBex.Engine.ParameterFieldCurrentValueException)
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewParam"));
                else if (e is AlraLios.FenraBex.Engine.NoReportPartsException)
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoReportPartsErr"));
                else
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewGeneric") + " " + e.Message);
            }
            // Reached only when rendering did not throw.
            return sw.ToString();
        }

        protected override void Dispose(bool disposeManaged)
        {

            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in Initialize.
            IWebFormsDocumentService ws = (System.Web.UI.Design.IWebFormsDocumentService)GetService(typeof(System.Web.UI.Design.IWebFormsDocumentService));
            if (ws != null)
                ws.LoadComplete -= new EventHandler(OnWebFormLoadComplete);

            base.Dispose(disposeManaged);
        }

        /// <summary>
        /// Resolves a binding expression in two steps: first a component in the designer container
        /// whose name equals the expression, otherwise whatever
        /// DesignerUtils.MakeStringForDatabinding builds from the project item and the expression.
        /// Returns null when the component has no site or the site offers no container.
        /// </summary>
        private object getUiValue(string strmyUiValue)
        {
            RaltaNixPartsViewer raltaNixPartsViewer = (RaltaNixPartsViewer)Component;

            object myObject = null;
            string strmyObjectName = strmyUiValue;
            ISite cSite = raltaNixPartsViewer.Site;
            if (cSite != null)
            {
                //Get the container
                IContainer iContainer = (IContainer)cSite.GetService(typeof(IContainer));
                if (iContainer != null)
                {
                    //find the object in the container
                    myObject = iContainer.Components[strmyObjectName];

                    //If object not found
                    if (myObject == null)
                    {
                        ProjectItem item = (ProjectItem)this.GetService(typeof(ProjectItem));
                        myObject = DesignerUtils.MakeStringForDatabinding(item, strmyObjectName);
                    }
                }
            }

            return myObject;
        }
        /// <summary>
        /// Pushes resolved binding values into ReportSource and ReportParts. Returns false only
        /// when neither property is bound; otherwise it returns true, even when resolving threw,
        /// because the catch swallows the exception.
        /// </summary>
        protected bool TryUsingDataBinding()
        {
            RaltaNixPartsViewer raltaNixPartsViewer = (RaltaNixPartsViewer)Component;
            DataBindingCollection myDataBindings = raltaNixPartsViewer.DataBindings;
            // The collection indexer gives null for a property that has no binding.
            DataBinding myDataBinding = myDataBindings["ReportSource"];
            DataBinding myDataBindingReportParts = myDataBindings["ReportParts"];
            if (myDataBinding == null && myDataBindingReportParts == null)
                return false;

            // ReportSource is assigned before ReportParts; if resolving ReportSource throws,
            // ReportParts is not updated.
            try
            {                
                //Check if report source is bound
                if (myDataBinding != null)
                    raltaNixPartsViewer.ReportSource = getUiValue(myDataBinding.Expression);

                //Check if report parts view is bound
                if (myDataBindingReportParts != null)
                    raltaNixPartsViewer.ReportParts = getUiValue(myDataBindingReportParts.Expression);
            }
            catch (Exception)
            {
            }
            return true;
        }

        // this event occurs whenever we make changes to the property bindings on the control.  If the "report
        // source" is bound, we need to recalculate the design-time HTML
        protected override void OnBindingsCollectionChanged(string sPropName)
        {
            base.OnBindingsCollectionChanged(sPropName);
            // A null name stands for a change to the whole collection, so it is handled like a
            // change to either property.
            if (sPropName == null || sPropName.Equals("ReportSource") || sPropName.Equals("ReportParts"))
            {
                RaltaNixPartsViewer raltaNixPartsViewer = (RaltaNixPartsViewer)Component;
                if (raltaNixPartsViewer != null)
                {
                    // Clears the value of each of the two properties that is no longer bound.
                    if (!this.IsPropertyBound("ReportSource"))
                        raltaNixPartsViewer.ReportSource = null ;
                    if (!this.IsPropertyBound("ReportParts"))
                        raltaNixPartsViewer.ReportParts = null;
                }

                if (this.IsPropertyBound("ReportSource"))
                {
                    // Only a ReportSource binding goes through this sequence: with the flag
                    // raised, UpdateDesignTimeHtml shows the loading placeholder, the bindings are
                    // resolved, and the flag is lowered before UpdateDesignView renders with the
                    // resolved values.
                    WebformBeingLoaded = true;
                    UpdateDesignTimeHtml();
                    TryUsingDataBinding();
                    WebformBeingLoaded = false;
                }
                // Runs for every handled change, including a ReportParts-only binding, which is
                // not resolved at this point.
                UpdateDesignView() ;
            }
        }
        /// <summary>
        /// Re-renders and keeps the SelectionFormula attribute in step with the control: it is
        /// removed first and set again only when non-empty, so clearing the formula removes the
        /// attribute.
        /// </summary>
        protected void UpdateDesignView()
        {
            UpdateDesignTimeHtml();
            RaltaNixPartsViewer raltaNixPartsViewer = (RaltaNixPartsViewer)this.Component;
            this.Behavior.RemoveAttribute("SelectionFormula", true);
            if ((raltaNixPartsViewer.SelectionFormula != null) && (raltaNixPartsViewer.SelectionFormula.Length > 0))
                this.Behavior.SetAttribute("SelectionFormula", raltaNixPartsViewer.SelectionFormula, true);
        }

        /// <summary>
        /// Each listed inherited property that is present is replaced by a descriptor whose
        /// attributes hide it from the property grid and from code serialization; BackColor,
        /// ForeColor and Enabled are also marked not bindable, and Font gets
        /// NotifyParentPropertyAttribute.No instead.
        /// </summary>
        protected override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            base.PreFilterProperties(properties);
            PropertyDescriptor myPD ;
            Attribute[] atts;


            // Properties missing from the dictionary are skipped, so no descriptor is added for
            // them.
            myPD = (PropertyDescriptor)properties["BackColor"];
            if (myPD != null)
            {
                atts = new Attribute[3];
                atts[0] = BindableAttribute.No;
                atts[1] = BrowsableAttribute.No;
                atts[2] = DesignerSerializationVisibilityAttribute.Hidden;
                properties["BackColor"] = TypeDescriptor.CreateProperty(GetType(), "BackColor", typeof(System.Drawing.Color), atts);
            }

            myPD = (PropertyDescriptor)properties["CssClass"];
            if (myPD != null)
            {
                atts = new Attribute[2];
                atts[0] = BrowsableAttribute.No;
                atts[1] = DesignerSerializationVisibilityAttribute.Hidden;
                properties["CssClass"] = TypeDescriptor.CreateProperty(GetType(), "CssClass", typeof(string), atts);
            }

            myPD = (PropertyDescriptor)properties["Font"];
            if (myPD != null)
            {
                atts = new Attribute[3];
                atts[0] = NotifyParentPropertyAttribute.No;
                atts[1] = BrowsableAttribute.No;
                atts[2] = DesignerSerializationVisibilityAttribute.Hidden;
                properties["Font"] = TypeDescriptor.CreateProperty(GetType(), "Font", typeof(System.Web.UI.WebControls.FontInfo), atts);
            }

            myPD = (PropertyDescriptor)properties["ForeColor"];
            if (myPD != null)
            {
                atts = new Attribute[3];
                atts[0] = BindableAttribute.No;
                atts[1] = BrowsableAttribute.No;
                atts[2] = DesignerSerializationVisibilityAttribute.Hidden;
                properties["ForeColor"] = TypeDescriptor.CreateProperty(GetType(), "ForeColor", typeof(System.Drawing.Color), atts);
            }


            myPD = (PropertyDescriptor)properties["Enabled"];
            if (myPD != null)
            {
                atts = new Attribute[3];
                atts[0] = BindableAttribute.No;
                atts[1] = BrowsableAttribute.No;
                atts[2] = DesignerSerializationVisibilityAttribute.Hidden;
                properties["Enabled"] = TypeDescriptor.CreateProperty(GetType(), "Enabled", typeof(bool), atts);
            }

            myPD = (PropertyDescriptor)properties["MaintainState"];
            if (myPD != null)
            {
                atts = new Attribute[2];
                atts[0] = BrowsableAttribute.No;
                atts[1] = DesignerSerializationVisibilityAttribute.Hidden;
                properties["MaintainState"] = TypeDescriptor.CreateProperty(GetType(), "MaintainState", typeof(bool), atts);
            }

            myPD = (PropertyDescriptor)properties["EnableViewState"];
            if (myPD != null)
            {
                atts = new Attribute[2] ;
                atts[0] = BrowsableAttribute.No ; 
                atts[1] = DesignerSerializationVisibilityAttribute.Hidden ; 
                properties["EnableViewState"] = TypeDescriptor.CreateProperty(GetType(), "EnableViewState", typeof(bool), atts);
            }
        }

        /// <summary>
        /// After loading, bound expressions can be resolved against the page's components, so
        /// bindings are applied before the view is refreshed.
        /// </summary>
        protected virtual void OnWebFormLoadComplete(object source, EventArgs e)
        {
            TryUsingDataBinding();
            UpdateDesignView();
        }
        /// <summary>
        /// Width is removed and set again only when the Unit is not empty, so clearing Width in the
        /// grid removes the attribute; no re-render happens here.
        /// </summary>
        protected  void handleWidthChange()
        {
            RaltaNixPartsViewer raltaNixPartsViewer = (RaltaNixPartsViewer)this.Component;
            this.Behavior.RemoveAttribute("Width", true);
            if (raltaNixPartsViewer.Width.IsEmpty == false)
                this.Behavior.SetAttribute("Width", raltaNixPartsViewer.Width.ToString(), true);
        }
        protected  void handleHeightChange()
        {
            RaltaNixPartsViewer raltaNixPartsViewer = (RaltaNixPartsViewer)this.Component;
            this.Behavior.RemoveAttribute("Height", true);
            if (raltaNixPartsViewer.Height.IsEmpty == false)
                this.Behavior.SetAttribute("Height", raltaNixPartsViewer.Height.ToString(), true);
        }

        /// <summary>
        /// Returns the folder of the web form: it takes the project item's first file name (EnvDTE
        /// counts from 1) and cuts at the last backslash, so Site\Pages\Default.aspx gives
        /// Site\Pages.
        /// </summary>
        protected virtual string GetWebFormPhysicalPath()
        {
            string path = string.Empty;
            if (Component.Site != null)
            {
                ProjectItem item = (ProjectItem)Component.Site.GetService(typeof(ProjectItem));
                string fullpath = item.get_FileNames(1);  
                int idxBackslash = fullpath.LastIndexOf(BACKSLASH_CHAR);                
                path = fullpath.Substring(0, idxBackslash);
            }
            return path;
        }

        public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
        {
            base.OnComponentChanged(sender, ce);
            // A null Member means an unspecified change, and nothing beyond the base handling is
            // done.
            if (ce.Member != null)
            {
                 // Width and Height only update behavior attributes; the listed display and source
                 // properties trigger a full UpdateDesignView; other members get only the base
                 // handling.
                 if (ce.Member.Name == "Width")
                    handleWidthChange();
                else if (ce.Member.Name == "Height")
                    handleHeightChange();
                else if ( ce.Member.Name == "ClientTarget" || 
                          ce.Member.Name == "ReportParts" || 
                          ce.Member.Name == "RecordNumber" ||
                          ce.Member.Name == "RotateSections" ||
                          ce.Member.Name == "HasBorder" ||
                          ce.Member.Name == "PersistLayout" ||
                          ce.Member.Name == "ReportSource" ||
                          ce.Member.Name == "ZoomFactor")
                    UpdateDesignView();
            }
        }
    }
}
