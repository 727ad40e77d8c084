/*
 * A scrollable column of ParameterUnit controls, one per interactive parameter field, sits under a
 * toolbar with Run and Delete buttons. ShowParameters rebuilds the units from ParameterFieldsInfos
 * and wires each unit's events to handlers that track the selected unit and the buttons' enabled
 * state; Reset and RemoveParameterUnit undo that wiring and dispose the units. Run validates the
 * units, commits their values and raises ApplyButtonClicked. A unit's advanced-dialog request
 * becomes ShowAdvancedDialogButtonClicked, and the values its handler returns are pushed back into
 * the matching units. panel_Layout stacks the units top to bottom at full panel width.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLios.Shared;
using AlraLios.ReportSource;
using System.Windows.Forms.Design;


namespace AlraLios.Windows.Forms
{
    /// <summary>
    /// Area which consists of toolbar and parameter field control.
    /// </summary>
    internal class InteractiveParameterPanel : UserControl
    {
        /// <summary>
        /// ShowParameters replaces this with a rebuilt collection when refresh is disabled, so the
        /// getter can return a different object than the one that was set.
        /// </summary>
        private ParameterFieldsInfos _parameterFieldsInfos;
        private System.Windows.Forms.ToolBar toolBar;
        private System.Windows.Forms.ToolBarButton tbbDelete;
        private System.Windows.Forms.ToolBarButton separator;
        private System.Windows.Forms.ToolBarButton tbbApply;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ImageList toolBarImageList;
        /// <summary>
        /// Set only through the SelectedParameterUnit property, whose setter first moves the old
        /// value into prevSelectedParameterUnit.
        /// </summary>
        private ParameterUnit selectedParameterUnit;
        private ParameterUnit prevSelectedParameterUnit;
        /// <summary>
        /// ShowParameters overwrites this from the first field's hasAttributes whenever it has at
        /// least one field, so a value set earlier through EnableRefresh does not survive that
        /// call.
        /// </summary>
        private bool _enableRefresh = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// EnableRefresh indicates whether need to enable refreh functionality  
        /// </summary> 
        public bool EnableRefresh
        { // for internal purpose
            get { return _enableRefresh; }
            set { _enableRefresh = value; }
        }

        /// <summary>
        /// ApplyButtonClicked event is triggered when the run button is clicked
        /// and all parameter values are valid.
        /// </summary>
        public event EventHandler ApplyButtonClicked;

        /// <summary>
        /// Advance button clicked event
        /// </summary>
        public event ShowAdvancedDialogEventHandler ShowAdvancedDialogButtonClicked;
        /// <summary>
        /// Carries fields to the ShowAdvancedDialogButtonClicked handler and back: FieldsToPrompt
        /// is the input and the handler fills Result; a null or empty Result leaves every unit
        /// unchanged.
        /// </summary>
        public class ShowAdvancedDialogEventArgs : EventArgs
        {
            public ShowAdvancedDialogEventArgs(ParameterFields fieldsToPrompt)
            {
                FieldsToPrompt = fieldsToPrompt;
            }
            public ParameterFields FieldsToPrompt;
            public ParameterFields Result;
        }
        public delegate void ShowAdvancedDialogEventHandler(object sender, ShowAdvancedDialogEventArgs e);

        /// <summary>
        /// parameterFieldsInfos exposes parameter information.
        /// </summary>
        public ParameterFieldsInfos ParameterFieldsInfos
        {
            set { _parameterFieldsInfos = value; }
            get { return _parameterFieldsInfos; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region  Windows Control designer code
        /// <summary>
        /// This method is required for Windows.Forms Designer support.
        /// Do not change the contents of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tbbDelete = new System.Windows.Forms.ToolBarButton();
            this.separator = new System.Windows.Forms.ToolBarButton();
            this.tbbApply = new System.Windows.Forms.ToolBarButton();
            this.toolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbApply,
            this.separator,
            this.tbbDelete});
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.toolBarImageList;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(204, 18);
            this.toolBar.TabIndex = 0;
            this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBar.Wrappable = false;
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // tbbDelete
            // 
            this.tbbDelete.ImageIndex = 0;
            // 
            // separator
            // 
            this.separator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbApply
            // 
            this.tbbApply.Enabled = false;
            this.tbbApply.ImageIndex = 1;
            this.tbbApply.Text = "L_Run_";
            // 
            // toolBarImageList
            // 
            this.toolBarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.toolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.toolBarImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 34);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(204, 410);
            this.panel.TabIndex = 1;
            this.panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.panel_Layout);
            // 
            // InteractiveParameterPanel
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolBar);
            this.Name = "InteractiveParameterPanel";
            this.Size = new System.Drawing.Size(204, 444);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// InitializeToolBar uses toolBarImageList and the buttons that InitializeComponent
        /// creates, so the two calls have to stay in this order.
        /// </summary>
        public InteractiveParameterPanel()
        {
            // Required to initialize variables
            InitializeComponent();
            InitializeToolBar();
        }

        /// <summary>
        /// Initialize tool bar
        /// </summary>
        private void InitializeToolBar()
        {
            // Both bitmaps are resources located relative to the RaltaNixViewer type.
            Bitmap bm = new Bitmap(typeof(RaltaNixViewer), "ParamDelete.bmp");
            bm.MakeTransparent();

            Bitmap bm1 = new Bitmap(typeof(RaltaNixViewer), "ParamApply.bmp");
            bm1.MakeTransparent();

            // Delete's image is added first and Apply's second, giving indices 0 and 1 to match
            // the ImageIndex values set in InitializeComponent; swapping the Add calls swaps the
            // icons.
            toolBarImageList.Images.Add(bm);
            toolBarImageList.Images.Add(bm1);

            RefreshStrings();
        }

        internal  void RefreshStrings()
        {
            // This line reads the LocaleManager property, which creates the manager when needed,
            // so the next line can use the field directly.
            tbbApply.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_RUN");
            tbbDelete.Text = CRViewerSys.GetString(localeManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_DEL");

            // The two flips leave Wrappable at its original value; they run after the new captions
            // have been assigned to the buttons.
            toolBar.Wrappable = !toolBar.Wrappable;
            toolBar.Wrappable = !toolBar.Wrappable;
        }
        /// <summary>
        /// Reset current view parameter area and remove all paramater control.
        /// </summary>
        public void Reset()
        {
            // Assigning null to SelectedParameterUnit first copies the old selection into the
            // previous slot, so that slot is cleared on the next line and both end up null.
            SelectedParameterUnit = null;
            PrevSelectedParameterUnit = null;
            // The toolbar returns to its initial state: enabled, with Run and Delete off until a
            // unit reports that it is dirty or deletable.
            toolBar.Enabled = true;
            tbbApply.Enabled = false;
            tbbDelete.Enabled = false;
            // Units are unhooked before removal so that none of this panel's handlers run for
            // units that are being removed.
            if (panel.Controls.Count > 0)
                RemoveParameterUnit();
            // Copying the children keeps references to them after Clear detaches them from the
            // panel, so each one can still be disposed.
            List<Control> removed = new List<Control>();
            foreach (Control c in panel.Controls)
                removed.Add(c);
            panel.Controls.Clear();
            foreach (Control c in removed)
                c.Dispose();
        }

        /// <summary>
        /// Passing a new delegate to -= removes the matching handler because delegates compare by
        /// target and method. Each unit also loses its LocaleManager and has its edit control and
        /// child controls cleared.
        /// </summary>
        private void RemoveParameterUnit()
        {
            foreach (Control c in panel.Controls)
            {
                ParameterUnit pu = c as ParameterUnit;
                if (pu != null)
                {
                    pu.RecieveHighlight -= new System.EventHandler(this.pu_RecieveHighlight);
                    pu.Changed -= new System.EventHandler(this.pu_Changed);
                    pu.DirtyChanged -= new System.EventHandler(this.pu_DirtyChanged);
                    pu.FocusChanged -= new System.EventHandler(this.pu_FocusChanged);
                    pu.ShowAdvancedDialog -= new System.EventHandler(pu_ShowAdvancedDialog);
                    pu.LocaleManager = null;
                    pu.CleanEditControl();
                    pu.Controls.Clear();
                }
            }
        }

        /// <summary>
        /// Every assignment shifts the current selection into PrevSelectedParameterUnit, even when
        /// the new value is the same unit.
        /// </summary>
        private ParameterUnit SelectedParameterUnit
        {
            get { return selectedParameterUnit; }
            set
            {
                this.PrevSelectedParameterUnit = this.SelectedParameterUnit;
                selectedParameterUnit = value;
            }
        }

        private ParameterUnit PrevSelectedParameterUnit
        {
            get { return prevSelectedParameterUnit; }
            set { prevSelectedParameterUnit = value; }
        }

        /// <summary>
        /// Show paramater fields in this paramater view area.
        /// </summary>
        public void ShowParameters()
        {

            // Layout is suspended while units are added, so panel_Layout stacks them when
            // ResumeLayout is called.
            panel.SuspendLayout();
            Reset();
            if (_parameterFieldsInfos != null && _parameterFieldsInfos.Count > 0)
            {
                // Only the first field's hasAttributes is checked, and that result decides refresh
                // for the whole set.
                bool missingParameterAttributes = !_parameterFieldsInfos[0].hasAttributes;
                // force not to allow refresh if parameter attribute is missing
                _enableRefresh = !missingParameterAttributes;

                if (missingParameterAttributes)
                {
                    string message = CRViewerSys.GetString(localeManager.ProductLocale, "IDS_PARAMETERATTRIBUTS_NOTAVAILABLE");
                    string caption = CRViewerSys.GetString(localeManager.ProductLocale, "IDS_MSG_TITLE");
                    MessageBox.Show(message, caption);
                }

                // fields that are editable and used for data fetching are shown on the panel only
                if (_enableRefresh == false)
                {
                    // Each field becomes a new ParameterFieldInfo. A field that has both
                    // EditableOnPanel and DataFetching loses EditableOnPanel and gains
                    // ShowOnPanel; for example, EditableOnPanel|DataFetching becomes
                    // DataFetching|ShowOnPanel. A field with only one of the two flags keeps its
                    // usage.
                    ParameterFieldsInfos parameterFieldInfos = new ParameterFieldsInfos();
                    foreach (Object pParameterObj in _parameterFieldsInfos)
                    {
                        ParameterFieldInfo pfi = (ParameterFieldInfo)pParameterObj;
                        ParameterFieldInfo newParameterFieldInfo = new ParameterFieldInfo(pfi);
                        if ((pfi.ParameterFieldUsage2 & (AlraLios.Shared.ParameterFieldUsage2.EditableOnPanel | AlraLios.Shared.ParameterFieldUsage2.DataFetching)) == (AlraLios.Shared.ParameterFieldUsage2.EditableOnPanel | AlraLios.Shared.ParameterFieldUsage2.DataFetching))
                            newParameterFieldInfo.ParameterFieldUsage2 = ((newParameterFieldInfo.ParameterFieldUsage2 & ~AlraLios.Shared.ParameterFieldUsage2.EditableOnPanel) | AlraLios.Shared.ParameterFieldUsage2.ShowOnPanel);
                        parameterFieldInfos.Add(newParameterFieldInfo);
                    }
                    // From here on the field holds the rebuilt collection, which both the getter
                    // and ShowAdvancedDialog see.
                    _parameterFieldsInfos = parameterFieldInfos;
                }

                for (int i = 0; i < _parameterFieldsInfos.Count; ++i)
                {
                    ParameterFieldInfo pfi = _parameterFieldsInfos[i];
                    // Non-interactive fields get no unit, but TabIndex takes the index in the full
                    // list, so tab indices can have gaps, such as 0, 2, 3 when field 1 is skipped.
                    if (pfi.IsInteractive)
                    {
                        ParameterUnit parameterUnit = new ParameterUnit();
                        // The locale manager is set before RefreshStrings so the unit's captions
                        // use this panel's locale, and before ParameterFieldInfo is assigned.
                        parameterUnit.LocaleManager = LocaleManager;
                        parameterUnit.RefreshStrings();
                        parameterUnit.ParameterFieldInfo = pfi;
                        parameterUnit.RecieveHighlight += new System.EventHandler(this.pu_RecieveHighlight);
                        parameterUnit.Changed += new System.EventHandler(this.pu_Changed);
                        parameterUnit.DirtyChanged += new System.EventHandler(this.pu_DirtyChanged);
                        parameterUnit.FocusChanged += new System.EventHandler(this.pu_FocusChanged);
                        parameterUnit.ShowAdvancedDialog += new System.EventHandler(this.pu_ShowAdvancedDialog);
                        parameterUnit.TabIndex = i;
                        // The order of Controls is the order in which panel_Layout stacks the
                        // units, top to bottom.
                        panel.Controls.Add(parameterUnit);
                    }
                }
            }
            panel.ResumeLayout();
        }

        /// <summary>
        /// LocaleManager is used to manage string retrieval due to locale changes.
        /// </summary>
        /// 
        AlraLios.Shared.LocaleManager localeManager;
        /// <summary>
        /// Never returns null: a default manager is created on first read when none was assigned.
        /// </summary>
        internal AlraLios.Shared.LocaleManager LocaleManager
        {
            get
            {
                if (localeManager == null)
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
        /// This event is triggered when document is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnDocumentChange(Object sender, DocumentChangeEvent e)
        {
            // Only a MainReportDocument enables the panel and toolbar; any other document type
            // disables both.
            ReportDocumentBase reportDocument = e.ReportDocument;

            if (reportDocument is MainReportDocument)
            {
                panel.Enabled = true;
                toolBar.Enabled = true;
            }
            else
            {
                panel.Enabled = false;
                toolBar.Enabled = false;
            }
        }

        /// <summary>
        /// This method validates parameters and collects all paramater fields info.
        /// </summary>
        private void HandleApply()
        {
            // The first pass stops at the first unit whose HasError is set and shows only that
            // unit's messages; in that case no unit's values are committed.
            bool hasError = false;
            ParameterUnit erroneousControl = null;
            foreach (Control ctrl in panel.Controls)
            {
                if (ctrl is ParameterUnit)
                {
                    ParameterUnit pm = (ParameterUnit)ctrl;
                    if (pm.HasError)
                    {
                        hasError = true;
                        erroneousControl = pm;
                        break;
                    }
                }
            }
            if (hasError)
            {
                erroneousControl.ShowErrorMessages();
            }
            else
            {
                // The second pass commits each unit's values and clears its Dirty flag before the
                // event fires, so ApplyButtonClicked handlers see the committed values.
                foreach (Control ctrl in panel.Controls)
                {
                    ParameterUnit pm = ctrl as ParameterUnit;
                    if (pm != null)
                    {
                        pm.UpdateValues();
                        pm.Dirty = false;
                    }
                }

                // fire event so that application can act upon apply button clicked
                EventHandler ab = (EventHandler)ApplyButtonClicked;
                // Because the handler was copied to a local, the null check and the call both use
                // the same delegate.
                if (ab != null) ab(this, new EventArgs());
            }
        }
        /// <summary>
        /// Enable Delete button when ParameterUnit gets focus.
        /// In addition it keeps UI state consistent.
        /// </summary>
        /// <param name="sender">ParameterUnit</param>
        /// <param name="e"></param>
        private void pu_FocusChanged(object sender, EventArgs e)
        {
            // Delete follows the focused unit's Deletable; the toolbar is a tab stop only while at
            // least one of its buttons is enabled.
            tbbDelete.Enabled = ((ParameterUnit)sender).Deletable;

            toolBar.TabStop = tbbDelete.Enabled || tbbApply.Enabled;
        }
        /// <summary>
        /// Enable Run button when ParmaeterUnit gets ditry.
        /// In addition it keeps UI state consistent.
        /// </summary>
        /// <param name="sender">ParameterUnit</param>
        /// <param name="e"></param>
        private void pu_DirtyChanged(object sender, EventArgs e)
        {
            // Run is only ever switched on here; a unit becoming clean does not disable it, and
            // only Reset turns it off again.
            if (((ParameterUnit)sender).Dirty)
                tbbApply.Enabled = true;
            toolBar.TabStop = tbbDelete.Enabled || tbbApply.Enabled;
        }
        /// <summary>
        /// Update Delete button when the ParameterUnit value is changed.
        /// In addition it keeps UI state consistent.
        /// </summary> 
        /// <param name="sender">ParameterUnit</param>
        /// <param name="e"></param>
        private void pu_Changed(object sender, EventArgs e)
        {
            // Delete is recomputed from the changed unit's Deletable, and the toolbar's tab stop
            // follows the two buttons.
            tbbDelete.Enabled = ((ParameterUnit)sender).Deletable;
            toolBar.TabStop = tbbDelete.Enabled || tbbApply.Enabled;
        }

        private void pu_ShowAdvancedDialog(object sender, EventArgs e)
        {
            ParameterUnit pu = sender as ParameterUnit;
            if (pu != null)
            {
                ShowAdvancedDialog(pu);
            }
        }

        /// <summary>
        /// Handles case when highlight received.
        /// </summary>
        /// <param name="sender">ParameterUnit</param>
        /// <param name="e"></param>
        private void pu_RecieveHighlight(object sender, EventArgs e)
        {
            // The setter moves the old selection into PrevSelectedParameterUnit, and that unit is
            // told to LoseFocus if it differs from the new one. For example, highlighting B while
            // A was selected calls A.LoseFocus(), while highlighting A again calls nothing.
            this.SelectedParameterUnit = (ParameterUnit)sender;

            // delete can not be done when given object get highlight
            // Enabled only when delete is possible with given prompt settings
            tbbDelete.Enabled = ((ParameterUnit)sender).Deletable;
            toolBar.TabStop = tbbDelete.Enabled || tbbApply.Enabled;

            if (PrevSelectedParameterUnit != null)
            {
                if (ReferenceEquals(PrevSelectedParameterUnit, this.SelectedParameterUnit) == false)
                {
                    PrevSelectedParameterUnit.LoseFocus();
                }
            }
        }
        /// <summary>
        /// toolBarbuttonClick event handler
        /// </summary>
        /// <param name="sender">ToolBar</param>
        /// <param name="e"></param>
        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // for run : provide validation, collect info and update value
            if (e.Button == tbbApply)
            {
                panel.Focus(); // only LedveFous event takes effect
                // The selected unit is told to LoseFocus before HandleApply reads each unit's
                // HasError and commits values.
                SelectedParameterUnit.LoseFocus();
                HandleApply();
            }
            // for delete : delete current paramter control
            else if (e.Button == tbbDelete)
            {
                // Delete acts only on the selected unit and does nothing when no unit is selected.
                if (this.SelectedParameterUnit != null)
                    this.SelectedParameterUnit.DeleteCurrent();
            }
        }

        /// <summary>
        /// A null report name and an empty one count as the same report; otherwise the names must
        /// be equal strings. For example: null and "" give true, "" and "" give true, "A" and null
        /// give false, and "A" and "a" give false.
        /// </summary>
        private bool ParametersInSameReport(ParameterField param1, ParameterField param2)
        {
            if (param1 == null || param2 == null)
                return false;

            string report1 = param1.ReportName;
            string report2 = param2.ReportName;

            if (report1 == null && report2 == null)
            {
                return true;
            }
            else if (report1 == null && report2.Length == 0)
            {
                return true;
            }
            else if (report2 == null && report1.Length == 0)
            {
                return true;
            }
            else if (report1 != null && report2 != null)
            {
                return report1.Equals(report2);
            }

            return false;
        }

        private void ShowAdvancedDialog(ParameterUnit pu)
        {
            if (pu == null)
                return;

            // Nothing is gathered or prompted unless a handler is subscribed to
            // ShowAdvancedDialogButtonClicked.
            ShowAdvancedDialogEventHandler ab = (ShowAdvancedDialogEventHandler)ShowAdvancedDialogButtonClicked;
            if (ab != null)
            {
                ParameterFields fieldsToPrompt = new ParameterFields();
                ParameterFieldInfo pfi = pu.ParameterFieldInfo;

                // A DCP field brings in every DCP field with the same PGURI in the same report,
                // itself included, so they are prompted together; any other field is prompted
                // alone.
                if (pfi.isDCP)
                {
                    foreach (ParameterFieldInfo otherPfi in _parameterFieldsInfos)
                    {
                        if (otherPfi.isDCP && otherPfi.PGURI == pfi.PGURI && ParametersInSameReport(otherPfi, pfi))
                        {
                            fieldsToPrompt.Add(otherPfi);
                        }
                    }
                }
                else
                {
                    fieldsToPrompt.Add(pfi);
                }

                ShowAdvancedDialogEventArgs ae = new ShowAdvancedDialogEventArgs(fieldsToPrompt);

                ab(this, ae);

                if (ae.Result != null && ae.Result.Count > 0)
                {
                    // Each returned field updates every unit with the same name in the same
                    // report: the unit takes the new current values, is marked Dirty, and
                    // refreshes its controls.
                    foreach (ParameterField pf in ae.Result)
                    {
                        foreach (Control c in panel.Controls)
                        {
                            
                            ParameterUnit tempPU = c as ParameterUnit;
                            if (tempPU != null && tempPU.ParameterFieldName == pf.Name && ParametersInSameReport(tempPU.ParameterFieldInfo, pf))
                            {
                                tempPU.SetCurrentValues(pf.CurrentValues);
                                tempPU.Dirty = true;
                                tempPU.UpdateControls();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lay out ParameterFields.The function must be invoked whenever (associated) layout property changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_Layout(Object sender, LayoutEventArgs e)
        {
            // AutoScrollPosition is folded into each position so the units keep their place while
            // scrolled. Units are stacked with no gaps at full client width; for example, heights
            // 30 and 50 give tops 0 and 30, each shifted by offset.Y.
            Point offset = panel.AutoScrollPosition;
            int top = 0;

            foreach (Control ctrl in panel.Controls)
            {
                ctrl.Size = new Size(panel.ClientRectangle.Width, ctrl.Height);
                ctrl.Location = new Point(-offset.X, top + offset.Y);
                top += ctrl.Height;
            }
            // When the offset is at or beyond the total stacked height, for example with no units
            // (top stays 0) and an offset of (0,0), the scroll position is reset to the origin.
            if (offset.Y >= top) panel.AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Check whether given parameter control has error
        /// </summary>
        private bool HasError
        {
            // True as soon as any child reports HasError; the foreach treats every child of the
            // panel as a ParameterUnit.
            get
            {
                foreach (ParameterUnit pu in panel.Controls)
                    if (pu.HasError)
                        return true;
                return false;
            }
        }
    }
}
