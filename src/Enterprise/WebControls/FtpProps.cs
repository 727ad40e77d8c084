/*
 * Extends the file destination settings with FTP label texts for host, port and account, plus a
 * default port held in a field. The labels are stored in ViewState under ID-prefixed keys with
 * localized fallbacks. Label setters normalize the value, skip when it is unchanged against the
 * current getter result, and otherwise store it and raise a Change notification. The class is
 * sealed.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    /// FTP-specific options.
    /// </summary>
    public sealed class FTPProps : FileProps
    {
        /// <summary>
        /// Used for both the initial field value and the DefaultValue attribute, keeping them in
        /// step at 21.
        /// </summary>
        private const int DEFAULT_PORT_NUMBER = 21;
        private int _defaultPort = DEFAULT_PORT_NUMBER;

        /// <summary>
        /// This constructor is invoked by the framework when it initializes this class.  You cannot initalize
        /// this class directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public FTPProps(BaseControl ownerControl, string id, Notify notify) :
            base(ownerControl, id, notify)
        {
        }
        
        /// <summary>
        /// Property: The label text associated with the host control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_HOST")]
        [LocalizedDescription("IDS_PROP_HOST_TEXT")]
        public string HostText 
        {
        get 
            { 
                // An absent or non-string entry falls back to the localized IDS_HOST text.
                return (ViewState[ID + ".HostText"] as string ??
                        GetLocalizedString("IDS_HOST"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // If nothing is stored and the incoming text equals the localized default, nothing
                // is written and no notification goes out.
                if (HostText == normalizedValue)
                    return;
                ViewState[ID + ".HostText"] = normalizedValue;
                Notify(NotifyType.Change, this, "HostText");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the port control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PORT")]
        [LocalizedDescription("IDS_PROP_PORT_TEXT")]
        public string PortText 
        {
        get 
            { 
                return (ViewState[ID + ".PortText"] as string ??
                        GetLocalizedString("IDS_PORT"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // The normalized text is what gets compared and stored, so both steps see the same
                // value.
                if (PortText == normalizedValue)
                    return;
                ViewState[ID + ".PortText"] = normalizedValue;
                Notify(NotifyType.Change, this, "PortText");
            }
        }

        /// <summary>
        /// Property: The label text associated with the account.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_ACCOUNT")]
        [LocalizedDescription("IDS_PROP_ACCOUNT_TEXT")]
        public string AccountText 
        {
            get 
            { 
                // The key is ID plus .AccountText, so each instance's account label is kept
                // separately.
                return (ViewState[ID + ".AccountText"] as string ?? 
                        GetLocalizedString("IDS_ACCOUNT"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (AccountText == normalizedValue)
                    return;
                ViewState[ID + ".AccountText"] = normalizedValue;
                Notify(NotifyType.Change, this, "AccountText");
            }
        }
        
        /// <summary>
        /// Property: The default port on which the host listens.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(DEFAULT_PORT_NUMBER)]
        [LocalizedDescription("IDS_PROP_DEFAULT_PORT_NUMBER")]
        public int DefaultPort 
        {
            get 
            { 
                // Held in a field rather than ViewState, with no range check: any int is accepted,
                // including zero or negative numbers.
                return _defaultPort;
            }
            set
            {
                // Assigning the current value, for example 21 on a fresh instance, returns before
                // notifying.
                if (DefaultPort == value)
                    return;
                _defaultPort = value;
                Notify(NotifyType.Change, this, "DefaultPort");
            }
        }
    }
}
