/*
 * Fills a drop-down with a "none" entry, the sources ReportSourceConverter finds and a "browse"
 * entry, then records the user's pick when an entry is clicked. Start fills the list and
 * preselects the current value, OnClick sets Value and clears Cancel before closing the drop-down,
 * and End drops the editor service and empties the list. Cancel stays true until a choice is made.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Drop-down list of the ReportSource property editor: "none", the report sources the
	/// ReportSourceConverter finds in the container, and "browse" for a report file.
	/// </summary>
	internal class ReportSourceListBox : ListBox
	{
		private ReportSourceEditor editor;
		private ITypeDescriptorContext context;
		private IWindowsFormsEditorService editorService;
		private object value;
		private bool cancel = true;
		private string noneText;
		private string browseText;

		public ReportSourceListBox(ReportSourceEditor editor, ITypeDescriptorContext context)
		{
			this.editor = editor;
			this.context = context;
			BorderStyle = BorderStyle.None;
			noneText = CRViewerSys.GetString(CRViewerSys.ID_NONE);
			browseText = CRViewerSys.GetString(CRViewerSys.ID_BROWSE);
		}

		public object Value
		{
			get { return value; }
		}

		public bool Cancel
		{
			get { return cancel; }
		}

		public void Start(IWindowsFormsEditorService editorService, object value)
		{
			this.editorService = editorService;
			this.value = value;
			cancel = true;
			Items.Clear();
			Items.Add(noneText);
			foreach (object source in new ReportSourceConverter().GetStandardValues(context))
				Items.Add(source);
			Items.Add(browseText);
			if (value != null && Items.Contains(value))
				SelectedItem = value;
			// Shows at most ten rows: with 14 items and an ItemHeight of 13 the height is 130
			// pixels.
			Height = ItemHeight * Math.Min(Items.Count, 10);
		}

		public void End()
		{
			editorService = null;
			Items.Clear();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			object selected = SelectedItem;
			if (selected == null)
				return;
			// Compared by reference, so a listed source whose text equals the none or browse label
			// is still taken as a source.
			if (ReferenceEquals(selected, noneText))
			{
				value = null;
				cancel = false;
			}
			else if (ReferenceEquals(selected, browseText))
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Title = CRViewerSys.GetString(CRViewerSys.ID_OPEN_REPORT_DIALOG_TITLE);
					dialog.Filter = CRViewerSys.GetString(CRViewerSys.ID_OPEN_REPORT_DIALOG_FILTER);
					// If the dialog is cancelled, value and cancel keep what Start set, yet the
					// drop-down still closes below.
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						value = dialog.FileName;
						cancel = false;
					}
				}
			}
			else
			{
				value = selected;
				cancel = false;
			}
			if (editorService != null)
				editorService.CloseDropDown();
		}
	}
}
