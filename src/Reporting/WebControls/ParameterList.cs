/*
 * A web control that lets a user build up values for each report parameter field and then submit
 * them. The fields live in _parameterFields. View state carries them across post backs as object
 * arrays, with values written as invariant-culture text, and CreateChildControls rebuilds one
 * group of rows per field, with IDs suffixed by the field's index. The Add and Remove handlers
 * find their field by the index in the button's CommandArgument, change its current values, and
 * mark the children stale so the list is rebuilt before rendering. Parse turns text into values
 * both for view state and for typed input, each with its own culture.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise.WebControls;
using AlraLios.Enterprise.WebControls.Utils;
using AlraLios.Shared;

namespace AlraLios.Reporting.WebControls
{
    /// <summary>
    /// Lists a report's parameter fields, each with a box for a value, an Add button, the list of its
    /// current values and a Remove button; the Submit button raises ParameterSubmit. The fields and
    /// their current values are kept in view state between post backs.
    /// </summary>
    [ToolboxItem(false)]
    public class ParameterList : WebControl, INamingContainer
    {
        /// <summary>
        /// Never null: the setter and LoadViewState both put a collection here, so the loops need
        /// no null check.
        /// </summary>
        private ParameterFields _parameterFields = new ParameterFields();

        public ParameterList() : base(HtmlTextWriterTag.Div)
        {
            SubmitVisible = true;
        }

        #region Properties
        /// <summary>
        /// EffectiveCulture governs how typed values are read and how listed values are shown,
        /// while EffectiveUICulture picks the language of the invalid-value message.
        /// </summary>
        [Browsable(false)]
        public CultureInfo EffectiveUICulture { get; set; }

        [Browsable(false)]
        public CultureInfo EffectiveCulture { get; set; }

        public HorizontalAlign LabelAlignment { get; set; }

        public bool ShowHeader { get; set; }

        public string ValueLabelText { get; set; }

        public string ParametersLabelText { get; set; }

        public AlraLios.Enterprise.WebControls.ButtonType AddButtonType { get; set; }

        public string AddText { get; set; }

        public string AddButtonImageURL { get; set; }

        public AlraLios.Enterprise.WebControls.ButtonType RemoveButtonType { get; set; }

        public string RemoveText { get; set; }

        public string RemoveButtonImageURL { get; set; }

        public AlraLios.Enterprise.WebControls.ButtonType SubmitButtonType { get; set; }

        public string SubmitText { get; set; }

        public bool SubmitVisible { get; set; }

        public string SubmitButtonImageURL { get; set; }

        public HorizontalAlign SubmitButtonAlignment { get; set; }

        public string InlineStyle { get; set; }

        public string InputInlineStyle { get; set; }

        public string LabelInlineStyle { get; set; }

        /// <summary>The parameter fields shown, with the current values the user has set.</summary>
        [Browsable(false)]
        public ParameterFields ParameterFieldInfo
        {
            get { return _parameterFields; }
            set
            {
                _parameterFields = value ?? new ParameterFields();
                // Marking the children stale makes ASP.NET run CreateChildControls again, so the
                // rows match the new fields.
                ChildControlsCreated = false;
            }
        }

        private CultureInfo Culture
        {
            // Falls back to the thread's current culture when none is set; under a culture with a
            // decimal comma, "1,5" then reads as 1.5.
            get { return EffectiveCulture ?? CultureInfo.CurrentCulture; }
        }
        #endregion

        public event EventHandler ParameterSubmit;

        #region State
        /// <summary>
        /// Only discrete, non-null values are kept, so range values and nulls are dropped from view
        /// state. Each field becomes a six-item array that LoadViewState reads back by position, so
        /// both orders must stay the same.
        /// </summary>
        protected override object SaveViewState()
        {
            // per field: name, prompt, report name, value kind, multiple values allowed, current values as text
            ArrayList fields = new ArrayList();
            foreach (ParameterField field in _parameterFields)
            {
                ArrayList values = new ArrayList();
                foreach (ParameterValue value in field.CurrentValues)
                {
                    ParameterDiscreteValue discrete = value as ParameterDiscreteValue;
                    if (discrete != null && discrete.Value != null)
                        values.Add(ValueToText(discrete.Value));
                }
                // The kind is stored as its int and the values as a string array, so the saved
                // state holds only strings, bools and ints.
                fields.Add(new object[] { field.ParameterFieldName, field.PromptText, field.ReportName,
                    (int)field.ParameterValueKind, field.EnableAllowMultipleValue, (string[])values.ToArray(typeof(string)) });
            }
            return new Pair(base.SaveViewState(), fields);
        }

        protected override void LoadViewState(object savedState)
        {
            // savedState must be the Pair built by SaveViewState; any other shape throws
            // InvalidCastException.
            Pair state = (Pair)savedState;
            base.LoadViewState(state.First);
            ParameterFields fields = new ParameterFields();
            foreach (object[] saved in (ArrayList)state.Second)
            {
                ParameterField field = new ParameterField();
                field.ParameterFieldName = (string)saved[0];
                field.PromptText = (string)saved[1];
                field.ReportName = (string)saved[2];
                // The kind is restored before the values because TextToValue needs it to choose
                // the type; for a number field the text "1.5" comes back as the double 1.5.
                field.ParameterValueKind = (ParameterValueKind)(int)saved[3];
                field.EnableAllowMultipleValue = (bool)saved[4];
                foreach (string text in (string[])saved[5])
                    field.CurrentValues.Add(Discrete(TextToValue(text, field.ParameterValueKind)));
                fields.Add(field);
            }
            _parameterFields = fields;
        }

        /// <summary>
        /// Every value this control adds or restores is wrapped this way, as a single discrete
        /// value.
        /// </summary>
        private static ParameterDiscreteValue Discrete(object value)
        {
            ParameterDiscreteValue discrete = new ParameterDiscreteValue();
            discrete.Value = value;
            return discrete;
        }

        /// <summary>View state keeps values in the invariant culture.</summary>
        private static string ValueToText(object value)
        {
            // The round-trip "o" format keeps the full precision and the DateTimeKind, which
            // Parse's RoundtripKind style restores.
            return value is DateTime ? ((DateTime)value).ToString("o", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object TextToValue(string text, ParameterValueKind kind)
        {
            // Always uses the invariant culture, to match ValueToText; typed input goes through
            // Parse with the display culture instead.
            return Parse(text, kind, CultureInfo.InvariantCulture);
        }

        /// <summary>A value of the field's kind from text: numbers as double, dates and times as DateTime.</summary>
        private static object Parse(string text, ParameterValueKind kind, CultureInfo culture)
        {
            // Text that the kind can't read throws FormatException; AddButton_Click catches it for
            // typed input.
            switch (kind)
            {
                case ParameterValueKind.NumberParameter:
                case ParameterValueKind.CurrencyParameter:
                    // NumberStyles.Number accepts a sign, group separators and a decimal point,
                    // but no currency symbol, so under the invariant culture "1,234.5" gives
                    // 1234.5.
                    return double.Parse(text, NumberStyles.Number, culture);
                case ParameterValueKind.BooleanParameter:
                    // bool.Parse ignores the culture and accepts "True" or "False" in any letter
                    // case, with surrounding spaces.
                    return bool.Parse(text);
                case ParameterValueKind.DateParameter:
                case ParameterValueKind.DateTimeParameter:
                case ParameterValueKind.TimeParameter:
                    return DateTime.Parse(text, culture, DateTimeStyles.RoundtripKind);
                default:
                    // String fields and any other kind keep the text itself as the value.
                    return text;
            }
        }
        #endregion

        #region Hierarchy
        protected override void CreateChildControls()
        {
            Controls.Clear();
            Table table = new Table();
            Controls.Add(table);

            // The header is a label-only row, and its input cell stays empty.
            if (ShowHeader)
                AddRow(table, ParametersLabelText);

            for (int i = 0; i < _parameterFields.Count; i++)
            {
                ParameterField field = (ParameterField)_parameterFields[i];
                // The field name is used when no prompt is set, so every field gets a label.
                string prompt = string.IsNullOrEmpty(field.PromptText) ? field.ParameterFieldName : field.PromptText;
                AddRow(table, prompt);

                TableCell valueCell = AddRow(table, ValueLabelText);
                TextBox valueBox = new TextBox();
                valueBox.ID = "Value" + i;
                if (!string.IsNullOrEmpty(InputInlineStyle))
                    valueBox.Attributes["style"] = InputInlineStyle;
                valueCell.Controls.Add(valueBox);
                // The index goes into both the button ID and CommandArgument; FieldIndex reads it
                // back from the argument to find the field.
                IButton addButton = WebUtils.CreateButton(AddButtonType, AddText, AddButtonImageURL, "Add" + i);
                addButton.CommandArgument = i.ToString(CultureInfo.InvariantCulture);
                addButton.Click += new EventHandler(AddButton_Click);
                valueCell.Controls.Add((Control)addButton);

                TableCell valuesCell = AddRow(table, null);
                ListBox valuesList = new ListBox();
                valuesList.ID = "Values" + i;
                valuesList.Rows = 4;
                foreach (ParameterValue value in field.CurrentValues)
                {
                    ParameterDiscreteValue discrete = value as ParameterDiscreteValue;
                    if (discrete != null && discrete.Value != null)
                        valuesList.Items.Add(Convert.ToString(discrete.Value, Culture));
                }
                valuesCell.Controls.Add(valuesList);
                IButton removeButton = WebUtils.CreateButton(RemoveButtonType, RemoveText, RemoveButtonImageURL, "Remove" + i);
                removeButton.CommandArgument = i.ToString(CultureInfo.InvariantCulture);
                removeButton.Click += new EventHandler(RemoveButton_Click);
                valuesCell.Controls.Add((Control)removeButton);
            }

            if (SubmitVisible)
            {
                // A null label still adds an empty label cell, which keeps the button in the input
                // column.
                TableCell submitCell = AddRow(table, null);
                submitCell.HorizontalAlign = SubmitButtonAlignment;
                IButton submitButton = WebUtils.CreateButton(SubmitButtonType, SubmitText, SubmitButtonImageURL, "Submit");
                submitButton.Click += new EventHandler(SubmitButton_Click);
                submitCell.Controls.Add((Control)submitButton);
            }
            ChildControlsCreated = true;
        }

        private TableCell AddRow(Table table, string label)
        {
            return AddRow(table, label, LabelAlignment, LabelInlineStyle);
        }

        /// <summary>A row of a label cell and an input cell; returns the input cell. DatabaseLogOnList lays its rows out the same way.</summary>
        internal static TableCell AddRow(Table table, string label, HorizontalAlign labelAlignment, string labelInlineStyle)
        {
            TableRow row = new TableRow();
            table.Rows.Add(row);
            TableCell labelCell = new TableCell();
            labelCell.HorizontalAlign = labelAlignment;
            // The label is HTML-encoded and the style attribute-encoded, and the trailing
            // non-breaking space keeps the label apart from the input. A null label leaves the
            // cell empty but still adds it, so input cells stay in one column.
            if (label != null)
                labelCell.Controls.Add(new LiteralControl("<span style=\"" + HttpUtility.HtmlAttributeEncode(labelInlineStyle) + "\">"
                    + HttpUtility.HtmlEncode(label) + "&nbsp;</span>"));
            row.Cells.Add(labelCell);
            TableCell inputCell = new TableCell();
            row.Cells.Add(inputCell);
            return inputCell;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            // The inline style becomes the div's style attribute; a null or empty style adds
            // nothing.
            if (!string.IsNullOrEmpty(InlineStyle))
                writer.AddAttribute(HtmlTextWriterAttribute.Style, InlineStyle);
        }
        #endregion

        #region Events
        private int FieldIndex(object source)
        {
            // Throws if the source is not an IButton or its argument is not an integer; each
            // button wired to the handlers below is given its field's index when it is created.
            return int.Parse(((IButton)source).CommandArgument, CultureInfo.InvariantCulture);
        }

        /// <summary>Adds the value typed for a field to its current values (it replaces the value of a single-value field);
        /// a value the field's kind can't read is refused with a message beside its box.</summary>
        private void AddButton_Click(object source, EventArgs e)
        {
            int i = FieldIndex(source);
            ParameterField field = (ParameterField)_parameterFields[i];
            TextBox valueBox = (TextBox)FindControl("Value" + i);
            // Blank or all-space input is ignored, with no message.
            string text = valueBox.Text.Trim();
            if (text.Length == 0)
                return;
            object value;
            try
            {
                // Typed text is read in the display culture, so under a culture with a decimal
                // comma "1,5" becomes 1.5.
                value = Parse(text, field.ParameterValueKind, Culture);
            }
            catch (FormatException)
            {
                Label message = new Label();
                // Label.Text is written as given, so the message is encoded here to show it as
                // text. It stays beside the box until the controls are next rebuilt.
                message.Text = HttpUtility.HtmlEncode(AlraLios.Enterprise.ResourceManager.GetString("IDS_ERROR_INVALID_PARAMETER_VALUE", EffectiveUICulture));
                valueBox.Parent.Controls.Add(message);
                return;
            }
            // A single-value field keeps only the latest value.
            if (!field.EnableAllowMultipleValue)
                field.CurrentValues.Clear();
            field.CurrentValues.Add(Discrete(value));
            field.HasCurrentValue = true;
            // Forces a rebuild so the list shows the new value when the page renders.
            ChildControlsCreated = false;
        }

        /// <summary>Removes the values selected in a field's list.</summary>
        private void RemoveButton_Click(object source, EventArgs e)
        {
            int i = FieldIndex(source);
            ParameterField field = (ParameterField)_parameterFields[i];
            ListBox valuesList = (ListBox)FindControl("Values" + i);
            // The loop runs from the last item down, so each RemoveAt leaves the lower positions
            // unchanged; list item v is removed as current value v.
            for (int v = valuesList.Items.Count - 1; v >= 0; v--)
                if (valuesList.Items[v].Selected)
                    field.CurrentValues.RemoveAt(v);
            // HasCurrentValue becomes false once the last value is removed.
            field.HasCurrentValue = field.CurrentValues.Count > 0;
            ChildControlsCreated = false;
        }

        private void SubmitButton_Click(object source, EventArgs e)
        {
            // Handlers read the chosen values from ParameterFieldInfo; with none attached, the
            // click does nothing.
            if (ParameterSubmit != null)
                ParameterSubmit(this, e);
        }
        #endregion
    }
}
