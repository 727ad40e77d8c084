/*
 * Holds file destination settings: four label texts kept in ViewState under ID-prefixed keys with
 * localized fallbacks, a default directory kept in a field, and a flag for showing directory
 * placeholders. The label setters normalize the input, skip work when it matches the current
 * getter result, and otherwise store the value and raise a Change notification. DefaultDirectory
 * follows the same skip-or-notify rule without normalization. The class is unsealed, and FTPProps
 * extends it with host, port and account settings.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    /// File-specific options.
    /// </summary>
    public class FileProps : Subproperties
    {
        /// <summary>
        /// Shared by the field initializer and the DefaultValue attribute, so the declared default
        /// and the real starting value stay identical.
        /// </summary>
        private const string DEFAULT_DIRECTORY = "";
        private string _defaultDirectory = DEFAULT_DIRECTORY;

        /// <summary>
        /// This constructor is invoked only from those subclasses that are developed outside of the org.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FileProps(BaseControl ownerControl, string id, Notify notify) :
            base(ownerControl, id, notify)
        {
        }
        
        /// <summary>
        /// Property: The label text used to describe the directory control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_DIRECTORY")]
        [LocalizedDescription("IDS_PROP_DIRECTORY_TEXT")]
        public string DirectoryText 
        {
        get 
            { 
                // When no string is stored under ID plus .DirectoryText, the localized
                // IDS_DIRECTORY text is returned. This is the same resource the Directory control
                // uses for its own label.
                return (ViewState[ID + ".DirectoryText"] as string ??
                        GetLocalizedString("IDS_DIRECTORY"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // Comparing with the getter means that setting the localized default while nothing
                // is stored writes nothing and sends no notification.
                if (DirectoryText == normalizedValue)
                    return;
                ViewState[ID + ".DirectoryText"] = normalizedValue;
                Notify(NotifyType.Change, this, "DirectoryText");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the filename control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_FILE_NAME")]
        [LocalizedDescription("IDS_PROP_FILENAME_TEXT")]
        public string FileNameText 
        {
        get 
            { 
                return (ViewState[ID + ".FileNameText"] as string ??
                        GetLocalizedString("IDS_FILE_NAME"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // As with the other labels, only a normalized value that differs from the text
                // currently reported is stored and announced.
                if (FileNameText == normalizedValue)
                    return;
                ViewState[ID + ".FileNameText"] = normalizedValue;
                Notify(NotifyType.Change, this, "FileNameText");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the username control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_USERNAME")]
        [LocalizedDescription("IDS_PROP_USERNAME_TEXT")]
        public string UserNameText 
        {
        get 
            { 
                return (ViewState[ID + ".UserNameText"] as string ??
                        GetLocalizedString("IDS_USERNAME"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (UserNameText == normalizedValue)
                    return;
                ViewState[ID + ".UserNameText"] = normalizedValue;
                Notify(NotifyType.Change, this, "UserNameText");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the password control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PASSWORD")]
        [LocalizedDescription("IDS_PROP_PASSWORD_TEXT")]
        public string PasswordText 
        {
        get 
            { 
                return (ViewState[ID + ".PasswordText"] as string ??
                        GetLocalizedString("IDS_PASSWORD"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (PasswordText == normalizedValue)
                    return;
                ViewState[ID + ".PasswordText"] = normalizedValue;
                Notify(NotifyType.Change, this, "PasswordText");
            }
        }
        
        /// <summary>
        /// Property: The default directory value for the form.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_DIRECTORY)]
        [LocalizedDescription("IDS_PROP_DEFAULT_DIRECTORY")]
        public string DefaultDirectory
        {
            // Unlike the label texts, this value lives in a private field rather than in
            // ViewState, and it gets neither normalization nor a localized fallback.
            get 
            { 
                return _defaultDirectory;
            }
            set
            { 
                // This is plain string equality, so null and an empty string differ: changing from
                // empty to null still counts as a change and notifies.
                if (DefaultDirectory == value)
                    return;
                _defaultDirectory = value;
                Notify(NotifyType.Change, this, "DefaultDirectory");
            }
        }

        /// <summary>
        /// Property: Indicates whether to display directory place holders such as %d%m%Y or not.
        /// </summary>        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ShowDirectoryPlaceholders
        {
            get 
            {
                // An absent entry reads as false, and any stored entry must be a bool for the
                // cast. The setter writes straight to ViewState and raises no notification, so
                // listeners are not told of this change.
                if (ViewState[ID + ".ShowDirectoryPlaceholders"] != null)
                    return (bool)ViewState[ID + ".ShowDirectoryPlaceholders"];
                return false;
            }
            set { ViewState[ID + ".ShowDirectoryPlaceholders"] = value; }
        }
    }
}
