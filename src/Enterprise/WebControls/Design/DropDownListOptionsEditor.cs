/*
 * Edits a comma-separated option string through a checked list that drops down from the property
 * grid. EditValue splits the current value into selected options, lists a localized "all" entry
 * followed by every option from an IHasEditableDropDownList instance, and ticks those already
 * selected. When the drop-down closes, the checked items are joined back into a comma-separated
 * string. The selection handler keeps "all" exclusive with the specific options and never leaves
 * nothing checked.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using AlraLios.Enterprise.Design;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls.Design 
{
	internal class DropDownListOptionsEditor : UITypeEditor 
	{
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			// Without an instance, a provider or the editor service, the value comes back
			// unchanged.
			if (context != null && context.Instance != null && provider != null) 
			{
				IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (edSvc != null) 
				{
					// Set up checkedlistbox and add all possible options
					IList selectedOptions = StringUtils.ElementsFromString((string) value, ',');
					IList availableOptions = null;
					if (context.Instance is IHasEditableDropDownList)
					{
						IHasEditableDropDownList iHasEditableDropDownList = (IHasEditableDropDownList) context.Instance;
						availableOptions = iHasEditableDropDownList.AllDropDownListOptions;
					}

					// add a list of items for all of the options
					CheckedListBox lb = new CheckedListBox();
					String allString = ResourceManager.GetString("IDS_ALL");
					// The "all" entry is always at index 0, and the selection handler relies on
					// that position.
					lb.Items.Add(allString, selectedOptions.Contains(allString));
					foreach (object item in availableOptions)
					{
						String option = item.ToString();
						lb.Items.Add(option, selectedOptions.Contains(option));
					}

					// Adjust size
					lb.Height = DesignUtils.GetPreferredHeight(lb);
					lb.Width = DesignUtils.GetPreferredWidth(lb);

					lb.SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);
					lb.DoubleClick += new EventHandler(ListBox_SelectedIndexChanged);
					lb.CheckOnClick = true;

					// DropDownControl blocks until the drop-down closes, so the checked items read
					// next are the final choice.
					edSvc.DropDownControl(lb);

					value = StringUtils.StringFromElements(lb.CheckedItems, ',');
				}
			}
			return value;
		}		

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			if (context != null && context.Instance != null)
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}

		private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			CheckedListBox listBox = (CheckedListBox) sender;

			// Example: with "all", A and B listed and A checked, picking "all" unchecks A, and
			// then picking B unchecks "all".
			if (listBox.SelectedIndex == 0)  
			{
				// All option selected - uncheck others
				for (int i = 1; i < listBox.Items.Count; i++)
					listBox.SetItemCheckState(i, CheckState.Unchecked);
			}
			else  
			{
				// Any option selected  - uncheck all
				if (listBox.GetItemCheckState(0) == CheckState.Checked)
					listBox.SetItemCheckState(0, CheckState.Unchecked);
			}

			// At least one element has to be checked
			if (listBox.CheckedItems.Count <= 0)
				listBox.SetItemCheckState(listBox.SelectedIndex, CheckState.Checked);
		}
	}
}
