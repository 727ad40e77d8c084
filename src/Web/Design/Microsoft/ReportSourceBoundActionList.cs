/*
 * Supplies the smart tag for a control bound to a report source. It shows a single ReportSourceID
 * property, which reads and writes through the helper and is edited through
 * ReportSourceIDConverter. An unset ID is shown with the localised "none" text.
 */
#region Using Directives
using AlraLios.VSDesigner.Util;
using EnvDTE;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AlraLios.VSDesigner;
using AlraLios.Web;
using AlraLios.FenraBex.Design;
#endregion

namespace AlraLios.Web.Design.Microsoft
{
  // Smart tag property that binds a control to a report source on the page.
  internal class ReportSourceBoundActionList : DesignerActionList
  {
		#region Private Fields
    #region Private Static Readonly String Fields
    private static readonly string CATEGORY_DATA = VSShellSys.GetString("ID_CATEGORY_DATA");

    private static readonly string CONNECT_REPORT_DATA_SRC_MEMBER_NAME = "ConnectToReport";
    private static readonly string CONNECT_REPORT_DATA_SRC_DISPLAY_NAME = "Connect to Report Source...";
    private static readonly string CONNECT_REPORT_DATA_SRC_DESC = "Connect to an exisiting ReportSource or create a new one";

    /// <summary>
    /// This must match the ReportSourceID property name, because DesignerActionPropertyItem finds
    /// the property by its name.
    /// </summary>
    private static readonly string REPORT_SOURCE_ID_MEMBER_NAME = "ReportSourceID";
    private static readonly string REPORT_SOURCE_ID_DISPLAY_NAME = VSShellSys.GetString( "ID_REPORT_SOURCE_ID_DISPLAYNAME" );
    private static readonly string REPORT_SOURCE_ID_DESC = VSShellSys.GetString( "ID_REPORT_SOURCE_ID_DESCR" );
    private static readonly string REPORT_SOURCE_ID_NONE = VSShellSys.GetString( "ID_NONE" );
    #endregion
    #region Private Non-const non-string Fields
    private VSReportSourceBoundDesignerHelper m_helper = null;
    #endregion
		#endregion

    #region Construction
    /// <summary>
    /// The action list is tied to the component of the helper's designer, which must be a
    /// ComponentDesigner or the cast throws.
    /// </summary>
    public ReportSourceBoundActionList(VSReportSourceBoundDesignerHelper helper)
      : base(((System.ComponentModel.Design.ComponentDesigner)helper.Designer).Component)
    {
      m_helper = helper;
    }
    #endregion

    #region Public Properties
    [ TypeConverter( typeof( ReportSourceIDConverter ) ) ]
    public string ReportSourceID
    {
      get 
      { 
        // A null or empty ID is shown as the localised "none" text instead of a blank.
        if ( string.IsNullOrEmpty( m_helper.ReportSourceID ) )
          return REPORT_SOURCE_ID_NONE;
        else
          return m_helper.ReportSourceID; 
      }
      set
      {
        // The value is passed to the helper unchanged.
        m_helper.ReportSourceID = value;
      }
    }
    #endregion

    #region Public Methods
    public override DesignerActionItemCollection GetSortedActionItems()
    {
      DesignerActionItemCollection items = new DesignerActionItemCollection();
      // Only the ReportSourceID property is added to the panel.
      items.Add( new DesignerActionPropertyItem( REPORT_SOURCE_ID_MEMBER_NAME, REPORT_SOURCE_ID_DISPLAY_NAME, ReportSourceBoundActionList.CATEGORY_DATA, REPORT_SOURCE_ID_DESC ) );
      return items;
    }
    #endregion
  }
}
