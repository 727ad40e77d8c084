/*
 * A modal form that hosts a docked parameter prompt control, passes the caller's report settings
 * through to it and turns the control's outcome into a DialogResult. Each time the form becomes
 * visible, prompting restarts. Event handlers store the entered parameters, the logon info or an
 * error in fields before hiding the form, so callers read ParameterFields, LogOnInfo or Exception
 * after the dialog returns.
 */
namespace AlraLios.Windows.Forms
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLios.Shared;



	internal class DCPromptingDlg : CommonForm
	{
		#region construction and destruction
		/// <summary>
		/// The locale manager is assigned before InitializeComponent2, which hands it to the prompt
		/// control and reads the title from it.
		/// </summary>
		public DCPromptingDlg(LocaleManager localeManager) 
		{
			this.LocaleManager = localeManager;

			InitializeComponent();
			InitializeComponent2();
		}

		/// <summary>
		/// Without an argument, InitializeComponent2's first read of LocaleManager creates a
		/// default manager.
		/// </summary>
		public DCPromptingDlg() 
		{
			InitializeComponent();
			InitializeComponent2();
		}
 
		#endregion
		#region Properties

		private LocaleManager localeManager;

		/// <summary>
		/// Creates a default manager on first read if none was set. Setting it after construction
		/// does not reach the prompt control, which got its reference in InitializeComponent2.
		/// </summary>
		internal LocaleManager LocaleManager
		{
			get
			{
				if (this.localeManager == null)
				{
					this.localeManager = new LocaleManager();
				}
				return this.localeManager;
			}
			set { this.localeManager = value; }
		}

		public object ReportSource
		{
			get { return this.parameterPromptControl.ReportSource; }
			set { this.parameterPromptControl.ReportSource = value; }
		}

		/// <summary>
		/// Set only by ResultAvailable, so this stays null after a cancel or error unless an
		/// earlier session succeeded.
		/// </summary>
		public ParameterFields ParameterFields
		{
			get { return this.parameterFields; }
		}

		public TableLogOnInfos LogOnInfo
		{
			get { return this.logOnInfo; }
		}

		public ParameterFields ParameterFieldsToPrompt
		{
			get { return this.parameterPromptControl.ParameterFieldsToPrompt; }
			set { this.parameterPromptControl.ParameterFieldsToPrompt = value; }
		}

		public RequestContext RequestContext
		{
			get { return this.parameterPromptControl.RequestContext; }
			set { this.parameterPromptControl.RequestContext = value; }
		}

		public string ReportSourceClassFactoryName
		{
			get { return this.parameterPromptControl.ReportSourceClassFactoryName; }
			set { this.parameterPromptControl.ReportSourceClassFactoryName = value; }
		}

		public int MaxParameterDefaultValues
		{
			get { return this.parameterPromptControl.MaxParameterDefaultValues; }
			set { this.parameterPromptControl.MaxParameterDefaultValues = value; }
		}

		public object EnterpriseSession
		{
			get { return this.parameterPromptControl.EnterpriseSession; }
			set { this.parameterPromptControl.EnterpriseSession = value; }
		}

		#endregion
		#region Designer generated code

		private ParameterPromptControl parameterPromptControl;
 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected override System.Drawing.Size DefaultSize 
		{
			get { return new Size(800, 600); }
		}
 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			parameterPromptControl = new AlraLios.Windows.Forms.ParameterPromptControl();
			SuspendLayout();
			// 
			// parameterPromptControl
			// 
			parameterPromptControl.Dock = DockStyle.Fill;
			parameterPromptControl.EnterpriseSession = null;
			parameterPromptControl.Location = new Point(0, 0);
			parameterPromptControl.MaxParameterDefaultValues = 200;
			parameterPromptControl.Name = "parameterPromptControl";
			parameterPromptControl.ParameterFieldsToPrompt = null;
			parameterPromptControl.ReportSource = null;
			parameterPromptControl.RequestContext = null;
			parameterPromptControl.ShowCancelButton = true;
			parameterPromptControl.ShowSubmitButton = true;
			parameterPromptControl.Size = new Size(792, 566);
			parameterPromptControl.TabIndex = 1;
			parameterPromptControl.HelpRequested += new HelpEventHandler(this.parameterPromptControl_HelpRequested);
			parameterPromptControl.Error += new ExceptionEventHandler(this.parameterPromptControl_Error);
			parameterPromptControl.ResultAvailable += new ParameterPromptResultEventHandler(this.parameterPromptControl_ResultAvailable);
			parameterPromptControl.Cancelled += new System.EventHandler(this.parameterPromptControl_Cancelled);
			// 
			// DCPromptingDlg
			// 
			ClientSize = new Size(792, 566);
			Controls.Add(this.parameterPromptControl);
			Font = new System.Drawing.Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.World);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DCPromptingDlg";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "L_ENTER_PARAMETER_VALUES";
			VisibleChanged += new EventHandler(this.DCPromptingDlg_VisibleChanged);
			ResumeLayout(false);
		}
		
		/// <summary>
		/// Replaces the designer's placeholder title with a string looked up for the product
		/// locale.
		/// </summary>
		private void InitializeComponent2()
		{
			this.parameterPromptControl.LocaleManager = this.LocaleManager;

			String title = AlraLios.Windows.Forms.CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PROMPTPARAM_DLGTITLE");
			Text = title;
		}
		#endregion
	
		#region Event Handlers
		/// <summary>
		/// Clearing the exception before restarting makes Exception describe only the current
		/// prompting session.
		/// </summary>
		private void DCPromptingDlg_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				exception = null;

				parameterPromptControl.StartPromting();
			}
		}

		
		private ParameterFields parameterFields;
		private TableLogOnInfos logOnInfo;
		private Exception exception;

		public Exception Exception
		{
			get { return this.exception; }
		}
		/// <summary>
		/// The results are stored before DialogResult and Hide end the modal loop, so they are
		/// ready when ShowDialog returns OK.
		/// </summary>
		private void parameterPromptControl_ResultAvailable(object sender, ParameterPromptResultEventArgs e)
		{
			this.parameterFields = e.ParameterFields;
			this.logOnInfo = e.LogOnInfo;
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Hide();
		}

		private void parameterPromptControl_Cancelled(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Hide();
		}

		/// <summary>
		/// Marks the exception handled and keeps it for the caller, who sees DialogResult Abort.
		/// </summary>
		private void parameterPromptControl_Error(object sender, ExceptionEventArgs e)
		{
			e.Handled = true;
			this.exception = e.Exception;
			DialogResult = System.Windows.Forms.DialogResult.Abort;
			Hide();
		}
		#endregion

 
		/// <summary>
		/// Passes the control's help request to the form's own HelpRequested handling.
		/// </summary>
		private void parameterPromptControl_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this.OnHelpRequested(hlpevent);
		}
	}
}
