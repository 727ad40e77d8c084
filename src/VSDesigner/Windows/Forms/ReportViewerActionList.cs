/*
 * Builds the design-time smart-tag panel for a Windows Forms report viewer from the designer
 * passed to the constructor. The panel offers up to four report-source commands and three viewer
 * settings. The settings read straight from the designer's viewer and write back by property name
 * through SetViewerProperty. Every command except EditReport hands off to the designer's handler
 * and then asks the action UI service to refresh, so the item list is rebuilt and the commands
 * that need a report source appear or vanish.
 */
using System;
using System.ComponentModel.Design;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using AlraLios.VSDesigner;
using AlraLios.Windows.Forms;
using AlraLios.Shared;
using AlraLios.FenraBex.Design;


namespace AlraLios.VSDesigner.Windows.Forms
{
    class ReportViewerActionList : DesignerActionList
    {
        /// <summary>
        /// Captions are fetched through VSShellSys.GetString once, when the type is first used; the
        /// panel groups items whose category strings are equal.
        /// </summary>
        private static readonly string      CATEGORY_APPEARANCE = VSShellSys.GetString("ID_CATEGORY_APPEARANCE");
        private static readonly string      CATEGORY_BEHAVIOR = VSShellSys.GetString("ID_CATEGORY_BEHAVIOR");
        private static readonly string      CATEGORY_TOOLPANELVIEW = VSShellSys.GetString("ID_CATEGORY_TOOLPANELVIEW");

        /// <summary>
        /// Each *_MEMBER_NAME value must spell a public property of this class exactly, because the
        /// panel binds its item to that property by name; SetViewerProperty also looks the same
        /// name up on the viewer type.
        /// </summary>
        private static readonly string      ENABLE_TOOLBAR_MEMBER_NAME = "DisplayToolbar";
        private static readonly string      ENABLE_TOOLBAR_DISPLAY_NAME = VSShellSys.GetString("ID_DISPLAY_TOOLBAR_DISPLAYNAME");
        private static readonly string      ENABLE_TOOLBAR_DESC = VSShellSys.GetString("ID_DISPLAY_TOOLBAR_DESCR");

        private static readonly string      TOOLPANELVIEW_MEMBER_NAME = "ToolPanelView";
        private static readonly string      TOOLPANELVIEW_DISPLAY_NAME = VSShellSys.GetString("ID_TOOLPANELVIEW_DISPLAYNAME");
        private static readonly string      TOOLPANELVIEW_DESC = VSShellSys.GetString("ID_TOOLPANELVIEW_DESCR");

        private static readonly string      ENABLE_STATUSBAR_MEMBER_NAME = "DisplayStatusBar";
        private static readonly string      ENABLE_STATUSBAR_DISPLAY_NAME = VSShellSys.GetString("ID_DISPLAY_STATUSBAR_DISPLAYNAME");
        private static readonly string      ENABLE_STATUSBAR_DESC = VSShellSys.GetString("ID_DISPLAY_STATUSBAR_DESCR");

        /// <summary>
        /// CREATE_REPORT_CATEGORY is both a panel category and the member name bound to the
        /// CreateReport method, so renaming the method breaks that item.
        /// </summary>
        const string                        CREATE_REPORT_CATEGORY = "CreateReport";
        const string                        CONFIGURE_REPORT_CATEGORY = "ConfigureReport";

        private ReportViewerDesigner        m_Designer = null;
        private DesignerActionUIService     designerActionUISvc = null;

        public ReportViewerActionList(ReportViewerDesigner designer):base(designer.Component)
        {
            m_Designer = designer;
            // Resolved once through the component's site; three of the command methods use it to
            // refresh the panel after they run.
            designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
        }

        #region Viewer Properties

        /// <summary>
        /// Reads come straight from the viewer; writes go through SetViewerProperty by name, and
        /// the two properties below follow the same pattern.
        /// </summary>
        public bool DisplayToolbar
        {
            get
            {
                return m_Designer.Viewer.DisplayToolbar;
            }
            set
            {
                SetViewerProperty(ENABLE_TOOLBAR_MEMBER_NAME, value);
            }
        }
        public AlraLios.Windows.Forms.ToolPanelViewType ToolPanelView
        {
            get
            {
                return m_Designer.Viewer.ToolPanelView;
            }
            set
            {
                SetViewerProperty(TOOLPANELVIEW_MEMBER_NAME, value);
            }
        }
        public bool DisplayStatusBar
        {
            get
            {
                return m_Designer.Viewer.DisplayStatusBar;
            }
            set
            {
                SetViewerProperty(ENABLE_STATUSBAR_MEMBER_NAME, value);
            }
        }

        #endregion

        #region private methods
        /// <summary>
        /// The property is looked up on the RaltaNixViewer type; if the name is not found the
        /// value is silently dropped.
        /// </summary>
        private void SetViewerProperty(string PropertyName, object Value)
        {
            PropertyDescriptorCollection     propDescs;

            // Descriptors come from the RaltaNixViewer type, not the instance, and are then
            // applied to m_Designer.Viewer; writing through a PropertyDescriptor on a sited
            // component raises the host's component-change notifications, which a plain assignment
            // would not.
            propDescs = TypeDescriptor.GetProperties(typeof(RaltaNixViewer));

            if (propDescs != null)
            {
                PropertyDescriptor propDesc;

                // The true argument makes the match case-insensitive, so "displaytoolbar" would
                // still find DisplayToolbar.
                propDesc = propDescs.Find(PropertyName, true);
                if(propDesc != null)
                {
                    propDesc.SetValue(m_Designer.Viewer, Value);
                }
            }
        }

        public void CreateReport()
        {
            m_Designer.OnCreateReportSource(null, EventArgs.Empty);
            // The refresh makes the panel call GetSortedActionItems again, so Clear and Edit show
            // up once a report source exists.
            designerActionUISvc.Refresh(Component);
        }

        public void BrowseReport()
        {
            m_Designer.OnBrowseReportSource(null, EventArgs.Empty);
            designerActionUISvc.Refresh(Component);
        }

        public void EditReport()
        {
            m_Designer.OnEditReportSource(null, EventArgs.Empty);
        }

        public void ClearReport()
        {
            m_Designer.OnClearReportSource(null, EventArgs.Empty);
            // After clearing, the refresh drops the Clear and Edit items once ReportSource reads
            // null.
            designerActionUISvc.Refresh(Component);
        }
        #endregion

        #region properties
        /// <summary>
        /// Yields null when either the designer or its viewer is missing, so GetSortedActionItems
        /// can test it without its own null checks.
        /// </summary>
        private object ReportSource
        {
            get
            {
                if (m_Designer != null &&
                    m_Designer.Viewer != null)
                    return m_Designer.Viewer.ReportSource;

                return null;
            }
        }
        #endregion

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection    actionList = new DesignerActionItemCollection();

            // projLang stays Unknown when the component or its site is null, and that value then
            // decides whether the create command is offered.
            EnumProjLang projLang = EnumProjLang.Unknown;
            if (m_Designer.Component != null && m_Designer.Component.Site != null)
                projLang = DesignerUtils.GetCurrentProjLang(m_Designer.Component.Site);
            if (DesignerUtils.CanCreateStronglyTypedReports(projLang))
            {
                actionList.Add(new DesignerActionMethodItem(this, CREATE_REPORT_CATEGORY, VSShellSys.GetString("IDS_TASK_CREATE_REPORTSOURCE_TEXT"),
                    CREATE_REPORT_CATEGORY, VSShellSys.GetString("IDS_TASK_CREATE_REPORTSOURCE_DESCRIPTION")));
            }
            actionList.Add(new DesignerActionMethodItem(this, "BrowseReport", VSShellSys.GetString("IDS_TASK_BROWSE_REPORTSOURCE_TEXT"),
                CONFIGURE_REPORT_CATEGORY, VSShellSys.GetString("IDS_TASK_BROWSE_REPORTSOURCE_DESCRIPTION")));
            // Clear and Edit are listed only while the viewer has a report source; Edit sits in
            // the create category beside CreateReport, while Clear shares the configure category
            // with Browse.
            if (ReportSource != null)
            {
                actionList.Add(new DesignerActionMethodItem(this, "ClearReport", VSShellSys.GetString("IDS_TASK_CLEAR_REPORTSOURCE_TEXT"),
                    CONFIGURE_REPORT_CATEGORY, VSShellSys.GetString("IDS_TASK_CLEAR_REPORTSOURCE_DESCRIPTION")));
            }
            if (ReportSource != null)
            {
                actionList.Add(new DesignerActionMethodItem(this, "EditReport", VSShellSys.GetString("IDS_TASK_EDIT_REPORTSOURCE_TEXT"),
                    CREATE_REPORT_CATEGORY, VSShellSys.GetString("IDS_TASK_EDIT_REPORTSOURCE_DESCRIPTION")));
            }

            // The three settings come after the commands: the tool panel view gets a category of
            // its own, and the toolbar and status bar share the appearance category.
            actionList.Add(new DesignerActionPropertyItem(TOOLPANELVIEW_MEMBER_NAME, TOOLPANELVIEW_DISPLAY_NAME, CATEGORY_TOOLPANELVIEW,
                TOOLPANELVIEW_DESC));
            actionList.Add(new DesignerActionPropertyItem(ENABLE_TOOLBAR_MEMBER_NAME, ENABLE_TOOLBAR_DISPLAY_NAME, CATEGORY_APPEARANCE,
                ENABLE_TOOLBAR_DESC));
            actionList.Add(new DesignerActionPropertyItem(ENABLE_STATUSBAR_MEMBER_NAME, ENABLE_STATUSBAR_DISPLAY_NAME, CATEGORY_APPEARANCE,
                ENABLE_STATUSBAR_DESC));
            return actionList;
        }
    }
}
