/*
 * A borderless, fixed-size dialog that edits one DateTime through a date picker and a time picker.
 * Value reads and writes only the date picker. While the form is visible, each picker's
 * ValueChanged handler copies its whole value into the other picker, and the VisibleChanged
 * handler brings the time picker back in line with the date picker. Format hides one picker and
 * stretches the other over the row they share. Button captions come from LocaleManager, which has
 * to be assigned before InitializeComponent2 runs to take effect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	internal class DateTimePickerDialog : CommonForm
	{
		private System.Windows.Forms.DateTimePicker timePicker;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DateTimePicker datePicker;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            this.timePicker = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // timePicker
            // 
            this.timePicker.Checked = false;
            this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePicker.Location = new System.Drawing.Point(105, 6);
            this.timePicker.Name = "timePicker";
            this.timePicker.ShowUpDown = true;
            this.timePicker.Size = new System.Drawing.Size(87, 21);
            this.timePicker.TabIndex = 1;
            this.timePicker.ValueChanged += new System.EventHandler(this.timePicker_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(37, 36);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(118, 36);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(12, 6);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(87, 21);
            this.datePicker.TabIndex = 0;
            this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
            // 
            // DateTimePickerDialog
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(205, 71);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.timePicker);
            this.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(205, 71);
            this.MinimumSize = new System.Drawing.Size(205, 71);
            this.Name = "DateTimePickerDialog";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DateTimePickerDialog";
            this.VisibleChanged += new System.EventHandler(this.DateTimePickerDialog_VisibleChanged);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The manager is assigned before InitializeComponent2 so the OK and Cancel captions are
		/// looked up with it; the parameterless constructor falls back to the lazily created
		/// default.
		/// </summary>
		public DateTimePickerDialog(LocaleManager localeManager)
		{
			LocaleManager = localeManager;
			InitializeComponent();
			InitializeComponent2();
		}

		public DateTimePickerDialog()
		{
			InitializeComponent();
			InitializeComponent2();
		}

		private void InitializeComponent2()			
		{
			// Both pickers start from the same moment, so they agree before either syncing handler
			// has had a chance to run.
			System.DateTime today = DateTime.Now;
			datePicker.Value = today;
			timePicker.Value = today;
			btnCancel.Text = CRViewerSys.GetString(LocaleManager.ProductLocale,"IDS_CANCEL");
			btnOK.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_OK");
			btnCancel.UseVisualStyleBackColor = true;
			btnOK.UseVisualStyleBackColor = true;
		}

		/// <summary>
		/// The standalone rectangle spans x 12 to 192, the same row the joint pair covers (12 to 99
		/// and 105 to 192, with a 6-pixel gap), so a single picker fills the space both would use.
		/// </summary>
		private static readonly Rectangle StandalonePickerDimension = new Rectangle(12, 6, 180, 20); 
		private static readonly Rectangle JointDatePickerDimention = new Rectangle(12, 6, 87, 20);
		private static readonly Rectangle JointTimePickerDimention = new Rectangle(105, 6, 87, 20);
	
		/// <summary>
		/// LocaleManager is used to manage string retrieval due to locale changes.
		/// </summary>
		/// 
		AlraLios.Shared.LocaleManager localeManager;
		/// <summary>
		/// Never returns null: a default manager is created on first read when none was assigned,
		/// or after null was assigned.
		/// </summary>
		internal LocaleManager LocaleManager 
		{
			get 
			{
				if(localeManager == null) 
				{
					localeManager = new AlraLios.Shared.LocaleManager();
				}
				return localeManager;
			}
			set 
			{
				this.localeManager = value;
			}
		}

		/// <summary>
		/// Only the date picker is used here; in Time format the hidden date picker still holds the
		/// value because time edits are copied into it while the dialog is visible.
		/// </summary>
		public DateTime Value
		{
			get
			{
				return datePicker.Value;
			}
			set
			{
				datePicker.Value = value;
			}
		}

		/// <summary>
		/// The bounds go to both pickers so a value copied from one picker to the other stays
		/// within the other's range.
		/// </summary>
		public DateTime MinDate
		{
			get
			{
				return datePicker.MinDate;
			}
			set
			{
				datePicker.MinDate = value;
				timePicker.MinDate = value;
			}
		}

		public DateTime MaxDate
		{
			get
			{
				return datePicker.MaxDate;
			}
			set
			{
				datePicker.MaxDate = value;
				timePicker.MaxDate = value;
			}
		}
		
		/// <summary>
		/// Copies the full DateTime, not just the time part. The inequality test ends the exchange:
		/// setting datePicker fires datePicker_ValueChanged, which finds equal values and does
		/// nothing. For example, the time is changed to 14:30, datePicker takes that value, and its
		/// handler sees a match and stops.
		/// </summary>
		private void timePicker_ValueChanged(object sender, System.EventArgs e) 
		{
			if(this.Visible)
				if(datePicker.Value != timePicker.Value)
					datePicker.Value = timePicker.Value;
		}

		private void datePicker_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.Visible)
				if(datePicker.Value != timePicker.Value)
					timePicker.Value = datePicker.Value;
		}

		public enum DateTimePickerDialogFormat {DateTime, Date, Time}
		private DateTimePickerDialogFormat _format; 
		

		/// <summary>
		/// Date and Time hide one picker and give the other the 180-wide standalone rectangle;
		/// DateTime, and any other value through default, puts both pickers side by side at 87 wide
		/// each. Only the DateTime case calls Show on both, so it is the way to reshow a picker
		/// that an earlier Date or Time format hid.
		/// </summary>
		public DateTimePickerDialogFormat Format
		{
			get
			{
				return _format;
			}
			set
			{ 
				_format = value;
				switch (value)
				{
					case DateTimePickerDialogFormat.Date:
						timePicker.Hide();
						datePicker.Location = StandalonePickerDimension.Location;
						datePicker.Size = StandalonePickerDimension.Size;
						datePicker.Show();
						break;
					case DateTimePickerDialogFormat.Time:
						datePicker.Hide();
						timePicker.Location = StandalonePickerDimension.Location;
						timePicker.Size = StandalonePickerDimension.Size;
						timePicker.Show();
						break;
					default:
					case DateTimePickerDialogFormat.DateTime:
						datePicker.Location = JointDatePickerDimention.Location;
						datePicker.Size = JointDatePickerDimention.Size;
						datePicker.Show();
						timePicker.Location = JointTimePickerDimention.Location;
						timePicker.Size = JointTimePickerDimention.Size;
						timePicker.Show();
						break;
				}
			}
		}

		/// <summary>
		/// Runs on both show and hide; because the ValueChanged handlers skip syncing while the
		/// form is hidden, this realigns the time picker with the date picker, which is the one
		/// Value writes to.
		/// </summary>
		private void DateTimePickerDialog_VisibleChanged(object sender, EventArgs e)
		{
			timePicker.Value = datePicker.Value;
		}

		/// <summary>
		/// These are the bounds of the DateTimePicker type itself, independent of any MinDate or
		/// MaxDate set on this dialog.
		/// </summary>
		public static DateTime MaximumDateTime
		{
			get
			{
				return DateTimePicker.MaximumDateTime;
			}
		}

		public static DateTime MinimumDateTime
		{
			get
			{
				return DateTimePicker.MinimumDateTime;
			}
		}
	}
}
