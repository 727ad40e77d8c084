/*
 * Base class for property groups that keep no ViewState of their own and read and write their
 * owner control's ViewState instead. The id and notify callback go to the Notifier base.
 * Subclasses such as ButtonProps key their entries as ID plus a property suffix and call Notify
 * after each real change. The ExpandableObjectConverter attribute and the ICustomTypeDescriptor
 * implementation let the property grid show a group as an expandable node. Its property list comes
 * from DesignUtils and everything else from TypeDescriptor's default lookup.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Base class of "Style" like objects that can encapsulate the details
	/// of state management for all the properties of a component. Example
	/// usage of a subclass of this might be:
	/// <code>
	/// MyControl.UserStyle.DetailsImageURL = "myimage.gif"
	/// </code>
	/// or
	/// <code>
	/// MyControl.ReportDocStyle.TimeoutSeconds = 30;
	/// </code>
	/// or
	/// <code>
	/// MyControl.BannerImages.CssClass = "Banner";
	/// </code>
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class Subproperties : Notifier, ICustomTypeDescriptor
	{
		#region Fields
		/// <summary>
		/// The control that owns this Subproperties instance.
		/// </summary>
		private readonly BaseControl _ownerControl;
		#endregion
		
		#region Constructors
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.BrowsableAttribute(false)]
		public AlraLios.Enterprise.WebControls.BaseControl OwnerControl
		{
			get
			{
				return _ownerControl;
			}
		}

		/// <summary>
		/// The bag belongs to the owner control, so keys must carry the ID prefix; two instances
		/// with the same ID on one control would read and write the same entries.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public StateBag ViewState
		{
			get
			{
				return _ownerControl.ViewState;
			}
		}

		/// <summary>
		/// Blocks creation without an owner, since every ViewState access and GetLocalizedString
		/// call dereferences _ownerControl.
		/// </summary>
		private Subproperties() 
			: base()
		{}
		
		///<summary>
		///Initializes a new Subproperties
		///</summary>
		///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
		///<param name="id">the prefix for querying ViewState</param>
		///<param name="notify">the callback to notify clients when the value of a property has changed</param>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public Subproperties(BaseControl ownerControl, string id, Notify notify)
			:base(id, notify)
		{
			// Only the owner is checked in this class; id and notify are passed straight to the
			// base constructor.
			if (ownerControl == null)
				throw new System.ArgumentNullException("ownerControl");

			_ownerControl = ownerControl;
		}
		#endregion

		#region Methods
		/// <summary>
		/// An empty string makes the collapsed group show no summary text in the grid; subclasses
		/// such as ButtonProps override this to show a value.
		/// </summary>
		public override string ToString()
		{
			return string.Empty;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		protected string GetLocalizedString(string id)
		{
			// Subclass defaults, such as SubmitButtonProps.DefaultText with "IDS_SUBMIT", are
			// resolved through the owner's localization.
			return _ownerControl.GetLocalizedString(id);
		}
		#endregion

		#region ICustomTypeDescriptor Members

		/// <summary>
		/// The property list comes from DesignUtils.GetProperties, so it decides what the grid
		/// shows for this group.
		/// </summary>
		System.ComponentModel.PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties(System.Attribute[] attributes)
		{
			return DesignUtils.GetProperties(this, attributes);
		}

		System.ComponentModel.PropertyDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetProperties()
		{
			return DesignUtils.GetProperties(this);
		}

		System.ComponentModel.AttributeCollection System.ComponentModel.ICustomTypeDescriptor.GetAttributes()
		{
			// Passing true as noCustomTypeDesc makes TypeDescriptor skip this
			// ICustomTypeDescriptor implementation, which would otherwise call back into these
			// methods and recurse.
			return TypeDescriptor.GetAttributes(this, true);
		}

		string System.ComponentModel.ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		string System.ComponentModel.ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		System.ComponentModel.TypeConverter System.ComponentModel.ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		System.ComponentModel.EventDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		System.ComponentModel.PropertyDescriptor System.ComponentModel.ICustomTypeDescriptor.GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		object System.ComponentModel.ICustomTypeDescriptor.GetEditor(System.Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		System.ComponentModel.EventDescriptorCollection System.ComponentModel.ICustomTypeDescriptor.GetEvents(System.Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		object System.ComponentModel.ICustomTypeDescriptor.GetPropertyOwner(System.ComponentModel.PropertyDescriptor pd)
		{
			// Property descriptors are applied to this object itself, not to the owner control.
			return this;
		}

		#endregion
	}

}
