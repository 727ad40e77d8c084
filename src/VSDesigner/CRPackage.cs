/*
 * Keeps this package's report controls current in the Visual Studio toolbox. Initialize only
 * subscribes to the toolbox events. When the toolbox is first set up or upgraded, both handlers
 * run ResetDefaults. ResetDefaults calls RemoveOldToolboxItems to clear controls from several
 * earlier assembly builds and from the current build, then adds the current controls to the
 * Reporting tab. Category names come from resource keys through VSShellSys.GetString. The three
 * attribute classes at the end resolve display names, categories and descriptions from resource
 * keys through the same lookup when those values are first read.
 */
using System;
using System.Web;

using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.ComponentModel;

using Microsoft.VisualStudio.Shell;
using EnvDTE;

using System.Resources;
using AlraLios.FenraBex.Design;


namespace AlraLios.VSDesigner
{
    /// <summary>
    /// This is the class that implements the package exposed by this assembly.
    ///
    /// It derives from the Package class of the Managed Package Framework (MPF) and keeps
    /// the report controls of the Visual Studio toolbox up to date.
    /// </summary>
    /// 

    [ComVisible(true),
    Guid("C0CD70A7-1467-4121-809E-952563225CF7")]
    public class CRPackage : Package
    {
        protected static Guid
            sm_guidSApplicationObject = new Guid("0c539790-12e4-11cf-b661-00aa004cd6d8");

        //////////////////////////////////////////////////////////////////////////
        // Member Variables
        //////////////////////////////////////////////////////////////////////////

        //
        // Resource Strings, Tool boxes
        public static string sm_sWebFormsToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_WEBFORMS");
        /// <summary>
        /// Each tab name is looked up once, while the static fields are initialized, so every later
        /// add or remove uses the text GetString returned at that moment.
        /// </summary>
        public static string sm_sWinFormsToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_WINFORMS");
        public static string sm_sComponentsToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_COMPONENTS");
        public static string sm_sFenraBexCategory = VSShellSys.GetString("IDS_TOOLBOX_FENRABEX");
        public static string sm_sReportingCategory = VSShellSys.GetString("IDS_TOOLBOX_REPORTING");
        public static string sm_sMobileWebFormToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_MOBILE_WEBFORMS");

        /// <summary>
        /// No toolbox work happens here; the MPF raises ToolboxInitialized on first setup and
        /// ToolboxUpgraded after an upgrade, and only those events reach ResetDefaults.
        /// </summary>
        protected override void Initialize()
        {
            base.ToolboxInitialized += new EventHandler(OnToolboxInitialized);
            base.ToolboxUpgraded += new EventHandler(OnToolboxUpgraded);
        }

        /// <summary>
        /// Both handlers call ResetDefaults, so a fresh setup and an upgrade leave the toolbox in
        /// the same state.
        /// </summary>
        private void OnToolboxInitialized(Object source, EventArgs e)
        {
            ResetDefaults();
        }
        private void OnToolboxUpgraded(Object source, EventArgs e)
        {
            ResetDefaults();
        }

        /// <summary>
        /// Unsubscribing with a new delegate still works, because delegates compare equal when
        /// their target and method match, so these lines detach the handlers attached in
        /// Initialize.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                base.ToolboxInitialized -= new EventHandler(OnToolboxInitialized);
                base.ToolboxUpgraded -= new EventHandler(OnToolboxUpgraded);
            }
        }

        /// <summary>
        /// Removal runs first because the current build's items are also removed there; the adds
        /// below then put them back once instead of duplicating them. Any exception is swallowed,
        /// so a failure partway through leaves only the items added before it.
        /// </summary>
        private void ResetDefaults()
        {
            //setup default toolbox items
            RemoveOldToolboxItems();
            try
            {
                // If GetService returns null, the first AddToolboxItem throws a
                // NullReferenceException, the catch below absorbs it, and no item is added.
                System.Drawing.Design.IToolboxService tbServ = (System.Drawing.Design.IToolboxService)GetService(typeof(System.Drawing.Design.IToolboxService));

                //Tool Box Item
                tbServ.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixViewer)), sm_sReportingCategory);

                //Tool Box Item
                tbServ.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixPartsViewer)), sm_sReportingCategory);

                //Tool Box Item
                tbServ.AddToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(AlraLios.Windows.Forms.RaltaNixViewer)), sm_sReportingCategory);

                //Tool Box Item
                tbServ.AddToolboxItem(new ReportToolboxItem(), sm_sReportingCategory);

                //Tool Box Item
                Type t = Type.GetType("AlraLios.Web.Mobile.MobileRaltaNixPartsViewer, AlraLios");
                // Type.GetType returns null when the named assembly cannot be resolved, so this
                // viewer is added only when it can be loaded; the other items do not depend on it.
                if (t != null)    //If we find the MobileRaltaNixPartsViewer
                    tbServ.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sReportingCategory);

                //Tool Box Item
                tbServ.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.FenraBexource)), sm_sReportingCategory);
            }

            catch (Exception)
            {
            }
                //Added a catch in case a resource is missing.
            catch
            {
            }
            return;

        } // ResetDefaults

        [global::System.Security.Permissions.ReflectionPermissionAttribute(global::System.Security.Permissions.SecurityAction.Demand, Flags = global::System.Security.Permissions.ReflectionPermissionFlag.NoFlags)]
        public void RemoveOldToolboxItems()
        {
            // Each lookup uses a full assembly name with an exact version. Type.GetType returns
            // null when that build cannot be loaded, so builds that are not installed are skipped
            // without error.
            try
            {
                System.Drawing.Design.IToolboxService tbServ = (System.Drawing.Design.IToolboxService)GetService(typeof(System.Drawing.Design.IToolboxService));

                // Each removal names the category the item is looked for in. The 11.5.3700.0 and
                // 10.2.3600.0 entries use the FenraBex category, and the 10.5.3700.0
                // entries use Reporting. Moving an entry to another category changes which toolbox
                // tab it is removed from.
                Type t = null;

                t = Type.GetType("AlraLios.Web.RaltaNixViewer, AlraLios.Web, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sFenraBexCategory);

                t = Type.GetType("AlraLios.Web.RaltaNixPartsViewer, AlraLios.Web, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sFenraBexCategory);

                t = Type.GetType("AlraLios.Web.FenraBexource, AlraLios.Web, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sFenraBexCategory);
                t = Type.GetType("AlraLios.Windows.Forms.RaltaNixViewer, AlraLios.Windows.Forms, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(t), sm_sFenraBexCategory);

                // The item class is known only by name, so Activator builds it. The as-cast skips
                // a type that does not derive from ToolboxItem. If the type has no public
                // parameterless constructor, CreateInstance throws, and the outer catch ends every
                // removal after this one.
                t = Type.GetType("AlraLios.VSShell.ReportToolboxItem, AlraLios.VSShell, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                {
                    Object o = Activator.CreateInstance(t);
                    System.Drawing.Design.ToolboxItem ti = o as System.Drawing.Design.ToolboxItem;
                    if (ti != null)
                    {
                        tbServ.RemoveToolboxItem(ti, sm_sFenraBexCategory);
                    }
                }

                t = Type.GetType("AlraLios.VSShell.EromReportToolboxItem, AlraLios.VSShell, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                {
                    Object o = Activator.CreateInstance(t);
                    System.Drawing.Design.ToolboxItem ti = o as System.Drawing.Design.ToolboxItem;
                    if (ti != null)
                    {
                        tbServ.RemoveToolboxItem(ti, sm_sFenraBexCategory);
                    }
                }

                // This group removes from the Reporting tab rather than the FenraBex tab, so an
                // item left in another tab by this build stays there.
                t = Type.GetType("AlraLios.Web.RaltaNixViewer, AlraLios.Web, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sReportingCategory);

                t = Type.GetType("AlraLios.Web.RaltaNixPartsViewer, AlraLios.Web, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sReportingCategory);

                t = Type.GetType("AlraLios.Web.FenraBexource, AlraLios.Web, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sReportingCategory);
                t = Type.GetType("AlraLios.Windows.Forms.RaltaNixViewer, AlraLios.Windows.Forms, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(t), sm_sReportingCategory);

                t = Type.GetType("AlraLios.VSShell.ReportToolboxItem, AlraLios.VSShell, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                {
                    Object o = Activator.CreateInstance(t);
                    System.Drawing.Design.ToolboxItem ti = o as System.Drawing.Design.ToolboxItem;
                    if (ti != null)
                    {
                        tbServ.RemoveToolboxItem(ti, sm_sReportingCategory);
                    }
                }


                t = Type.GetType("AlraLios.Web.RaltaNixViewer, AlraLios.Web, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sFenraBexCategory);

                t = Type.GetType("AlraLios.Web.RaltaNixPartsViewer, AlraLios.Web, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sFenraBexCategory);

                t = Type.GetType("AlraLios.Web.FenraBexource, AlraLios.Web, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sFenraBexCategory);
                t = Type.GetType("AlraLios.Windows.Forms.RaltaNixViewer, AlraLios.Windows.Forms, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                    tbServ.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(t), sm_sFenraBexCategory);

                t = Type.GetType("AlraLios.VSShell.ReportToolboxItem, AlraLios.VSShell, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                {
                    Object o = Activator.CreateInstance(t);
                    System.Drawing.Design.ToolboxItem ti = o as System.Drawing.Design.ToolboxItem;
                    if (ti != null)
                    {
                        tbServ.RemoveToolboxItem(ti, sm_sFenraBexCategory);
                    }
                }
                t = Type.GetType("AlraLios.VSShell.EromReportToolboxItem, AlraLios.VSShell, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                if (t != null)
                {
                    Object o = Activator.CreateInstance(t);
                    System.Drawing.Design.ToolboxItem ti = o as System.Drawing.Design.ToolboxItem;
                    if (ti != null)
                    {
                        tbServ.RemoveToolboxItem(ti, sm_sFenraBexCategory);
                    }
                }

                // Tool Box Item
                tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixViewer)), sm_sReportingCategory);
                // The current build's controls are referenced at compile time rather than by name,
                // and they are removed from Reporting so the adds in ResetDefaults replace them
                // instead of duplicating them.
                tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixPartsViewer)), sm_sReportingCategory);
                tbServ.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(AlraLios.Windows.Forms.RaltaNixViewer)), sm_sReportingCategory);
                tbServ.RemoveToolboxItem(new ReportToolboxItem(), sm_sReportingCategory);
                // ResetDefaults never adds EromReportToolboxItem back, so after a reset it no
                // longer appears in Reporting.
                tbServ.RemoveToolboxItem(new EromReportToolboxItem(), sm_sReportingCategory);

                //Tool Box Item
                t = Type.GetType("AlraLios.Web.Mobile.MobileRaltaNixPartsViewer, AlraLios.Web.Mobile, Version=11.0.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
                // This mobile viewer is removed from the mobile web forms tab, while ResetDefaults
                // adds the current one to Reporting. A build other than the one named here is not
                // removed by this lookup.
                if (t != null)
                {    //If we find the MobileRaltaNixPartsViewer
                    tbServ.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(t), sm_sMobileWebFormToolboxCategory);
                }

            }

            catch (Exception)
            {
            }
                //Added a catch in case a resource is missing.
            catch
            {
            }
            return;
        } // RemoveOldToolboxItems   

    } // Package


    ///////////////////////////////////////////////////////////////////////////
    // Attribute that identifies strings that need to be localized
    ///////////////////////////////////////////////////////////////////////////
    [AttributeUsageAttribute(AttributeTargets.All)]
    internal class VSShellSysDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {

        /// <summary>
        /// The constructor argument is a resource key, not display text; the DisplayName getter
        /// swaps it for the looked-up string.
        /// </summary>
        internal VSShellSysDisplayNameAttribute(String displayName)
            : base(displayName)
        {
        }

        /// <summary>
        /// The flag limits the resource lookup to the first successful read. For example, a key "K"
        /// is replaced by GetString("K"), and later reads return that stored text.
        /// </summary>
        bool m_bDisplayNameSet = false;
        public override string DisplayName
        {
            get
            {
                if (!m_bDisplayNameSet)
                {
                    // At this point base.DisplayName still returns the key passed to the
                    // constructor. The flag is set only after the lookup, so if GetString throws,
                    // the next read tries again.
                    base.DisplayNameValue = VSShellSys.GetString(base.DisplayName);
                    m_bDisplayNameSet = true;
                }
                return base.DisplayName;
            }
        }
    }

    ///////////////////////////////////////////////////////////////////////////
    // Attribute that identifies strings that need to be localized
    ///////////////////////////////////////////////////////////////////////////
    [AttributeUsage(AttributeTargets.All)]
    internal class VSShellSysCategoryAttribute : CategoryAttribute
    {
        public VSShellSysCategoryAttribute(string catKey)
            : base(catKey)
        {
        }

        /// <summary>
        /// CategoryAttribute calls this with the key when Category is first read. A null result
        /// leaves the key itself as the category name.
        /// </summary>
        protected override string GetLocalizedString(string key)
        {
            return VSShellSys.GetString(key);
        }
    }

    ///////////////////////////////////////////////////////////////////////////
    // Attribute that identifies strings that need to be localized
    ///////////////////////////////////////////////////////////////////////////
    [AttributeUsageAttribute(AttributeTargets.All)]
    internal class VSShellSysDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        public VSShellSysDescriptionAttribute(String description)
            : base(description)
        {
        }

        /// <summary>
        /// Tracks whether the description key has already been replaced by its resource text.
        /// </summary>
        bool replaced = false;
        public override string Description
        {
            get
            {
                if (!replaced)
                {
                    // The flag is set before the lookup. If GetString throws, later reads do not
                    // retry and return the raw key, unlike the display name attribute above.
                    replaced = true;
                    base.DescriptionValue = VSShellSys.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }
}
