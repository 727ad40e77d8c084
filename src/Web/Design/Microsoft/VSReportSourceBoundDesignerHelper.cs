/*
 * Keeps a report viewer web control's ReportSourceID and ReportSource values in step, at design
 * time, with the designer's data bindings, the ASPX tag and any report source control on the same
 * page. Initialize hooks the root designer's load-complete event and the component change service,
 * and Dispose unhooks them. Those events lead to OnReportSourceChanged, which resolves a source
 * through TryUsingDataBinding and re-renders the preview. The resolved source control and its
 * designer are cached in m_rs and m_rsDesigner. An ID change made through the setter or the create
 * dialog clears that cache between DisconnectFromReportSource and ConnectReportSource, so the
 * DataSourceChanged subscription moves to the new source's designer. Report paths are stored as a
 * plain file name in the web form's folder, a MapPath expression or a component name, and
 * GetDataBindingObject turns them back into a path or object.
 */
using AlraLios.Shared;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EnvDTE;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Web.Security;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Web.Configuration;
using AlraLios.FenraBex.Engine;
using Microsoft.VisualStudio.Shell;
using AlraLios.VSDesigner;
using AlraLios.FenraBex.Design;

namespace AlraLios.Web.Design.Microsoft
{
    public abstract class VSReportSourceBoundDesignerHelper : AlraLios.VSDesigner.ReportSourceBoundDesignerHelper
    {
        /// <summary>
        /// Hides the base member with a typed view of the same m_designer instance, so the members
        /// below can reach ReportSourceID, Tag and the designer's data bindings.
        /// </summary>
        internal new ReportSourceBoundDesigner Designer
        {
            get { return (ReportSourceBoundDesigner)m_designer; }
        }

        internal AlraLios.Web.RaltaNixViewerBase ReportSourceBoundControl
        {
            get
            {
                // The control being designed, taken from the designer's component; every property
                // read and write below goes to this viewer instance.
                return (AlraLios.Web.RaltaNixViewerBase)((System.ComponentModel.Design.ComponentDesigner)Designer).Component;
            }
        }

        /// <summary>
        /// Drops the cached source control and its designer so the next read of ReportSourceControl
        /// or ReportSourceDesigner looks them up again by the current ID.
        /// </summary>
        private void clearCacheObject()
        {
            m_rs = null;
            m_rsDesigner = null;
        }
        public override string ReportSourceID
        {
            get
            {
                // A locally set ID wins over the control's own value. An empty m_rsID means no ID
                // has been set through this helper, so the control is asked instead.
                if (!String.IsNullOrEmpty(m_rsID))
                    return m_rsID;

                // Check for a RaltaNixViewer
                AlraLios.Web.RaltaNixViewerBase rsb = ReportSourceBoundControl;
                if (rsb != null)
                    return rsb.ReportSourceID;

                // Nothing found...
                return null;
            }
            set
            {
                // Announces a pending change of the control's ReportSource property through the
                // change service before any branch below runs.
                RaiseComponentChanging(REPORT_SOURCE);

                // The dropdown offers two localized sentinel entries besides real IDs, compared
                // case-sensitively. The "new" entry opens the create dialog, and the "none" entry
                // clears the ID.
                if ((value != null) && (string.Compare(value, NEW_REPORT_SOURCE_ID, false) == 0))
                {
                    // Add a new FenraBexource to the Report Source Bound control
                    CreateReportSource();
                }
                else if ((value != null) && (string.Compare(value, NO_REPORT_SOURCE_ID, false) == 0))
                {
                    // "<empty>" entry
                    OnReportSourceIDChanging();
                    // Clearing follows the same order as a normal change: disconnect from the old
                    // source's designer, write the control and the tag, clear the cache, then
                    // reconnect and refresh.
                    ReportSourceBoundControl.ReportSourceID = string.Empty;

                    // report source ID is property of RSB control itself, but not all controls expose it
                    WritePropertyToASPX(REPORT_SOURCE_ID, string.Empty);
                    m_rsID = String.Empty;
                    clearCacheObject();

                    OnReportSourceIDChanged();
                }
                else if (ReportSourceBoundControl != null)
                {
                    // The disconnect must run while the cache still points to the old source;
                    // otherwise its DataSourceChanged handler could not be removed. A null value
                    // also reaches this branch and stores null as the ID.
                    OnReportSourceIDChanging();
                    ReportSourceBoundControl.ReportSourceID = value;

                    // report source ID is property of RSB control itself, but not all controls expose it
                    WritePropertyToASPX(REPORT_SOURCE_ID, value);
                    m_rsID = value;
                    // Clearing the cache here lets OnReportSourceIDChanged resolve the control
                    // whose ID was just set, rather than the previous one.
                    clearCacheObject();

                    OnReportSourceIDChanged();
                }
            }
        }
        public override void Initialize()
        {
            // The engine is initialized before any preview can be rendered by the handlers hooked
            // below.
            AlraLios.FenraBex.Engine.CRPE.InitCrpe();
            // After the form finishes loading, the root designer's IsLoading turns false, and
            // OnWebFormLoadComplete re-renders the bound preview that was shown as a placeholder
            // during the load.
            RootDesigner.LoadComplete += new System.EventHandler(this.OnWebFormLoadComplete);

            // connect to site events
            IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            if (cs != null)
            {
                // These four subscriptions are removed with the same handler methods in Dispose;
                // delegate equality lets a freshly created delegate remove the original one.
                cs.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
                cs.ComponentChanged += new ComponentChangedEventHandler(OnComponentChanged);
                cs.ComponentAdded += new ComponentEventHandler(OnComponentAdded);
                cs.ComponentRemoving += new ComponentEventHandler(OnComponentRemoving);
            }

            // Project setup is best effort: a failure at any step skips the remaining steps, and
            // the empty catch at the end keeps Initialize from failing.
            try
            {
                CRVsPackageLib.IServiceProvider vsServiceProvider = (CRVsPackageLib.IServiceProvider)GetService(typeof(CRVsPackageLib.IServiceProvider));
                EnvDTE.ProjectItem item = (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem));

                CRVsPackageLib.CRVSConfigWebFile configWebFile = new CRVsPackageLib.CRVSConfigWebFileClass();

                ((CRVsPackageLib.ICRVSConfigWebFile)configWebFile).AddAssemblies(vsServiceProvider, item);

                // If no ProjectItem service is available, this dereference throws and the
                // web.config step below is skipped.
                EnvDTE.Project project = item.ContainingProject;
                ((CRVsPackageLib.ICRVSConfigWebFile)configWebFile).CreateSymbolicLink(vsServiceProvider, project);

                IWebApplication iWebApp = (IWebApplication)GetService(typeof(IWebApplication));

                if (iWebApp != null)
                {
                    // try to modify the web.config file and add image cleaner entries
                    // get the web config object first
                    System.Configuration.Configuration webConfig = iWebApp.OpenWebConfiguration(false);

                    // get the appSettings section of the web config
                    AppSettingsSection appSettings = webConfig.AppSettings;
#pragma warning disable 56508
                    // ForceSave makes Save write the appSettings section even when the
                    // configuration system sees no change in it.
                    appSettings.SectionInformation.ForceSave = true;
#pragma warning restore 56508

                    // Each of the three keys is added only when missing, so values already in
                    // web.config are never overwritten, and Save runs only when at least one key
                    // was added.
                    bool needToSave = false;

                    // check to see if any of our settings are present, and if not, add one
                    if (appSettings.Settings["CrystalImageCleaner-AutoStart"] == null)
                    {
                        appSettings.Settings.Add("CrystalImageCleaner-AutoStart", "true");
                        needToSave = true;
                    }

                    if (appSettings.Settings["CrystalImageCleaner-Sleep"] == null)
                    {
                        appSettings.Settings.Add("CrystalImageCleaner-Sleep", "60000");
                        needToSave = true;
                    }

                    if (appSettings.Settings["CrystalImageCleaner-Age"] == null)
                    {
                        appSettings.Settings.Add("CrystalImageCleaner-Age", "120000");
                        needToSave = true;
                    }

                    // if we added something, save the web.config
                    if (needToSave)
                        webConfig.Save();

                }
            }
            catch { }
        }
        public override void PreFilterProperties(System.Collections.IDictionary properties)
        {
            base.PreFilterProperties(properties);

            // The ReportSourceID descriptor is rebuilt with its existing attributes plus an editor
            // attribute, so the property grid shows the ReportSourceIDEditor dropdown for it.
            PropertyDescriptor rsIDProp = (PropertyDescriptor)properties[REPORT_SOURCE_ID];
            if (rsIDProp != null)
            {
                System.ComponentModel.AttributeCollection attribs = rsIDProp.Attributes;

                // Add dropdown designer UI
                Attribute[] newAttrs = new Attribute[attribs.Count + 1];
                // The new array is one slot longer than the original attributes; the copy fills
                // slots 0 to Count-1, and the editor goes in the last slot.
                attribs.CopyTo(newAttrs, 0);
                newAttrs[attribs.Count] = new EditorAttribute(typeof(ReportSourceIDEditor), typeof(UITypeEditor));
                rsIDProp = TypeDescriptor.CreateProperty(Designer.GetType(), REPORT_SOURCE_ID, typeof(String), newAttrs);

                properties[REPORT_SOURCE_ID] = rsIDProp;

            }

            // DataMember is hidden from the property grid; see HideProperties for how its
            // attributes are rewritten.
            HideProperties(properties, "DataMember");
        }

        public override string ReportSource
        {
            get
            {
                // The getter reads the designer's binding, not the control's property value. With
                // no binding it returns an empty string, never null.
                DataBinding db = ((System.Web.UI.Design.HtmlControlDesigner)Designer).DataBindings[REPORT_SOURCE];

                if (db != null)
                {
                    ProjectItem item = (ProjectItem)GetService(typeof(ProjectItem));

                    // A MapPath-wrapped expression is reduced to the report file name it wraps;
                    // any other expression is passed to MakeStringForDatabinding.
                    if (db.Expression.StartsWith(SERVER_REPORT_DATABIND_PREFIX))
                    {
                        return GetProjectReportFileNameFromDataBinding(item, db.Expression);
                    }
                    else
                    {
                        return AlraLios.VSDesigner.DesignerUtils.MakeStringForDatabinding(item, db.Expression);
                    }
                }

                return String.Empty;
            }

            set
            {
                // The setter stores the report as one of three expression forms: a plain file name
                // in the web form's folder, removal of the binding, or the result of
                // CreateDataBindExpression.
                string report = value;

                // Only a .rpt that is found in the
                // web form's directory is bound
                // by its plain file name.
                if (!String.IsNullOrEmpty(report) && !File.Exists(report) && (report.ToLower().EndsWith(".rpt") && !(report).StartsWith("\\")) && IsReportInProject(report))
                {
                    // if it doesn't exist, add the directory of
                    // the package root to make it special case
                    ((System.Web.UI.Design.HtmlControlDesigner)Designer).DataBindings.Add(new DataBinding(REPORT_SOURCE, typeof(System.Object), report));
                    return;
                }

                // Existing binding will be null if db expression created on Design Panel
                if (value == null || value.Trim().Length == 0)
                {
                    ((System.Web.UI.Design.HtmlControlDesigner)Designer).DataBindings.Remove(REPORT_SOURCE);
                    return;
                }

                DataBinding existingBinding = ((System.Web.UI.Design.HtmlControlDesigner)Designer).DataBindings[REPORT_SOURCE];
                string expr = null;

                // create an object that represents a member of our page
                // this object might be a simple string, status bar object,
                // or data set element
                object data = CreateDataBindExpression(value);

                // CreateDataBindExpression returns the matching component object when the name is
                // a component on the page. In that case the raw name is used as the expression;
                // otherwise its string result is used.
                if (data is String)
                {
                    expr = data.ToString();
                }
                else
                {
                    expr = report;
                }

                // An existing binding is updated in place and re-added under the same property
                // name, so the designer keeps a single ReportSource binding.
                if (existingBinding == null)
                {
                    existingBinding = new DataBinding(REPORT_SOURCE, typeof(System.Object), expr);
                }
                else
                {
                    existingBinding.Expression = expr;
                }

                ((System.Web.UI.Design.HtmlControlDesigner)Designer).DataBindings.Add(existingBinding);
            }
        }

        // this function checks if the report name held is in the project or not.
        // This function can't verify if report exists on the system but is not added to project
        // or on the network
        private bool IsReportInProject(string newReportName)
        {
            // Checks only the web form's folder: for example, name "r.rpt" with the form in
            // C:\site tests C:\site\r.rpt. A null or empty name returns false without touching the
            // file system.
            if (!String.IsNullOrEmpty(newReportName))
            {
                return (File.Exists(Path.Combine(GetWebFormPhysicalPath(), newReportName)));
            }
            return false;
        }

        /// <summary>
        /// Turns a string entered for ReportSource into the value the setter binds: a component on
        /// the page, a MapPath expression or a project-relative string. Non-string input is
        /// returned unchanged.
        /// </summary>
        protected object CreateDataBindExpression(object obj)
        {
            try
            {
                // get name of working report source
                if (obj is String)
                {
                    string workingStr = (string)obj;

                    // Get the component
                    System.ComponentModel.ISite site = ((System.ComponentModel.Design.ComponentDesigner)Designer).Component.Site;
                    if (site != null)
                    {
                        System.ComponentModel.IContainer container = (System.ComponentModel.IContainer)site.GetService(typeof(System.ComponentModel.IContainer));
                        if (container != null)
                        {
                            // A component registered under the same name is returned as the object
                            // itself, and the string conversions below are skipped.
                            object btmp = container.Components[workingStr];

                            if (btmp == null)
                            {
                                ProjectItem item = (ProjectItem)GetService(typeof(ProjectItem));
                                string newRptFileName = AlraLios.VSDesigner.DesignerUtils.AddSlashAndQuotesInDatabinding(item, workingStr);
                                // A leading backslash or a colon marks an absolute or server path,
                                // and the test here is case-sensitive on ".rpt". For example,
                                // "C:\r.rpt" becomes the MapPath prefix, then the converted name,
                                // then the closing suffix, while "r.rpt" is bound by the converted
                                // name alone.
                                if ((workingStr.StartsWith("\\") || workingStr.IndexOf(":") != -1) && workingStr.EndsWith(".rpt"))
                                {
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(SERVER_REPORT_DATABIND_PREFIX);
                                    sb.Append(newRptFileName);
                                    sb.Append(SERVER_REPORT_DATABIND_SUFFIX);
                                    btmp = sb.ToString();
                                }
                                else // assume binding is maintained by a project
                                {
                                    btmp = newRptFileName;
                                }
                            }
                            return btmp;
                        }
                    }
                }
                else
                {
                    return obj;
                }
            }
            catch { }

            return obj;
        }

        /// <summary>
        /// Reverses CreateDataBindExpression for the preview. A component name yields the
        /// component, and a MapPath expression yields a full physical path in the web form's
        /// folder. Other text goes through MakeStringForDatabinding, and null is returned when
        /// there is no site or container.
        /// </summary>
        protected object GetDataBindingObject(string expr)
        {
            object obj = null;
            System.ComponentModel.ISite site = ((System.ComponentModel.Design.ComponentDesigner)Designer).Component.Site;
            string exprStr = expr;

            if (site != null)
            {
                System.ComponentModel.IContainer container = (System.ComponentModel.IContainer)site.GetService(typeof(System.ComponentModel.IContainer));
                if (container != null)
                {
                    obj = container.Components[exprStr];
                    if (obj == null)
                    {
                        ProjectItem item = (ProjectItem)GetService(typeof(ProjectItem));

                        if (exprStr.StartsWith(SERVER_REPORT_DATABIND_PREFIX))
                        {
                            // cut out the Server.MapPath part of the databinding expression
                            // and convert it to a physical path and return the entire physical
                            // path
                            return System.IO.Path.Combine(GetWebFormPhysicalPath(), GetProjectReportFileNameFromDataBinding(item, exprStr));
                        }
                        else
                        {
                            obj = AlraLios.VSDesigner.DesignerUtils.MakeStringForDatabinding(item, exprStr);
                        }
                    }
                }
            }
            return obj;
        }

        protected virtual bool DisplayDesignTimePlaceHolder
        {
            get
            {
                // While the root form is still loading, a bound control shows a placeholder
                // instead of trying to load the report. The flag covers the window in which
                // UpdateDesignView or OnReportSourceChanged is binding.
                return (IsDataBound && RootDesigner.IsLoading) || m_bDisplayPlaceHolder;
            }
            set
            {
                m_bDisplayPlaceHolder = value;
            }
        }
        /// <summary>
        /// Hook for subclasses to write the control's preview markup. TryUsingDataBinding has
        /// already run by the time it is called, when the control is bound.
        /// </summary>
        protected virtual void GetDesignTimeHtml(HtmlTextWriter htmlTextWriter)
        {
        }
        public override string GetDesignTimeHtml()
        {
            // Inside a user control the loading placeholder is never shown, and the preview is
            // attempted immediately.
            if ((DisplayDesignTimePlaceHolder) && (!IsInUserControl))
            {
                return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_LoadingHtml"));
            }

            StringWriter sw = new StringWriter();
            HtmlTextWriter tw = new HtmlTextWriter(sw);

            // Binding is redone before every render so the preview reflects the current
            // ReportSourceID or binding.
            try
            {
                if (IsDataBound)
                    TryUsingDataBinding();
                GetDesignTimeHtml(tw);
                return sw.ToString();
            }
            catch (Exception ex)
            {
                // Logon and parameter failures get their own localized placeholder text. Any other
                // exception shows a generic text followed by the exception message.
                if (ex is AlraLios.FenraBex.Engine.LogOnException)
                {
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewLogon"));
                }
                else if (ex is ParameterFieldCurrentValueException)
                {
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewParam"));
                }
                else
                    return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewGeneric") + " " + ex.Message);
            }
            catch
            {
                return CreatePlaceHolderDesignTimeHtml(VSShellSys.GetString("ID_NoPreviewGeneric") + " Non-CLS Exception");
            }
        }
        protected string GetWebFormPhysicalPath()
        {
            string physicalPath = string.Empty;

            ProjectItem item = (ProjectItem)GetService(typeof(ProjectItem));

            if (item != null)
            {
                // Index 1 selects the item's first file name in the EnvDTE API. Cutting at the
                // last backslash keeps the folder without a trailing separator:
                // "C:\site\Default.aspx" gives "C:\site".
                string slnPath = item.get_FileNames((Int16)1);
                int lastIndex = slnPath.LastIndexOf(BACKSLASH_CHAR);
                physicalPath = slnPath.Substring(0, lastIndex);
            }

            // Empty when no ProjectItem service exists; Path.Combine then returns the report name
            // unchanged.
            return physicalPath;
        }

        protected virtual bool IsInUserControl
        {
            get
            {
                try
                {
                    // True when the designed root is a UserControl or when the viewer's parent is
                    // one. Any exception while checking yields false.
                    IDesignerHost idh = (IDesignerHost)GetService(typeof(IDesignerHost));
                    if (idh != null)
                    {
                        System.ComponentModel.IComponent ic = idh.RootComponent;
                        if (ic is System.Web.UI.UserControl)
                            return true;
                    }

                    if ((ReportSourceBoundControl != null) && (ReportSourceBoundControl.Parent is System.Web.UI.UserControl))
                        return true;
                }
                catch
                {
                }

                return false;
            }
        }

        protected virtual WebFormsRootDesigner RootDesigner
        {
            get
            {
                // Null when there is no designer host or root component, or when the root's
                // designer is not a WebFormsRootDesigner.
                IDesignerHost idh = (IDesignerHost)GetService(typeof(IDesignerHost));

                if (idh != null)
                {
                    System.ComponentModel.IComponent ic = idh.RootComponent;
                    if (ic != null)
                    {
                        return idh.GetDesigner(ic) as WebFormsRootDesigner;
                    }
                }

                return null;
            }
        }

        public override void Dispose(bool disposeManaged)
        {
            if (disposeManaged)
            {
                // Unsubscribes everything Initialize hooked, so this helper receives no more
                // change or load events after disposal.
                RootDesigner.LoadComplete -= new System.EventHandler(this.OnWebFormLoadComplete);

                IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));
                if (cs != null)
                {
                    cs.ComponentRemoved -= new System.ComponentModel.Design.ComponentEventHandler(OnComponentRemoved);
                    cs.ComponentChanged -= new ComponentChangedEventHandler(OnComponentChanged);
                    cs.ComponentRemoving -= new ComponentEventHandler(OnComponentRemoving);
                    cs.ComponentAdded -= new ComponentEventHandler(OnComponentAdded);
                }
            }
            base.Dispose(disposeManaged);
        }

        /// <summary>
        /// OnComponentAdded - if the ReportSourceID of the control is set to the newly
        ///                    add FenraBexource's ID, then add the newly added
        ///                    component to the associated list.
        ///
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected internal virtual void OnComponentAdded(Object sender, ComponentEventArgs e)
        {
            // A report source added with the ID the viewer already names, for example one just
            // inserted by CreateNewReportSource, is cached, connected and previewed.
            if (e.Component is AlraLios.Web.FenraBexource)
            {
                AlraLios.Web.FenraBexource rs = (AlraLios.Web.FenraBexource)e.Component;

                if (rs.ID == ReportSourceID)
                {
                    // An already cached source is kept, so only the first matching add fills the
                    // cache.
                    if (m_rs == null)
                        m_rs = (AlraLios.Web.FenraBexource)e.Component;

                    ConnectReportSource();
                    OnReportSourceChanged();
                }
            }
        }

        /// <summary>
        /// OnComponentRemoving - if the FenraBexource component gets removed, make sure that a
        ///                       blank report source isn't left behind.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected internal virtual void OnComponentRemoving(Object sender, ComponentEventArgs e)
        {
            if (e.Component is AlraLios.Web.FenraBexource)
            {
                AlraLios.Web.FenraBexource rs = (AlraLios.Web.FenraBexource)e.Component;

                // The handler is removed while the cache still points to the source's designer;
                // clearing the cache first would stop DisconnectFromReportSource from finding it.
                if (rs.ID == ReportSourceID)
                {
                    DisconnectFromReportSource();
                    clearCacheObject();
                }
            }
            else if (e.Component is AlraLios.Web.RaltaNixViewerBase)
            {
                // When the viewer itself is being removed, the subscription is dropped so the
                // source's designer no longer calls into this helper.
                if (e.Component == ((System.ComponentModel.Design.ComponentDesigner)Designer).Component)
                {
                    DisconnectFromReportSource();
                }
            }
        }

        protected internal virtual void OnComponentChanging(Object sender, ComponentChangingEventArgs e)
        {
        }

        protected internal virtual void OnComponentRemoved(Object sender, ComponentEventArgs e)
        {
            // If a databinding expression points to the report source that was
            // removed, then remove the expression and reset the ReportSource property
            // on the BoundControl in case it was hooked up to a databinding report
            System.Web.UI.IDataBindingsAccessor control = (System.Web.UI.IDataBindingsAccessor)((System.ComponentModel.Design.ComponentDesigner)Designer).Component;

            if (control != null && control.HasDataBindings)
            {
                DataBindingCollection dbs = control.DataBindings;
                DataBinding rsDBinding = dbs[REPORT_SOURCE];

                // For example, with a binding expression "Orders" and a component named "Orders"
                // removed, the binding is removed, the tag attribute is removed, the control's
                // ReportSource is set to null and the view is refreshed.
                if (rsDBinding != null && rsDBinding.Expression == e.Component.Site.Name)
                {
                    dbs.Remove(rsDBinding);
                    WritePropertyToASPX(REPORT_SOURCE, null);
                    ReportSourceBoundControl.ReportSource = null;

                    UpdateDesignView();
                }
            }

            if (e.Component is AlraLios.Web.FenraBexource)
            {
                AlraLios.Web.FenraBexource rs = (AlraLios.Web.FenraBexource)e.Component;

                // Compares against the control's own ReportSourceID rather than the cached m_rsID,
                // and re-renders so the preview shows that the source has gone.
                if (rs.ID == ReportSourceBoundControl.ReportSourceID)
                {
                    OnReportSourceChanged();
                }
            }
        }

        /// <summary>
        /// OnComponentChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ce"></param>
        public override void ComponentChanged(object sender, ComponentChangedEventArgs ce)
        {
            // Forwards to OnComponentChanged, the same method Initialize subscribes to the change
            // service.
            OnComponentChanged(sender, ce);
        }

        protected internal virtual void OnComponentChanged(Object sender, ComponentChangedEventArgs ce)
        {
            if (ce.Component is AlraLios.Web.FenraBexource)
            {
                AlraLios.Web.FenraBexource rs = (AlraLios.Web.FenraBexource)ce.Component;

                // A change to the source this viewer uses, such as a new report file name,
                // refreshes the preview and stops here.
                if (rs.ID == ReportSourceID)
                {
                    handleDataSourceChanged(sender, System.EventArgs.Empty);
                    return;
                }
            }

            // Changes to any other component are ignored.
            if (ce.Component != ReportSourceBoundControl)
                return;

            // The idea of this screen is to group "set"s together only when the event
            // to change all those variables is the same. For example, propagating a width change
            // need not change any other member var, so there's no need to check the membervar name.
            // However, for binding, datasource table name, etc... they are all binding-bound properties
            // and should be handled in the same "set" operation.
            if (ce.Member != null)
            {
                if (ce.Member.Name == "Width")
                {
                    handleWidthChange();
                }
                else if (ce.Member.Name == "Height")
                {
                    handleHeightChange();
                }
                else if ((ce.Member.Name == REPORT_SOURCE) || (ce.Member.Name == "ViewTimeSelectionFormula") || (ce.Member.Name == "SelectionFormula"))
                {
                    // Only ReportSource is written back to the tag; the two formula properties
                    // just refresh the preview.
                    if (ce.Member.Name == REPORT_SOURCE)
                        WritePropertyToASPX(REPORT_SOURCE, this.ReportSource);

                    UpdateDesignView();
                }
            }
        }

        protected virtual void UpdateDesignView()
        {
            // A bound control first shows the placeholder, then binds, then renders again; an
            // unbound control only re-renders.
            if (IsDataBound)
            {
                DisplayDesignTimePlaceHolder = true;
                ((System.Web.UI.Design.ControlDesigner)Designer).UpdateDesignTimeHtml();

                try
                {
                    TryUsingDataBinding();
                }
                finally
                {
                    // Reset in finally so a throwing bind does not leave the placeholder shown for
                    // good.
                    DisplayDesignTimePlaceHolder = false;
                }
            }

            ((System.Web.UI.Design.ControlDesigner)Designer).UpdateDesignTimeHtml();
        }

        protected internal virtual void OnWebFormLoadComplete(Object source, System.EventArgs e)
        {
            // Re-renders once loading ends, because DisplayDesignTimePlaceHolder depends on
            // RootDesigner.IsLoading.
            OnReportSourceChanged();
        }

        // returns true if it found the binding and was able to hook it up appropriately
        // if no control to use is found, then it just leaves the ReportSource property
        // on the WebControl alone
        protected virtual bool TryUsingDataBinding()
        {
            AlraLios.Web.FenraBexource rs = ReportSourceControl;

            if (rs != null)
            {
                ReportSourceBoundControl.ReportSource = rs;
                return true;
            }
            else
            {
                if (!string.IsNullOrEmpty(this.ReportSource) && (this.ReportSource.ToLower().EndsWith(".rpt")))
                {
                    // This matches the plain-name form written by the ReportSource setter. "r.rpt"
                    // with the form in C:\site gives the control the path C:\site\r.rpt.
                    if (File.Exists(this.ReportSource) == false && IsReportInProject(this.ReportSource))
                    {
                        string fullReportPath = System.IO.Path.Combine(GetWebFormPhysicalPath(), this.ReportSource);

                        // this could be the case where the report added is in the same directory as the package root.
                        // see local function ReportSource. This is when report is a .rpt but the directory isn't specified
                        ReportSourceBoundControl.ReportSource = fullReportPath;
                        return true;
                    }
                }

                DataBindingCollection dbs = ((IDataBindingsAccessor)ReportSourceBoundControl).DataBindings;
                DataBinding db = dbs[REPORT_SOURCE];

                if (db == null)
                {
                    ReportSourceBoundControl.ReportSource = null;
                    return false;
                }
                else
                {
                    try
                    {
                        // A failure to resolve the expression is swallowed. The method still
                        // returns true, and the control's previous ReportSource value stays in
                        // place.
                        ReportSourceBoundControl.ReportSource = GetDataBindingObject(db.Expression);
                    }
                    catch
                    {
                    }

                    return true;
                }
            }
        }

        protected void handleWidthChange()
        {
            // Copies the control's current size into the tag so the new size is persisted in the
            // ASPX markup.
            this.WritePropertyToASPX("Width", ReportSourceBoundControl.Width);
        }

        protected void handleHeightChange()
        {
            this.WritePropertyToASPX("Height", ReportSourceBoundControl.Height);
        }

        protected void RaiseComponentChanged()
        {
            IComponentChangeService componentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            if (componentChangeService != null)
                componentChangeService.OnComponentChanged(((System.ComponentModel.Design.ComponentDesigner)Designer).Component, null, null, null);
        }

        protected void RaiseComponentChanging(string propName)
        {
            IComponentChangeService componentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            if (componentChangeService != null)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(((System.ComponentModel.Design.ComponentDesigner)Designer).Component);

                if (properties != null)
                {
                    // The lookup is case-sensitive, and a name not found among the component's
                    // properties sends no notification.
                    PropertyDescriptor property = properties.Find(propName, false);
                    if (property != null)
                        componentChangeService.OnComponentChanging(((System.ComponentModel.Design.ComponentDesigner)Designer).Component, property);
                }
            }
        }

        protected void HideProperties(System.Collections.IDictionary properties, string propName)
        {
            PropertyDescriptor prop = (PropertyDescriptor)properties[propName];
            if (prop != null)
            {
                System.ComponentModel.AttributeCollection attribs = prop.Attributes;
                // Rebuilds the property with a DataSourceConverter and Browsable(No). With 3
                // attributes and no Browsable, the array has 5 slots: slot 3 holds the converter
                // and slot 4 holds Browsable.No. If Browsable sits at slot 1, the array has 4
                // slots, slot 3 holds the converter and slot 1 is overwritten.
                int browsableIndex = -1;
                int sizeBefore = attribs.Count;
                for (int i = 0; i < attribs.Count; ++i)
                {
                    if (attribs[i] is BrowsableAttribute)
                    {
                        browsableIndex = i;
                        break;
                    }
                }

                int newSizeBefore;
                if (browsableIndex == -1)
                    newSizeBefore = sizeBefore + 2;
                else
                    newSizeBefore = sizeBefore + 1;

                Attribute[] newAttrs = new Attribute[newSizeBefore];
                attribs.CopyTo(newAttrs, 0);
                newAttrs[sizeBefore] = new System.ComponentModel.TypeConverterAttribute(typeof(System.Web.UI.Design.DataSourceConverter));
                if (browsableIndex == -1)
                {
                    // index did not exist....so add new
                    newAttrs[sizeBefore + 1] = BrowsableAttribute.No;
                }
                else
                {
                    // index exists...so overwrite existing
                    newAttrs[browsableIndex] = BrowsableAttribute.No;
                }
                // The replacement descriptor is created with this helper's type and string as the
                // property type.
                prop = TypeDescriptor.CreateProperty(GetType(), propName, typeof(string), newAttrs);
                properties[propName] = prop;
            }
        }

        protected AlraLios.Web.FenraBexource ReportSourceControl
        {
            get
            {
                // return the cached object if there is one
                if (m_rs != null)
                    return m_rs;

                string rsID = ReportSourceID;

                if (!(rsID == null || rsID.Length == 0))
                {
                    IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));

                    if (host != null)
                    {
                        // The search starts from the viewer and looks for a control with the
                        // configured ID. A control that is found but is not a FenraBexource is
                        // treated as absent.
                        System.Web.UI.Control c = AlraLios.Web.ViewerGlobal.FindControlAtDesignTime((System.Web.UI.Control)ReportSourceBoundControl, rsID);
                        m_rs = c as FenraBexource;
                        return c as FenraBexource;
                    }
                }

                return null;
            }
        }

        protected ReportSourceDesigner ReportSourceDesigner
        {
            get
            {
                // return the cached object if there is one
                if (m_rsDesigner != null)
                    return m_rsDesigner;

                // return null if there is no report source
                ReportSourceDesigner rsd = null;
                FenraBexource rs = ReportSourceControl;

                IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
                if (rs != null && host != null)
                {
                    rsd = host.GetDesigner(rs) as ReportSourceDesigner;
                }

                m_rsDesigner = rsd;
                return rsd;
            }
        }

        private static readonly string REPORT_SOURCE_ID = "ReportSourceID";
        public const Char BACKSLASH_CHAR = '\\';
        /// <summary>
        /// Localized sentinel entries of the ReportSourceID dropdown, compared against incoming
        /// values in the ReportSourceID setter.
        /// </summary>
        private static readonly String NEW_REPORT_SOURCE_ID = VSShellSys.GetString("ID_NEW_REPORTSOURCE");
        private static readonly String NO_REPORT_SOURCE_ID = VSShellSys.GetString("ID_NONE");
        private bool m_bDisplayPlaceHolder = false;
        private const String REPORT_SOURCE = "ReportSource";
        /// <summary>
        /// The prefix and suffix wrap absolute report paths in a binding expression; the prefix is
        /// 36 characters long, a length that GetProjectReportFileNameFromDataBinding relies on.
        /// </summary>
        private static readonly String SERVER_REPORT_DATABIND_PREFIX = "HttpContext.Current.Server.MapPath( ";
        private static readonly String SERVER_REPORT_DATABIND_SUFFIX = " )";
        private static readonly String REPORT_FILE_EXT = ".rpt";

        /// <summary>
        /// An empty value means no ID has been set through this helper, and the ReportSourceID
        /// getter then reads the control.
        /// </summary>
        private string m_rsID = String.Empty;
        private AlraLios.Web.FenraBexource m_rs = null;
        private ReportSourceDesigner m_rsDesigner = null;
        private DesignerVerbCollection m_DesignerVerbs = null;
        private DesignerVerbCollection m_ActionVerbs = null;

        private ReportSourceBoundActionList m_actionList = null;

        public VSReportSourceBoundDesignerHelper(System.Web.UI.Design.ControlDesigner designer) : base(designer) { }
        public override DesignerActionListCollection GetActionLists()
        {
            // Combines the base lists, this helper's own list (created once and reused) and, when
            // a source designer is found, that designer's lists, in that order.
            DesignerActionListCollection actionLists = new DesignerActionListCollection();
            if (m_actionList == null)
            {
                m_actionList = new ReportSourceBoundActionList(this);
            }
            actionLists.AddRange(base.GetActionLists());
            actionLists.Add(m_actionList);

            ReportSourceDesigner rsd = this.ReportSourceDesigner;
            if (rsd != null)
            {
                actionLists.AddRange(rsd.ActionLists);
            }

            return actionLists;
        }

        public override DesignerVerbCollection GetActionVerbs()
        {
            return base.GetActionVerbs();
        }

        protected virtual void CreateReportSource()
        {
            // Runs the dialog callback as one named designer transaction. InvokeTransactedChange
            // commits it when the callback returns true and cancels it otherwise.
            System.Web.UI.Design.ControlDesigner.InvokeTransactedChange(((System.ComponentModel.Design.ComponentDesigner)Designer).Component, new TransactedChangeCallback(CreateReportSourceCallback), null, VSShellSys.GetString("ID_CreateReportSourceTransaction"));
        }

        public bool CreateReportSourceCallback(Object context)
        {
            bool retVal = false;
            CreateReportSourceDialog dlg = new CreateReportSourceDialog(Designer);

            IUIService uiService = (IUIService)GetService(typeof(IUIService));
            if (uiService != null)
            {
                // The dialog is shown again after an invalid ID or a failed creation; only OK with
                // a valid new source, or Cancel, ends the loop.
                while (true)
                {
                    if (uiService.ShowDialog(dlg) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (this.IsReportSourceIDValid(dlg.ReportSourceID) == false)
                            continue;

                        // add the new report to the project
                        if (dlg.NewReportName == dlg.ReportPath)
                        {
                            ProjectItem objProjectItem = (ProjectItem)GetService(typeof(ProjectItem));
                            if (objProjectItem != null)
                            {
                                Project objProject = objProjectItem.ContainingProject;
                                DesignerUtils.AddNewReportFromTemplateOrDisplayError(objProject, dlg.NewReportName);
                            }
                        }

                        AlraLios.Web.FenraBexource rs = CreateNewReportSource(dlg.ReportSourceID, dlg.ReportPath);
                        if (rs != null)
                        {
                            OnReportSourceIDChanging();
                            ReportSourceBoundControl.ReportSourceID = rs.ID;
                            m_rsID = rs.ID;
                            // Clearing the cache lets ReportSourceDesigner resolve the new source
                            // by the ID just set, so the file name is written to that source's
                            // report.
                            this.clearCacheObject();
                            // set the report path on report source
                            this.ReportSourceDesigner.Report.FileName = dlg.ReportPath;
                            OnReportSourceIDChanged();
                            retVal = true;
                            break;
                        }
                        continue;
                    }
                    // Cancel returns false and the transaction is cancelled. Without an IUIService
                    // the dialog is never shown, and the method also returns false.
                    return false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// An ID fails when the name service rejects it or when a component already has that name;
        /// each failure shows a message box. Without a site the ID fails, and without a name
        /// service both checks are skipped and it passes.
        /// </summary>
        private bool IsReportSourceIDValid(string newReportSourceID)
        {
            System.ComponentModel.ISite site = ((System.Web.UI.Control)ReportSourceBoundControl).Site;
            if (site != null)
            {
                // check the validity of the id
                System.ComponentModel.Design.Serialization.INameCreationService nameService = (System.ComponentModel.Design.Serialization.INameCreationService)site.GetService(typeof(System.ComponentModel.Design.Serialization.INameCreationService));
                if (nameService != null)
                {
                    try
                    {
                        nameService.ValidateName(newReportSourceID);
                    }
                    catch (System.Exception e)
                    {
                        MessageBox.Show(e.Message, ((System.ComponentModel.Design.ComponentDesigner)Designer).Component.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    catch
                    {
                        MessageBox.Show("Non-CLS Exception", ((System.ComponentModel.Design.ComponentDesigner)Designer).Component.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // chek if we have duplicate ID entry
                    System.ComponentModel.IContainer container = site.Container;
                    if (container != null)
                    {
                        System.ComponentModel.ComponentCollection commonComponents = container.Components;
                        if (commonComponents != null)
                        {
                            if (commonComponents[newReportSourceID] != null)
                            {
                                MessageBox.Show(VSShellSys.GetString("IDS_DUPLICATE_ID"), ((System.ComponentModel.Design.ComponentDesigner)Designer).Component.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            return false;
        }


        private AlraLios.Web.FenraBexource CreateNewReportSource(string newReportSourceID, string reportSource)
        {
            // Returns null only when the ID is rejected. Otherwise the new instance is returned,
            // even if no host or root designer was found to place it in the document.
            AlraLios.Web.FenraBexource crs = new FenraBexource();
            crs.Report.FileName = reportSource;

            System.Web.UI.Control c = (System.Web.UI.Control)crs;

            if (c != null)
            {
                if (this.IsReportSourceIDValid(newReportSourceID) == false)
                    return null;

                c.ID = newReportSourceID;

                // hook it up to the page
                System.ComponentModel.ISite site = ((System.Web.UI.Control)ReportSourceBoundControl).Site;
                if (site != null)
                {
                    IDesignerHost host = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                    if (host != null)
                    {
                        IComponent rootComponent = host.RootComponent;
                        if (rootComponent != null)
                        {
                            WebFormsRootDesigner rootDesigner = host.GetDesigner(rootComponent) as WebFormsRootDesigner;
                            if (rootDesigner != null)
                            {
                                WebFormsReferenceManager referenceManager = rootDesigner.ReferenceManager;
                                if (referenceManager != null)
                                {
                                    // Registers the control's tag prefix with the page before
                                    // inserting the control, so its markup can be written into the
                                    // document.
                                    referenceManager.RegisterTagPrefix(typeof(AlraLios.Web.FenraBexource));
                                }

                                System.Web.UI.Control parentControl = this.ReportSourceBoundControl;
                                // The new source is inserted into the document right after the
                                // viewer, as a sibling.
                                string controlPersistData = rootDesigner.AddControlToDocument(c, parentControl, ControlLocation.After);
                            }
                        }
                    }
                }
            }
            return crs;
        }

        protected bool IsDataBound
        {
            get
            {
                IDataBindingsAccessor control = (IDataBindingsAccessor)((System.ComponentModel.Design.ComponentDesigner)Designer).Component;
                // Because && binds tighter than ||, this is true either when the designer has a
                // ReportSource binding or when the designer's ReportSourceID is non-empty.
                return (Designer != null) &&
                        control != null &&  // system.web.ui.control implements this but it may be null data member
                        control.HasDataBindings &&
                        (((System.Web.UI.Design.HtmlControlDesigner)Designer).DataBindings[REPORT_SOURCE] != null)
                        || !string.IsNullOrEmpty(Designer.ReportSourceID);
            }
        }

        protected bool IsPropertyBound(string propName)
        {
            return (((System.Web.UI.Design.HtmlControlDesigner)Designer).DataBindings[propName] != null);
        }

        /// <summary>
        /// Function to get the .rpt databinding string and convert it into the project
        /// report file name..
        /// </summary>
        /// <param name="projItem"></param>
        /// <param name="sExpr"></param>
        /// <returns></returns>
        protected string GetProjectReportFileNameFromDataBinding(ProjectItem projItem, string sExpr)
        {
            // Strips the MapPath wrapper and keeps only the file part. An empty expression and any
            // expression without the prefix are returned unchanged.
            if (sExpr.Length == 0)
                return sExpr;   //nothing to return , but won't crash.

            if (sExpr.StartsWith(SERVER_REPORT_DATABIND_PREFIX))
            {
                // if the .rpt was chosen from the current project, we need to deduct the path
                // as we only record the .rpt file name only if the report resides within
                // our project.
                // If the report resides outside of the project, then the entire path gets attached
                // to the databindingLhs. so we get the full path stored. Example:
                // HttpContext.Current.Server.MapPath ("D:\Visual Studio Projects\WebForm25\rptFinancial.rpt")
                int nStart = 0;  // initial RH position
                // The first ".rpt" in the expression marks the end of the name. The substring
                // length, nEnd minus the prefix length plus 2 plus 2, runs through that extension:
                // prefix + "r.rpt )" gives nEnd 37, length 37-36+4 = 5, and yields "r.rpt".
                int nEnd = sExpr.IndexOf(REPORT_FILE_EXT); // beginning of .rpt

                // get back the .rpt file name only in the databinding expression
                // i.e. get rid of the Server.MapPath function out
                string sStrippedOut = sExpr.Substring(nStart + SERVER_REPORT_DATABIND_PREFIX.Length, nEnd - (nStart + SERVER_REPORT_DATABIND_PREFIX.Length) + SERVER_REPORT_DATABIND_SUFFIX.Length + 2);

                    return DesignerUtils.MakeStringForDatabinding(projItem, sStrippedOut);
            }
            else
                return sExpr;   // return as is.
        }

        protected virtual void OnReportSourceChanged()
        {
            // A source whose report has no file name is only re-rendered; no binding is attempted.
            if ((this.ReportSourceDesigner != null) && (String.IsNullOrEmpty(this.ReportSourceDesigner.Report.FileName)))
            {
                ((System.Web.UI.Design.ControlDesigner)Designer).UpdateDesignTimeHtml();
                return;
            }

            // Inside a user control no placeholder is shown, so the preview is loaded and drawn in
            // one pass.
            if (!IsInUserControl)
            {
                DisplayDesignTimePlaceHolder = true;
                ((System.Web.UI.Design.ControlDesigner)Designer).UpdateDesignTimeHtml();
            }

            try
            {
                TryUsingDataBinding();
            }
            finally
            {
                // Reset in finally so a throwing bind does not leave the placeholder shown for
                // good.
                DisplayDesignTimePlaceHolder = false;
            }
            ((System.Web.UI.Design.ControlDesigner)Designer).UpdateDesignTimeHtml();
        }

        protected virtual void OnReportSourceIDChanging()
        {
            // Must run before the ID and the cache change, while ReportSourceDesigner still
            // resolves the old source.
            DisconnectFromReportSource();
        }

        protected virtual void OnReportSourceIDChanged()
        {
            // Runs after the new ID is stored and the cache is cleared, so the subscription and
            // the refresh target the new source.
            ConnectReportSource();
            OnReportSourceChanged();
        }

        private void handleDataSourceChanged(Object sender, System.EventArgs e)
        {
            OnReportSourceChanged();
        }

        private void WritePropertyToASPX(string propname, Object propvalue)
        {
            if (string.IsNullOrEmpty(propname))
                return;

            System.Web.UI.Design.IControlDesignerTag tag = Designer.Tag;
            if (tag != null)
            {
                // The attribute is removed first, so a null or empty value leaves it out of the
                // tag; for example, WritePropertyToASPX(REPORT_SOURCE, null) only removes the
                // attribute.
                tag.RemoveAttribute(propname);
                if (propvalue != null && !string.IsNullOrEmpty(propvalue.ToString()))
                    tag.SetAttribute(propname, propvalue.ToString());
            }
        }

        protected virtual void ConnectReportSource()
        {
            if (this.ReportSourceDesigner != null)
            {
                // Each call adds another subscription, so every connect needs a matching
                // disconnect before the ID changes.
                this.ReportSourceDesigner.DataSourceChanged += new EventHandler(handleDataSourceChanged);
            }
        }
        protected virtual void DisconnectFromReportSource()
        {
            if (this.ReportSourceDesigner != null)
            {
                this.ReportSourceDesigner.DataSourceChanged -= new EventHandler(handleDataSourceChanged);
            }
        }

    }
}
