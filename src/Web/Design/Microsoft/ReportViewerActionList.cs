/*
 * Puts six settings of a web report viewer on its design-time smart-tag panel, with no commands.
 * Each property forwards both its read and its write to the VSReportViewerDesignerHelper given to
 * the constructor, so this class keeps no setting state of its own. GetSortedActionItems lists the
 * same six properties by name, and the panel binds to them through those names. The helper
 * therefore holds every value the panel shows or changes.
 */
using System.ComponentModel.Design;
using AlraLios.Web;
using AlraLios.FenraBex.Design;

namespace AlraLios.Web.Design.Microsoft
{
    /// <summary>
    /// ReportViewerActionList provides smarttag user interface actions that can be
    /// invoked from the Visual Studio 2005 designer for RaltaNixViewer.
    /// </summary>
    internal class ReportViewerActionList : DesignerActionList
    {

        #region fields
        /// <summary>
        /// Captions are fetched through VSShellSys.GetString once, when the type is first used;
        /// items whose category strings are equal are grouped together on the panel.
        /// </summary>
        private static readonly string      CATEGORY_APPEARANCE = VSShellSys.GetString("ID_CATEGORY_APPEARANCE");
        private static readonly string      CATEGORY_BEHAVIOR = VSShellSys.GetString("ID_CATEGORY_BEHAVIOR");
        private static readonly string      CATEGORY_TOOLPANELVIEW = VSShellSys.GetString("ID_CATEGORY_TOOLPANELVIEW");

        /// <summary>
        /// Every *_MEMBER_NAME value must match a public property of this class letter for letter,
        /// because the panel binds each item to its property by name; renaming one without the
        /// other breaks that binding.
        /// </summary>
        private static readonly string      ENABLE_TOOLBAR_MEMBER_NAME = "EnableToolbar";
        private static readonly string      ENABLE_TOOLBAR_DISPLAY_NAME = VSShellSys.GetString("ID_ENABLE_TOOLBAR_DISPLAYNAME");
        private static readonly string      ENABLE_TOOLBAR_DESC = VSShellSys.GetString("ID_ENABLE_TOOLBAR_DESCR");

        private static readonly string      TOOLPANELVIEW_MEMBER_NAME = "ToolPanelView";
        private static readonly string      TOOLPANELVIEW_DISPLAY_NAME = VSShellSys.GetString("ID_TOOLPANELVIEW_DISPLAYNAME");
        private static readonly string      TOOLPANELVIEW_DESC = VSShellSys.GetString("ID_TOOLPANELVIEW_DESCR");

        private static readonly string      ENABLE_REPORTVIEW_MEMBER_NAME = "EnableReportView";
        private static readonly string      ENABLE_REPORTVIEW_DISPLAY_NAME = VSShellSys.GetString("ID_ENABLE_REPORTVIEW_DISPLAYNAME");
        private static readonly string      ENABLE_REPORTVIEW_DESC = VSShellSys.GetString("ID_ENABLE_REPORTVIEW_DESCR");

        private static readonly string      ENABLE_LOGON_PROMPT_MEMBER_NAME = "EnableDatabaseLogonPrompt";
        private static readonly string      ENABLE_LOGON_PROMPT_DISPLAY_NAME = VSShellSys.GetString("ID_ENABLE_LOGON_PROMPT_DISPLAYNAME");
        private static readonly string      ENABLE_LOGON_PROMPT_DESC = VSShellSys.GetString("ID_ENABLE_LOGON_PROMPT_DESCR");

        private static readonly string      ENABLE_PARAM_PROMPT_MEMBER_NAME = "EnableParameterPrompt";
        private static readonly string      ENABLE_PARAM_PROMPT_DISPLAY_NAME = VSShellSys.GetString("ID_ENABLE_PARAM_PROMPT_DISPLAYNAME");
        private static readonly string      ENABLE_PARAM_PROMPT_DESC = VSShellSys.GetString("ID_ENABLE_PARAM_PROMPT_DESCR");

        private static readonly string      ENABLE_REUSE_PARAM_VALUE_MEMBER_NAME = "ReuseParameterValuesOnRefresh";
        private static readonly string      ENABLE_REUSE_PARAM_VALUE_DISPLAY_NAME = VSShellSys.GetString("ID_REUSE_PARAM_VALUE_DISPLAYNAME");
        private static readonly string      ENABLE_REUSE_PARAM_VALUE_DESC = VSShellSys.GetString("ID_REUSE_PARAM_VALUE_DESCR");
        #endregion

        #region Private members

        /// <summary>
        /// The target of every setting read and write in this class; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private VSReportViewerDesignerHelper       m_helper = null;

        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// Constructs a ReportViewerActionList object to populate smartags
        /// for RaltaNixViewer within the Visual Studio 2005 designer
        /// </summary>
        /// <param name="helper">the <see cref="VSReportViewerDesignerHelper"/> object
        /// for the RaltaNixViewer</param>
        public ReportViewerActionList(VSReportViewerDesignerHelper helper):base(((System.ComponentModel.Design.ComponentDesigner)helper.Designer).Component)
        {
            // By this point the base constructor has already taken the component from
            // helper.Designer, which must be a ComponentDesigner or the cast throws
            // InvalidCastException.
            m_helper = helper;
        }
        #endregion

        #region Viewer Properties

        /// <summary>
        /// The getter and setter pass straight through to the helper, and the five properties below
        /// follow the same pattern.
        /// </summary>
        public bool EnableToolbar
        {
            get
            {
                return m_helper.EnableToolbar;
            }
            set
            {
                m_helper.EnableToolbar = value;
            }
        }

        public AlraLios.Web.ToolPanelViewType ToolPanelView
        {
            get
            {
                return m_helper.ToolPanelView;
            }
            set
            {
                m_helper.ToolPanelView = value;
            }
        }

        public bool EnableReportView
        {
            get
            {
                return m_helper.EnableReportView;
            }
            set
            {
                m_helper.EnableReportView = value;
            }
        }
        public bool EnableDatabaseLogonPrompt
        {
            get
            {
                return m_helper.EnableDatabaseLogonPrompt;
            }
            set
            {
                m_helper.EnableDatabaseLogonPrompt = value;
            }
        }
        public bool EnableParameterPrompt
        {
            get
            {
                return m_helper.EnableParameterPrompt;
            }
            set
            {
                m_helper.EnableParameterPrompt = value;
            }
        }
        public bool ReuseParameterValuesOnRefresh
        {
            get
            {
                return m_helper.ReuseParameterValuesOnRefresh;
            }
            set
            {
                m_helper.ReuseParameterValuesOnRefresh = value;
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Builds a new collection on each call: the tool panel view first in its own category, the
        /// toolbar and report view under appearance, and the logon prompt, parameter prompt and
        /// parameter reuse settings under behavior.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection    actionList = new DesignerActionItemCollection();
            // The panel reads and writes each item through the property of this class named by its
            // member name, so every change ends up in the helper.
            actionList.Add(new DesignerActionPropertyItem(TOOLPANELVIEW_MEMBER_NAME, TOOLPANELVIEW_DISPLAY_NAME, CATEGORY_TOOLPANELVIEW, TOOLPANELVIEW_DESC));
            actionList.Add(new DesignerActionPropertyItem(ENABLE_TOOLBAR_MEMBER_NAME, ENABLE_TOOLBAR_DISPLAY_NAME, CATEGORY_APPEARANCE, ENABLE_TOOLBAR_DESC));
            actionList.Add(new DesignerActionPropertyItem(ENABLE_REPORTVIEW_MEMBER_NAME, ENABLE_REPORTVIEW_DISPLAY_NAME, CATEGORY_APPEARANCE, ENABLE_REPORTVIEW_DESC));
            actionList.Add(new DesignerActionPropertyItem(ENABLE_LOGON_PROMPT_MEMBER_NAME, ENABLE_LOGON_PROMPT_DISPLAY_NAME, CATEGORY_BEHAVIOR, ENABLE_LOGON_PROMPT_DESC));
            actionList.Add(new DesignerActionPropertyItem(ENABLE_PARAM_PROMPT_MEMBER_NAME, ENABLE_PARAM_PROMPT_DISPLAY_NAME, CATEGORY_BEHAVIOR, ENABLE_PARAM_PROMPT_DESC));
            // The order of these Add calls sets the order of the items within each category on the
            // panel.
            actionList.Add(new DesignerActionPropertyItem(ENABLE_REUSE_PARAM_VALUE_MEMBER_NAME, ENABLE_REUSE_PARAM_VALUE_DISPLAY_NAME, CATEGORY_BEHAVIOR, ENABLE_REUSE_PARAM_VALUE_DESC));

            return actionList;
        }
        #endregion

    }
}
