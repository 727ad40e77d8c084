/*
 * Renders a table row where the user types a characters-per-inch count, and reads that count back
 * from the posted form. CreateControlHierarchyFromDataModel builds a label cell and an input cell.
 * The input cell is laid out from the pieces of a localized pattern string, and a validator is
 * attached to the text box, which is kept in a field. PopulateDataModelFromPostData later uses
 * that field's UniqueID to copy the entered text into Value, so it reads nothing until the
 * hierarchy has been built.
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
  /// Provides a UI for the chars/inch setting
  /// </summary>
  [ToolboxItem(false)]
  internal class CharactersOption : BaseControl {

    /// <summary>
    /// Held as a string that starts as "9"; it is shown in the text box and read back from it
    /// without parsing.
    /// </summary>
    private string _characters = DEFAULT_CHARS.ToString();
    private Unit _inputControlWidth = Unit.Pixel(50);

    private string _charsLabelText = null;
    private HorizontalAlign _labelAlignment = HorizontalAlign.Right;
    private TextBox _charsTextBox = null;

    /// <summary>
    /// Shared by the text box and the validator's ControlToValidate, which finds the box by this
    /// ID.
    /// </summary>
    private const string CharsTextBoxID = "CharsTB";

    internal const int DEFAULT_CHARS = 9;

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal CharactersOption(BaseControl ownerControl) :
      base(ownerControl) {
    }

    internal string CharactersLabelText {
      get { 
        return _charsLabelText ?? GetLocalizedString("IDS_CHARACTERS"); 
      } 
      set { _charsLabelText = value; }
    }
    
    internal HorizontalAlign LabelAlignment {
      get { return _labelAlignment; }
      set { _labelAlignment = value; }
    }

    internal string Value {
      get { return _characters; }
      set { _characters = value; }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    protected override bool NeedPostData {
      get { return true; }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData) {
      // When the data model already comes from post data, this returns false without reading the
      // form.
      if (DataModelMode == DataModelMode.PostData) { return false; }

      bool retval = base.PopulateDataModelFromPostData(postData);

      if(_charsTextBox != null) {
        // Value becomes null if the form has no entry under the box's UniqueID.
        Value = postData[_charsTextBox.UniqueID];
      }

      return retval;
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    protected override IList CreateControlHierarchyFromDataModel() {

      IList retVal = base.CreateControlHierarchyFromDataModel();

      TableRow tableRow = new TableRow();
      retVal.Add(tableRow);

      TableCell cell = new TableCell();

      Label label = new Label();
      // The localized text is encoded first, then &nbsp; is appended so it stays an entity and
      // keeps a space before the input cell.
      label.Text = HttpUtility.HtmlEncode(CharactersLabelText) + "&nbsp;";
      cell.HorizontalAlign = _labelAlignment;
      cell.Controls.Add(label);

      tableRow.Cells.Add(cell);

      cell = new TableCell();
      tableRow.Cells.Add(cell);

      // Each piece of the pattern becomes a label, except a piece equal to {0}, which marks where
      // the text box goes; a pattern without {0} creates no new text box.
      IList list = InternalUtils.SplitLocalizedResourceString(GetLocalizedString("IDS_CHARS_PER_INCH"));
      foreach (string item in list) {
        if( item == "{0}" ) {
          _charsTextBox = new TextBox();
          _charsTextBox.ID = CharsTextBoxID;
          _charsTextBox.Width = _inputControlWidth;
          _charsTextBox.Text = Value;
          cell.Controls.Add(_charsTextBox);
        } 
        else {
          label = new Label();
          label.Text = item;
          cell.Controls.Add(label);
        }
      }

      // Set up for integers above 0 with no upper limit; "*" shows beside the box and the
      // localized message gives the detail.
      SpecificRangeValidator validator = new SpecificRangeValidator();
      validator.ControlToValidate = CharsTextBoxID;
      validator.Display = ValidatorDisplay.Dynamic;
      validator.Text = "*" ;
      validator.ErrorMessage = GetLocalizedString("IDS_ERROR_INVALID_CHARS");
      validator.MinimumValue = "0";
      validator.IncludeMinimumValue = false;
      validator.HasMinimumValue = true;
      validator.HasMaximumValue = false;
      validator.Type = ValidationDataType.Integer;
      cell.Controls.Add(validator);

      CascadeProperties(retVal);

      return retVal;
    }

    /// <summary>
    /// Only the child controls are rendered, so this control emits no wrapper tag of its own.
    /// </summary>
    protected override void Render(HtmlTextWriter output) {
      foreach(Control ctl in Controls) {
        ctl.RenderControl(output);
      }
    }


  }
}
