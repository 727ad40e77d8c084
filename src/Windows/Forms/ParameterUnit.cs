/*
 * Shows one report parameter as a vertical stack of controls: a title strip, a placeholder when a
 * read-only parameter has no value, then one ParameterValueEditControl per current value and
 * possibly a trailing empty one for adding a value. Setting ParameterFieldInfo calls
 * UpdateControls, which rebuilds the stack, and OnLayout gives each visible child a UnitHeight row
 * and sizes the unit to fit. Edit-control events flow back through OnChanged, which marks the unit
 * dirty, may append a new empty control, and raises Changed; UpdateValues copies the controls'
 * values back into the field info. ValueCounter counts equal discrete values so duplicates are
 * flagged and cleared as values are added, edited or deleted. ParameterInfoControl paints a
 * one-line message with a bottom border.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using AlraLios.Shared;
using AlraLios.ReportSource;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Summary description for ParameterUnit.
	/// </summary>
	internal class ParameterUnit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Every visible child, the title included, gets exactly this height in OnLayout.
		/// </summary>
		private const int UnitHeight = 20;					// height of valueeditcontrol and infocontrol
		/// <summary>
		/// The title plus two edit controls makes three children, so Deletable needs more than that
		/// unless the parameter is optional or accepts null.
		/// </summary>
		private const int MIN_CONTROLS_BEFORE_DELETE = 3;
		public static readonly System.Drawing.Color ParameterTitleBackColor = System.Drawing.SystemColors.ControlDark;
		public static readonly System.Drawing.Color ParameterTitleForeColor = System.Drawing.SystemColors.ControlText;
		public static readonly System.Drawing.Color ParameterTitleHighlightedBackColor = System.Drawing.SystemColors.ActiveCaption;
		public static readonly System.Drawing.Color ParameterTitleHighlightedForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		public static readonly System.Drawing.Color ParameterEditControlBorderColor = ParameterUnit.ParameterTitleBackColor;
		/// <summary>
		/// RecieveHighlight is raised only when the highlight is turned on, never when it is
		/// removed.
		/// </summary>
		public event System.EventHandler RecieveHighlight;
		public event System.EventHandler ShowAdvancedDialog;
		public event System.EventHandler Changed;
		public event System.EventHandler DirtyChanged;
		public event System.EventHandler FocusChanged;

		private ParameterFieldInfo _parameterFieldInfo;		// the ParameterField.FieldInfo this unit wraps
		private ParameterValueEditControl _selectedControl;	// the currently selected control
		private ParameterValueEditControl _prevSelectedControl;  // the previously selected control, helps out with lostfocus
		private ValueCounter _valueCounter;
		private AlraLios.Shared.LocaleManager _localeManager;
		private ParameterTitle parameterTitle;
		private ParameterInfoControl parameterInfoControl;
		private System.ComponentModel.IContainer components = null;
		public bool Deletable
		{
			get
			{
				// Example: an editable, non-optional parameter with null disabled, whose unit
				// holds the title and two edit controls, has Controls.Count 3, so its selected
				// control is not deletable; with a third edit control the count is 4 and it is.
				if ((_parameterFieldInfo.IsEditableOnPanel)				// editable
					&& SelectedControl != null										// something is selected
					&& SelectedControl.HasValueEditControl					// not the "empty" control
					&& (this.Controls.Count > MIN_CONTROLS_BEFORE_DELETE	// has more than 3 [title + 2 editcontrols] OR [not enabled]
					|| _parameterFieldInfo.IsOptionalPrompt
					|| _parameterFieldInfo.EnableNullValue))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		// only change via this property
		private ParameterValueEditControl PrevSelectedControl
		{
			get
			{
				return _prevSelectedControl;
			}
			set
			{
				_prevSelectedControl = value;
			}
		}

		// only change via this property
		private ParameterValueEditControl SelectedControl
		{
			get
			{
				return _selectedControl;
			}
			// Writing SelectedControl always moves the old value into PrevSelectedControl first,
			// which editControl_GotFocus relies on to find the control that just lost focus.
			set
			{	// set the previous one
				PrevSelectedControl = SelectedControl;
				_selectedControl = value;
			}
		}

		public string ParameterFieldName
		{
			get
			{
				return _parameterFieldInfo.Name;
			}
		}
		
		internal AlraLios.Shared.LocaleManager LocaleManager
		{
			get
			{
				// Created lazily so edit controls and string lookups get a manager even when none
				// was assigned.
				if (_localeManager == null)
				{
					_localeManager = new AlraLios.Shared.LocaleManager();
				}
				return _localeManager;
			}
			set
			{
				// Also pushed to the title so its strings follow the same locale; edit controls
				// already made keep the manager they got in AddEditControl.
				_localeManager = value;		// the ParameterUnit set
				if (parameterTitle != null)
					parameterTitle.LocaleManager = value;// the ParameterTitle
			}
		}
		#region GetParameterValueEditControlIndex
		public int GetParameterValueEditControlIndex(ParameterValueEditControl pve)
		{
			// The result is a position among all children, where index 0 is the title, not among
			// edit controls only; -1 for null or a control not in this unit.
			if (pve != null)
			{
				return this.Controls.IndexOf(pve);
			}
			return -1;
		}
		#endregion
		#region Properties

		internal ParameterFieldInfo ParameterFieldInfo
		{
			get
			{
				return _parameterFieldInfo;
			}
			set
			{
				// Expects a non-null value, because UpdateControls reads it at once and rebuilds
				// every child from it.
				_parameterFieldInfo = value;
				UpdateControls();
			}
		}
		#endregion
		#region Constructor and related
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


		private void InitializeComponent2()
		{


			#region Construct _valueCounter
			// Must exist before ParameterFieldInfo is first set, because UpdateControls calls
			// ResetValues on it.
			_valueCounter = new ValueCounter();
			// These two events drive the duplicate-value error marks on the edit controls.
			_valueCounter.HasDuplicateValueHandler += new ValueCounterHandler(valueCounter_HasDuplicateValues);
			_valueCounter.HasNoDuplicateValueHandler += new ValueCounterHandler(valueCounter_HasNoDuplicateValues);
			#endregion
		}

		/// <summary>
		/// The info control is created and wired here but only added to Controls by UpdateControls
		/// when a placeholder is needed.
		/// </summary>
		private void InitializeComponent()
		{
			this.parameterTitle = new ParameterTitle();
			this.parameterInfoControl = new ParameterInfoControl();
			this.parameterInfoControl.Click += new EventHandler(this.parameterInfoControl_Click);
			this.SuspendLayout();
			// 
			// parameterTitle
			// 
			this.parameterTitle.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.parameterTitle.BackColor = ParameterUnit.ParameterTitleBackColor;
			this.parameterTitle.DataFetching = false;
			this.parameterTitle.Dirty = false;
			this.parameterTitle.DisplayValues = true;
			this.parameterTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.parameterTitle.ForeColor = ParameterUnit.ParameterTitleForeColor;
			this.parameterTitle.Location = new Point(0, 0);
			this.parameterTitle.Name = "parameterTitle";
			this.parameterTitle.Size = new Size(0xb7, 0x16);
			this.parameterTitle.TabIndex = 0;
			this.parameterTitle.TabStop = true;
			this.parameterTitle.Title = "";
			this.parameterTitle.ToggleDisplayValues += new EventHandler(this.parameterTitle_ToggleDisplayValues);
			this.parameterTitle.Click += new EventHandler(this.parameterTitle_Click);
			this.parameterTitle.DoubleClick += new EventHandler(this.parameterTitle_DblClick);
			// 
			// parameterInfoControl
			// 
			this.parameterInfoControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
			this.parameterInfoControl.Size = new Size(0xb7, 0x16);
			this.parameterInfoControl.Visible = false;
			// 
			// ParameterUnit
			// 
			this.Name = "ParameterUnit";
			this.Size = new Size(0xb7, 0x45);
			this.ResumeLayout(false);

		}
		#endregion
		#region RefreshStrings
		internal void RefreshStrings()
		{
			if (parameterTitle != null)
			{
				parameterTitle.RefreshStrings();
			}

			// The info icon text holds the localized read-only label, so it is applied again after
			// a locale change.
			if (InfoIconDisplayText.Length > 0)
				parameterTitle.DisplayInfoIcon(true, InfoIconDisplayText);

			// The placeholder text is localized too, so it is fetched again only while the
			// placeholder is showing.
			if (parameterInfoControl.Visible)
				parameterInfoControl.InfoMessage = GetNoValueString();
		}
		#endregion

		#region Constructor 
		public ParameterUnit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Runs after InitializeComponent so the value counter exists before any field info
			// arrives.
			InitializeComponent2();

			// my goods
			this.ResizeRedraw = true;
		}
		#endregion
		#region LoseFocus
		public void LoseFocus()
		{
			SetHighlight(false);	// SetHighlightOff
			// The advanced-dialog icon is the marker editControl_GotFocus sets on an entered,
			// editable control, so a control still showing it is validated here to let the counter
			// see its final value.
			if (SelectedControl != null && SelectedControl.AdvancedDialogIconVisible)
			{
				ValidateEditControlOnLostFocus(SelectedControl);
				SelectedControl.AdvancedDialogIconVisible = false;
			}
			// Setting SelectedControl to null copies the old selection into PrevSelectedControl,
			// so that field is cleared explicitly after.
			SelectedControl = null;
			PrevSelectedControl = null;
		}
		/// <summary>
		/// Captures the discrete value before and after ValidateAndUpdateValue so that, when the
		/// control reports an update, one count moves from the old value to the new one; range
		/// values are not counted.
		/// </summary>
		private void ValidateEditControlOnLostFocus(ParameterValueEditControl pve)
		{
			// record original
			object originalElem = null;
			object parameterDiscreteValue = null;
			if (pve.ParameterValue != null && pve.ParameterValue is AlraLios.Shared.ParameterDiscreteValue)
				originalElem = ((AlraLios.Shared.ParameterDiscreteValue)pve.ParameterValue).Value;

			// the key action
			bool bUpdated = pve.ValidateAndUpdateValue();

			// record new
			if (pve.ParameterValue != null && pve.ParameterValue is AlraLios.Shared.ParameterDiscreteValue)
				parameterDiscreteValue = ((AlraLios.Shared.ParameterDiscreteValue)pve.ParameterValue).Value;
				
			//  update stats
			if (bUpdated)
			{
				// ReduceCount ignores a null old value, as for a control that was empty, so then
				// only the new value is counted.
				_valueCounter.ReduceCount(originalElem);
				_valueCounter.AddCount(parameterDiscreteValue);
			}
		}
		#endregion
		#region SetHighlight
		public void SetHighlight(bool isHighlight)
		{
			parameterTitle.SetHighlighted(isHighlight);
			if (isHighlight && RecieveHighlight != null)
				RecieveHighlight(this, new EventArgs()); // send highlight up to who knows who
		}
		#endregion

		#region editControl_GotFocus
		private void editControl_GotFocus(object sender, System.EventArgs e) 
		{
			// The setter has already saved the old selection, so PrevSelectedControl below is the
			// control that lost focus.
			SelectedControl = (ParameterValueEditControl)sender;
			
			// SetHighlight true
			SetHighlight(true);
				
			// Skips validation when the same control regains focus, so its value is not counted
			// twice.
			if (PrevSelectedControl != null && PrevSelectedControl != SelectedControl)
			{
				ValidateEditControlOnLostFocus(PrevSelectedControl);
				PrevSelectedControl.AdvancedDialogIconVisible = false;
			}
				
			// if editable
			if (SelectedControl != null					// something is selected
				&& _parameterFieldInfo.IsEditableOnPanel// one can interact
				&& SelectedControl.HasValueEditControl	// not the empty control
				&& !SelectedControl.AdvancedDialogIconVisible)	// not already shown
			{	// show it
				// Showing the icon marks this control as entered, so it is validated when focus
				// moves to another control or LoseFocus runs.
				SelectedControl.AdvancedDialogIconVisible = true;
			}
			if (FocusChanged != null)
				FocusChanged(this, new EventArgs());
		}
		#endregion

		#region valueCounter_HasDuplicateValues and valueCounter_HasNoDuplicateValues
		/// <summary>
		/// Marks every edit control whose discrete value equals args.Value, so all copies of the
		/// duplicated value show the error, not just the newest one.
		/// </summary>
		private void valueCounter_HasDuplicateValues(object sender, ValueCounterEventArgs args)
		{
			// this signal corresponds to the end state where there are 2+ records with equal values
			ParameterValueEditControl pve;
			foreach (Control ctrl in this.Controls)
			{
				pve = ctrl as ParameterValueEditControl;
				if (pve != null && pve.ParameterValue != null && pve.ParameterValue is AlraLios.Shared.ParameterDiscreteValue)
				{
					object o = ((AlraLios.Shared.ParameterDiscreteValue)pve.ParameterValue).Value;
					if(o != null)
					{
						if (o.Equals(args.Value))
						{
							pve.SetError(CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_DUPLICATEVALUE"));
						}
					}
				}
			}
		}
		/// <summary>
		/// Raised when a value's count falls back to one, which clears the error on the single
		/// remaining control holding that value.
		/// </summary>
		private void valueCounter_HasNoDuplicateValues(object sender, ValueCounterEventArgs args)
		{
			// this signal corresponds to the end state where 0-1 records have an equal value
			ParameterValueEditControl pve;
			foreach (Control ctrl in this.Controls)
			{
				pve = ctrl as ParameterValueEditControl;
				if (pve != null && pve.ParameterValue != null && pve.ParameterValue is AlraLios.Shared.ParameterDiscreteValue)
				{
					object o = ((AlraLios.Shared.ParameterDiscreteValue)pve.ParameterValue).Value;
					if(o != null)
					{
						if (o.Equals(args.Value))
						{
							pve.ClearError();
						}
					}
				}
			}
		}
		#endregion
		#region layout
		/// <summary>
		/// Stacks visible children top to bottom in Controls order and sets the unit's height to
		/// the sum of their rows. Example: the title plus three edit controls gives 4 × 20 = 80
		/// pixels.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			// layout controls
			int top = 0;
			int height = UnitHeight;
			int width = this.Width;

			System.Drawing.Color alternateBackColor = GetAlternateBackColor();
			bool isNextValueEditControlAlternate = false;
	
			foreach (Control ctrl in this.Controls)
			{
				if ((ctrl is ParameterValueEditControl)
					||(ctrl is ParameterInfoControl))
				{
					// With the title's value display off, every edit and info control is hidden,
					// so only the title row remains and the unit shrinks to 20 pixels.
					if (parameterTitle.DisplayValues)
					{	// if the DisplayValues is set, show it all

						// show
						ctrl.Visible = true;
					
						//alternate the background colors
						if (ctrl is ParameterValueEditControl)
						{
							if (isNextValueEditControlAlternate)
								ctrl.BackColor = alternateBackColor;
							else
								ctrl.BackColor = System.Drawing.SystemColors.Window;
							// Edit controls alternate between the window color and the tinted
							// color; the info control does not take part in the alternation.
							isNextValueEditControlAlternate = !isNextValueEditControlAlternate;
						}
					}
					else
					{	// hide
						ctrl.Visible = false;
					}
				}

				// The title is neither an edit nor an info control, so it keeps its own visibility
				// and is laid out whenever it is visible.
				if (ctrl.Visible)
				{
					ctrl.Location = new Point(0, top);
					ctrl.Size = new Size(width, height);
					top += height;
				}
			}
			this.Height = top;

			base.OnLayout(e);
		}
		/// <summary>
		/// Mixes 20% (51/255) of the highlight color with 80% of the window color per channel. For
		/// example, with Highlight at (0,120,215) and Window at (255,255,255), red is
		/// (0+204×255)/255 = 204, green is (6120+52020)/255 = 228 and blue is (10965+52020)/255 =
		/// 247.
		/// </summary>
		private Color GetAlternateBackColor()
		{	// this is not the same as SystemColors.Highlight!!!, blended with SystemColors.Window is a lighter color
			System.Drawing.Color background = SystemColors.Highlight;
			System.Drawing.Color foreground = SystemColors.Window;
			System.Drawing.Color color = Color.FromArgb(255, (51*background.R+204*foreground.R)/255
												   , (51*background.G+204*foreground.G)/255
												   , (51*background.B+204*foreground.B)/255) ;
			return color;
		}
		private string GetNoValueString()
		{	// displayed when editcontrol is empty
			return "["+CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_NOVALUE")+"]";
		}
		/// <summary>
		/// Empty when there is nothing to show, and callers test Length &gt; 0 to decide whether
		/// the title gets an info icon; a read-only label is followed by a space before any min/max
		/// text.
		/// </summary>
		public string InfoIconDisplayText
		{
			get
			{
				string text = "";
				if (_parameterFieldInfo != null)
				{
					if (!_parameterFieldInfo.IsEditableOnPanel)		// check if read only
					{
						text = text+CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETER_READONLY")+" ";
					}
					if (_parameterFieldInfo.MinimumValue != null|| _parameterFieldInfo.MaximumValue != null)
					{	// add min max info
						text = text + _parameterFieldInfo.GetMinMaxText();
					}
				}
				return text;
			}
		}
		#endregion

		#region UpdateControls
		public void UpdateControls()
		{
			// Layout stays suspended until the whole stack is rebuilt, so OnLayout runs once at
			// the end.
			this.SuspendLayout();
			parameterTitle.Title = _parameterFieldInfo.PromptText != null ? _parameterFieldInfo.PromptText : _parameterFieldInfo.Name;
			parameterTitle.AccessibleName = parameterTitle.Title;
			// All children are removed, so the title is added straight back to keep it at index 0,
			// which SelectNextControl and Deletable count on.
			this.Controls.Clear();
			// The counter is rebuilt from the model so duplicate tracking starts from the current
			// values.
			_valueCounter.ResetValues(_parameterFieldInfo.CurrentValues);
			this.Controls.Add(parameterTitle);
			parameterTitle.DataFetching = _parameterFieldInfo.IsDataFetching;
			
			if (InfoIconDisplayText.Length > 0) // <-- readonly or min/max
				parameterTitle.DisplayInfoIcon(true, InfoIconDisplayText);

			// show placeholder if not editable
			if (!_parameterFieldInfo.IsEditableOnPanel && (!_parameterFieldInfo.HasCurrentValue || _parameterFieldInfo.HasNullValue))
			{
				// Placeholder for a read-only parameter with no value or a null value; it shows
				// the localized no-value text in brackets.
				this.Controls.Add(parameterInfoControl);
				parameterInfoControl.InfoMessage = GetNoValueString();
				parameterInfoControl.Visible = true;
			}

			// rearrange range values last
			ParameterValues normalizedCurrentValues = new ParameterValues();
			ParameterValue pv;
			// Range values are copied first and discrete values after, so ranges sit above
			// discrete values in the stack while the order within each group is kept.
			foreach (ParameterValue rangeValue in (System.Collections.ArrayList)_parameterFieldInfo.CurrentValues)
			{
				pv = (ParameterValue)rangeValue;
				if (pv.IsRange)
					normalizedCurrentValues.Add(pv);
			}
			foreach (ParameterValue value in (System.Collections.ArrayList)_parameterFieldInfo.CurrentValues)
			{
				pv = (ParameterValue)value;
				if (!pv.IsRange)
					normalizedCurrentValues.Add(pv);
			}
			// With a null value set, no value controls are made; an editable parameter that
			// accepts null then gets the empty control below, and a read-only one shows the
			// placeholder above.
			if (!_parameterFieldInfo.HasNullValue)
			{	// add each controls before the optional and multiple value prompt control
				int index;
				for (index=0 ; index<normalizedCurrentValues.Count ; index++)
				{
					pv = normalizedCurrentValues[index];
					if (pv == null) continue;
					this.AddEditControl(pv);
				}
			}

			// if the """empty""" editcontrol would be created and added here
			if (_parameterFieldInfo.IsEditableOnPanel 
				&&!(!_parameterFieldInfo.EnableAllowMultipleValue 
				&& (!_parameterFieldInfo.IsOptionalPrompt || _parameterFieldInfo.HasCurrentValue) 
				&& !(_parameterFieldInfo.EnableNullValue && _parameterFieldInfo.HasNullValue)))
			{
				// The condition reduces to: editable and (multiple values allowed, or optional
				// with no current value, or null enabled with a null value set). A required
				// single-value parameter that already has a value gets no empty control.
				this.AddEditControl(null);
			}

			this.ResumeLayout();
		}
		#endregion

		#region controls related management routines
		protected void OnChanged()
		{
			// Runs after every edit, addition and deletion, so Dirty is set and DirtyChanged fires
			// only on the first change until the flag is reset.
			Dirty = true;

			// Null when the last child is the title or the placeholder.
			ParameterValueEditControl lastEditControl = this.Controls[this.Controls.Count-1] as ParameterValueEditControl;
			
			// auto add the "empty" editcontrol
			int curLastIndex = this.Controls.Count-1;
			// && binds tighter than ||, so an empty control is added either when only the title is
			// left and the parameter accepts null or is optional, or when multiple values are
			// allowed and the last control reports HasValueEditControl.
			if (curLastIndex == 0 && (_parameterFieldInfo.EnableNullValue || _parameterFieldInfo.IsOptionalPrompt)
				 || _parameterFieldInfo.EnableAllowMultipleValue && lastEditControl != null && lastEditControl.HasValueEditControl)
			{
				this.AddEditControl(null);
			}
			
			// inform upstream
			if (Changed != null)
				Changed(this, new EventArgs());
		}
		/// <summary>
		/// New controls always go to the end of Controls, so screen order follows call order. A
		/// null value makes the empty control and starts it in add mode; otherwise Start checks and
		/// draws the given value.
		/// </summary>
		private void AddEditControl(ParameterValue pv)
		{
			ParameterValueEditControl pve = new ParameterValueEditControl();
			pve.ParameterFieldInfo = _parameterFieldInfo;
			// Uses the getter, so a manager is created here if none was set.
			pve.LocaleManager = LocaleManager;
			pve.Width = this.Width;
			if(pv != null)
			{
				pve.ParameterValue = pv;
			}

			pve.GotFocus += new EventHandler(editControl_GotFocus);
			pve.Deleting += new System.ComponentModel.CancelEventHandler(editControl_Deleting);
			pve.Added += new EventHandler(editControl_Added);
			pve.TextChanged += new EventHandler(editControl_TextChanged);
			pve.ShowAdvancedDialog += new EventHandler(editControl_ShowAdvancedDialog);
			this.Controls.Add(pve);
			pve.RefreshStrings();
			if (pv == null)pve.StartAddMode();else pve.Start();// calls control start to check and draw
		}

		/// <summary>
		/// Detaches this unit's handlers and clears each edit control's locale manager and value
		/// before disposing it; the title and info control are left in place.
		/// </summary>
		public void CleanEditControl()
		{
			ParameterValueEditControl pve;
			// disposing a child removes it from this.Controls, so walk a copy
			Control[] ctrls = new Control[this.Controls.Count];
			this.Controls.CopyTo(ctrls, 0);
			foreach (Control ctrl in ctrls)
			{
				pve = ctrl as ParameterValueEditControl;
				if (pve != null)
				{
					pve.GotFocus -= new EventHandler(editControl_GotFocus);
					pve.Deleting -= new System.ComponentModel.CancelEventHandler(editControl_Deleting);
					pve.Added -= new EventHandler(editControl_Added);
					pve.TextChanged -= new EventHandler(editControl_TextChanged);
					pve.ShowAdvancedDialog -= new EventHandler(editControl_ShowAdvancedDialog);
					pve.LocaleManager = null;
					pve.ParameterValue = null;
					pve.Dispose();
				}
			}
		}
		/// <summary>
		/// Text edits and additions both go through OnChanged so dirty marking and auto-append stay
		/// in one place.
		/// </summary>
		private void editControl_TextChanged(object sender, EventArgs e)
		{
			OnChanged();
		}

		private void editControl_Added(object sender, EventArgs e)
		{
			OnChanged();
		}

		/// <summary>
		/// Deletion is allowed only on an editable parameter that is optional, accepts null or
		/// takes multiple values; otherwise it is refused through e.Cancel.
		/// </summary>
		private void editControl_Deleting(object sender, System.ComponentModel.CancelEventArgs e)
		{	
			if (_parameterFieldInfo.IsEditableOnPanel &&	// editable
				(_parameterFieldInfo.IsOptionalPrompt || // optional prompt
				_parameterFieldInfo.EnableNullValue || // null value
				_parameterFieldInfo.EnableAllowMultipleValue)) // multiple values
			{	// deletable
				// remember
				ParameterValueEditControl pve = (ParameterValueEditControl)sender;
				// Taken before removal; afterwards this index points at the control that followed,
				// or past the end, which SelectNextControl clamps.
				int oldIndexInParameterValueEditControls = GetParameterValueEditControlIndex(pve);
				
				// adjust teh underlying model
				ParameterValue parameterValue = pve.ParameterValue;
				// Removes the value from the model and drops its count, so a duplicate error on a
				// remaining copy can clear.
				_parameterFieldInfo.CurrentValues.Remove(parameterValue);
				if (parameterValue != null && parameterValue is ParameterDiscreteValue)
					_valueCounter.ReduceCount(((ParameterDiscreteValue)parameterValue).Value);
				// Because the setter shifts values, the next focus event sees a null previous
				// control and does not validate the removed one.
				SelectedControl = null; //	 because it is removed, regardless of what state it was in  

				// remove it from view
				this.Controls.Remove(pve);

				//	Set Focus to new control
				SelectNextControl(oldIndexInParameterValueEditControls);

				// inform upstream
				OnChanged();
			}
			else
			{
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Walks upward from the given child index and focuses the first edit control that reports
		/// HasValueEditControl; index 0 is the title and is never reached. Example: after deleting
		/// the child at index 2 of four, index 2 now holds the next control and gets focus; after
		/// deleting the last, the index is clamped to the new last child.
		/// </summary>
		public void SelectNextControl(int index)
		{
			if (index == -1) return;	// ParameterValueEditControl not found
			index = Math.Min(index, (this.Controls.Count-1));	// out of range?
			for (int i = index ; i>=1 ; i--)			// from bottom to top only (ie. decreasement of index)
			{
				// selectable
				ParameterValueEditControl pve = this.Controls[i] as ParameterValueEditControl;	// '....-1' <- the title
				if (pve != null && pve.HasValueEditControl)
				{
					pve.Focus();
					break; // done
				}
			}
			return;	// none found, no where to go!
		}
		#endregion // controls related management routines
		#region setcurrent values
		/// <summary>
		/// Replaces the model's values only; unlike the ParameterFieldInfo setter it rebuilds
		/// neither the controls nor the counter.
		/// </summary>
		public void SetCurrentValues(ParameterValues values)
		{
			_parameterFieldInfo.CurrentValues = values;
		}
		#endregion // setcurrent values

		#region UpdateValues

		/// <summary>
		/// Collects the non-null values of the edit controls in Controls order and makes them the
		/// model's current values.
		/// </summary>
		public void UpdateValues()
		{
			// update the values in parameterfieldInfo field to reflect the new editcontrols' states
			ParameterValues parameterValues = new ParameterValues();
			ParameterValueEditControl pve;
			foreach (Control ctrl in this.Controls)
			{
				pve = ctrl as ParameterValueEditControl;
				if (pve != null && pve.ParameterValue != null)
					parameterValues.Add(pve.ParameterValue);
			}
			
			// A parameter that accepts null but holds no values stores one empty discrete value,
			// so it is not marked as having no value.
			if (_parameterFieldInfo.EnableNullValue && parameterValues.Count == 0)
			{
				parameterValues.Add(new ParameterDiscreteValue());
			}

			// check if not same
			bool isUpdated = !_parameterFieldInfo.IsCurrentValues(parameterValues);
			
			_parameterFieldInfo.CurrentValues = parameterValues;
			// Reached only when null is not enabled and no control holds a value.
			if (parameterValues.Count == 0)
			{
				_parameterFieldInfo.CurrentValues.IsNoValue = true;
			}// all set
		}
		#endregion
		#region editControl_ShowAdvancedDialog
		/// <summary>
		/// Used to indicate that the advanced control should show its dialog
		/// </summary>
		protected virtual void OnShowAvancedDialog(EventArgs e)
		{
			if (ShowAdvancedDialog != null)
			{
				ShowAdvancedDialog(this, e);
			}
		}

		/// <summary>
		/// The edit control's request and a title double-click both raise ShowAdvancedDialog, and
		/// both only for editable parameters.
		/// </summary>
		private void editControl_ShowAdvancedDialog(object sender, EventArgs e)
		{
			// show
			if (_parameterFieldInfo.IsEditableOnPanel)
				OnShowAvancedDialog(new EventArgs());
		}
				
		private void parameterTitle_DblClick(object sender, EventArgs e)
		{
			// show
			if (_parameterFieldInfo.IsEditableOnPanel)
				OnShowAvancedDialog(new EventArgs());
		}

		#endregion
		#region Events Click
		private void parameterInfoControl_Click(object sender, EventArgs e)
		{
			SetHighlight(true);
		}
		/// <summary>
		/// Selects the first edit control, which may be the empty one; the info placeholder is
		/// selected when there are no edit controls.
		/// </summary>
		private void parameterTitle_Click(object sender, EventArgs e)
		{
			SetHighlight(true);

			// focus on the next control
			bool controlFound = false;	// defensive
			foreach (Control ctrl in this.Controls)
			{
				ParameterValueEditControl pve = ctrl as ParameterValueEditControl;	// '....-1' <- the title
				if (pve != null)
				{
					controlFound = true;
					pve.SetSelected();
					break;
				}
			}
			if (!controlFound)
			{
				parameterInfoControl.Select();
			}
		}
		#endregion
		#region parameterTitle_ToggleDisplayValues
		/// <summary>
		/// Only a relayout is needed, since OnLayout reads DisplayValues to show or hide the rows.
		/// </summary>
		private void parameterTitle_ToggleDisplayValues(object sender, System.EventArgs e)
		{
			this.PerformLayout();
		}

		#endregion
		#region HasError EvenMore
		/// <summary>
		/// True when any edit control reports an error, including duplicate-value errors set by the
		/// counter handlers.
		/// </summary>
		public bool HasError
		{
			get
			{
				ParameterValueEditControl pve;
				foreach (Control ctrl in this.Controls)
				{
					pve = ctrl as ParameterValueEditControl;
					if (pve == null) continue;
					if (pve.HasError)
						return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Blinks each control that has an error and leaves the others alone.
		/// </summary>
		public void ShowErrorMessages()
		{
			ParameterValueEditControl pve;
			foreach (Control ctrl in this.Controls)
			{
				pve = ctrl as ParameterValueEditControl;
				if (pve != null)
				{
					if (pve.HasError)
					{
						pve.BlinkError();
					}
				}
			}
		}
		#endregion

		#region Dirty
		/// <summary>
		/// Stored on the title, which shows it; DirtyChanged fires only when the value actually
		/// changes.
		/// </summary>
		public bool Dirty
		{
			get
			{
				return parameterTitle.Dirty;
			}
			set
			{
				if (parameterTitle.Dirty != value)
				{
					parameterTitle.Dirty = value;
					if (DirtyChanged != null)
					{
						DirtyChanged(this, new EventArgs());
					}
				}
			}
		}
		#endregion Dirty

		/// <summary>
		/// Deletes the current editing control
		/// </summary>
		public void DeleteCurrent()
		{
			// Does nothing when no control is selected, as after LoseFocus or a deletion.
			if (SelectedControl != null)
			{
				SelectedControl.Delete();
			}
		}
	}

	/// <summary>
	/// Counts how often each non-null discrete value occurs, keyed by the value's own equality, and
	/// raises events around duplication. Example: adding "A" twice gives counts 1 then 2 and raises
	/// HasDuplicateValueHandler on the second; one ReduceCount brings it to 1 and raises
	/// HasNoDuplicateValueHandler.
	/// </summary>
	internal class ValueCounter
	{
		public event ValueCounterHandler HasDuplicateValueHandler;
		public event ValueCounterHandler HasNoDuplicateValueHandler;

		private Hashtable ValueCount;
		// the "value" can be null or notnull painting between the constant 0 and 1
		public ValueCounter()
		{
			ValueCount = new Hashtable();
		}

		public void ResetValues(ParameterValues values)
		{
			// A fresh table drops all previous counts; events fire while counting, but in
			// UpdateControls this runs after Controls.Clear, so those events find no edit controls
			// to mark.
			ValueCount = new Hashtable();
			foreach (ParameterValue pv in (System.Collections.ArrayList)values)
			{
				if (pv != null && pv is ParameterDiscreteValue)
				{
					AddCount(((ParameterDiscreteValue)pv).Value);
				}
			}
		}

		public void AddCount(object objectValue)
		{
			if (objectValue != null)
			{
				int tempValue;
				if (ValueCount.Contains(objectValue))
				{
					 tempValue  = (int)ValueCount[objectValue];
					ValueCount[objectValue] = tempValue+1;
				}
				else 
				{
					ValueCount[objectValue] = 1;
				}
			
				int numberOfRecordsWithSameValue = (int)ValueCount[objectValue];
				// Raised on every add that leaves the count above one, so a third copy marks all
				// copies again.
				if (numberOfRecordsWithSameValue > 1 && HasDuplicateValueHandler != null)
				{
					ValueCounterEventArgs args = new ValueCounterEventArgs(objectValue);
					HasDuplicateValueHandler(this, args);
				}
			}
		}


		public void ReduceCount(object objectValue)
		{
			// Null and never-counted values are ignored.
			if (objectValue == null || !ValueCount.Contains(objectValue))
			{
				return;
			}
			else
			{
				int numberOfRecordsWithSameValue  = (int)ValueCount[objectValue];
				// A count that reaches zero stays in the table with the value 0 instead of being
				// removed.
				ValueCount[objectValue] = numberOfRecordsWithSameValue-1;
			}

			int numberOfRecords = (int)ValueCount[objectValue];
			// Only the step down to exactly one signals; going from one to zero raises nothing.
			if (numberOfRecords == 1 && HasNoDuplicateValueHandler != null)
			{
				ValueCounterEventArgs args = new ValueCounterEventArgs(objectValue);
				HasNoDuplicateValueHandler(this, args);
			}
		}
	}

	/// <summary>
	/// Description of ParameterInfoControl.
	/// </summary>
	public class ParameterInfoControl : UserControl
	{
		/// <summary>
		/// Has no text of its own; infoPanel_Paint draws InfoMessage onto it.
		/// </summary>
		private CustomPaintControl infoPanel;
		private Panel panel;
		private string infoMessage = string.Empty;
		
		public ParameterInfoControl()
		{
			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
			this.TabStop = false;			
			infoPanel = new CustomPaintControl();
			panel = new Panel();
			
			panel.SuspendLayout();
			this.SuspendLayout();
			
			// 
			// infoPanel
			// 
			//
			this.infoPanel.Dock = System.Windows.Forms.DockStyle.Left;		
			this.infoPanel.Location = new System.Drawing.Point(1, 1);
			this.infoPanel.Size = new System.Drawing.Size(this.Width-2, this.Height-2);			
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.Paint += new PaintEventHandler(infoPanel_Paint);
			this.infoPanel.Click += new EventHandler(infoPanel_Click);
			this.infoPanel.TabStop = false;
			this.infoPanel.Visible = true;
    			
			this.panel.Controls.Add(this.infoPanel);
			this.panel.Dock = DockStyle.Fill;
			this.panel.Name = "panel";
			this.panel.TabStop = false;
			
			this.Controls.Add(this.panel);
			this.Name = "ParameterInfoControl";		
			panel.ResumeLayout(false);
			this.ResumeLayout(false);					
		}

        /// <summary>
        /// Forwards clicks on the inner control as this control's Click, which ParameterUnit
        /// handles by turning on the highlight.
        /// </summary>
        private void infoPanel_Click(object sender, System.EventArgs e)
        {
            OnClick(e);
        }


		public string InfoMessage
		{
			get
			{
				return infoMessage;
			}
			set
			{
				infoMessage = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Clears to this control's BackColor, draws the message on one line without wrapping, then
		/// draws a one-pixel solid line on the bottom edge only; the other three edges have width
		/// zero and no style.
		/// </summary>
		private void infoPanel_Paint(object sender, PaintEventArgs e)
		{        	
			Graphics graphics = e.Graphics;
			Font font = new Font(this.Font, this.Font.Style);				
			graphics.Clear(this.BackColor);
			System.Drawing.StringFormat format = new StringFormat(StringFormatFlags.MeasureTrailingSpaces|StringFormatFlags.NoWrap);
			format.Alignment = StringAlignment.Near;
			Brush brush = new SolidBrush(this.ForeColor);
			graphics.DrawString(InfoMessage, font, brush, infoPanel.ClientRectangle, format);
			Color c = ParameterUnit.ParameterEditControlBorderColor;
			ControlPaint.DrawBorder(e.Graphics, infoPanel.ClientRectangle, c, 0, ButtonBorderStyle.None, c, 0, ButtonBorderStyle.None, c, 0, ButtonBorderStyle.None, c, 1, ButtonBorderStyle.Solid);
			brush.Dispose();
			font.Dispose();
		}	

		//custom class to supress the WM_ERASEBKGND on the label
		class CustomPaintControl: Control
		{
			/// <summary>
			/// Opaque together with AllPaintingInWmPaint skips background erasing, so the Paint
			/// handler must fill the whole area, which infoPanel_Paint does with Clear.
			/// </summary>
			public CustomPaintControl() : base()
			{
				SetStyle(ControlStyles.ResizeRedraw, true);				
				SetStyle(ControlStyles.Opaque, true);
				SetStyle(ControlStyles.UserPaint, true);				
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);				
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				if (this.DesignMode)
                    e.Graphics.Clear(this.BackColor);
				
				
				base.OnPaint(e);
			}
		}		   
	}
}
