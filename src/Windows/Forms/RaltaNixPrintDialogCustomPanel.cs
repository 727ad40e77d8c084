/*
 * A WinForms panel that shows the printer's paper size and source, lets the user pick scaling,
 * centering and horizontal-fit options for a report page, and draws a small preview of the page.
 * Callers set PrinterSettings, ReportPageSize and ReportPageMargins, then call UpdateChoices,
 * which fills the paper text boxes and enables or disables the scaling group by comparing the
 * report page with the printer paper. Apply later copies the control states into LayoutSettings.
 * Assigning LayoutSettings pushes its values into the controls without raising Changed, while user
 * edits repaint the preview and raise Changed. Report sizes are in twips (1440 per inch), while
 * printer paper sizes come in hundredths of an inch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

#pragma warning disable 1591

namespace AlraLios.Windows.Forms
{
	internal class RaltaNixPrintDialogCustomPanel : UserControl
	{
		private const int TwipsPerInch = 1440;
		private const double CmPerInch = 2.54;
		/// <summary>
		/// About 566.9 twips per centimetre; a tenth of it (about 56.7 twips, one millimetre) is
		/// the matching tolerance in UpdateChoices.
		/// </summary>
		private const double TwipsPerCm = TwipsPerInch / CmPerInch;

		private TextBox _textBoxPaperSource;
		private TextBox _textBoxPaperSize;
		private ToolTip _toolTip;

		private GroupBox _groupBoxPageScaling;
		private RadioButton _radioButtonScale;
		private RadioButton _radioButtonDoNotScale;
		private Panel _panelPreview;
		private TextBox _textBoxReportPageSize;
		private GroupBox _groupBoxPrinterPaper;
		private Label _labelSource;
		private Label _labelSize;
		private GroupBox _groupBoxLayoutOptions;
		private CheckBox _checkBoxFitHorizontalPagesToOnePage;
		private CheckBox _checkBoxCenterThePage;

		/// <summary>
		/// True only while UpdateLayoutSettingsUI sets the controls, so ContentChanged ignores the
		/// CheckedChanged events caused by that code.
		/// </summary>
		private bool _suppressChangedEvent;
		private Shared.PageMargins _reportPageMargins;
		private Shared.TwipSize _reportPageSize;
		private PrinterSettings _printerSettings;
		private Shared.PrintLayoutSettings _layoutSettings;
		private Shared.LocaleManager _localeManager;
		private IContainer components = null;

		/// <summary>
		/// UpdateStrings must run after InitializeComponent because it writes to the controls
		/// created there; its LocaleManager reads create a default manager if none is set.
		/// </summary>
		public RaltaNixPrintDialogCustomPanel()
		{
			InitializeComponent();
			UpdateStrings();
			_checkBoxCenterThePage.UseVisualStyleBackColor = true;
			_checkBoxFitHorizontalPagesToOnePage.UseVisualStyleBackColor = true;
			_radioButtonDoNotScale.UseVisualStyleBackColor = true;
			_radioButtonScale.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._panelPreview = new System.Windows.Forms.Panel();
			this._textBoxReportPageSize = new System.Windows.Forms.TextBox();
			this._groupBoxPrinterPaper = new System.Windows.Forms.GroupBox();
			this._textBoxPaperSize = new System.Windows.Forms.TextBox();
			this._textBoxPaperSource = new System.Windows.Forms.TextBox();
			this._labelSize = new System.Windows.Forms.Label();
			this._labelSource = new System.Windows.Forms.Label();
			this._groupBoxLayoutOptions = new System.Windows.Forms.GroupBox();
			this._checkBoxCenterThePage = new System.Windows.Forms.CheckBox();
			this._checkBoxFitHorizontalPagesToOnePage = new System.Windows.Forms.CheckBox();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._groupBoxPageScaling = new System.Windows.Forms.GroupBox();
			this._radioButtonDoNotScale = new System.Windows.Forms.RadioButton();
			this._radioButtonScale = new System.Windows.Forms.RadioButton();
			this._groupBoxPrinterPaper.SuspendLayout();
			this._groupBoxLayoutOptions.SuspendLayout();
			this._groupBoxPageScaling.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panelPreview
			// 
			this._panelPreview.Location = new System.Drawing.Point(15, 36);
			this._panelPreview.Name = "_panelPreview";
			this._panelPreview.Size = new System.Drawing.Size(120, 165);
			this._panelPreview.TabStop = true;
			this._panelPreview.TabIndex = 0;
			this._panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this._panelPreview_Paint);
			// 
			// _textBoxReportPageSize
			// 
			this._textBoxReportPageSize.BackColor = System.Drawing.SystemColors.Control;
			this._textBoxReportPageSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._textBoxReportPageSize.Location = new System.Drawing.Point(15, 204);
			this._textBoxReportPageSize.Name = "_labelReportPageSize";
			this._textBoxPaperSize.ReadOnly = true;
			this._textBoxReportPageSize.Size = new System.Drawing.Size(120, 35);
			this._textBoxReportPageSize.Multiline = true;
			this._textBoxReportPageSize.TabIndex = 0;
			this._textBoxReportPageSize.TabStop = true;
			this._textBoxReportPageSize.Text = "Report Page Size:";
			this._textBoxReportPageSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// _groupBoxPrinterPaper
			// 
			this._groupBoxPrinterPaper.Controls.Add(this._textBoxPaperSize);
			this._groupBoxPrinterPaper.Controls.Add(this._labelSize);
			this._groupBoxPrinterPaper.Controls.Add(this._textBoxPaperSource);
			this._groupBoxPrinterPaper.Controls.Add(this._labelSource);
			this._groupBoxPrinterPaper.Location = new System.Drawing.Point(151, 18);
			this._groupBoxPrinterPaper.Name = "_groupBoxPrinterPaper";
			this._groupBoxPrinterPaper.Size = new System.Drawing.Size(272, 72);
			this._groupBoxPrinterPaper.TabStop = true;
			this._groupBoxPrinterPaper.TabIndex = 2;
			this._groupBoxPrinterPaper.Text = "Printer Paper";
			// 
			// _textBoxPaperSize
			// 
			this._textBoxPaperSize.BackColor = System.Drawing.SystemColors.Control;
			this._textBoxPaperSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._textBoxPaperSize.Location = new System.Drawing.Point(72, 22);
			this._textBoxPaperSize.Name = "_textBoxPaperSize";				
			this._textBoxPaperSize.ReadOnly = true;
			this._textBoxPaperSize.Size = new System.Drawing.Size(194, 13);
			this._textBoxPaperSize.TabIndex = 2;
			// 
			// _textBoxPaperSource
			// 
			this._textBoxPaperSource.BackColor = System.Drawing.SystemColors.Control;
			this._textBoxPaperSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._textBoxPaperSource.Location = new System.Drawing.Point(72, 48);
			this._textBoxPaperSource.Name = "_textBoxPaperSource";
			this._textBoxPaperSource.ReadOnly = true;
			this._textBoxPaperSource.Size = new System.Drawing.Size(194, 13);
			this._textBoxPaperSource.TabIndex = 4;
			// 
			// _labelSize
			// 
			this._labelSize.Location = new System.Drawing.Point(6, 18);
			this._labelSize.Name = "_labelSize";
			this._labelSize.Size = new System.Drawing.Size(60, 21);
			this._labelSize.TabIndex = 1;
			this._labelSize.Text = "Si&ze:";
			this._labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _labelSource
			// 
			this._labelSource.Location = new System.Drawing.Point(6, 44);
			this._labelSource.Name = "_labelSource";
			this._labelSource.Size = new System.Drawing.Size(60, 21);
			this._labelSource.TabIndex = 3;
			this._labelSource.Text = "&Source:";
			this._labelSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _groupBoxLayoutOptions
			// 
			this._groupBoxLayoutOptions.Controls.Add(this._checkBoxCenterThePage);
			this._groupBoxLayoutOptions.Controls.Add(this._checkBoxFitHorizontalPagesToOnePage);
			this._groupBoxLayoutOptions.Location = new System.Drawing.Point(151, 172);
			this._groupBoxLayoutOptions.Name = "_groupBoxLayoutOptions";
			this._groupBoxLayoutOptions.Size = new System.Drawing.Size(272, 76);
			this._groupBoxLayoutOptions.TabIndex = 1;
			this._groupBoxLayoutOptions.TabStop = true;
			this._groupBoxLayoutOptions.Text = "Layout Options";
			// 
			// _checkBoxCenterThePage
			// 
			this._checkBoxCenterThePage.Location = new System.Drawing.Point(9, 19);
			this._checkBoxCenterThePage.Name = "_checkBoxCenterThePage";
			this._checkBoxCenterThePage.Size = new System.Drawing.Size(257, 21);
			this._checkBoxCenterThePage.TabIndex = 2;
			this._checkBoxCenterThePage.Text = "Cen&ter the Page";
			this._checkBoxCenterThePage.CheckedChanged += new System.EventHandler(this.ContentChanged);
			// 
			// _checkBoxFitHorizontalPagesToOnePage
			// 
			this._checkBoxFitHorizontalPagesToOnePage.Location = new System.Drawing.Point(9, 46);
			this._checkBoxFitHorizontalPagesToOnePage.Name = "_checkBoxFitHorizontalPagesToOnePage";
			this._checkBoxFitHorizontalPagesToOnePage.Size = new System.Drawing.Size(257, 21);
			this._checkBoxFitHorizontalPagesToOnePage.TabIndex = 3;
			this._checkBoxFitHorizontalPagesToOnePage.Text = "&Fit Horizontal Pages to One Page";
			this._checkBoxFitHorizontalPagesToOnePage.CheckedChanged += new System.EventHandler(this.ContentChanged);
			// 
			// _groupBoxPageScaling
			// 
			this._groupBoxPageScaling.Controls.Add(this._radioButtonDoNotScale);
			this._groupBoxPageScaling.Controls.Add(this._radioButtonScale);
			this._groupBoxPageScaling.Location = new System.Drawing.Point(151, 96);
			this._groupBoxPageScaling.Name = "_groupBoxPageScaling";
			this._groupBoxPageScaling.Size = new System.Drawing.Size(272, 70);
			this._groupBoxPageScaling.TabStop = true;
			this._groupBoxPageScaling.TabIndex = 3;
			this._groupBoxPageScaling.Text = "Page Scaling";
			// 
			// _radioButtonDoNotScale
			// 
			this._radioButtonDoNotScale.Location = new System.Drawing.Point(9, 15);
			this._radioButtonDoNotScale.Name = "_radioButtonDoNotScale";
			this._radioButtonDoNotScale.Size = new System.Drawing.Size(257, 21);
			this._radioButtonDoNotScale.TabIndex = 0;
			this._radioButtonDoNotScale.TabStop = true;
			this._radioButtonDoNotScale.Text = "Do &Not Scale Report Page";
			this._radioButtonDoNotScale.CheckedChanged += new System.EventHandler(this.ContentChanged);
			// 
			// _radioButtonScale
			// 
			this._radioButtonScale.Location = new System.Drawing.Point(9, 42);
			this._radioButtonScale.Name = "_radioButtonScale";
			this._radioButtonScale.Size = new System.Drawing.Size(257, 21);
			this._radioButtonScale.TabIndex = 1;
			this._radioButtonScale.TabStop = true;
			this._radioButtonScale.Text = "Sca&le Report Page to Fit Printer Page";
			this._radioButtonScale.CheckedChanged += new System.EventHandler(this.ContentChanged);
			// 
			// RaltaNixPrintDialogCustomPanel
			// 
			this.Controls.Add(this._panelPreview);
			this.Controls.Add(this._textBoxReportPageSize);
			this.Controls.Add(this._groupBoxPrinterPaper);
			this.Controls.Add(this._groupBoxPageScaling);
			this.Controls.Add(this._groupBoxLayoutOptions);
			this.Name = "RaltaNixPrintDialogCustomPanel";
			this.Size = new System.Drawing.Size(435, 320);
			this._groupBoxPrinterPaper.ResumeLayout(false);
			this._groupBoxPrinterPaper.PerformLayout();
			this._groupBoxLayoutOptions.ResumeLayout(false);
			this._groupBoxPageScaling.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The getter creates a default manager on first read; the setter re-localizes the control
		/// texts at once.
		/// </summary>
		internal Shared.LocaleManager LocaleManager
		{
			get
			{
				if (_localeManager == null)
				{
					_localeManager = new Shared.LocaleManager();
				}
				return _localeManager;
			}
			set
			{
				_localeManager = value;
				UpdateStrings();
			}
		}

		public Shared.PrintLayoutSettings LayoutSettings
		{
			get
			{
				// Assigning through the property setter rather than the field also pushes the new
				// default settings into the controls.
				if (_layoutSettings == null) LayoutSettings = new Shared.PrintLayoutSettings();
				return _layoutSettings;
			}
			set
			{
				_layoutSettings = value;
				UpdateLayoutSettingsUI();
			}
		}

		/// <summary>
		/// Only one radio button is set; because both sit in the same group box, checking one
		/// clears the other.
		/// </summary>
		private void UpdateLayoutSettingsUI()
		{
			// The try/finally restores notifications even if reading the settings throws.
			_suppressChangedEvent = true;
			try
			{
				if (LayoutSettings.Scaling == Shared.PrintLayoutSettings.PrintScaling.DoNotScale)
					_radioButtonDoNotScale.Checked = true;
				else
					_radioButtonScale.Checked = true;

				_checkBoxCenterThePage.Checked = LayoutSettings.Centered;
				_checkBoxFitHorizontalPagesToOnePage.Checked = LayoutSettings.FitHorizontalPages;
			}
			finally
			{
				_suppressChangedEvent = false;
			}
		}

		public event EventHandler Changed;

		public Shared.PageMargins ReportPageMargins
		{
			get
			{
				return _reportPageMargins;
			}
			set
			{
				_reportPageMargins = value;
			}
		}

		/// <summary>
		/// Twips. Setting this does not refresh anything; UpdateChoices and the preview read it
		/// later.
		/// </summary>
		public Shared.TwipSize ReportPageSize
		{
			get
			{
				return _reportPageSize;
			}
			set
			{
				_reportPageSize = value;
			}
		}

		public PrinterSettings PrinterSettings
		{
			get
			{
				// Created on first use, so a caller that never assigns settings gets the default
				// printer's.
				if (_printerSettings == null) _printerSettings = new PrinterSettings();
				return _printerSettings;
			}
			set
			{
				if (_printerSettings != value) _printerSettings = value;
			}
		}

		private void ContentChanged(object sender, EventArgs e)
		{
			if (_suppressChangedEvent) return;

			OnChanged(new EventArgs());
		}

		/// <summary>
		/// The preview is invalidated before handlers run so it repaints with the new option
		/// states.
		/// </summary>
		protected virtual void OnChanged(EventArgs e)
		{
			_panelPreview.Invalidate();

			EventHandler handler = Changed;
			if (handler != null) handler(this, e);
		}

		public void UpdateChoices()
		{
			// With an invalid printer the text boxes and the scaling group keep their previous
			// state.
			if (!PrinterSettings.IsValid) return;

			string paperName = null;
			// A custom paper kind gets the name of any listed size with identical dimensions,
			// otherwise a formatted size such as 850 x 1100 hundredths becoming 8.5 x 11 inches.
			if (PrinterSettings.DefaultPageSettings.PaperSize.Kind == PaperKind.Custom)
			{
				foreach (PaperSize paperSize in PrinterSettings.PaperSizes)
				{
					if (paperSize.Width == PrinterSettings.DefaultPageSettings.PaperSize.Width && paperSize.Height == PrinterSettings.DefaultPageSettings.PaperSize.Height)
					{
						paperName = paperSize.PaperName;
						break;
					}
				}
				if (paperName == null)
				{
					paperName = GetPaperSizeString(PrinterSettings.DefaultPageSettings.PaperSize.Width / 100.0, PrinterSettings.DefaultPageSettings.PaperSize.Height / 100.0);
				}
			}
			else
			{
				paperName = PrinterSettings.DefaultPageSettings.PaperSize.PaperName;
			}

			_textBoxPaperSize.Text = paperName;
			_toolTip.SetToolTip(_textBoxPaperSize, _textBoxPaperSize.Text);

			_textBoxPaperSource.Text = PrinterSettings.DefaultPageSettings.PaperSource.SourceName;
			_toolTip.SetToolTip(_textBoxPaperSource, _textBoxPaperSource.Text);

			string reportPageSizeName = "";

			// Each listed size is converted to twips (850 hundredths gives 12240) and swapped when
			// the report page is landscape. The first size within one millimetre on both sides
			// names the report page.
			foreach (PaperSize ps in PrinterSettings.PaperSizes)
			{
				double ww = ps.Width * TwipsPerInch / 100.0;
				double hh = ps.Height * TwipsPerInch / 100.0;
				if (ReportPageSize.Width > ReportPageSize.Height)
				{
					double t = ww;
					ww = hh;
					hh = t;
				}
				if (Math.Abs(ReportPageSize.Width - ww) < TwipsPerCm / 10 && Math.Abs(ReportPageSize.Height - hh) < TwipsPerCm / 10)
				{
					reportPageSizeName = ps.PaperName;
					break;
				}
			}

			// Without a match, the name is the report size itself, converted from twips to inches.
			if (reportPageSizeName.Length == 0)
				reportPageSizeName = GetPaperSizeString(ReportPageSize.Width / 1440.0, ReportPageSize.Height / 1440.0);

			String reportPageSizeText = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_REPORT_PAGE_SIZE");

			_textBoxReportPageSize.Text = reportPageSizeText + Environment.NewLine + reportPageSizeName;

			// See if the report page framework needs scaling.

			Shared.TwipSize printerSize;
			// The printer paper is turned to the report's orientation and converted with integer
			// arithmetic: a width of 850 gives 850 * 1440 / 100 = 12240 twips.
			if (ReportPageSize.Width > ReportPageSize.Height)  // landscape
				printerSize = new Shared.TwipSize((int)PrinterSettings.DefaultPageSettings.PaperSize.Height * 1440 / 100, (int)PrinterSettings.DefaultPageSettings.PaperSize.Width * 1440 / 100);
			else // portrait
				printerSize = new Shared.TwipSize((int)PrinterSettings.DefaultPageSettings.PaperSize.Width * 1440 / 100, (int)PrinterSettings.DefaultPageSettings.PaperSize.Height * 1440 / 100);

			int ret2 = Shared.PrintingHelper.ComparePageSize(ReportPageSize, printerSize);

			// Only a report page smaller than the paper leaves the scaling choice open; an equal
			// or larger page disables the group, which Apply reads as PageFramework scaling.
			if (ret2 == 0) // page sizes are equal, no need to scale.
			{
				_groupBoxPageScaling.Enabled = false;
			}
			else if (ret2 < 0) // report page size < printable paper size
			{
				_groupBoxPageScaling.Enabled = true;
			}
			else               // report page is too big for printer.
			{
				_groupBoxPageScaling.Enabled = false;
			}

			_checkBoxCenterThePage.Enabled = true;
		}

		/// <summary>
		/// Reads the enabled state left by UpdateChoices, so UpdateChoices must run first. A
		/// disabled center check box forces centering on.
		/// </summary>
		public void Apply()
		{
			if (!_groupBoxPageScaling.Enabled)
				LayoutSettings.Scaling = Shared.PrintLayoutSettings.PrintScaling.PageFramework;
			else if (_radioButtonDoNotScale.Checked)
				LayoutSettings.Scaling = Shared.PrintLayoutSettings.PrintScaling.DoNotScale;
			else
				LayoutSettings.Scaling = Shared.PrintLayoutSettings.PrintScaling.ScaleToFit;

			if (!_checkBoxCenterThePage.Enabled)
				LayoutSettings.Centered = true;
			else
				LayoutSettings.Centered = _checkBoxCenterThePage.Checked;

			LayoutSettings.FitHorizontalPages = _checkBoxFitHorizontalPagesToOnePage.Checked;
		}

		/// <summary>
		///	Rounds the given paper size to 2 decimal places.
		/// </summary>
		/// <remarks>
		///	This method is used to round the size for pre-set paper sizes since they are
		///	specified to be 2 decimal places.
		/// </remarks>
		private static double RoundPaperSize(double value)
		{
			// Adds 0.5 and truncates to round to hundredths: 21.5899 gives 2159.49, then 2159,
			// then 21.59.
			return (int)(value * 100 + 0.5) / 100.0;
		}

		private string GetPaperSizeString(double widthInInches, double heightInInches)
		{
			CultureInfo culture = this.LocaleManager.ProductLocale;

			bool useMetric = true;

			// Neutral and invariant cultures skip the region lookup and stay metric.
			if (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture))
			{
				System.Globalization.RegionInfo regionInfo = new System.Globalization.RegionInfo(culture.LCID);
				useMetric = regionInfo.IsMetric;
			}

			double w;
			double h;
			string units;

			if (useMetric)
			{
				w = RoundPaperSize(widthInInches * CmPerInch);
				h = RoundPaperSize(heightInInches * CmPerInch);
				units = "cm";
			}
			else
			{
				w = RoundPaperSize(widthInInches);
				h = RoundPaperSize(heightInInches);
				units = "\"";
			}

			// Uses the culture's decimal separator; 8.5 by 11 inches prints as "21.59 x 27.94 cm"
			// when metric and as 8.5 x 11 followed by an inch mark otherwise.
			string paperSize = String.Format("{0} x {1} {2}", w.ToString(culture.NumberFormat), h.ToString(culture.NumberFormat), units);

			return paperSize;
		}

		private void _panelPreview_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);

			if (!PrinterSettings.IsValid) return;

			SizeF printablePageSize;
			float pw = PrinterSettings.DefaultPageSettings.PaperSize.Width * TwipsPerInch / 100f; // Windows works in .01 inch units;
			float ph = PrinterSettings.DefaultPageSettings.PaperSize.Height * TwipsPerInch / 100f;
			// Windows doesn't tell you the physical size of the
			// printable area, and it varies per printer (since
			// it depends on margins). So we assume the printable area
			// is the same as the paper size. Not perfect.
			if (ReportPageSize.Width > ReportPageSize.Height)
				printablePageSize = new SizeF(ph, pw);
			else
				printablePageSize = new SizeF(pw, ph);

			float sx;
			float w;
			float h;

			// The paper is fitted into the panel less one pixel so the border stays visible, with
			// the more constrained side deciding the scale. Example: 12240 by 15840 twips in a 120
			// by 165 panel gives 102.9 against 96.6, so w = 119, sx ≈ 0.00972 and h ≈ 154.
			if (printablePageSize.Width / (_panelPreview.ClientSize.Width - 1) > printablePageSize.Height / (_panelPreview.ClientSize.Height - 1))
			{
				w = _panelPreview.ClientSize.Width - 1;
				sx = w / printablePageSize.Width;
				h = sx * printablePageSize.Height;
			}
			else
			{
				h = _panelPreview.ClientSize.Height - 1;
				sx = h / printablePageSize.Height;
				w = sx * printablePageSize.Width;
			}
			Rectangle printableRectangle = Rectangle.Round(new RectangleF(0, 0, w, h));

			// Centers the paper in the panel; in the example the offsets are 0 and 5 pixels.
			g.TranslateTransform((_panelPreview.ClientSize.Width - printableRectangle.Width) / 2, (_panelPreview.ClientSize.Height - printableRectangle.Height) / 2);

			// The report page uses the same twips-to-pixels factor as the paper.
			float reportWidth = sx * ReportPageSize.Width;
			float reportHeight = sx * ReportPageSize.Height;

			float scale = 1f;
			if (_radioButtonScale.Checked)
			{
				// Scale to fit makes the page as large as the paper allows while keeping its
				// aspect ratio, shrinking or enlarging it.
				scale = Math.Min(w / reportWidth, h / reportHeight);
				reportWidth *= scale;
				reportHeight *= scale;
			}

			Rectangle reportPageRectangle;
			// Centering uses the paper rectangle's width horizontally and the unrounded height h
			// vertically.
			if (_checkBoxCenterThePage.Checked)
				reportPageRectangle = Rectangle.Round(new RectangleF(((printableRectangle.Width - reportWidth) / 2f), ((h - reportHeight) / 2f), reportWidth, reportHeight));
			else
				reportPageRectangle = Rectangle.Round(new RectangleF(0, 0, reportWidth, reportHeight));

			float sx2 = sx * scale;

			// Margins follow the final page scale, and each is at least one pixel, so the dashed
			// content box lies inside the page outline.
			float leftUnprintablePart = Math.Max(sx2 * ReportPageMargins.leftMargin, 1);
			float rightUnprintablePart = Math.Max(sx2 * ReportPageMargins.rightMargin, 1);
			float topUnprintablePart = Math.Max(sx2 * ReportPageMargins.topMargin, 1);
			float bottomUnprintablePart = Math.Max(sx2 * ReportPageMargins.bottomMargin, 1);

			Rectangle reportContentRectangle = Rectangle.Round(RectangleF.FromLTRB(reportPageRectangle.Left + leftUnprintablePart, reportPageRectangle.Top + topUnprintablePart, reportPageRectangle.Right - rightUnprintablePart, reportPageRectangle.Bottom - bottomUnprintablePart));

			g.FillRectangle(Brushes.White, printableRectangle);

			Pen pen = new Pen(Brushes.Black, 1);
			pen.Alignment = PenAlignment.Inset;
			g.DrawRectangle(pen, printableRectangle);

			g.DrawRectangle(pen, reportPageRectangle);

			pen.Dispose();

			Color c = Color.FromArgb(100, 100, 100);
			Pen pen2 = new Pen(c, 1);
			pen2.Alignment = PenAlignment.Inset;
			pen2.DashStyle = DashStyle.Dash;
			g.DrawRectangle(pen2, reportContentRectangle);
			pen2.Dispose();

			// Placeholder text lines are inset five pixels and clipped to that area, so they never
			// cross the dashed box.
			Rectangle msgs = Rectangle.Inflate(reportContentRectangle, -5, -5);

			g.SetClip(msgs, CombineMode.Intersect);

			int mx = msgs.Left;
			// Each pass draws one mock paragraph: an indented first line, four full lines and a
			// one-third line, 5 pixels apart. The body moves my down 25 pixels and the loop step
			// adds 10 more, so the next paragraph starts 35 pixels lower.
			for (int my = msgs.Top; my < msgs.Bottom; my += 10)
			{
				g.DrawLine(Pens.Black, mx + 5, my, mx + msgs.Width, my);
				my += 5;
				for (int j = 0; j < 4; j++)
				{
					g.DrawLine(Pens.Black, mx, my, mx + msgs.Width, my);
					my += 5;
				}
				g.DrawLine(Pens.Black, mx, my, mx + msgs.Width / 3, my);
			}
		}

		/// <summary>
		/// Replaces the designer's default texts with localized strings; the report page size
		/// caption is set in UpdateChoices instead.
		/// </summary>
		private void UpdateStrings()
		{
			_groupBoxPrinterPaper.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER");
			_labelSize.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER_SIZE");
			_labelSource.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER_SOURCE");
			_groupBoxLayoutOptions.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_OPTIONS");
			_checkBoxCenterThePage.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_OPTIONS_CENTER_THE_PAGE");
			_checkBoxFitHorizontalPagesToOnePage.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_OPTIONS_FIT_HORIZONTAL");
			_groupBoxPageScaling.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING");
			_radioButtonDoNotScale.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING_DO_NOT_SCALE");
			_radioButtonScale.Text = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING_SCALE");
		}
	}
}
