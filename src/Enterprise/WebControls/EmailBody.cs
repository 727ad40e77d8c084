/*
 * Renders two table rows for editing an email message body. The first holds a label beside a
 * six-row multi-line text box. The second holds a drop-down of placeholders, taken from the owning
 * Destination's PlaceholderData plus one viewer URL entry. The text box is kept in a field so
 * PopulateDataModelFromPostData can read the posted text by its UniqueID. At PreRender the
 * drop-down is wired to call the page script addProperty with the text box's client id.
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
  /// Provides a UI for the email message body
  /// </summary>
  [ToolboxItem(false)]
  internal class EmailBody : BaseControl {

    private TextBox _msgTextBox = null;
    private DropDownList _addDropDownList = null;
    private Unit _inputControlWidth = Unit.Pixel(400);
    private string _message = string.Empty;
    private string _messageLabelText = null;
    private HorizontalAlign _labelAlignment = HorizontalAlign.Right;


    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal EmailBody(BaseControl ownerControl) :
      base(ownerControl) {
    }

    internal string Message {
      get { return _message; }
      set { _message = value; }
    }

    internal string MessageLabelText {
      get { 
        return _messageLabelText ?? GetLocalizedString("IDS_MESSAGE"); 
      } 
      set { _messageLabelText = value; }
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
      // When the data model already comes from post data, this returns false without touching
      // Message.
      if (DataModelMode == DataModelMode.PostData) { return false; }

      bool retval = base.PopulateDataModelFromPostData(postData);

      if (_msgTextBox != null) {
        Message = postData[_msgTextBox.UniqueID];

        // A missing form entry is stored as an empty string, so Message is not left null after a
        // post.
        if (Message == null) {
          Message = string.Empty;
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
      // The top padding and top alignment keep the label level with the first line of the tall
      // text box.
      cell.Style.Add("padding-top", "4px");
      tableRow.Cells.Add(cell);

      Label label = new Label();
      label.Text = HttpUtility.HtmlEncode(MessageLabelText) + "&nbsp;";
      cell.HorizontalAlign = _labelAlignment;
      cell.VerticalAlign = VerticalAlign.Top;

      cell.Controls.Add(label);

      cell = new TableCell();
      tableRow.Cells.Add(cell);

      _msgTextBox = new TextBox();
      _msgTextBox.TextMode = TextBoxMode.MultiLine;
      _msgTextBox.Rows = 6;
      _msgTextBox.Width = _inputControlWidth;
      _msgTextBox.Text = Message;
      _msgTextBox.ID = "msgTextBox";
      cell.Controls.Add(_msgTextBox);

      TableRow tr = new TableRow();
      retVal.Add(tr);
      // An empty first cell keeps the drop-down in the same column as the text box above it.
      tr.Cells.Add(new TableCell());

      cell = new TableCell();
      tr.Cells.Add(cell);
      cell.HorizontalAlign = HorizontalAlign.Right;

      _addDropDownList = new DropDownList();
      // The owner must be a Destination; any other owner makes this cast throw
      // InvalidCastException.
      NameValueCollection col = ((Destination)OwnerControl).PlaceholderData;

      foreach (string key in col.AllKeys) {
        // Each key becomes the item text and its value the item value; a key with several values,
        // such as "a" and "b", gets "a,b" from NameValueCollection.Get.
        _addDropDownList.Items.Add(new ListItem(key, col.Get(key)));
      }
      // Added after the owner's entries, so it is always the last item in the list.
      _addDropDownList.Items.Add(new ListItem(GetLocalizedString("IDS_PLACEHOLDER_SI_VIEWER_URL"), "%SI_VIEWER_URL%"));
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
      // Runs at PreRender, when the text box sits in the page's control tree, so ClientID reflects
      // its naming containers.
      _addDropDownList.Attributes.Add("onChange", "addProperty(this, '"+_msgTextBox.ClientID+"')");
    }

  }
}
