using System;
using System.Drawing;
using System.Windows.Forms;

using AlraLios.Shared;
using AlraLios.ReportSource;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Prompts for parameter values: one parameter unit per field to prompt (the fields handed in,
	/// or those the report source asks for), with submit and cancel buttons. Submit refuses a field
	/// left without a value; otherwise it hands the answered fields on in ResultAvailable.
	/// </summary>
	public class ParameterPromptControl : UserControl
	{
		private object reportSource = null;
		private ParameterFields parameterFieldsToPrompt = null;
		private RequestContext requestContext = null;
		/// <summary>
		/// The product's own factory unless the caller names another.
		/// </summary>
		private string reportSourceClassFactoryName = ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;
		private int maxParameterDefaultValues = SharedUtils.MaxParameterDefaultValues;
		private object enterpriseSession = null;
		private LocaleManager localeManager = null;
		private ParameterFieldsInfos fieldInfos = null;

		private FlowLayoutPanel unitPanel;
		private Label messageLabel;
		private Button submitButton;
		private Button cancelButton;

		public event ExceptionEventHandler Error;
		public event ParameterPromptResultEventHandler ResultAvailable;
		public event EventHandler Cancelled;

		public ParameterPromptControl()
		{
			unitPanel = new FlowLayoutPanel();
			unitPanel.Dock = DockStyle.Fill;
			unitPanel.FlowDirection = FlowDirection.TopDown;
			unitPanel.WrapContents = false;
			unitPanel.AutoScroll = true;

			Panel bottom = new Panel();
			bottom.Dock = DockStyle.Bottom;
			bottom.Height = 36;
			messageLabel = new Label();
			messageLabel.Name = "messageLabel";
			messageLabel.ForeColor = Color.Red;
			messageLabel.AutoSize = false;
			messageLabel.Dock = DockStyle.Fill;
			messageLabel.TextAlign = ContentAlignment.MiddleLeft;
			submitButton = new Button();
			submitButton.Name = "submitButton";
			submitButton.Dock = DockStyle.Right;
			submitButton.Click += new EventHandler(OnSubmit);
			cancelButton = new Button();
			cancelButton.Name = "cancelButton";
			cancelButton.Dock = DockStyle.Right;
			cancelButton.Click += new EventHandler(OnCancel);
			bottom.Controls.Add(messageLabel);
			bottom.Controls.Add(submitButton);
			bottom.Controls.Add(cancelButton);

			Controls.Add(unitPanel);
			Controls.Add(bottom);
		}

		public object ReportSource
		{
			get { return reportSource; }
			set { reportSource = value; }
		}

		public ParameterFields ParameterFieldsToPrompt
		{
			get { return parameterFieldsToPrompt; }
			set { parameterFieldsToPrompt = value; }
		}

		public RequestContext RequestContext
		{
			get { return requestContext; }
			set { requestContext = value; }
		}

		public string ReportSourceClassFactoryName
		{
			get { return reportSourceClassFactoryName; }
			set { reportSourceClassFactoryName = value; }
		}

		public int MaxParameterDefaultValues
		{
			get { return maxParameterDefaultValues; }
			set { maxParameterDefaultValues = value; }
		}

		public object EnterpriseSession
		{
			get { return enterpriseSession; }
			set { enterpriseSession = value; }
		}

		public bool ShowSubmitButton
		{
			get { return submitButton.Visible; }
			set { submitButton.Visible = value; }
		}

		public bool ShowCancelButton
		{
			get { return cancelButton.Visible; }
			set { cancelButton.Visible = value; }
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

		/// <summary>
		/// Shows a unit for each field to prompt; failures go to Error.
		/// </summary>
		public void StartPromting()
		{
			submitButton.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_OK);
			cancelButton.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_CANCEL);
			messageLabel.Text = String.Empty;
			// Earlier units are removed so that calling this again does not stack a second set.
			unitPanel.Controls.Clear();
			try
			{
				// Fields handed in take precedence; the report source is asked only when none were
				// set.
				ParameterFields fields = parameterFieldsToPrompt;
				if (fields == null)
					fields = GetParameterFieldsFromReportSource();
				// OnSubmit reads fieldInfos, so submit does nothing until prompting has got this
				// far.
				fieldInfos = new ParameterFieldsInfos(fields);
				for (int i = 0; i < fieldInfos.Count; i++)
				{
					// Every field to prompt is edited here, and one without a value gets an empty
					// row to type it in.
					fieldInfos[i].ParameterFieldUsage2 |= ParameterFieldUsage2.EditableOnPanel;
					if (!fieldInfos[i].HasCurrentValue)
					{
						ParameterValues values = new ParameterValues();
						values.Add(new ParameterDiscreteValue());
						fieldInfos[i].CurrentValues = values;
					}
					ParameterUnit unit = new ParameterUnit();
					unit.LocaleManager = LocaleManager;
					unit.RefreshStrings();
					unit.ParameterFieldInfo = fieldInfos[i];
					// Fills the panel width less a vertical scroll bar and 8 pixels, but never
					// less than 200. Example: 480 - 17 - 8 = 455.
					unit.Width = Math.Max(200, unitPanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 8);
					// Tab order follows field order.
					unit.TabIndex = i;
					unitPanel.Controls.Add(unit);
				}
			}
			catch (Exception e)
			{
				// A failure part-way leaves the units added so far on the panel.
				OnError(e);
			}
		}

		private ParameterFields GetParameterFieldsFromReportSource()
		{
			// A source that already implements IReportSource is used as is; anything else goes
			// through the named factory.
			IReportSource source = reportSource as IReportSource;
			if (source == null && reportSource != null)
				source = ReportSourceFactoryBase.CreateFactory(reportSourceClassFactoryName).CreateReportSource(reportSource, enterpriseSession, false, false);
			// A caller's ReportPageRequestContext is used directly, so its PromptingRequestInfo is
			// replaced here.
			ReportPageRequestContext context = requestContext as ReportPageRequestContext;
			if (context == null)
				context = new ReportPageRequestContext();
			PromptingRequestInfo promptingRequestInfo = new PromptingRequestInfo();
			promptingRequestInfo.FetchFlags = PromptingRequestInfo.EnumFetchFlags.FetchParameterFields;
			context.PromptingRequestInfo = promptingRequestInfo;
			return source.GetReportInfo(context).ParameterFieldInfo;
		}

		private void OnSubmit(object sender, EventArgs e)
		{
			// Nothing to submit before StartPromting has built the field infos.
			if (fieldInfos == null)
				return;
			// Units are committed in order. When a later unit fails, the earlier ones have already
			// had UpdateValues, and only the first failure is shown.
			foreach (Control control in unitPanel.Controls)
			{
				ParameterUnit unit = control as ParameterUnit;
				if (unit == null)
					continue;
				// commits the row being edited, as leaving the unit does
				unit.LoseFocus();
				if (unit.HasError)
				{
					unit.ShowErrorMessages();
					return;
				}
				unit.UpdateValues();
				ParameterFieldInfo info = unit.ParameterFieldInfo;
				string error = null;
				// Only discrete values go through Validate; error stays null unless a check fails.
				if (info.CurrentValues.IsNoValue)
					error = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_INTERACTIVE_PARAMETERS_NOVALUE);
				else
					foreach (ParameterValue value in info.CurrentValues)
						if (value is ParameterDiscreteValue && !info.Validate(((ParameterDiscreteValue)value).Value, true, out error))
							break;
				if (error != null)
				{
					messageLabel.Text = unit.ParameterFieldName + ": " + error;
					unit.SetHighlight(true);
					return;
				}
			}
			messageLabel.Text = String.Empty;
			// Holds every prompted field, in prompting order; PromptingDialog copies back by
			// position.
			ParameterFields result = new ParameterFields();
			foreach (ParameterField field in fieldInfos)
				result.Add(field);
			if (ResultAvailable != null)
				ResultAvailable(this, new ParameterPromptResultEventArgs(result, null));
		}

		private void OnCancel(object sender, EventArgs e)
		{
			if (Cancelled != null)
				Cancelled(this, EventArgs.Empty);
		}

		private void OnError(Exception e)
		{
			ExceptionEventArgs args = new ExceptionEventArgs(e);
			if (Error != null)
				Error(this, args);
			// The message is shown here only when no Error handler set Handled.
			if (!args.Handled)
				messageLabel.Text = e.Message;
		}
	}
}
