/*
 * Holds the inbox destination's settings: seven label and tooltip texts, a show-recipients flag,
 * and a lazily built search-button settings object. Every text is stored in ViewState under a key
 * made of this object's ID and the property name, and is read back with a localized fallback. A
 * text is written only after normalization and a check against the current getter result, and a
 * Change notification follows when it does change. ShowRecipients defaults to true and notifies on
 * every assignment. The search-button object is created on first read, with an ID nested under
 * this one and the same Notify callback.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    /// Inbox specific options.
    /// </summary>
    public class InboxProps : Subproperties
    {
        /// <summary>
        /// Null until SearchButton is first read; after that, the same instance is returned for the
        /// life of this object.
        /// </summary>
        private SearchButtonProps _searchButtonProps = null;
        
        /// <summary>
        /// This constructor is invoked only from those subclasses that are developed outside of the org.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public InboxProps(BaseControl ownerControl, string id, Notify notify) :
            base(ownerControl, id, notify)
        {
        }
        
        /// <summary>
        /// Property: The label text associated with the multiselect list control.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_CHOOSE_RECIPIENTS_DEFAULT")]
        [LocalizedDescription("IDS_PROP_CHOOSE_RECIPIENTS_TEXT")]
        public string ChooseRecipientsText 
        {
            get 
            { 
                // A null or non-string entry yields the localized IDS_CHOOSE_RECIPIENTS_DEFAULT
                // text.
                return (ViewState[ID + ".ChooseRecipientsText"] as string ??
                        GetLocalizedString("IDS_CHOOSE_RECIPIENTS_DEFAULT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // This compares with the getter, so assigning text equal to the localized default
                // while nothing is stored leaves ViewState empty and sends no notification.
                if (ChooseRecipientsText == normalizedValue)
                    return;
                ViewState[ID + ".ChooseRecipientsText"] = normalizedValue;
                Notify(NotifyType.Change, this, "ChooseRecipientsText");
            }
        }

        /// <summary>
        /// Property: The label text associated with the search button.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PROP_SEARCH_DEFAULT")]
        [LocalizedDescription("IDS_PROP_SEARCH_TEXT")]
        public string SearchText
        {
            get
            {
                // An absent entry reads as the localized IDS_PROP_SEARCH_DEFAULT text.
                return (ViewState[ID + ".SearchText"] as string ??
                        GetLocalizedString("IDS_PROP_SEARCH_DEFAULT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (SearchText == normalizedValue)
                    return;
                ViewState[ID + ".SearchText"] = normalizedValue;
                Notify(NotifyType.Change, this, "SearchText");
            }
        }

        /// <summary>
        /// Property: The text displayed in the search results tooltip to indicate
        /// some search results have been omitted.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PROP_TOO_MANY_AVAILABLE_DEFAULT")]
        [LocalizedDescription("IDS_PROP_TOO_MANY_AVAILABLE_TEXT")]
        public string TooManyAvailableText
        {
            get
            {
                return (ViewState[ID + ".TooManyAvailableText"] as string ??
                        GetLocalizedString("IDS_PROP_TOO_MANY_AVAILABLE_DEFAULT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // Same rule as the other texts: only a normalized value that differs from the
                // current text is stored and announced.
                if (TooManyAvailableText == normalizedValue)
                    return;
                ViewState[ID + ".TooManyAvailableText"] = normalizedValue;
                Notify(NotifyType.Change, this, "TooManyAvailableText");
            }
        }

        /// <summary>
        /// Property: The display and behavior of the search button.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [LocalizedDescription("IDS_PROP_PAGER_PREV_PAGE_BUTTON")]
        [PersistenceMode(PersistenceMode.Attribute)]
        public SearchButtonProps SearchButton
        {
            get
            { 
                // Built once on first access with ID plus .SearchButton as its id, so an inbox
                // with ID x gives the child the id x.SearchButton. It shares OwnerControl and this
                // object's Notify, so its changes reach the same callback.
                if (_searchButtonProps == null)
                    _searchButtonProps = new SearchButtonProps(OwnerControl, ID + ".SearchButton", Notify);
                return _searchButtonProps;
            }
        }

        /// <summary>
        /// Property: The label text used by the widget used to choose destinations.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PROP_AVAILABLE_RECIPIENTS_DEFAULT")]
        [LocalizedDescription("IDS_PROP_AVAILABLE_RECIPIENTS_TEXT")]
        public string AvailableRecipientsText
        {
            get
            {
                // An absent or non-string entry reads as the localized
                // IDS_PROP_AVAILABLE_RECIPIENTS_DEFAULT text.
                return (ViewState[ID + ".AvailableRecipientsText"] as string ??
                        GetLocalizedString("IDS_PROP_AVAILABLE_RECIPIENTS_DEFAULT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (AvailableRecipientsText == normalizedValue)
                    return;
                ViewState[ID + ".AvailableRecipientsText"] = normalizedValue;
                Notify(NotifyType.Change, this, "AvailableRecipientsText");
            }
        }
        
        /// <summary>
        /// Property: The label text used by the widget to display chosen recipients.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PROP_SELECTED_RECIPIENTS_DEFAULT")]
        [LocalizedDescription("IDS_PROP_SELECTED_RECIPIENTS_TEXT")]
        public string SelectedRecipientsText
        {
            get
            {
                return (ViewState[ID + ".SelectedRecipientsText"] as string ??
                        GetLocalizedString("IDS_PROP_SELECTED_RECIPIENTS_DEFAULT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // Setting the text the getter already reports, whether stored or the localized
                // fallback, returns without writing or notifying.
                if (SelectedRecipientsText == normalizedValue)
                    return;
                ViewState[ID + ".SelectedRecipientsText"] = normalizedValue;
                Notify(NotifyType.Change, this, "SelectedRecipientsText");
            }
        }
                
        /// <summary>
        /// Property: Display the Choose Recipients UI when the selected destination is Inbox.
        /// </summary>
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [LocalizedDescription("IDS_PROP_SHOW_RECIPIENTS")]
        public bool ShowRecipients
        {
            get
            {
                // Starts at true, so an absent entry shows recipients. A stored entry must be a
                // bool for the cast.
                bool result = true;
                if (ViewState[ID + ".ShowRecipients"] != null)
                    result = (bool) ViewState[ID + ".ShowRecipients"];
                return result;
            }
            set
            {
                // There is no equality check here: every assignment, even of the current value,
                // writes to ViewState and raises a notification, unlike the text setters.
                ViewState[ID + ".ShowRecipients"] = value;
                Notify(NotifyType.Change, this, "ShowRecipients");
            }
        }
        
        /// <summary>
        /// Property: The label text associated with the inbox name.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PROP_TARGET_NAME_DEFAULT")]
        [LocalizedDescription("IDS_PROP_TARGET_NAME_TEXT")]
        public string TargetNameText 
        {
            get 
            { 
                // Falls back to the localized IDS_PROP_TARGET_NAME_DEFAULT text when no string is
                // stored.
                return (ViewState[ID + ".TargetNameText"] as string ??
                        GetLocalizedString("IDS_PROP_TARGET_NAME_DEFAULT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                if (TargetNameText == normalizedValue)
                    return;
                ViewState[ID + ".TargetNameText"] = normalizedValue;
                Notify(NotifyType.Change, this, "TargetNameText");
            }
        }

        /// <summary>
        /// Property: The label text associated with the send option.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDefaultStringValue("IDS_PROP_SEND_OPTION_DEFAULT")]
        [LocalizedDescription("IDS_PROP_SEND_OPTION_TEXT")]
        public string SendOptionText 
        {
            get 
            { 
                return (ViewState[ID + ".SendOptionText"] as string ??
                        GetLocalizedString("IDS_PROP_SEND_OPTION_DEFAULT"));
            }
            set
            {
                string normalizedValue = Enterprise.Utils.Utilities.ConvertEmptyToSpace(value);
                // The value is normalized first, so the stored form and the comparison use the
                // same value.
                if (SendOptionText == normalizedValue)
                    return;
                ViewState[ID + ".SendOptionText"] = normalizedValue;
                Notify(NotifyType.Change, this, "SendOptionText");
            }
        }
    }
}
