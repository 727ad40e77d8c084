/*
 * A WinForms user control that draws one parameter's title row. The row holds a text area, a "*"
 * marker for unsaved changes, a data-fetching image, an optional info image with its own tooltip,
 * and a triangle button that expands or collapses the parameter's values. All five child controls
 * sit in one inner panel: the icons dock to the right and the title fills what is left, with
 * panel_Layout fixing their stacking order on every layout pass. Clicks on the title and
 * indicators are re-raised as this control's Click, and each change to DisplayValues repaints the
 * triangle and raises ToggleDisplayValues.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AlraLios.Shared;
using System.Xml.Serialization;

namespace AlraLios.Windows.Forms
{
	// A class to display a ParameterField's title and "Needs Update" indicator.
	// This class has the parameter properties because the title and the indicator get initialized
	// with the same values as the parameters.
    internal class ParameterTitle : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ToolTip toolTip;
        private CustomPaintControl dataFetchingIndicator;
        private CustomPaintControl infoIcon;
        private CustomPaintControl dirtyIndicator;
        private CustomPaintControl titlePanel;
        private System.Windows.Forms.Panel iconsPanel;
        private System.Windows.Forms.Panel panel;
        private SelectablePanel collapseButtonPanel;
        /// <summary>
        /// Created on first read by the LocaleManager property, so it is never null once read.
        /// </summary>
        private LocaleManager localeManager;
        private string _title;
        /// <summary>
        /// Backing field for DisplayValues; collapseButtonPanel_Paint reads it directly to choose
        /// the triangle's direction.
        /// </summary>
        private bool _displayValues;

        /// <summary>
        /// The tooltip was created with components as its container, so disposing components here
        /// also disposes the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only collapseButtonPanel is a tab stop, and infoIcon starts hidden until DisplayInfoIcon
        /// shows it.
        /// </summary>
        private void InitializeComponent() 
        {
            this.TabStop = false;
            this.components = new System.ComponentModel.Container();
            titlePanel = new CustomPaintControl();
            this.iconsPanel = new System.Windows.Forms.Panel();
            this.panel = new System.Windows.Forms.Panel();
            dirtyIndicator = new CustomPaintControl();
            dataFetchingIndicator = new CustomPaintControl();
            this.infoIcon = new CustomPaintControl();
            this.collapseButtonPanel = new SelectablePanel();
            toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            //
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.TabIndex = 0;
            this.titlePanel.Click += new System.EventHandler(this.titlePanel_Click);
            this.titlePanel.DoubleClick += new System.EventHandler(this.titlePanel_DblClick);
            this.titlePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.titlePanel_Paint);
            this.titlePanel.TabStop = false;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.titlePanel);
            this.panel.Controls.Add(this.dirtyIndicator);
            this.panel.Controls.Add(this.dataFetchingIndicator);
            this.panel.Controls.Add(this.infoIcon);
            this.panel.Controls.Add(this.collapseButtonPanel);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(182, 22);
            this.panel.TabIndex = 1;
            this.panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel_Layout);
            this.panel.TabStop = false;
            // 
            // dirtyIndicator
            // 
            this.dirtyIndicator.Dock = System.Windows.Forms.DockStyle.Right;
            this.dirtyIndicator.Name = "dirtyIndicator";
            this.dirtyIndicator.Size = new System.Drawing.Size(20, 20);
            this.dirtyIndicator.TabIndex = 2;
            this.dirtyIndicator.Click += new System.EventHandler(this.dirtyIndicator_Click);
            this.dirtyIndicator.Paint += new System.Windows.Forms.PaintEventHandler(this.dirtyIndicator_Paint);
            this.dirtyIndicator.TabStop = false;
            // 
            // infoIcon
            // 
            this.infoIcon.Dock = System.Windows.Forms.DockStyle.Right;
            this.infoIcon.Name = "infoIcon";
            this.infoIcon.Size = new System.Drawing.Size(20, 20);
            this.infoIcon.TabIndex = 1;
            this.infoIcon.Paint += new System.Windows.Forms.PaintEventHandler(this.infoIcon_Paint);
            this.infoIcon.TabStop = false;
            this.infoIcon.Visible = false;
            // 
            // dataFetchingIndicator
            // 
            this.dataFetchingIndicator.Dock = System.Windows.Forms.DockStyle.Right;
            this.dataFetchingIndicator.Name = "dataFetchingIndicator";
            this.dataFetchingIndicator.Size = new System.Drawing.Size(20, 20);
            this.dataFetchingIndicator.TabIndex = 1;
            this.dataFetchingIndicator.Click += new System.EventHandler(this.dataFetchingIndicator_Click);
            this.dataFetchingIndicator.Paint += new System.Windows.Forms.PaintEventHandler(this.dataFetchingIndicator_Paint);
            this.dataFetchingIndicator.TabStop = false;
            // 
            // collapseButton
            // 
            this.collapseButtonPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.collapseButtonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.collapseButtonPanel.Name = "collapseButtonPanel";
            this.collapseButtonPanel.Size = new System.Drawing.Size(20, 20);
            this.collapseButtonPanel.TabIndex = 0;
            this.collapseButtonPanel.Enter += new System.EventHandler(this.collapseButtonPanel_Enter);
            this.collapseButtonPanel.LostFocus += new System.EventHandler(this.collapseButtonPanel_GotOrLostFocus);
            this.collapseButtonPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.collapseButtonPanel_MouseDown);
            this.collapseButtonPanel.GotFocus += new System.EventHandler(this.collapseButtonPanel_GotOrLostFocus);
            this.collapseButtonPanel.Leave += new System.EventHandler(this.collapseButtonPanel_Leave);
            this.collapseButtonPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.collapseButtonPanel_Paint);
            this.collapseButtonPanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.collapseButtonPanel_KeyDown);
            this.collapseButtonPanel.TabStop = true;
            // 
            // ParameterTitle
            //
            this.Controls.Add(this.panel);
            this.Name = "ParameterTitle";
            this.Size = new System.Drawing.Size(182, 22);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Repaints on focus changes so collapseButtonPanel_Paint can add or remove the focus
        /// rectangle.
        /// </summary>
        private void collapseButtonPanel_GotOrLostFocus(object sender, System.EventArgs e)
        {
            this.collapseButtonPanel.Invalidate();
        }

        /// <summary>
        /// Click is raised before the toggle, so Click handlers still see the old DisplayValues;
        /// the toggle happens on press, not on release.
        /// </summary>
        private void collapseButtonPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnClick(new System.EventArgs());
            this.DisplayValues = !this.DisplayValues;
        }

        /// <summary>
        /// These keys reach KeyDown only because SelectablePanel.IsInputKey claims them. Right or
        /// Down on an already expanded title still sets the value and raises ToggleDisplayValues
        /// again.
        /// </summary>
        private void collapseButtonPanel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Down:
                    this.DisplayValues = true;
                    break;

                case Keys.Left:
                    this.DisplayValues = false;
                    break;

                case Keys.Return:
                    this.DisplayValues = !this.DisplayValues;
                    break;
            }
        }

        private System.ComponentModel.IContainer components = null;
        private bool isHighlighted = false;

        /// <summary>
        /// InitializeComponent2 must run second because it uses the toolTip created in
        /// InitializeComponent.
        /// </summary>
        public ParameterTitle()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            InitializeComponent2();
        }

        private void InitializeComponent2()
        {
            // Reading LocaleManager here builds a default manager when none was set, so these
            // strings come from that default until RefreshStrings runs.
            toolTip.SetToolTip(this.dataFetchingIndicator, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_DATAFETCHING")); 
            toolTip.SetToolTip(this.dirtyIndicator, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_DIRTY")); 
            this.ResizeRedraw = true;
        }

        //Refresh the locale specific strings on the controls
        internal void RefreshStrings()
        {
            toolTip.SetToolTip(this.dataFetchingIndicator, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_DATAFETCHING")); 
            toolTip.SetToolTip(this.dirtyIndicator, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_DIRTY")); 
        }

        /// <summary>
        /// Raised on every DisplayValues assignment, even when the value does not change.
        /// </summary>
        public event System.EventHandler ToggleDisplayValues;

        /// <summary>
        /// The title tooltip carries the full text, which matters because titlePanel_Paint trims
        /// long titles with an ellipsis. The button's accessible name joins the title and a
        /// localized suffix with one space.
        /// </summary>
        public string Title
        {
            get { return this._title; }
            set
            {
                this._title = value; ; toolTip.SetToolTip(this.titlePanel, value);
                this.collapseButtonPanel.AccessibleName = this._title + " " + CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PARAMTITLE_COLLAPSEBUTTON");
            }
        }

        /// <summary>
        /// The indicator's visibility is the dirty state itself. The title is invalidated because
        /// titlePanel_Paint draws it bold italic while dirty.
        /// </summary>
        public bool Dirty
        {
            get { return this.dirtyIndicator.Visible; }
            set
            {
                this.dirtyIndicator.Visible = value;
                this.titlePanel.Invalidate();
            }
        }

        internal LocaleManager LocaleManager
        {
            get
            {
                if(localeManager == null)
                {
                    localeManager = new LocaleManager();
                }
                return localeManager;
            }
            set
            {
                localeManager = value;
            }
        }

        /// <summary>
        /// As with Dirty, the indicator's visibility is the only storage for this state.
        /// </summary>
        public bool DataFetching
        {
            get { return this.dataFetchingIndicator.Visible; }
            set { this.dataFetchingIndicator.Visible = value; }
        }

        /// <summary>
        /// The setter repaints the triangle and then notifies listeners, in that order.
        /// </summary>
        public bool DisplayValues
        {
            get
            {
                return this._displayValues;
            }
            set
            {
                this._displayValues = value;
                this.collapseButtonPanel.Invalidate();
                if (this.ToggleDisplayValues != null) this.ToggleDisplayValues(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Hiding leaves the last message attached to the icon, so it reappears if the icon is
        /// shown again with that text.
        /// </summary>
        public void DisplayInfoIcon(bool show, string message)
        {
            if (show)
            {
                this.infoIcon.Visible = true;
                this.toolTip.SetToolTip(this.infoIcon, message);
            }
            else
            {
                this.infoIcon.Visible = false;
            }
        }

        private void UpdateDisplayText()
        {
        }

        /// <summary>
        /// Each child paints with this control's BackColor and ForeColor, so swapping them here
        /// restyles the title, markers and triangle together.
        /// </summary>
        public void SetHighlighted(bool isHighlighted)
        {
            this.isHighlighted = isHighlighted;
            if (isHighlighted)
            {
                this.BackColor = ParameterUnit.ParameterTitleHighlightedBackColor;
                this.ForeColor = ParameterUnit.ParameterTitleHighlightedForeColor;
            }
            else
            {
                this.BackColor = ParameterUnit.ParameterTitleBackColor;
                this.ForeColor = ParameterUnit.ParameterTitleForeColor;
            }
        }

        private void titlePanel_Click(object sender, System.EventArgs e)
        {
            this.OnClick(new System.EventArgs());
        }

        private void titlePanel_DblClick(object sender, System.EventArgs e)
        {
            this.OnDoubleClick(new System.EventArgs());
        }

        /// <summary>
        /// Points are thirds of the client area. For a 20×20 button, expanded gives (6.67,6.67),
        /// (13.33,6.67) and (10,13.33), a downward triangle. Collapsed gives (6.67,6.67),
        /// (13.33,10) and (6.67,13.33), which points right.
        /// </summary>
        private void collapseButtonPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(this.BackColor);
            Brush brush = new SolidBrush(this.ForeColor);
            Rectangle iconRect = collapseButtonPanel.ClientRectangle;
            PointF[] polygon = new PointF[3];
            if (this._displayValues)
            {
                polygon[0] = new PointF(iconRect.Width / 3f, iconRect.Height / 3f);
                polygon[1] = new PointF(iconRect.Width * 2f / 3f, iconRect.Height / 3f);
                polygon[2] = new PointF(iconRect.Width / 2f, iconRect.Height * 2f / 3f);
            }
            else
            {
                polygon[0] = new PointF(iconRect.Width / 3f, iconRect.Height / 3f);
                polygon[1] = new PointF(iconRect.Width * 2f / 3f, iconRect.Height / 2f);
                polygon[2] = new PointF(iconRect.Width / 3f, iconRect.Height * 2f / 3f);
            }
            g.FillPolygon(brush, polygon);
            if (this.collapseButtonPanel.Focused) ControlPaint.DrawFocusRectangle(g, this.collapseButtonPanel.ClientRectangle);
            brush.Dispose();
        }

        /// <summary>
        /// infoIcon is not squared here and keeps its designer width of 20.
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Since the icons are square with sides equal to the height of their container, keep their width squared up.
            this.collapseButtonPanel.Width = this.collapseButtonPanel.Height;
            this.dataFetchingIndicator.Width = this.dataFetchingIndicator.Height; 
            this.dirtyIndicator.Width = this.dirtyIndicator.Height; 
        }

        /// <summary>
        /// The image is loaded from an embedded resource on every paint and centered. For example,
        /// a 16-pixel image in a 20-pixel area gets offset 2. An image larger than the area gets a
        /// negative offset and is cropped.
        /// </summary>
        private void dataFetchingIndicator_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            using (Image image = new Bitmap(this.GetType(), "param_datafetching.gif"))
            {
                Point imageOrigin = new Point((dataFetchingIndicator.ClientSize.Width - image.Width) / 2,
                                              (dataFetchingIndicator.ClientSize.Height - image.Height) / 2);
                e.Graphics.Clear(this.BackColor);
                e.Graphics.DrawImageUnscaled(image, imageOrigin);
            }
        }

        private void infoIcon_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // MakeTransparent with no argument clears the bitmap's default transparent color
            // before drawing, so the BackColor fill shows through.
            using (Bitmap Img = new Bitmap(this.GetType(), "ParamReadonly.bmp"))
            {
                Img.MakeTransparent();
                Point imageOrigin = new Point((infoIcon.ClientSize.Width - Img.Width) / 2,
                    (infoIcon.ClientSize.Height - Img.Height) / 2);
                e.Graphics.Clear(this.BackColor);
                e.Graphics.DrawImageUnscaled((System.Drawing.Image)Img, imageOrigin);
            }
        }

        /// <summary>
        /// Draws a single "*" centered both ways in the indicator's client area, in the control's
        /// font and ForeColor.
        /// </summary>
        private void dirtyIndicator_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            Brush brush = new SolidBrush(this.ForeColor);
            StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap);
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            g.DrawString("*", this.Font, brush, this.dirtyIndicator.ClientRectangle, stringFormat);
            brush.Dispose();
        }

        /// <summary>
        /// A dirty title is forced to bold italic; otherwise the control's own font style is kept.
        /// The text is drawn on one line, vertically centered, left aligned, and trimmed with an
        /// ellipsis if too wide.
        /// </summary>
        private void titlePanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            FontStyle fontStyle = this.Dirty ? FontStyle.Bold | FontStyle.Italic : this.Font.Style;
            Font titleFont = new Font(this.Font, fontStyle);

            StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap);
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;


            Brush brush = new SolidBrush(this.ForeColor);
            g.DrawString(this._title, titleFont, brush, this.titlePanel.ClientRectangle, stringFormat);
            brush.Dispose();
            titleFont.Dispose();
        }

        private void dataFetchingIndicator_Click(object sender, System.EventArgs e)
        {
            this.OnClick(new System.EventArgs());
        }

        private void dirtyIndicator_Click(object sender, System.EventArgs e)
        {
            this.OnClick(new System.EventArgs());
        }

        /// <summary>
        /// Enter and Leave repaint for the same focus-rectangle reason as the focus handlers.
        /// </summary>
        private void collapseButtonPanel_Enter(object sender, System.EventArgs e)
        {
            this.collapseButtonPanel.Invalidate();
        }

        private void collapseButtonPanel_Leave(object sender, System.EventArgs e)
        {
            this.collapseButtonPanel.Invalidate();
        }

        /// <summary>
        /// Setting each control to index 0 in turn leaves titlePanel at 0 and collapseButtonPanel
        /// at 4. WinForms docks from the highest index down, so the collapse button takes the far
        /// right, then data-fetching, info and dirty follow leftward, and the Fill title gets the
        /// rest.
        /// </summary>
        private void panel_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            this.panel.Controls.SetChildIndex(this.collapseButtonPanel, 0);
            this.panel.Controls.SetChildIndex(this.dataFetchingIndicator, 0);
            this.panel.Controls.SetChildIndex(this.infoIcon, 0);
            this.panel.Controls.SetChildIndex(this.dirtyIndicator, 0);
            this.panel.Controls.SetChildIndex(this.titlePanel, 0);
        }

        /// <summary>
        /// Opaque and AllPaintingInWmPaint skip the background erase, so every paint handler clears
        /// to BackColor itself. In design mode OnPaint clears first.
        /// </summary>
        private class CustomPaintControl : Control
        {
            public CustomPaintControl()
            {
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.Opaque, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                if (this.DesignMode) e.Graphics.Clear(this.BackColor);
                base.OnPaint(e);
            }
        }

        /// <summary>
        /// Selectable lets the button take focus. IsInputKey keeps Right, Left, Return and Down
        /// from being used for dialog navigation, so they arrive at collapseButtonPanel_KeyDown.
        /// </summary>
        private class SelectablePanel : CustomPaintControl
        {
            public SelectablePanel()
            {
                SetStyle(ControlStyles.Selectable, true);
            }

            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData)
                {
                    case Keys.Right:
                    case Keys.Left:
                    case Keys.Return:
                    case Keys.Down:
                        return true;
                }
                return base.IsInputKey(keyData);
            }
        }
    }
}
