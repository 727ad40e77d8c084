using System;
using System.Drawing;
using System.Windows.Forms;

using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Modal dialog that asks for the values of the report's parameter fields; the answers are
	/// written into the fields handed to DoModal.
	/// </summary>
	internal class PromptingDialog : CommonForm
	{
		private ParameterPromptControl promptControl;
		private ParameterFields parameterFields;
		private LocaleManager localeManager = null;

		public PromptingDialog()
		{
			promptControl = new ParameterPromptControl();
			promptControl.Name = "promptControl";
			promptControl.Dock = DockStyle.Fill;
			promptControl.ResultAvailable += new ParameterPromptResultEventHandler(OnResultAvailable);
			promptControl.Cancelled += new EventHandler(OnCancelled);
			promptControl.Error += new ExceptionEventHandler(OnError);
			Controls.Add(promptControl);
			ClientSize = new Size(480, 360);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
		}

		internal LocaleManager LocaleManager
		{
			get
			{
				if (localeManager == null)
					localeManager = new LocaleManager();
				return localeManager;
			}
			set { localeManager = value; }
		}

		internal void RefreshStrings()
		{
			Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_PROMPTPARAM_DLGTITLE);
			// The control reads this manager in StartPromting, so RefreshStrings must come before
			// DoModal.
			promptControl.LocaleManager = LocaleManager;
		}

		/// <summary>
		/// Shows the dialog; 0 when the values were entered, -1 when it was cancelled.
		/// </summary>
		public int DoModal(Control owner, ParameterFields fields)
		{
			// Kept so the answers can be written into the caller's own fields.
			parameterFields = fields;
			promptControl.ParameterFieldsToPrompt = fields;
			// Units are built before the dialog is shown.
			promptControl.StartPromting();
			DialogResult result = owner != null ? ShowDialog(owner) : ShowDialog();
			return result == DialogResult.OK ? 0 : -1;
		}

		private void OnResultAvailable(object sender, ParameterPromptResultEventArgs e)
		{
			// Copies by position and stops at the shorter list, so the result must keep the order
			// of the fields handed in.
			for (int i = 0; i < e.ParameterFields.Count && i < parameterFields.Count; i++)
				parameterFields[i].CurrentValues = e.ParameterFields[i].CurrentValues;
			DialogResult = DialogResult.OK;
		}

		private void OnCancelled(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void OnError(object sender, ExceptionEventArgs e)
		{
			MessageBox.Show(this, e.Exception.Message, CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_MSG_TITLE));
			e.Handled = true;
			// Abort is not OK, so DoModal returns -1 as for a cancel.
			DialogResult = DialogResult.Abort;
		}
	}
}
