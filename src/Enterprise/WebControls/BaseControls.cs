using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Enterprise;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// This is a push button exposed through the IButton family of interfaces. The explicit
	/// interface members forward to the inherited Button members.
	/// </summary>
	internal sealed class BaseButton : System.Web.UI.WebControls.Button, IButton, IWebControl, IControl, IIdentifiable, ICommandable, IText
    {
		// =========================================================================================
		// Event handling.
        #region IButton

		/// <summary>
		/// [<c>IButton</c> implementation] Raised when the component is clicked.
		/// </summary>
        event System.EventHandler IButton.Click
        {
            // IButton.Click subscribers attach directly to the underlying Button click. They fire
            // only on a postback from this button.
            add { base.Click += value; }
            remove { base.Click -= value; }
        }
        #endregion IButton

		// =========================================================================================
		// IWebControl interface.
        #region IWebControl
        CssStyleCollection IWebControl.Style { get { return base.Style; } }
        #endregion IWebControl

		// =========================================================================================
		// IButton interface.
        #region IButton
        public ButtonType ButtonType { get { return ButtonType.Button; } }
        #endregion IButton

        // =========================================================================================
		// ICommandable interface.
        #region ICommandable
        string ICommandable.CommandName
        {
            get { return base.CommandName; }
            set { base.CommandName = value; }
        }

        string ICommandable.CommandArgument
        {
            get { return base.CommandArgument; }
            set { base.CommandArgument = value; }
        }
        #endregion ICommandable

		// =========================================================================================
		// IText interface.

		#region IText
        string IText.Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
		#endregion IText
    }
    /// <summary>
    /// A link button with a fore colour that is never empty. It falls back to blue when none is set
    /// or an empty colour is assigned.
    /// </summary>
    internal sealed class BaseLinkButton : System.Web.UI.WebControls.LinkButton, IButton, IWebControl, IControl, IIdentifiable, ICommandable, IText
    {
		// =========================================================================================
		// Class constants.

		/// <summary>
		/// The default fore-color if the fore-color property is empty.
		/// </summary>
		private static readonly Color DEFAULT_FORE_COLOR = Color.Blue;


		// =========================================================================================
		// Event handling.
        #region IButton

		/// <summary>
		/// [<c>IButton</c> implementation] Raised when the component is clicked.
		/// </summary>
        event System.EventHandler IButton.Click
        {
            add { base.Click += value; }
            remove { base.Click -= value; }
        }
        #endregion IButton

		// =========================================================================================
		// IWebControl interface.
        #region IWebControl
        CssStyleCollection IWebControl.Style { get { return base.Style; } }

        /// <seealso cref="DEFAULT_FORE_COLOR"/>
        public override Color ForeColor
        {
            get
            {
                Color color = base.ForeColor;
                // The getter never returns an empty colour. MergeControlProperties, which copies
                // ForeColor from a source control, sees blue instead of "unset" when this button
                // is the source.
                return (color.IsEmpty) ? DEFAULT_FORE_COLOR : color;
            }
            set
            {
                // Assigning Color.Empty stores blue. Clearing the colour this way is therefore not
                // possible.
                base.ForeColor = (value.IsEmpty) ? DEFAULT_FORE_COLOR : value;
            }
        }
        #endregion IWebControl

		// =========================================================================================
		// Ctor.

		public BaseLinkButton()
		{
            // Setting the colour in the constructor stores blue in the base state as well, so it
            // is rendered even before any style is applied.
            this.ForeColor = DEFAULT_FORE_COLOR;
		}

		// =========================================================================================
		// IButton interface.
        #region IButton
        public ButtonType ButtonType { get { return ButtonType.LinkButton; } }
        #endregion IButton

        // =========================================================================================
		// ICommandable interface.
        #region ICommandable
        string ICommandable.CommandName
        {
            get { return base.CommandName; }
            set { base.CommandName = value; }
        }

        string ICommandable.CommandArgument
        {
            get { return base.CommandArgument; }
            set { base.CommandArgument = value; }
        }
        #endregion ICommandable
    }
    /// <summary>
    /// An image button whose IButton.Click is a separate handler list. Its AlternateText serves as
    /// its text.
    /// </summary>
    internal sealed class BaseImageButton : System.Web.UI.WebControls.ImageButton, IButton, IWebControl, IControl, IIdentifiable, ICommandable, IText
    {
		// =========================================================================================
		// Event handling.

		/// <summary>
		/// Basic event handling list.
		/// </summary>
        private EventHandler _componentClicked;

		/// <summary>
		/// Raise the event to notify that the button has been clicked.
		/// </summary>
		/// <param name="e">the event arguments</param>
		/// <seealso cref="Click"/>
		protected override void OnClick(ImageClickEventArgs e)
		{
			// IButton.Click handlers run before the base ImageButton Click handlers. They receive
			// EventArgs.Empty, not the click coordinates.
			OnBasicClick(EventArgs.Empty);
			base.OnClick(e);
		}

		/// <summary>
		/// Raise the event to notify that the button has been clicked.
		/// </summary>
		/// <param name="e">the event arguments</param>
		/// <seealso cref="BasicClick"/>
		private void OnBasicClick(EventArgs e)
		{
			if (_componentClicked != null) _componentClicked(this, e);
		}

		/// <summary>
		/// Raised when the button is clicked.
		/// </summary>
		private event EventHandler BasicClick
		{
			// These accessors lock on the instance while changing the handler list. The
			// IButton.Click accessors below change the same list without a lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _componentClicked += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _componentClicked -= value; }
		}

		#region IButton

		/// <summary>
		/// [<c>IButton</c> implementation] Raised when the component is clicked.
		/// </summary>
        event System.EventHandler IButton.Click
        {
            // Subscribing through IButton never attaches to ImageButton.Click. The handler is
            // reached only via the OnClick override.
            add { _componentClicked += value; }
            remove { _componentClicked -= value; }
        }
        #endregion IButton

		// =========================================================================================
		// IWebControl interface.
        #region IWebControl
        CssStyleCollection IWebControl.Style { get { return base.Style; } }
        #endregion IWebControl

		// =========================================================================================
		// IButton interface.
        #region IButton
        public ButtonType ButtonType { get { return ButtonType.ImageButton; } }
        #endregion IButton

        // =========================================================================================
		// ICommandable interface.
        #region ICommandable

        string ICommandable.CommandName
        {
            get { return base.CommandName; }
            set { base.CommandName = value; }
        }

        string ICommandable.CommandArgument
        {
            get { return base.CommandArgument; }
            set { base.CommandArgument = value; }
        }
        #endregion ICommandable

        // =========================================================================================
		// IText interface.

		#region IText

		/// <summary>
		/// [<c>IText</c> implementation] Overrides the text property for the image button to return the image's
		/// alternative text as its text.
		/// </summary>
        public string Text
        {
            // The Text property hides any inherited Text and maps to the image's alternate text.
            // GetControlText and SetControlText use the same mapping.
            get { return AlternateText; }
            set { AlternateText = value; }
        }
		#endregion IText
    }

	#region Tables

	/// <summary>
	/// Basic table for embedding within controls.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never), ToolboxItem(false)]
	public class BaseTable : Table
	{
		/// <summary>
		/// Apply properties of a style to this table.
		/// </summary>
		/// <param name="style">the table style</param>
		/// <remarks>
		/// This augments what's already there--it does not override.
		/// </remarks>
		internal void ApplyStyle(TableStyle style)
		{
			// The base style is applied first. Afterwards, each table-specific value that the
			// style actually sets replaces the table's own value.
			base.ApplyStyle(style);

			if (style.BackImageUrl != null && style.BackImageUrl.Length > 0) BackImageUrl = style.BackImageUrl;
			// A negative CellPadding or CellSpacing in the style means "not set" and is skipped.
			// Zero is a real value and is applied.
			if (style.CellPadding >= 0) CellPadding = style.CellPadding;
			if (style.CellSpacing >= 0) CellSpacing = style.CellSpacing;
			if (style.GridLines != GridLines.None) GridLines = style.GridLines;
			if (style.HorizontalAlign != HorizontalAlign.NotSet) HorizontalAlign = style.HorizontalAlign;
		}

		/// <summary>
		/// Merge properties of a style to this table.
		/// </summary>
		/// <param name="style">the table style</param>
		/// <remarks>
		/// This does not augment what's already there--it overrides.
		/// </remarks>
		internal void MergeStyle(TableStyle style)
		{
			// The base merge fills only unset values. The table-specific properties below follow
			// the same rule: a style value is used only where the table's own value is still
			// empty, negative, None or NotSet.
			base.MergeStyle(style);

			if (style.BackImageUrl != null && style.BackImageUrl.Length > 0) if (BackImageUrl == null || BackImageUrl.Length <= 0) BackImageUrl = style.BackImageUrl;
			if (style.CellPadding >= 0 && CellPadding < 0) CellPadding = style.CellPadding;
			if (style.CellSpacing >= 0 && CellSpacing < 0) CellSpacing = style.CellSpacing;
			if (style.GridLines != GridLines.None && GridLines == GridLines.None) GridLines = style.GridLines;
			if (style.HorizontalAlign != HorizontalAlign.NotSet && HorizontalAlign == HorizontalAlign.NotSet) HorizontalAlign = style.HorizontalAlign;
		}
    }

	/// <summary>
	/// Basic named table for embedding within controls.
	/// </summary>
	/// <seealso cref="INamingContainer"/>
	[EditorBrowsable(EditorBrowsableState.Never), ToolboxItem(false)]
	public class NamedTable : BaseTable, INamingContainer
	{

	}

	#endregion Tables

}
