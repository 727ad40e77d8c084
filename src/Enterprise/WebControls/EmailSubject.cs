/*
 * Renders one table row for editing an email subject. The row has a label cell and a cell holding
 * a single-line text box followed by a drop-down of placeholders from the owning Destination's
 * PlaceholderData. Keeping the text box in a field lets PopulateDataModelFromPostData read the
 * posted subject by its UniqueID once the hierarchy exists. The drop-down's onChange is set at
 * PreRender to pass the text box's client id to the page script addProperty.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls {
  /// <summary>
  /// Provides a UI for the email subject
  /// </summary>
  [ToolboxItem(false)]
  internal class EmailSubject : BaseControl {

    private TextBox _subjectTextBox = null;
    private DropDownList _addDropDownList = null;
    private Unit _inputControlWidth = Unit.Pixel(200);
    private string _subject = string.Empty;
    private string _subjectLabelText = null;
    private HorizontalAlign _labelAlignment = HorizontalAlign.Right;


    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal EmailSubject(BaseControl ownerControl) :
      base(ownerControl) {
    }

    internal string Subject {
      get { return _subject; }
      set { _subject = value; }
    }

    internal string SubjectLabelText {
      get { 
        return _subjectLabelText ?? GetLocalizedString("IDS_SUBJECT"); 
      } 
      set { _subjectLabelText = value; }
    }

    internal HorizontalAlign LabelAlignment {
      get { return _labelAlignment; }
      set { _labelAlignment = value; }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    protected override bool NeedPostData {
      get { return true; }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData) {
      if (DataModelMode == DataModelMode.PostData) { return false; }

      bool retval = base.PopulateDataModelFromPostData(postData);

      if (_subjectTextBox != null) {
        Subject = postData[_subjectTextBox.UniqueID];

        // A post without the box's entry leaves Subject empty rather than null.
        if (Subject == null) {
          Subject = string.Empty;
        }
      }

      return retval;
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    protected override IList CreateControlHierarchyFromDataModel() {

      IList retVal = base.CreateControlHierarchyFromDataModel();

      TableRow tableRow = new TableRow();
      retVal.Add(tableRow);

      TableCell cell = new TableCell();
      cell.HorizontalAlign = _labelAlignment;
      tableRow.Cells.Add(cell);

      Label label = new Label();
      // Encoded so the localized text shows literally; unlike the message label, no &nbsp; follows
      // it.
      label.Text = HttpUtility.HtmlEncode(SubjectLabelText);
      cell.Controls.Add(label);

      cell = new TableCell();
      tableRow.Cells.Add(cell);

      _subjectTextBox = new TextBox();
      // The right margin separates the text box from the drop-down that shares its cell.
      _subjectTextBox.Style.Add("margin-right", "2px");
      _subjectTextBox.Width = _inputControlWidth;
      _subjectTextBox.Text = Subject;
      _subjectTextBox.ID = "subjectTextBox";
      cell.Controls.Add(_subjectTextBox);

      _addDropDownList = new DropDownList();
      // The owner must be a Destination or this cast throws; unlike the message body, no viewer
      // URL entry is appended.
      NameValueCollection col = ((Destination)OwnerControl).PlaceholderData;

      foreach (string key in col.AllKeys) {
        _addDropDownList.Items.Add(new ListItem(key, col.Get(key)));
      }

      _addDropDownList.PreRender += new EventHandler(AddDropDownList_OnPreRender);
      cell.Controls.Add(_addDropDownList);

      CascadeProperties(retVal);
      return retVal;
    }

    protected override void Render(HtmlTextWriter output) {
      foreach(Control ctl in Controls) {
        ctl.RenderControl(output);
      }
    }

    private void AddDropDownList_OnPreRender(object source, EventArgs e) {
      // Set at PreRender, when the text box is in the page's control tree and its ClientID
      // includes its naming containers.
      _addDropDownList.Attributes.Add("onChange", "addProperty(this, '" + _subjectTextBox.ClientID + "')");
    }

  }
}
