using System;
using System.Drawing.Design;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls
{
    ///<summary>
    ///This is a Subproperties subclass containing a default type, text, and an image url to display.
    /// Default style can be changed by modifying the DefaultStyle.  By default, the style for each set of button props has the BackColor property set to System.Drawing.Color.LightGray.  
    /// This can be changed using the button props style editor, which can be accessed through the UserInterfaceStyle property editor. 
    ///</summary>
    public class ButtonProps: Subproperties
    {
        private const ButtonType DEFAULT_BUTTON_TYPE = ButtonType.Button;
        private const string DEFAULT_IMAGE_URL = null;
        private const string DEFAULT_TEXT = null;
        private string _imageUrl = DEFAULT_IMAGE_URL;

        ///<summary>
        ///Initializes a new instance of ButtonProps
        ///</summary>
        ///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
        ///<param name="id">the prefix for querying ViewState</param>
        ///<param name="notify">the callback to notify clients when the value of a property has changed</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public ButtonProps(BaseControl ownerControl, string id, Notify notify)
            : base(ownerControl, id, notify)
        { }

        /// <summary>
        /// Gets or sets a ButtonType enumeration value that represents the type of button to display.  The default value for the button type is supplied by the DEFAULT_BUTTON_TYPE
        /// field.  The property is of type ButtonType with the possible values being HyperLink, ImageButton, and PushButton.
        /// </summary> 
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_BUTTONTYPE")]
        [System.ComponentModel.DefaultValue(DEFAULT_BUTTON_TYPE)]
        [System.ComponentModel.NotifyParentProperty(true)]
        public virtual ButtonType Type
        {
            get
            {
                // The key is ID plus the property name, for example "Btn.Type", so each button set
                // keeps its own ViewState slots.
                object val = ViewState[ID + ".Type"];
                return (val == null) ? (ButtonType)DEFAULT_BUTTON_TYPE : (ButtonType)val;
            }
            set
            {
                // Setting an unchanged value neither writes ViewState nor raises Notify.
                if (Type == value)
                    return;

                ViewState[ID + ".Type"] = value;
                Notify.Invoke(NotifyType.Change, this, "Type");
            }
        }

        ///<summary>
        ///Path of the image to display. By default, the image file is searched in the directory specified in this property under the webapp path. Use the key word "aspnet_client" to specify Web client folder where the SDK is installed.
        /// For instance, the image url "aspnet_client/FenraBex/Images/downarrow.gif" refers to "DevelopmentFolder/webapp/aspnet_client/FenraBex/Images/downarrow.gif".
        ///</summary>
        [LocalizedDescription("IDS_PROP_BUTTONPROPS_IMAGE_URL")]
        [System.ComponentModel.DefaultValue(DEFAULT_IMAGE_URL)]
        [System.ComponentModel.NotifyParentProperty(true)]
        public virtual string ImageUrl
        {
            get
            {
                // Kept in a field, not ViewState, so the URL is not carried across postbacks by
                // this object.
                return Utilities.ConvertEmptyToSpace(_imageUrl);
            }
            set
            {
                // Replace empty string with space (to ensure that an empty attribute is serialized).
                string newValue = Utilities.ConvertEmptyToSpace(value);
                // The comparison is against the converted getter value, so null and empty count as
                // the same value.
                if (ImageUrl == newValue)
                    return;

                _imageUrl = newValue;
                Notify.Invoke(NotifyType.Change, this, "ImageUrl");
            }
        }

        ///<summary>
        ///Gets or sets the text to display.
        ///
        ///</summary>
        [LocalizedDescription("IDS_PROP_BUTTONPROPS_BUTTON_TEXT")]
        [System.ComponentModel.DefaultValue(DEFAULT_TEXT)]
        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.RefreshProperties( System.ComponentModel.RefreshProperties.All)]
        public virtual string Text
        {
            get
            {
                // A stored value wins; otherwise the default is computed on each read, so a
                // localized default follows the owner's current strings until Text is set.
                string val = ViewState[ID + ".Text"] as string;
                if (val != null)
                    return val;
                return Utilities.ConvertEmptyToSpace(DefaultText);
            }
            set
            {
                // Replace empty string with space (to ensure that an empty attribute is serialized).
                string newValue = Utilities.ConvertEmptyToSpace(value);
                // If new value different from old, apply
                if (Text == newValue)
                    return;

                // Once stored, the value replaces the default even when it equals it.
                ViewState[ID + ".Text"] = newValue;
                Notify.Invoke(NotifyType.Change, this, "Text");
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        protected virtual string DefaultText
        {
            get
            {
                return DEFAULT_TEXT;
            }
        }

        /// <summary>
        /// Shows the button caption as the collapsed value in the property grid.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
    ///<summary>
    ///This is a ButtonProps subclass that adds a Visible property.  It is used to encapsulate button properties for buttons that can be optionally removed from the display.
    ///</summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class VisibleButtonProps : ButtonProps
    {
        private const bool DEFAULT_VISIBLE = true;

        ///<summary>
        /// Initializes a new instance of VisibleButtonProps
        ///</summary>
        ///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
        ///<param name="id">the prefix for querying ViewState</param>
        ///<param name="notify">the callback to notify clients when the value of a property has changed</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public VisibleButtonProps(BaseControl ownerControl, string id, Notify notify)
            : base(ownerControl, id, notify)
        {
        }
        /// <summary>
        /// Add the ability to hide the buttons
        /// </summary>
        [System.ComponentModel.DefaultValue(DEFAULT_VISIBLE)]
        [LocalizedDescription("IDS_PROP_BUTTONPROPS_VISIBLE")]
        [System.ComponentModel.NotifyParentProperty(true)]
        public virtual bool Visible
        {
            get
            {
                object val = ViewState[ID + ".Visible"];
                // Falls back to DefaultVisible so subclasses can change the default without
                // touching the getter.
                return (val != null) ? (bool)val : DefaultVisible;
            }
            set
            {
                if (Visible == value)
                    return;

                ViewState[ID + ".Visible"] = value;
                Notify.Invoke(NotifyType.Change, this, "Visible");
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        protected virtual bool DefaultVisible
        {
            get
            {
                return DEFAULT_VISIBLE;
            }
        }
    }

    ///<summary>
    /// This is a VisibleButtonProps set that contains an alignment property.  The alignment property allows the user to align the location of the button within its container. SubmitButtonProps
    /// contains properties for the submit button at the bottom of the user interface folder.
    ///</summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SubmitButtonProps : VisibleButtonProps
    {
        /// <summary>
        /// Right is the alignment that applies until one is set.
        /// </summary>
        private const System.Web.UI.WebControls.HorizontalAlign DEFAULT_HORIZONTAL_ALIGN =
            System.Web.UI.WebControls.HorizontalAlign.Right;

        ///<summary>
        /// Initializes a new instance of SubmitButtonProps
        ///</summary>
        ///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
        ///<param name="id">the prefix for querying ViewState</param>
        ///<param name="notify">the callback to notify clients when the value of a property has changed</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SubmitButtonProps(BaseControl ownerControl, string id, Notify notify)
            : base(ownerControl, id, notify)
        {
        }
        /// <summary>
        /// Return "Submit" by default unless res. string is there.
        /// </summary>
        [LocalizedDefaultStringValue("IDS_SUBMIT")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override string DefaultText
        {
            get
            {
                // The caption is looked up through the owner on every read until a value is
                // stored.
                return GetLocalizedString("IDS_SUBMIT");
            }
        }

        ///<summary>
        ///Determines the alignment of the submit button.
        ///</summary>
        [LocalizedDescription("IDS_PROP_BUTTONPROPS_ALIGNMENT")]
        [System.ComponentModel.DefaultValue(DEFAULT_HORIZONTAL_ALIGN)]
        [System.ComponentModel.NotifyParentProperty(true)]
        public System.Web.UI.WebControls.HorizontalAlign Alignment
        {
            // Held in a field, not ViewState, unlike Type, Text and Visible.
            get
            {
                return _alignment;
            }
            set
            {
                if (Alignment == value)
                    return;
                _alignment = value;
                Notify.Invoke(NotifyType.Change, this, "Alignment");
            }
        }

        System.Web.UI.WebControls.HorizontalAlign _alignment = DEFAULT_HORIZONTAL_ALIGN;
    }

    ///<summary>
    /// This is a ButtonProps set that contains properties for the "add" toolbar button in an add and remove folder.
    ///</summary>
    public sealed class AddButtonProps : ButtonProps
    {
        ///<summary>
        /// Initializes a new instance of AddButtonProps
        ///</summary>
        ///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
        ///<param name="id">the prefix for querying ViewState</param>
        ///<param name="notify">the callback to notify clients when the value of a property has changed</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public AddButtonProps(BaseControl ownerControl, string id, Notify notify)
            : base(ownerControl, id, notify)
        {
        }
        /// <summary>
        /// Return "Add" by default unless res. string is there.
        /// </summary>
        [LocalizedDefaultStringValue("IDS_ADD")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override string DefaultText
        {
            get
            {
                // Same lookup pattern as the submit button, with a different resource key.
                return GetLocalizedString("IDS_ADD");
            }
        }
    }

    ///<summary>
    /// This is a ButtonProps set that contains properties for the "remove" toolbar button in an add and remove folder.
    ///</summary>
    public sealed class RemoveButtonProps : ButtonProps
    {
        ///<summary>
        /// Initializes a new instance of RemoveButtonProps
        ///</summary>
        ///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
        ///<param name="id">the prefix for querying ViewState</param>
        ///<param name="notify">the callback to notify clients when the value of a property has changed</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public RemoveButtonProps(BaseControl ownerControl, string id, Notify notify)
            : base(ownerControl, id, notify)
        {
        }
        /// <summary>
        /// Return "Remove" by default unless res. string is there.
        /// </summary>
        [LocalizedDefaultStringValue("IDS_REMOVE")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override string DefaultText
        {
            get
            {
                // Same lookup pattern, with the remove resource key.
                return GetLocalizedString("IDS_REMOVE");
            }
        }
    }

    ///<summary>
    /// This is a ButtonProps set that has a text override set to search.
    ///</summary>
    public sealed class SearchButtonProps : ButtonProps
    {
        ///<summary>
        /// Initializes a new instance of SearchButtonProps
        ///</summary>
        ///<param name="ownerControl">an instance of AlraLios.Enterprise.WebControls.BaseControl</param>
        ///<param name="id">the prefix for querying ViewState</param>
        ///<param name="notify">the callback to notify clients when the value of a property has changed</param>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public SearchButtonProps(BaseControl ownerControl, string id, Notify notify)
            : base(ownerControl, id, notify)
        {
        }

        /// <summary>
        /// The attribute gives the designer the localized default, matching DefaultText below.
        /// </summary>
        [LocalizedDefaultStringValue("IDS_SEARCH")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override string DefaultText
        {
            get
            {
                return GetLocalizedString("IDS_SEARCH");
            }
        }
    }

}
