/*
 * Supplies the smart tag entries for a report source designer: Configure is always offered, and
 * Edit only when the source's report has a file name. Both entries call the matching designer
 * methods.
 */
#region Usings
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EnvDTE;
using AlraLios.VSDesigner;
using AlraLios.FenraBex.Design;
#endregion 

namespace AlraLios.Web.Design.Microsoft
{
  /// <summary>
  /// Report Source shortcut smart tags to configure the report source or edit its report.
  /// </summary>
  internal class ReportSourceActionList : DesignerActionList
  {
		#region Private Data Fields
    #region Private Constant Static String Fields
    private static readonly string CATEGORY_DATA = VSShellSys.GetString("ID_CATEGORY_DATA");

    /// <summary>
    /// These member names must match the public method names Configure and Edit, because
    /// DesignerActionMethodItem finds the method by its name.
    /// </summary>
    private static readonly string CONFIGURE_REPORT_SRC_MEMBER_NAME = "Configure";
    private static readonly string CONFIGURE_REPORT_SRC_DISPLAY_NAME = VSShellSys.GetString("ID_REPORT_SOURCE_DISPLAYNAME");
    private static readonly string CONFIGURE_REPORT_SRC_DESC = VSShellSys.GetString("ID_REPORT_SOURCE_DESCR");
    private static readonly string EDIT_REPORT_SRC_MEMBER_NAME = "Edit";
    private static readonly string EDIT_REPORT_SRC_DISPLAY_NAME = VSShellSys.GetString("ID_EDIT_REPORT_DISPLAYNAME");
    private static readonly string EDIT_REPORT_SRC_DESC = VSShellSys.GetString("ID_EDIT_REPORT_DESCR");
    #endregion
    #region Private Non-const non-string Fields
    private ReportSourceDesigner m_designer = null;
    #endregion
		#endregion

    #region Construction
    public ReportSourceActionList(ReportSourceDesigner designer)
      : base( designer.Component )
    {
      this.m_designer = designer;
    }
    #endregion
    
    #region Public Methods
    public virtual void Configure()
    {
      if ( m_designer != null )
        m_designer.Configure();
    }

    public virtual void Edit()
    {
      if ( m_designer != null )
        m_designer.Edit();
    }

    public override DesignerActionItemCollection GetSortedActionItems()
    {
      DesignerActionItemCollection items = new DesignerActionItemCollection();
      // The final true also offers the item as a designer verb.
      items.Add(new DesignerActionMethodItem(this, CONFIGURE_REPORT_SRC_MEMBER_NAME, CONFIGURE_REPORT_SRC_DISPLAY_NAME, CATEGORY_DATA, CONFIGURE_REPORT_SRC_DESC, true));

      // Only add the Edit report smart tag if a report is set.
      AlraLios.Web.Report report = m_designer.ReportSource.Report;
      // Edit is offered only when the report is non-null and its FileName is non-empty. The list
      // is built anew on each call, so it follows the current state.
      if (report != null && string.IsNullOrEmpty(report.FileName) == false)
        items.Add(new DesignerActionMethodItem(this, EDIT_REPORT_SRC_MEMBER_NAME, EDIT_REPORT_SRC_DISPLAY_NAME, CATEGORY_DATA, EDIT_REPORT_SRC_DESC, true));
      return items;
    }
    #endregion
  }
}
