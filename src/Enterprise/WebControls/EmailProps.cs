/*
 * Holds the email destination's display settings: six label texts, plus default To, To-override
 * and Subject values. Each is stored in ViewState under a key made of this object's ID and the
 * property name. Each label getter returns the stored string or, when none is stored, a localized
 * default. Each label setter normalizes the value, returns early if it equals what the getter
 * currently reports, and otherwise stores it and raises a Change notification naming the property.
 * The three default properties skip both normalization and notification and use plain fallbacks
 * instead.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    /// Email-specific options.
    /// </summary>
    public sealed class EmailProps : Subproperties
    {
        /// <summary>
        /// This constructor is invoked by the framework when it initializes this class.  You cannot initalize
        /// this class directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EmailProps(BaseControl ownerControl, string id, Notify notify) :
            base(ownerControl, id, notify)
        {
        }
        
        /// <summary>
        /// Property: The label text associated with the destination To control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_TO")]
        [LocalizedDescription("IDS_PROP_TO_TEXT")]
        public string ToText
        {
            get
            { 
                // Prefixing the key with ID keeps instances with different IDs from overwriting
                // each other's text. The as cast also yields null for a stored non-string, which
                // then falls back to the localized IDS_TO text.
                return (ViewState[ID + ".ToText"] as string ??
                        GetLocalizedString("IDS_TO"));
            }
            set
            {
                // The comparison and the stored value both use this normalized form, so an input
                // that normalizes to the current text is ignored.
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // This compares against the getter, not the raw entry. If nothing is stored and
                // the localized default reads, say, To, then assigning To stores nothing and
                // raises no notification, so the property keeps following the localized default.
                if (ToText == normalizedValue)
                    return;
                ViewState[ID + ".ToText"] = normalizedValue;
                // Raised only when the stored text really changes, and it names the property so
                // listeners can tell which label changed.
                Notify(NotifyType.Change, this, "ToText");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the destination From control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_FROM")]
        [LocalizedDescription("IDS_PROP_FROM_TEXT")]
        public string FromText
        {
            get
            { 
                return (ViewState[ID + ".FromText"] as string ??
                        GetLocalizedString("IDS_FROM"));
            }
            set
            {
               // Same pattern as ToText: normalize, skip when the value matches the current text
               // including the localized fallback, otherwise store and notify.
               string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
               if (FromText == normalizedValue)
                    return;
                ViewState[ID + ".FromText"] = normalizedValue;
                Notify(NotifyType.Change, this, "FromText");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the destination CC control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_CC")]
        [LocalizedDescription("IDS_PROP_CC_TEXT")]
        public string CCText
        {
            get
            { 
                // The key is ID plus .CCText. Renaming that suffix would leave values already held
                // in ViewState under the old key unread.
                return (ViewState[ID + ".CCText"] as string ??
                        GetLocalizedString("IDS_CC"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (CCText == normalizedValue)
                    return;
                ViewState[ID + ".CCText"] = normalizedValue;
                Notify(NotifyType.Change, this, "CCText");
            }
        }
             
        /// <summary>
        /// Property: The label text associated with the destination Subject control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_SUBJECT")]
        [LocalizedDescription("IDS_PROP_SUBJECT_TEXT")]
        public string SubjectText 
        {
        get 
            { 
                return (ViewState[ID + ".SubjectText"] as string ??
                        GetLocalizedString("IDS_SUBJECT"));
            }
        set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // Because the comparison runs against the getter, clearing the stored entry is not
                // possible through this setter; only a differing normalized value is written.
                if (SubjectText == normalizedValue)
                    return;
                ViewState[ID + ".SubjectText"] = normalizedValue;
                Notify(NotifyType.Change, this, "SubjectText");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the destination Attachment control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_ATTACHMENT")]
        [LocalizedDescription("IDS_PROP_ATTACHMENT_TEXT")]
        public string AttachmentText
        {
            get
            { 
                return (ViewState[ID + ".AttachmentText"] as string ??
                        GetLocalizedString("IDS_ATTACHMENT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (AttachmentText == normalizedValue)
                    return;
                ViewState[ID + ".AttachmentText"] = normalizedValue;
                Notify(NotifyType.Change, this, "AttachmentText");
            }
        }

        /// <summary>
        /// Property: The label text associated with the destination Message control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_MESSAGE")]
        [LocalizedDescription("IDS_PROP_MESSAGE_TEXT")]
        public string MessageText
        {
            get
            { 
                return (ViewState[ID + ".MessageText"] as string ??
                        GetLocalizedString("IDS_MESSAGE"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (MessageText == normalizedValue)
                    return;
                 ViewState[ID + ".MessageText"] = normalizedValue;
                Notify(NotifyType.Change, this, "MessageText");
            }
        }
        
        /// <summary>
        /// Property: Default email To recipient.
        /// </summary>      
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string DefaultTo
        {
            get 
            {
                // A missing or non-string entry reads as an empty string, so callers never see
                // null. The setter stores the value as given, with no normalization and no change
                // notification.
                string result = ViewState[ID + ".DefaultTo"] as string;
                return (result == null) ? string.Empty : result;
            }
            set { ViewState[ID + ".DefaultTo"] = value; }
        }
        
        /// <summary>
        /// Property: Specifies whether users can override the value in the To Field or not.
        /// </summary>       
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool DefaultToOverrides
        {
            get 
            {
                object result = ViewState[ID + ".DefaultToOverrides"];
                // A missing entry means false. Any stored entry must be a bool, since the cast is
                // unchecked.
                return (result != null) ? (bool)result : false;
            }
            set { ViewState[ID + ".DefaultToOverrides"] = value; }
        }
        
        /// <summary>
        /// Property: Email Subject field default.
        /// </summary>       
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string DefaultSubject
        {
            get 
            {
                // Reads like DefaultTo: absent means an empty string, and writing bypasses Notify.
                string result = ViewState[ID + ".DefaultSubject"] as string;
                return (result == null) ? string.Empty : result;
            }
            set { ViewState[ID + ".DefaultSubject"] = value; }
        }       
    }
}
