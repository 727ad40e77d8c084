using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// This object allows you to specify appearance properties for explorer's path items.
	/// </summary>
	public sealed class PathItemStyle : ItemStyle
	{
		/// <summary>
		/// Height of the containing element, in pixels or ems. Note that the actual height may be
		/// larger depending on the size of the text.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new Unit Height
		{
			// Setting the height is ignored, so a path item always keeps the height it inherits;
			// the getter still reports the base value.
			set {}
			get {return base.Height;}
		}

		/// <summary>
		/// Width of the explorer's path item, in pixels or ems. Note that the actual width may be
		/// larger depending on the size of the text.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Unit Width
		{
			// Setting the width is ignored as well, so every path entry keeps the width it
			// inherits no matter what a page assigns.
			set {}
			get {return base.Width;}
		}

		/// <summary>
		/// Border color of the explorer's path item.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Color BorderColor
		{
			// Border settings are fixed for path items: the setters drop the value, so the color,
			// style and width all stay as inherited.
			set {}
			get {return base.BorderColor;}
		}

		/// <summary>
		/// Border line style of the explorer's path item.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new BorderStyle BorderStyle
		{
			set {}
			get {return base.BorderStyle;}
		}

		/// <summary>
		/// Border width of the explorer's path item.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new Unit BorderWidth
		{
			set {}
			get {return base.BorderWidth;}
		}

		/// <summary>
		/// Content alignment of the explorer's path item.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override HorizontalAlign HorizontalAlign
		{
			// Alignment cannot be changed from outside; only the constructor writes it, through
			// base, where it sets Middle.
			set {}
			get {return base.HorizontalAlign;}
		}

		/// <summary>
		/// Content alignment of the explorer's path item.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override VerticalAlign VerticalAlign
		{
			set {}
			get {return base.VerticalAlign;}
		}

		/// <summary>
		/// Word wrap of the explorer's path item.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Wrap
		{
			// Wrap is pinned the same way: the override setter does nothing, so the false set in
			// the constructor stays in force.
			set {}
			get {return base.Wrap;}
		}

		/// <summary>  
		///   Internal constructor to prevent objects from being created directly  
		/// </summary>  
		internal PathItemStyle()
		{
		}

		/// <summary>  
		///   Constructor  
		/// </summary>  
		/// <param name="ownerControl">The owner of this style object.</param>
		/// <param name="id">The ID of the control using this style or the ID of the style property.</param>
		/// <param name="notify">Delegate pointing to a callback function to notify the owner control when a change occurs.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PathItemStyle(BaseControl ownerControl, string id, Notify notify)
			: base(ownerControl, id, notify )
		{			
			//--------------------------------
			// set default values

			base.VerticalAlign	= VerticalAlign.Middle;
			// The constructor writes through base because the overridden setters on this class
			// discard every value.
			base.Wrap			= false;
		}
	}
}
