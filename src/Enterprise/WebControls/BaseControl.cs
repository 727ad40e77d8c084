using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.WebControls;
using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Design.Serialization;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Functionality and behavior common to all web controls.
	/// this class is "abstract" because the class should not directly instantiated.
   ///  Instead, a class which inherits from this class should be instantiated or 
	/// this class should inherit from another base class provided out of the box.
	/// </summary>

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Designer(typeof(BaseControlDesigner))]
	[DesignerSerializer(typeof(BaseControlSerializer), typeof(CodeDomSerializer))]
   

	public abstract class BaseControl : WebControl, IWebControl, IControl, ILocalizer, INotifier, IIdentifiable, IPostBackDataHandler, INamingContainer
	{
		private const bool DEFAULT_IS_MESSAGE_UI = false;
		private const string DEFAULT_MESSAGE_TEXT = "";
		private const bool DEFAULT_AUTO_DATABIND_FIRST_REQUEST = true;
		private const bool DEFAULT_AUTO_HANDLE_EVENTS = true;

		#region Public Properites

		/// <summary>
		/// Gets the ViewState object used to store values for the server control instance.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.Web.UI.StateBag"></see> object used to save and restore the server control state.</returns>

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public StateBag ViewState
		{
			// When this control works on behalf of an owner, all its view state reads and writes
			// go to the owner's StateBag. Properties stored here, such as IsMessageUI, MessageText
			// and the effective cultures, are then shared with the owner, not kept separately.
			get { return (_ownerControl != null)? _ownerControl.ViewState : base.ViewState; }
		}

		/// <summary>
		/// Gets the <see cref="T:System.Web.UI.ControlCollection"></see> object containing the children of this server control.
		/// </summary>
		/// <value></value>
		/// <returns>The <see cref="T:System.Web.UI.ControlCollection"></see> object containing the children of this server control.</returns>

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Web.UI.ControlCollection Controls
		{
			get { return base.Controls; }
		}

		/// <summary>
		/// Gets or sets the background color behind the control.
		/// </summary>
		///<value>A <see cref="T:System.Drawing.Color"></see> that represents the background color. The default is <see cref="F:System.Drawing.Color.Empty"></see>.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedDescription("IDS_PROP_BACK_COLOR")]
		[LocalizedCategory("IDS_CATEGORY_APPEARANCE")]
		public override Color BackColor
		{
			get { return base.BackColor; }
			set
			{
				// The equality guard means assigning the current value raises no Change
				// notification, so the control hierarchy is not marked stale for a no-op.
				if (BackColor == value)
                    return;
				
				base.BackColor = value;
				// The notification follows the base assignment, so HandleNotify runs with the new
				// value already in place. Through HandleNotify, a Change marks the child control
				// hierarchy stale for rebuilding before render.
				HandleNotify(NotifyType.Change, this, "BackColor");
			}
		}

		/// <summary>
		/// Gets or sets the border color of the control.
		/// </summary>
		///<value>A <see cref="T:System.Drawing.Color"></see> that represents the border color of the control. The default is <see cref="F:System.Drawing.Color.Empty"></see>.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedDescription("IDS_PROP_BORDER_COLOR")]
		[LocalizedCategory("IDS_CATEGORY_APPEARANCE")]
		public override Color BorderColor
		{
			get { return base.BorderColor; }
			set
			{
				// Same pattern as BackColor: only a real change updates the base and marks the
				// hierarchy stale.
				if (BorderColor == value)
                    return;

				base.BorderColor = value;
				HandleNotify(NotifyType.Change, this, "BorderColor");
			}
		}

		/// <summary>
		/// Gets or sets the border style of the control.
		/// </summary>
		///<value>One of the <see cref="T:System.Web.UI.WebControls.BorderStyle"></see> values. The default is <see cref="F:System.Web.UI.WebControls.BorderStyle.NotSet"></see>.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedDescription("IDS_PROP_BORDER_STYLE")]
		[LocalizedCategory("IDS_CATEGORY_APPEARANCE")]
		public override BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			set
			{
				// Same pattern as BackColor: only a real change updates the base and marks the
				// hierarchy stale.
				if (BorderStyle == value)
                    return;

				base.BorderStyle = value;
				HandleNotify(NotifyType.Change, this, "BorderStyle");
			}
		}

		/// <summary>
		/// Gets or sets the border width of the control.
		/// </summary>
		///<value>A <see cref="T:System.Web.UI.WebControls.Unit"></see> that represents the border width of the control. The default is <see cref="F:System.Web.UI.WebControls.Unit.Empty"></see>.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedDescription("IDS_PROP_BORDER_WIDTH")]
		[LocalizedCategory("IDS_CATEGORY_APPEARANCE")]
		public override Unit BorderWidth
		{
			get { return base.BorderWidth; }
			set
			{
				// Same pattern as BackColor. Unit equality is used, so "1px" assigned over an
				// existing 1px border is a no-op.
				if (BorderWidth == value)
                    return;

				base.BorderWidth = value;
				HandleNotify(NotifyType.Change, this, "BorderWidth");
			}
		}

		/// <summary>
		/// Gets or sets the cascading style sheet (CSS) class rendered by the Web server control on the client.
		/// </summary>
		///<value>The CSS class of the control.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedCategory("IDS_CATEGORY_APPEARANCE")]
		[LocalizedDescription("IDS_PROP_CSS_CLASS")]
		public override string CssClass
		{
			get { return base.CssClass; }
			set
			{
				// String equality decides the no-op, so a different case or extra whitespace
				// counts as a change and triggers a notification.
				if (CssClass == value)
                    return;

				base.CssClass = value;
				HandleNotify(NotifyType.Change, this, "CssClass");
			}
		}

		/// <summary>
		/// Gets font information for the Web server control.
		/// </summary>
		///<value>A <see cref="T:System.Web.UI.WebControls.FontInfo"></see> that represents font information for the Web server control.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedCategory("IDS_CATEGORY_APPEARANCE")]
		[LocalizedDescription("IDS_PROP_FONT")]
		public override System.Web.UI.WebControls.FontInfo Font
		{
			get { return base.Font; }
		}

		/// <summary>
		/// Gets or sets the foreground color (typically the color of the text) of the control.
		/// </summary>
		///<value>A <see cref="T:System.Drawing.Color"></see> that represents the foreground color.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedDescription("IDS_PROP_FORE_COLOR")]
		[LocalizedCategory("IDS_CATEGORY_APPEARANCE")]
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				// Same pattern as BackColor: only a real change updates the base and marks the
				// hierarchy stale.
				if (ForeColor == value)
                    return;

				base.ForeColor = value;
				HandleNotify(NotifyType.Change, this, "ForeColor");
			}
		}

		/// <summary>
		/// Gets or sets the height of the Web server control.
		/// </summary>
		///<value>A <see cref="T:System.Web.UI.WebControls.Unit"></see> that represents the height of the Web server control. The default is <see cref="F:System.Web.UI.WebControls.Unit.Empty"></see>.</value>
		///<exception cref="T:System.ArgumentException">The height is set to a negative value, and is not <see cref="F:System.Web.UI.WebControls.Unit.Empty"></see>. </exception>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit Height
		{
			get { return base.Height; }
			// Height can be read but never set on this control or its subclasses. Any assignment,
			// including one from page markup, throws with a localized message.
			set { throw new NotSupportedException(this.GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED")); }
		}

		/// <summary>
		/// Gets or sets the width of the control.
		/// </summary>
		///<value>A <see cref="T:System.Web.UI.WebControls.Unit"></see> that represents the width of the Web server control. The default is <see cref="F:System.Web.UI.WebControls.Unit.Empty"></see>.</value>
		///<exception cref="T:System.ArgumentException">The width is set to a negative value, and is not <see cref="F:System.Web.UI.WebControls.Unit.Empty"></see>. </exception>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Unit Width
		{
			get { return base.Width; }
			// Width is read-only in the same way as Height. Any assignment throws.
			set { throw new NotSupportedException(this.GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED")); }
		}

		/// <summary>
		/// Gets a value indicating whether view state is enabled; setting it is not supported.
		/// </summary>
		///<value></value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool EnableViewState
		{
			get { return base.EnableViewState; }
			// EnableViewState cannot be turned off, because the data model is restored from view
			// state in LoadViewState. Any assignment throws.
			set { throw new NotSupportedException(this.GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED")); }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the Web server control is enabled.
		/// </summary>
		///<value>true if the control is enabled; otherwise, false. The default is true.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		[LocalizedDescription("IDS_PROP_ENABLED")]
		public override bool Enabled
		{
			get { return base.Enabled; }
			set
			{
				// Same pattern as BackColor: only a real change updates the base and marks the
				// hierarchy stale.
				if (Enabled == value)
                    return;

				base.Enabled = value;
				HandleNotify(NotifyType.Change, this, "Enabled");
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the Web server control is visible.
		/// </summary>
		///<value>true if the control is visible; otherwise, false. The default is true.</value>
		///<PermissionSet><IPermission class="System.Security.Permissions.EnvironmentPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="COMPUTERNAME" /><IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Read="$PATH$" /><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Assertion, Execution" /><IPermission class="System.Diagnostics.PerformanceCounterPermission, System, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" /></PermissionSet>

		[LocalizedDescription("IDS_PROP_VISIBLE")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public override bool Visible
		{
			get { return base.Visible; }
			set
			{
				// Same pattern as BackColor: only a real change updates the base and marks the
				// hierarchy stale.
				if (Visible == value)
                    return;

				base.Visible = value;
				HandleNotify(NotifyType.Change, this, "Visible");
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates whether to evaluate the DataSources property in the OnDataBinding override (default is TRUE).
		/// </summary>

		[DefaultValue(true)]
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		[LocalizedDescription("IDS_PROP_AUTO_DATABIND_FIRST_REQUEST")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool AutoDataBindFirstRequest
		{
			get { return _autoDataBindFirstRequest; }
			set { _autoDataBindFirstRequest = value; }
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the control should automatically process events it generates.
		/// </summary>

		[DefaultValue(true)]
		[LocalizedDescription("IDS_PROP_AUTO_HANDLE_EVENTS")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
		public bool AutoHandleEvents
		{
			get { return _autoHandleEvents; }
			set { _autoHandleEvents = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the control is being used on a design surface.
		/// </summary>
		/// <value>true if the control is in design mode; otherwise, false.</value>

		[EditorBrowsable(EditorBrowsableState.Never)]
		new protected bool DesignMode
		{
			// Without a Page this reports false, so a control not yet placed on a page behaves as
			// if it were at run time.
			get { return (this.Page != null)? AlraLios.Enterprise.WebControls.Utils.WebUtils.IsDesignMode(this.Page) : false; }
		}

		/// <summary>
		/// Gets the BaseControl for which this control is operating on behalf of.
		/// </summary>

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BaseControl OwnerControl
		{
			get { return _ownerControl; }
		}

		#endregion

		#region Protected Properites

		/// <summary>
		/// Gets the Identity.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected Identity IdentityInternal
		{
			// The base returns the owner's identity, or null for a standalone control. With null,
			// PopulateDataModelFromDataSource clears both effective cultures.
			get { return (_ownerControl != null)? _ownerControl.IdentityInternal : null; }
		}

		/// <summary>
		/// Gets or sets a value that indicates whether control will default to displaying a message UI, meant to be consumed by the user,
		/// instead of the control's UI when there are problems.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsMessageUI
		{
			get
			{
				// If nothing has been stored, the default (false) is used, so the message UI is
				// off unless explicitly enabled.
				object value = ViewState["IsMessageUI"];
				return (value != null)? (bool)value : DEFAULT_IS_MESSAGE_UI;
			}
			set
			{
				// Skipping equal values keeps an unchanged flag out of the view state entry.
				if (IsMessageUI == value)
                    return;

				ViewState["IsMessageUI"] = value;
			}
		}

		/// <summary>
		/// Gets or sets the text which will be diplayed in the message user interface when it is turned on.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected string MessageText
		{
			get
			{
				// A missing or non-string entry falls back to the empty default, so this getter
				// never returns null.
				string trim = ViewState["MessageText"] as string;
				return (trim != null)? trim : DEFAULT_MESSAGE_TEXT;
			}
			set
			{
				// The value is trimmed before comparing and storing, so " text " and "text" count
				// as the same message.
				string trim = Utilities.Trim(value);
				if (MessageText == trim)
                    return;

				ViewState["MessageText"] = trim;
			}
		}

		/// <summary>
		/// Gets a value indicating whether control requires the HTTP POST data.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected bool NeedPostData
		{
			get { return false; }
		}

		/// <summary>
		/// Gets or sets a value indicating the interaction mode of the control and its data model.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected DataModelMode DataModelMode
		{
			get { return _dataModelMode; }
			set { _dataModelMode = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether control's child control hierarchy needs to be reconstructed.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsControlHierarchyStale
		{
			get { return _isControlHierarchyStale; }
			set { _isControlHierarchyStale = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether control's data model needs to be repopulated.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsDataModelStale
		{
			get { return _isDataModelStale; }
			set { _isDataModelStale = value; }
		}

		/// <summary>
		/// Gets a value indicating whether control's data model is being data bound.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsDataBinding
		{
			get { return _isDataBinding; }
		}

		/// <summary>
		/// Gets the control's notification glue.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected Notify Notify
		{
			get
			{
				// Created on first use and reused afterwards, so every caller receives the same
				// Notify bound to HandleNotify.
				if (_notify == null)
					_notify = new Notify(HandleNotify);

				return _notify;
			}
		}
		#endregion

		#region Private Properties

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of BaseControl.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		public BaseControl()
		{
		}

		/// <summary>
		/// Initializes a new instance of BaseControl which acts as control for another BaseControl.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		public BaseControl(BaseControl ownerControl) : this()
		{
			// An owned control cannot exist without its owner, since ViewState, the identity and
			// the cultures are all redirected to it.
			if (ownerControl == null)
				throw new ArgumentNullException("ownerControl");

			_ownerControl = ownerControl;
			// A Page already assigned is kept. Otherwise the owner's Page is used, which can still
			// be null if the owner is not on a page yet.
			if (this.Page == null)
				this.Page = _ownerControl.Page;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Raises the Init event.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void OnInit(EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				base.OnInit(e);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Overriden to call the PopulateDataModelFromViewState.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected void LoadViewState(object savedState)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				base.LoadViewState(savedState);
				PopulateDataModelFromViewState();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Raises the Load event.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected void OnLoad(EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				base.OnLoad(e);

				// only databind on the first request if no other databinding
				// scenario has been triggered.  The most common scenario of 
				// this happening is when the server control is dropped onto 
				// a design surface and AutoDataBindFirstRequest is set to true
				// and DataBindings is set to something.

				if (!this.Page.IsPostBack
				 && AutoDataBindFirstRequest
				 && _dataModelMode != DataModelMode.DataSource)
				{
					this.DataBind();
				}
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Raises the DataBinding event.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected void OnDataBinding(EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// The flag is set before any binding work and cleared in finally, so IsDataBinding
				// is true only while this method runs, even if binding throws.
				_isDataBinding = true;

				base.OnDataBinding(e);
				// Child view state is cleared before the model is repopulated, so children rebuilt
				// from the fresh data source do not load stale posted state.
				base.ClearChildViewState();
				// This switches DataModelMode to DataSource and resets the message UI. The data
				// model must be populated before EnsureChildControls below builds from it.
				PopulateDataModelFromDataSource();

				// since the data model is being refreshed here
				// flip the dirty data model/control hierarcy
				// bits back to false.

				_isDataModelStale = false;

				// reset this flag as a control with filled child controls
				// might call the DataBind method again with the intent to 
				// re-evaluate the data binding expressions against the server
				// control.  If that is the case, the child controls need to
				// be rebuilt no matter what.

				base.ChildControlsCreated = false;
				// ChildControlsCreated was forced false just above, so this always rebuilds the
				// children. The overridden EnsureChildControls also clears the hierarchy stale
				// flag.
				this.EnsureChildControls();
			}
			finally
			{
				_isDataBinding = false;

				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Overriden to call CreateControlHierarchyFromDataModel and add the child controls in the hierarchy.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected void CreateChildControls()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// clear any pre-existing child controls,
				// so we call always call CreateChildControls

				this.Controls.Clear();
				base.CreateChildControls();

				IList controlHierarchy = CreateControlHierarchyFromDataModel();
				// With a null hierarchy, ChildControlsCreated stays false, so a later
				// EnsureChildControls calls this method again.
				if (controlHierarchy == null)
					return;

				foreach (Control controlToBeAdded in controlHierarchy)
					this.Controls.Add(controlToBeAdded);

				if (Context != null && Context.Items[REFUSED_POST_KEY] != null)
					foreach (BaseValidator validator in Validators(Controls))
						validator.Validate();

				// This is set only after every control in the list has been added.
				base.ChildControlsCreated = true;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Calls CreateChildControls if they need to be created.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected void EnsureChildControls()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// force re-creating of child controls as control hierarchency would be rebuilt anyway

				if (!base.ChildControlsCreated)
					_isControlHierarchyStale = false;

				base.EnsureChildControls();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Determines whether the event for the server control is passed up the page's UI server control hierarchy.
		/// </summary>
		/// <param name="source">The source of the event.</param>
		/// <param name="e">An <see cref="T:System.EventArgs"></see> that contains event data.</param>
		/// <returns>true if bubbling into the parent should be prevented; otherwise, false if the event has not been canceled.</returns>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected bool OnBubbleEvent(object source, EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
  
				// Nothing is handled at this level. Every bubbled event is passed on to the
				// parent, and the method returns false.
				bool eventHandled = false;

				if (!eventHandled)
					this.RaiseBubbleEvent(source, e);

				return eventHandled;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Raises the PreRender event.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected void OnPreRender(EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				base.OnPreRender(e);

				// The control registers only when a subclass needs post data. Registration makes
				// the page call LoadPostData on the next postback even without a matching form
				// field.
				if (this.NeedPostData)
					this.Page.RegisterRequiresPostBack(this);

				// PrepareRender brings the data model and child hierarchy up to date before
				// scripts are registered and view state is trimmed. Both of those steps may depend
				// on the final children.
				this.PrepareRender();
				this.RegisterClientScript();
				this.OptimizeViewState();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Saves changes to the view state of the server control.
		/// </summary>
		/// <returns>The object that has accumulated all of the changes in the server control state or null if no state has been saved.</returns>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected object SaveViewState()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// SaveViewState runs after OnPreRender, so any changes OptimizeViewState makes are
				// already in the saved state.
				object savedState = base.SaveViewState();
				return savedState;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Renders the Web server control content to the specified HTML writer.
		/// </summary>
		/// <param name="output">The <see cref="T:System.Web.UI.HtmlTextWriter"></see> that represents the output stream to render HTML content on the client.</param>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void Render(System.Web.UI.HtmlTextWriter output)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// suppress formatting properties when not doing design time rendering
				if (!this.DesignMode)
				{
					// Outside the designer, border and CSS settings are cleared through base, not
					// through the overridden setters, so no Change notification fires. The values
					// are only removed from this control's own outer tag. Because they are stored
					// in view state, they stay cleared after this render.
					base.BorderStyle = BorderStyle.NotSet;
					base.BorderColor = Color.Empty;
					base.BorderWidth = Unit.Empty;
					base.CssClass = String.Empty;
				}

				base.Render(output);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Raises the Unload event.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		override protected void OnUnload(EventArgs e)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				base.OnUnload(e);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Marks this control as requiring its control heierarchy to be reconstructed.
		/// </summary>

		public void MarkControlHierarchyDirty()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// Only the flag is set. The rebuild happens when EnsureControlHierarchy runs,
				// which OnPreRender does through PrepareRender.
				_isControlHierarchyStale = true;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Processes POST data from the HTML form and prepares it for RaisePostDataChangedEvent.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected bool LoadPostData(string postDataKey, NameValueCollection postData)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// The return value tells ASP.NET whether to call RaisePostDataChangedEvent later.
				// The base returns false, so that event is not raised unless a subclass reports a
				// change.
				bool hasChanged = this.PopulateDataModelFromPostData(postData);
				return hasChanged;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Signals the server control to notify the ASP.NET application that the state of the control has changed.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void RaisePostDataChangedEvent()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Handles the Notify event.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void HandleNotify(NotifyType notifyType, INotifier notifier, string notifyKey)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				switch (notifyType)
				{
					// Any Change, whether from this control's own setters or from a notifier
					// routed through Notify, marks the hierarchy stale. Other notify types are
					// ignored here.
					case NotifyType.Change:

							// when the control which is changed is either a child of this control
							// or this control itself, then control hierarchy is stale and
							// needs to be rebuilt

							_isControlHierarchyStale = true;

							break;
				}
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Populates the data model from view state.  Derived classes should override this
		/// method if they wish to customize the view state to data model population procedure.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void PopulateDataModelFromViewState()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// This records that the model came from view state. It runs after
				// base.LoadViewState, so stored values are available to overrides.
				_dataModelMode = DataModelMode.ViewState;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Populates the data model from post data.  Derived classes should override this
		/// method if they wish to customize the post data to data model population procedure.
		/// </summary>
		/// <returns>true if the server control's data model data changed as a result of post back; otherwise, false.</returns>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected internal bool PopulateDataModelFromPostData(NameValueCollection postData)
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// Overrides should call this or set the mode themselves. Returning true makes
				// ASP.NET invoke RaisePostDataChangedEvent for this control.
				_dataModelMode = DataModelMode.PostData;
				return false;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}
		private void PopulateDataModelCultureInfo(Identity identity)
		{
			// A null identity clears both cultures. Unless in design mode or owned, the getters
			// then return null, and GetLocalizedString passes that null culture to the resource
			// manager.
			EffectiveUICulture = (identity != null)? identity.EffectiveUICulture : null;
			EffectiveCulture = (identity != null)? identity.EffectiveCulture : null;
		}
		/// <summary>
		/// Populates the data model from the various data sources defined in the BindingContext.  
		/// Derived classes should override this method if they wish to customize the BindingContext
		/// to data model population procedure.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void PopulateDataModelFromDataSource()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				_dataModelMode = DataModelMode.DataSource;
				// The cultures are stored before the message reset, because GetLocalizedString
				// uses them for any text built afterwards.
				PopulateDataModelCultureInfo(this.IdentityInternal);

				// Each data source bind starts with the message UI off and an empty message.
				// Subclasses turn it on after calling this base method if a problem is found.
				this.IsMessageUI = DEFAULT_IS_MESSAGE_UI;
				this.MessageText = DEFAULT_MESSAGE_TEXT;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Populates the data model for the designer.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void PopulateDataModelForDesignTime() 
		{
			try 
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				_dataModelMode = DataModelMode.DesignTime;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Registers the client script.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void RegisterClientScript()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Builds the message user interface.
		/// </summary>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="controlHierarchy"/> is a null reference (Nothing in Visual Basic). </exception>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="messageText"/> is a null reference (Nothing in Visual Basic). </exception>
		/// <param name="controlHierarchy">The control hierarchy.</param>
		/// <param name="messageText">The message text.</param>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void BuildMessageUI(IList controlHierarchy, string messageText) 
		{
			// Arguments are checked before the try, so these exceptions skip the trace finally
			// block.
			if (controlHierarchy == null)
				throw new ArgumentNullException("controlHierarchy");

			if (messageText == null)
				throw new ArgumentNullException("messageText");

			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// The table is added to the hierarchy before it is filled. Because the list holds
				// a reference, rows added afterwards still appear.
				Table table = new Table();
				controlHierarchy.Add(table);
				TableRow row = new TableRow();
				table.Rows.Add(row);
				TableCell cell = new TableCell();
				row.Cells.Add(cell);
				cell.ColumnSpan = 1;
				cell.HorizontalAlign = HorizontalAlign.Center;
                // The message is HTML-encoded, so text such as "<b>" appears literally rather than
                // as markup.
                cell.Text = HttpUtility.HtmlEncode(messageText);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Cascades the properties.
		/// </summary>
		/// <exception cref="T:System.ArgumentNullException"><paramref name="controls"/> is a null reference (Nothing in Visual Basic). </exception>
		/// <param name="controls">The controls.</param>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void CascadeProperties(ICollection controls) 
		{
			// The argument is checked outside the try, in the same way as BuildMessageUI.
			if (controls == null)
				throw new ArgumentNullException("controls");
			
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				WebUtils.CascadeControlProperties(this, controls);
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Called by CreateChildControls to generate the server control's child control hierarchy
		/// based on its current data model.
		/// </summary>
		/// <returns>An array of System.Web.UI.Control that represents the child control hierarchy.</returns>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected IList CreateControlHierarchyFromDataModel()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				IList controlHierarchy = new ArrayList();
				// With the message UI off, the base returns an empty list, not null, so
				// CreateChildControls still marks children as created. Subclasses add their normal
				// UI to this list.
				if (IsMessageUI == true)
				{
					this.BuildMessageUI(controlHierarchy, MessageText);
					// Properties are cascaded after the message table exists, so the table
					// receives this control's appearance settings.
					this.CascadeProperties(controlHierarchy);
				}

				return controlHierarchy;
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Ensures that the server control's data model is valid and up to date.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected void EnsureDataModel()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// This does nothing unless IsDataModelStale was set, for example by a subclass.
				if (!_isDataModelStale)
					return;

				// ensure that the child controls are rebuilt using the appropriate
				// data source or view state

				switch (_dataModelMode)
				{
					case DataModelMode.ViewState:
					case DataModelMode.PostData:
						// view state and post data are populated
						// at LoadView and Load event handler respectively
						_isControlHierarchyStale = true;
						break;

					case DataModelMode.DataSource:
						// DataBind runs OnDataBinding again, which repopulates the model and
						// rebuilds the children.
						this.DataBind();
						break;

					case DataModelMode.DesignTime:
						this.EnsureChildControlsForDesigner();
						break;

					case DataModelMode.Empty:
						// data model will be generally empty when the 
						// server control is custom built so do nothing
						break;
				}
			}
			finally
			{
				// The flag is cleared in finally, so a failed refresh is not retried automatically
				// on the next call.
				_isDataModelStale = false;

				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Ensures that the server control's child control hierarchy is valid and up
		/// to date.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected void EnsureControlHierarchy()
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				if (!_isControlHierarchyStale)
					return;

				// A validator that refused this post is replaced by the rebuild; the validators built
				// after it in this request (here and in the controls rebuilt with them) validate the
				// post again, so the refused fields keep their markers.
				foreach (BaseValidator validator in Validators(Controls))
					if (!validator.IsValid)
						Context.Items[REFUSED_POST_KEY] = true;

				// forcibly create controls when we reached this point
				base.ChildControlsCreated = false;
				this.EnsureChildControls();
			}
			finally
			{
				// The flag is cleared even if the rebuild throws.
				_isControlHierarchyStale = false;
				
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		private const string REFUSED_POST_KEY = "AlraLios.Enterprise.WebControls.RefusedPost";

		private static ArrayList Validators(ControlCollection controls)
		{
			ArrayList validators = new ArrayList();
			foreach (Control control in controls)
			{
				if (control is BaseValidator)
					validators.Add(control);
				validators.AddRange(Validators(control.Controls));
			}
			return validators;
		}

		/// <summary>
		/// Ensures control hierarchy for designer.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected void EnsureChildControlsForDesigner() 
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// always construct a data model tailored for designer
				// before constructing the child controls
				PopulateDataModelForDesignTime();

				// tell server control to re-create the control hierarchy for designer
				base.ChildControlsCreated = false;
				this.EnsureChildControls();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}
	
		/// <summary>
		/// Optimizes control's view state.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void OptimizeViewState() 
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// do nothing at default
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		/// <summary>
		/// Prepares the control for rendering.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		virtual protected void PrepareRender() 
		{
			try
			{
				if (_traceSwitch.TraceVerbose)
				{
				}

				// The model is refreshed before the hierarchy, because a DataSource refresh
				// rebuilds the children itself and clears the stale flag. Reversing the order
				// could build the children twice.
				this.EnsureDataModel();
				this.EnsureControlHierarchy();
			}
			finally
			{
				if (_traceSwitch.TraceVerbose)
				{
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets or sets a value indicating the effective UI culture of the control.
		/// </summary>

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public CultureInfo EffectiveUICulture
		{
			get
			{
				// Lookup order: the current thread's UI culture in the designer, then the owner's
				// culture, then this control's view state. Null is returned if none was stored.
				if (DesignMode)
					return Thread.CurrentThread.CurrentUICulture;
				else if (_ownerControl != null)
					return _ownerControl.EffectiveUICulture;
				else
					return ViewState["EffectiveUICulture"] as CultureInfo;
			}
			// On an owned control, the getter reads from the owner. The value stored here lands in
			// the owner's view state, because ViewState is redirected.
			set { ViewState["EffectiveUICulture"] = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating the effective culture of the control.
		/// </summary>

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public CultureInfo EffectiveCulture
		{
			get
			{
				// Same lookup order as EffectiveUICulture, but using the thread's formatting
				// culture in the designer.
				if (DesignMode)
					return Thread.CurrentThread.CurrentCulture;
				else if (_ownerControl != null)
					return _ownerControl.EffectiveCulture;
				else
					return ViewState["EffectiveCulture"] as CultureInfo;
			}
			set { ViewState["EffectiveCulture"] = value; }
		}

		/// <summary>
		/// Gets a string from the resource manager.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GetLocalizedString(string id)
		{
			// The effective UI culture is used, so text follows the identity's culture rather than
			// the request thread's, except in the designer.
			return ResourceManager.GetString(id, this.EffectiveUICulture);
		}

		#endregion

		#region Event Handlers
		#endregion

		#region Explicit Interface Methods
		#region INotifier members

		/// <summary>
		/// Gets the control's notification glue.
		/// </summary>

		Notify INotifier.Notify
		{
			get { return this.Notify; }
		}
		#endregion

		#region IPostBackDataHandler members

		/// <summary>
		/// Processes POST data from the HTML form and prepares it for RaisePostDataChangedEvent.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IPostBackDataHandler.LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postData)
		{
			// The explicit interface method forwards to the virtual method, so subclasses
			// customise post data handling by overriding the protected member.
			return LoadPostData(postDataKey, postData);
		}

		/// <summary>
		/// Signals the server control to notify the ASP.NET application that the state of the control has changed.
		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Never)]
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			RaisePostDataChangedEvent();
		}
		#endregion
		#endregion

		#region Protected Fields

		/// <summary>
		/// Readonly and set only by the owning constructor, so owned or standalone status is fixed
		/// for the control's lifetime.
		/// </summary>
		private readonly BaseControl _ownerControl = null;

		private bool _autoDataBindFirstRequest = DEFAULT_AUTO_DATABIND_FIRST_REQUEST;
		private bool _autoHandleEvents = DEFAULT_AUTO_HANDLE_EVENTS;
		/// <summary>
		/// Empty means no population path has run yet. EnsureDataModel does nothing for this mode.
		/// </summary>
		private DataModelMode _dataModelMode = DataModelMode.Empty;
		private bool _isControlHierarchyStale = false;
		private bool _isDataModelStale = false;
		private bool _isDataBinding = false;

		private Notify _notify = null;

		#endregion

		#region Private Data Members

		/// <summary>
		/// One switch is shared by every instance. It is configured by this type's full name.
		/// </summary>
		private static readonly System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch(typeof(BaseControl).FullName, "traces Acme BaseControl");
		private static readonly string _traceCategory = String.Format(CultureInfo.InvariantCulture, "({0})", _traceSwitch.DisplayName);
		
		#endregion
		#region Private Methods
		#endregion
		#region Internal Methods
		#endregion

		/// <summary>
		/// Gets the control's style collection.
		/// </summary>

		CssStyleCollection IWebControl.Style
		{
			get { return base.Style; }
		}
	}
}
