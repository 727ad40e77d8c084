using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// A table item style whose state is kept by its owner control.
	/// </summary>
	/// <remarks>
	/// This is just a basic set of style subproperties for controls.
	/// Everything needed to displasy content is added in, except
	/// alignment and borders.  Alignment is more complex with different
	/// meanings between cells and rows, and borders makes no sense
	/// at the content level so they are not included.
	/// </remarks>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.ComponentModel.DesignerAttribute(typeof(AlraLios.Enterprise.WebControls.Design.BaseComponentDesigner))]
	public class ItemStyle : TableItemStyle, INotifier, IIdentifiable, System.ComponentModel.ICustomTypeDescriptor
	{
		#region Fields
		/// <summary>
		/// The control that owns this ItemStyle instance.
		/// </summary>
		private readonly BaseControl _ownerControl;

		/// <summary>
		/// The prefix for querying ViewState.
		/// </summary>
		private string _id;
		
		/// <summary>
		/// Callback to notify clients when the value of a 
		/// property is changed.
		/// </summary>
		private readonly Notify _notify;
		#endregion

		#region Constructors
		/// <summary>
		/// Also supplies the ViewState and localized strings, so a style made with the internal
		/// parameterless constructor has no owner and those members fail.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public AlraLios.Enterprise.WebControls.BaseControl OwnerControl
		{
			get
			{
				return _ownerControl;
			}
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public StateBag ViewState
		{
			get
			{
				// State lives in the owner's ViewState, keyed by ID, so it survives postbacks only
				// as long as the owner keeps its view state.
				return _ownerControl.ViewState;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public string ID
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.BrowsableAttribute(false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		public Notify Notify
		{
			get
			{
				return _notify;
			}
		}

		/// <summary>
		/// Leaves owner, ID and Notify null; the public constructor is the only one that enforces
		/// them.
		/// </summary>
		internal ItemStyle()
		{}

        ///<summary>
        ///Initializes a new ItemStyle
        ///</summary>
        ///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
        ///<param name="id">the prefix for querying ViewState</param>
        ///<param name="notify">the callback to notify clients when the value of a property has changed</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ItemStyle(BaseControl ownerControl, string id, Notify notify)
        {
            if (ownerControl == null)
                throw new System.ArgumentNullException("ownerControl");

            if (id == null)
                throw new System.ArgumentNullException("id");

            // An empty ID would leave no prefix, so keys would clash with those of other styles on
            // the same owner.
            if (id.Length <= 0)
                throw new System.ArgumentException("ID must be present.", "id");

            if (notify == null)
                throw new System.ArgumentNullException("notify");

            _ownerControl = ownerControl;
            _id = id;
            _notify = notify;
        }
		#endregion

		#region Methods
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		protected string GetLocalizedString(string id)
		{
			return _ownerControl.GetLocalizedString(id);
		}
		#endregion

		#region IIdentifiable Members

		/// <summary>
		/// Explicit interface members forward to the public ones so both routes share the same
		/// field.
		/// </summary>
		string IIdentifiable.ID 
		{
			get { return ID; }
			set { ID = value; }
		}

		#endregion

		#region INotifier Members

		AlraLios.Enterprise.WebControls.Notify INotifier.Notify
		{
			get { return this.Notify; }
		}

		#endregion
		#region ICustomTypeDescriptor Members

		/// <summary>
		/// Property lists come from DesignUtils rather than TypeDescriptor so the designer sees the
		/// filtered set; every other member uses the default description with no custom descriptor.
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

		/// <summary>
		/// The instance owns all of its own properties, so property grid edits go straight to it.
		/// </summary>
		object System.ComponentModel.ICustomTypeDescriptor.GetPropertyOwner(System.ComponentModel.PropertyDescriptor pd)
		{
			return this;
		}

		#endregion
	}
}
