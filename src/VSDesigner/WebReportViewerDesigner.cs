/*
 * Provides Visual Studio web-forms designer support for a report viewer control, following the
 * same lifecycle as the parts viewer designer. Initialize sets design-time mode and the web form
 * folder, hooks LoadComplete and asks a package helper to add assembly entries to web.config.
 * GetDesignTimeHtml returns rendered HTML or a placeholder while loading or after a render error.
 * Only the ReportSource binding is resolved, by TryUsingDataBinding, and UpdateDesignView
 * re-renders and copies SelectionFormula, plus Width and Height when BestFitPage is on, onto the
 * designer behavior. Turning SeparatePages off resets the border style and removes the border
 * attributes.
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
    /// Component is cast to RaltaNixViewer in every member, so this designer only works with that
    /// control type.
    /// </summary>
    public class WebReportViewerDesigner : ControlDesigner
    {
        public const char BACKSLASH_CHAR = '\\';

        /// <summary>
        /// Explicit loading flag read by WebformBeingLoaded; raised only during a rebinding in
        /// OnBindingsCollectionChanged.
        /// </summary>
        private bool m_bWebformBeingLoaded = false;

        public override void Initialize(System.ComponentModel.IComponent component)
        {
            // Must come first because it sets Component, which the cast below reads.
            base.Initialize(component);

            // bind to the designer
            AlraLios.Web.RaltaNixViewer crv = (AlraLios.Web.RaltaNixViewer)Component;
            crv.DesignTime = true;

            // Computed while the site is available; empty string when the component is unsited.
            crv.DesignTimeWebFormPhysicalPath = GetWebFormPhysicalPath(); 

            IWebFormsDocumentService ws = (System.Web.UI.Design.IWebFormsDocumentService)GetService(typeof(System.Web.UI.Design.IWebFormsDocumentService));
            // Lets bindings be resolved once the page finishes loading; Dispose detaches the same
            // handler.
            if (ws != null)
                ws.LoadComplete += new EventHandler(OnWebFormLoadComplete);

            //Add the required assembly settings to web.config if they are missing
            try
            {
                //Get project item
                CRVsPackageLib.IServiceProvider iorg = (CRVsPackageLib.IServiceProvider)this.GetService(typeof(CRVsPackageLib.IServiceProvider));
                // Failures in these lookups or in AddAssemblies are swallowed by the empty catch,
                // so initialization still completes.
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
// Stays false without the document service, leaving the explicit flag as the only source of true.
bool bIsWebformLoading = false;
IWebFormsDocumentService iWebService =  (IWebFormsDocumentService)this.GetService(typeof(IWebFormsDocumentService));
if(iWebService != null)
    bIsWebformLoading = iWebService.IsLoading;
// Evaluates as (bound && loading) || flag, since && binds tighter than ||; bound = true and
// loading = true give true even with the flag off.
return (bisPropertyBound && bIsWebformLoading  || m_bWebformBeingLoaded);
            }
            set
            {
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
            RaltaNixViewer crv = (RaltaNixViewer)base.Component;

            // The in-memory writer's text becomes the designer HTML when rendering succeeds.
            StringWriter sw = new StringWriter();
            HtmlTextWriter tw = new HtmlTextWriter(sw);
            try 
            {
                crv.DesignTimeRender(tw);
            }
            catch (Exception e)
            {
                // Logon and parameter-value failures get specific messages; every other exception
                // gets the generic text plus its Message.
                if (e is AlraLios.FenraBex.Engine.LogOnException)
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewLogon"));
                else if (e is AlraLios.FenraBex.Engine.ParameterFieldCurrentValueException)
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewParam"));
                else
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewGeneric") + " " + e.Message);
            }
            // Only reached when DesignTimeRender did not throw.
            return sw.ToString();
        }

        protected override void Dispose(bool disposeManaged)
        {
            // An equal delegate for the same target and method removes the handler added in
            // Initialize.
            IWebFormsDocumentService ws = (System.Web.UI.Design.IWebFormsDocumentService)GetService(typeof(System.Web.UI.Design.IWebFormsDocumentService));
            if (ws != null)
                ws.LoadComplete -= new EventHandler(OnWebFormLoadComplete);

            base.Dispose(disposeManaged);
        }

        /// <summary>
        /// Resolves the ReportSource binding expression: first a container component with that
        /// name, otherwise the value DesignerUtils.MakeStringForDatabinding builds. Returns false
        /// only when ReportSource is unbound; every other path returns true.
        /// </summary>
        protected bool TryUsingDataBinding()
        {
            RaltaNixViewer raltaNixViewer = (RaltaNixViewer)this.Component;
            DataBindingCollection myDataBindings = raltaNixViewer.DataBindings;
            DataBinding myDataBinding = myDataBindings["ReportSource"];
            // The indexer returns null when ReportSource has no binding.
            if (myDataBinding == null)
                return false;

            try
            {
                object myObject = null ;
                string strmyObjectName = myDataBinding.Expression;
                ISite cSite = raltaNixViewer.Site;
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

                // Assigned even when myObject is still null because the site or container was
                // missing, which clears the report source.
                raltaNixViewer.ReportSource = myObject;
                return true;
            }
            catch (Exception)
            {
            }
            // Reached only when something above threw; the exception is swallowed and the result
            // is still true.
            return true;
        }

        // this event occurs whenever we make changes to the property bindings on the control.  If the "report
        // source" is bound, we need to recalculate the design-time HTML
        protected override void OnBindingsCollectionChanged(string sPropName)
        {
            base.OnBindingsCollectionChanged(sPropName);
            // A null name stands for a change to the whole collection, so it is treated as a
            // ReportSource change.
            if (sPropName == null || sPropName.Equals("ReportSource"))
            {
                if (!this.IsPropertyBound("ReportSource"))
                {
                    RaltaNixViewer raltaNixViewer = (RaltaNixViewer)Component;
                    // Unbinding clears the report source and drops the SelectionFormula attribute
                    // before the view is refreshed.
                    raltaNixViewer.ReportSource = null ;
                    this.Behavior.RemoveAttribute("SelectionFormula", false);
                }
                else
                {
                    // With the flag raised, UpdateDesignTimeHtml shows the loading placeholder
                    // while the binding is resolved; the flag is lowered before UpdateDesignView
                    // renders the result.
                    WebformBeingLoaded = true;
                    UpdateDesignTimeHtml();
                    TryUsingDataBinding();
                    WebformBeingLoaded = false;
                }
                UpdateDesignView() ;
            }
        }
        /// <summary>
        /// Re-renders, then syncs behavior attributes: each attribute is removed and set again only
        /// when its value is non-empty, so cleared values disappear.
        /// </summary>
        protected void UpdateDesignView()
        {
            UpdateDesignTimeHtml();
            RaltaNixViewer raltaNixViewer = (RaltaNixViewer)this.Component;
            // Width and Height are copied here only when BestFitPage is true; otherwise they
            // change only through handleWidthChange and handleHeightChange.
            if (raltaNixViewer.BestFitPage == true)
            {
                this.Behavior.RemoveAttribute("Width", true);
                if (raltaNixViewer.Width.IsEmpty == false)
                    this.Behavior.SetAttribute("Width", raltaNixViewer.Width.ToString(), true);

                this.Behavior.RemoveAttribute("Height", true);
                if (raltaNixViewer.Height.IsEmpty == false)
                    this.Behavior.SetAttribute("Height", raltaNixViewer.Height.ToString(), true);
            }
            // SelectionFormula is always refreshed, whatever BestFitPage is.
            this.Behavior.RemoveAttribute("SelectionFormula", true);
            if ((raltaNixViewer.SelectionFormula != null) && (raltaNixViewer.SelectionFormula.Length > 0))
                this.Behavior.SetAttribute("SelectionFormula", raltaNixViewer.SelectionFormula, true);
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

            // A property missing from the dictionary is skipped, so no descriptor is added for it.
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
        /// Bound expressions can be resolved once the page has loaded, so the binding is applied
        /// before the view refresh.
        /// </summary>
        protected virtual void OnWebFormLoadComplete(object source, EventArgs e)
        {
            TryUsingDataBinding();
            UpdateDesignView();
        }

        /// <summary>
        /// Only the false case acts: BorderStyle goes back to NotSet and all three border
        /// attributes are removed; turning SeparatePages on changes nothing here.
        /// </summary>
        protected void handleSeparatePagesChange()
        {
            RaltaNixViewer raltaNixViewer = (RaltaNixViewer)this.Component;
            if (raltaNixViewer.SeparatePages == false)
            {
                raltaNixViewer.BorderStyle = System.Web.UI.WebControls.BorderStyle.NotSet;
                this.Behavior.RemoveAttribute("BorderStyle", false);
                this.Behavior.RemoveAttribute("BorderWidth", false);
                this.Behavior.RemoveAttribute("BorderColor", false);
            }
        }
        /// <summary>
        /// Removes the Width attribute and sets it again only for a non-empty Unit, so clearing
        /// Width removes it; no re-render here.
        /// </summary>
        protected  void handleWidthChange()
        {
            RaltaNixViewer raltaNixViewer = (RaltaNixViewer)this.Component;
            this.Behavior.RemoveAttribute("Width", true);
            if (raltaNixViewer.Width.IsEmpty == false)
                this.Behavior.SetAttribute("Width", raltaNixViewer.Width.ToString(), true);
        }
        protected  void handleHeightChange()
        {
            RaltaNixViewer raltaNixViewer = (RaltaNixViewer)this.Component;
            this.Behavior.RemoveAttribute("Height", true);
            if (raltaNixViewer.Height.IsEmpty == false)
                this.Behavior.SetAttribute("Height", raltaNixViewer.Height.ToString(), true);
        }

        /// <summary>
        /// Returns the web form's folder: the first file name of the project item (EnvDTE counts
        /// from 1) cut at its last backslash, so Site\Pages\Default.aspx gives Site\Pages.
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
            // A null Member means an unspecified change; only the base handling runs.
            if (ce.Member != null)
            {
                // Width and Height only sync attributes, SeparatePages resets borders and then
                // re-renders, and the other listed properties re-render; any other member gets
                // only the base handling.
                if (ce.Member.Name == "Width")
                    handleWidthChange();
                else if (ce.Member.Name == "Height")
                    handleHeightChange();
                else if (ce.Member.Name == "SeparatePages")
                {
                    handleSeparatePagesChange();
                    UpdateDesignView();
                }
                else if ( ce.Member.Name == "ClientTarget" ||
                          ce.Member.Name == "ReportSource" ||
                          ce.Member.Name == "BestFitPage" ||
                          ce.Member.Name == "ZoomFactor")
                    UpdateDesignView();

            }
        }
    }
}
