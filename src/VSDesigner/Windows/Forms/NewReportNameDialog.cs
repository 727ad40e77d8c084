using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AlraLios.VSDesigner.Util;
using AlraLios.FenraBex.Design;


namespace AlraLios.VSDesigner.Windows.Forms
{
	/// <summary>
	/// Asks for a new report file name. OK appends ".rpt" when it is missing and keeps the dialog
	/// open while FileNameValidator rejects the name.
	/// </summary>
	internal class NewReportNameDialog : DesignTimeForm
	{
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtReportName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private string m_rptName				= string.Empty;
		/// <summary>
		/// OK sets this when validation fails so the Closing handler vetoes the close. OK carries
		/// DialogResult.OK, so without the veto the form would close after the click.
		/// </summary>
		private bool   m_bCancelHideReportNameDialog	= false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Replaces the "RaltaNix1.rpt" set in InitializeComponent. The assignment raises
		/// TextChanged, which sets the OK button state for that name.
		/// </summary>
		public NewReportNameDialog(string defaultReportName, System.Windows.Forms.Design.IUIService uiService)
		{
			InitializeComponent();

			//Set the default report name
			txtReportName.Text											= defaultReportName;

			//Changes the font in this form to be consistent with other VS IDE dlgs.
			if (uiService != null)
			{
				Font dialogFont = uiService.Styles["DialogFont"] as Font;

				if (dialogFont != null)
					this.Font = dialogFont;
			}
		}


		/// <summary>
		/// This only exists because of the Designer Error
		///
		/// If default constructor doesn't exists in the class being designed
		/// Designer shows up the error, "Failed to create an instance of ..."
		/// So just to avoid that we have a default constructor
		/// 
		/// </summary>
		public NewReportNameDialog()
		{
			InitializeComponent();
		}

		public string ReportName
		{
			get
			{
				return m_rptName;
			}
			set
			{
				m_rptName = value;
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtReportName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();

			this.lblDescription.Location = new System.Drawing.Point(16, 16);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(344, 16);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = VSShellSys.GetString("IDS_NEW_REPORT_NAME_DIALOG_DESCR");
			this.lblDescription.AutoSize = true;
			
			this.txtReportName.AcceptsTab = true;
			this.txtReportName.Location = new System.Drawing.Point(16, 32);
			this.txtReportName.Name = "txtReportName";
			this.txtReportName.Size = new System.Drawing.Size(352, 20);
			this.txtReportName.TabIndex = 1;
			this.txtReportName.Text = "RaltaNix1.rpt";
			this.txtReportName.TextChanged += new System.EventHandler(this.txtReportName_TextChanged);

			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(208, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = VSShellSys.GetString("IDS_OKAY");
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnOK.AutoSize = true;

			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(288, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = VSShellSys.GetString("IDS_CANCEL");
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.AutoSize = true;

			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(386, 110);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.btnCancel,
																		  this.btnOK,
																		  this.txtReportName,
																		  this.lblDescription});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewReportNameDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = VSShellSys.GetString("IDS_NEW_REPORT_NAME_DIALOG_TITLE");
			this.ResumeLayout(false);

			this.Closing +=new CancelEventHandler(this.Form1_Cancel);
			this.m_bCancelHideReportNameDialog = false;
		}
		#endregion
	
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.m_bCancelHideReportNameDialog = false;
			this.Close();
		}

		protected void Form1_Cancel(object sender, CancelEventArgs e) 
		{
			// The flag is cleared after one veto, so the next close, from Cancel or the title bar,
			// goes through.
			if( this.m_bCancelHideReportNameDialog == true)
			{
				//Cancel the close operation when m_bCancelHideReportNameDialog = true
				e.Cancel = true;  
				this.m_bCancelHideReportNameDialog = false;
			}
		}


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if( txtReportName.Text.Length > 0 )
			{
				this.m_bCancelHideReportNameDialog = false;
				this.ReportName = txtReportName.Text;

				//Add the .rpt extension if not user input 
				if(!this.ReportName.EndsWith(".rpt"))
				{
					this.ReportName = this.ReportName + ".rpt";
					this.txtReportName.Text = this.ReportName;
				}

				//if not validate then cancel close filename dialog
				if( FileNameValidator.Validate(this.ReportName, false, true, true) == true )
				{
					this.Close();
				}
				else
				{
					this.m_bCancelHideReportNameDialog = true;
				}
				txtReportName.Focus();
			}
			else
			{
				txtReportName.Focus();				
			}			
		}

		//Enable the OK button if user input
		// enable the OK button to allow to create a new report if user input
		private void txtReportName_TextChanged(object sender, System.EventArgs e)
		{
			string reportName = txtReportName.Text;  
						
			// A leading dot, as in ".rpt", leaves no base name, so OK stays disabled.
			if ( (reportName.Length == 0) || reportName.StartsWith(".") )
			{
				//Disable button if no user input or if the first char a . 
				txtReportName.Focus();
				btnOK.Enabled = false;
				this.TabStop = false;
			}
			else
			{
				//Enable button
				btnOK.Enabled = true;
				this.TabStop = true;
			}
		}

		protected override string HelpKeyword
		{
			get
			{
				// If you change this UI, update the help to match!
				return "alralios.vsdesigner.14.0.addnewreportdialogbox";
			}
		}
	}
}
