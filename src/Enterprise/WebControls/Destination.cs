/*
 * Lets a user pick and edit the delivery destinations of a schedulable item, then writes them back
 * into the item's scheduling info. The state lives in view state as three parts: a five-slot array
 * of destination options, a matching array of which slots are chosen, and the type currently
 * shown. ConvertToDestArrayIndex maps each DestinationType value to its slot. On data binding,
 * PopulateDataModelFromDataSource resets that state and loads it from the item through
 * DestinationLogic. CreateControlHierarchyFromDataModel builds the fields through a
 * DestinationUIGenerator, whose controls PopulateDataModelFromPostData and the internal event
 * handlers read to change the options. A bubbled Submit command on a valid page goes through
 * OnSubmitClicked to Submit, which applies the options to each item of the source before it is
 * scheduled.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise;
using AlraLios.Enterprise.WebControls.Design;
using AlraLios.Enterprise.WebControls.Utils;

using InfoObject = AlraLios.Enterprise.InfoObject;

namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    /// <summary>
    /// Provides an interface for choosing where a scheduled report is delivered: the server's
    /// default, an inbox, a file location, an FTP server or e-mail recipients.
    /// </summary>
    [ToolboxBitmap(typeof(Destination), "images.Destination.bmp")]
    [DesignerAttribute(typeof(ItemSourceConsumerDesigner))]
    [DefaultEvent("SubmitClicked")]
    public class Destination : BaseControl, IHasEditableDropDownList, IItemSourceConsumer
    {
        #region Fields
        /// <summary>
        /// The verbose level of this switch gates the Entering and Exiting trace lines of the two
        /// populate methods; the switch is named after the class's full type name, so it is
        /// configured under that name.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(Destination).FullName,
            "traces Business Objects Destination web control");

        /// <summary>
        /// Suffix added to every trace line, built once from the switch's display name in
        /// parentheses.
        /// </summary>
        private static readonly string _traceCategory = "(" + _traceSwitch.DisplayName + ")";

        private const HorizontalAlign DEFAULT_LABEL_ALIGNMENT = HorizontalAlign.Right;
        /// <summary>
        /// Number of destination slots: the enterprise default plus inbox, file, FTP and e-mail. It
        /// sizes every options and selection array, so ConvertToDestArrayIndex must return values
        /// below it.
        /// </summary>
        private const int NUM_OF_DEST_TYPES = 5;

        // user action command names
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected const string SUBMIT_COMMAND_NAME = "Submit";

        /// <summary>
        /// Held in a field, not in view state, so after a post back it has whatever the markup or
        /// code set during that request.
        /// </summary>
        private HorizontalAlign _labelAlignment = DEFAULT_LABEL_ALIGNMENT;

        // child controls
        private DestinationUIGenerator _uiGenerator = null;

        // data model fields
        private IList _selectedDropDownListOptions = new ArrayList();
        /// <summary>
        /// Every DestinationType value, built once on first use by AllDropDownListOptions.
        /// </summary>
        private IList _allDropDownListOptionsList = null;
        /// <summary>
        /// Plug-in table fetched once from the info store by DestinationPlugins; it stays null
        /// while that fetch returns null.
        /// </summary>
        private Hashtable _destPlugins = null;

        private SubmitButtonProps _submitButtonProps;
        private InboxProps _inboxProps;
        private FileProps _fileProps;
        private FTPProps _ftpProps;
        private EmailProps _emailProps;

        /// <summary>
        /// A plain field, not view state, so the item source has to be assigned on each request.
        /// </summary>
        private IItemSource _itemSource = null;
        #endregion

        /// <summary>
        /// Called with the report's scheduling info and the destination plug-ins (keyed by title)
        /// before the destinations are read and after they are written.
        /// </summary>
        public delegate void DestinationEventHandler(SchedulingInfo schedulingInfo, Hashtable destinationPlugins);

        #region Constructors
        public Destination()
        {
        }
        #endregion

        #region Properties
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override bool NeedPostData
        {
            // Always true, so the base class is told this control reads post data; the reading is
            // done in PopulateDataModelFromPostData.
            get { return true; }
        }

        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_ITEM_SOURCE")]
        public IItemSource ItemSource
        {
            get { return _itemSource; }
            set { _itemSource = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected sealed override Identity IdentityInternal
        {
            // Null when no item source is set; the populate, submit and event methods check this
            // before reaching the info store.
            get { return ItemSource != null ? ItemSource.Identity : null; }
        }

        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_USER_LOGGED_OFF_TEXT")]
        public string LoggedOffText
        {
            // The stored text if any, else the localized default; it becomes the message when the
            // identity isn't logged on.
            get { return ViewState["LoggedOffText"] as string ?? GetLocalizedString("IDS_PROP_USER_LOGGED_OFF_TEXT_DEFAULT"); }
            set
            {
                // Compared through the getter, so assigning the current default text while nothing
                // is stored leaves view state untouched and the hierarchy not stale.
                if (LoggedOffText == value)
                    return;
                ViewState["LoggedOffText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> Determines which destination types are offered. Multiple types are separated with commas.
        /// </summary>
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_VISIBLE_DESTINATIONS")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_ALL")]
        [Editor(typeof(DropDownListOptionsEditor), typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.All)]
        public string VisibleDestinations
        {
            // The default is the localized IDS_ALL string, which SelectedDropDownListOptions
            // treats as every type; any other value is a comma list of DestinationType names, such
            // as "SpecificInbox, SpecificEmail".
            get { return ViewState["VisibleDestinations"] as string ?? GetLocalizedString("IDS_ALL"); }
            set
            {
                if (VisibleDestinations == value)
                    return;
                ViewState["VisibleDestinations"] = value;
                // Drops the cached parsed list so the next read of SelectedDropDownListOptions
                // parses the new string.
                _selectedDropDownListOptions.Clear();
                IsControlHierarchyStale = true;
            }
        }

        /// <summary> The destination type shown when the report has none of the visible ones.
        /// </summary>
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_DEFAULT_DESTINATION_TYPE")]
        [TypeConverter(typeof(DefaultDropDownListItemConverter))]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(DestinationType.DefaultEnterprise)]
        public DestinationType DefaultDestinationType
        {
            get
            {
                object state = ViewState["DefaultDestinationType"];
                DestinationType type = state != null ? (DestinationType)state : DestinationType.DefaultEnterprise;
                // Falls back to the first visible type when the stored one isn't visible. Example:
                // stored DefaultEnterprise with VisibleDestinations "SpecificFile, SpecificFtp"
                // gives SpecificFile.
                return SelectedDropDownListOptions.Contains(type) ? type : (DestinationType)SelectedDropDownListOptions[0];
            }
            set { ViewState["DefaultDestinationType"] = value; }
        }

        /// <summary> The destination type currently chosen.
        /// </summary>
        [Browsable(false)]
        public DestinationType SelectedType
        {
            get
            {
                object state = ViewState["SelectedType"];
                // With nothing stored, the default type is shown; removing this key from view
                // state is how other methods reset the choice.
                return state != null ? (DestinationType)state : DefaultDestinationType;
            }
            set { ViewState["SelectedType"] = value; }
        }

        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_MULTIPLE_DESTINATION")]
        [DefaultValue(false)]
        public bool IsMultipleDestination
        {
            get
            {
                object state = ViewState["IsMultipleDestination"];
                return state != null && (bool)state;
            }
            set
            {
                ViewState["IsMultipleDestination"] = value;
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_SHOW_CLEANUP")]
        [DefaultValue(false)]
        public bool ShowCleanup
        {
            get
            {
                object state = ViewState["ShowCleanup"];
                return state != null && (bool)state;
            }
            set
            {
                ViewState["ShowCleanup"] = value;
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_SHOW_DELIVERPERUSER")]
        [DefaultValue(false)]
        public bool ShowDeliverPerUser
        {
            get
            {
                object state = ViewState["ShowDeliverPerUser"];
                return state != null && (bool)state;
            }
            set
            {
                ViewState["ShowDeliverPerUser"] = value;
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_SHOW_SMTP_ATTACHMENTS")]
        [DefaultValue(true)]
        public bool ShowSmtpAttachments
        {
            get
            {
                object state = ViewState["ShowSmtpAttachments"];
                // Unlike the other flags, an unset value reads as true, matching its
                // DefaultValue(true).
                return state == null || (bool)state;
            }
            set
            {
                ViewState["ShowSmtpAttachments"] = value;
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_DESTINATION")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_DESTINATION_LABEL_TEXT")]
        public string DestinationText
        {
            get { return ViewState["DestinationText"] as string ?? GetLocalizedString("IDS_DESTINATION"); }
            set
            {
                if (DestinationText == value)
                    return;
                ViewState["DestinationText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedDefaultStringValue("IDS_DEFAULT_DESTINATION")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_DEFAULT_DESTINATION_TEXT")]
        public string DefaultDestinationText
        {
            get { return ViewState["DefaultDestinationText"] as string ?? GetLocalizedString("IDS_DEFAULT_DESTINATION"); }
            set
            {
                if (DefaultDestinationText == value)
                    return;
                ViewState["DefaultDestinationText"] = value;
                IsControlHierarchyStale = true;
            }
        }

        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_LABEL_ALIGNMENT")]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [DefaultValue(DEFAULT_LABEL_ALIGNMENT)]
        public HorizontalAlign LabelAlignment
        {
            get { return _labelAlignment; }
            set
            {
                if (LabelAlignment == value)
                    return;
                _labelAlignment = value;
                IsControlHierarchyStale = true;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_PROP_BUTTONPROPS_DESCRIPTION")]
        public SubmitButtonProps SubmitButton
        {
            get
            {
                // Created on first read with this control, its property name and the Notify
                // callback; Inbox, File, FTP and Email below follow the same lazy pattern.
                if (_submitButtonProps == null)
                    _submitButtonProps = new SubmitButtonProps(this, "SubmitButton", new Notify(Notify));
                return _submitButtonProps;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public InboxProps Inbox
        {
            get
            {
                if (_inboxProps == null)
                    _inboxProps = new InboxProps(this, "Inbox", new Notify(Notify));
                return _inboxProps;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public FileProps File
        {
            get
            {
                if (_fileProps == null)
                    _fileProps = new FileProps(this, "File", new Notify(Notify));
                return _fileProps;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public FTPProps FTP
        {
            get
            {
                if (_ftpProps == null)
                    _ftpProps = new FTPProps(this, "FTP", new Notify(Notify));
                return _ftpProps;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ENTERPRISE")]
        public EmailProps Email
        {
            get
            {
                if (_emailProps == null)
                    _emailProps = new EmailProps(this, "Email", new Notify(Notify));
                return _emailProps;
            }
        }

        /// <summary> The placeholders offered for names and directories: their text, and what is put in.
        /// </summary>
        [Browsable(false)]
        public NameValueCollection PlaceholderData
        {
            get
            {
                // Built anew on each read. The first entry maps the prompt text to an empty value,
                // which the addProperty script ignores, so picking it inserts nothing; the others
                // insert a %...% token.
                NameValueCollection placeholders = new NameValueCollection();
                placeholders.Add(GetLocalizedString("IDS_ADD_PLACEHOLDER"), "");
                placeholders.Add(GetLocalizedString("IDS_PLACEHOLDER_SI_NAME"), "%SI_NAME%");
                placeholders.Add(GetLocalizedString("IDS_PLACEHOLDER_SI_ID"), "%SI_ID%");
                placeholders.Add(GetLocalizedString("IDS_PLACEHOLDER_SI_OWNER"), "%SI_OWNER%");
                placeholders.Add(GetLocalizedString("IDS_PLACEHOLDER_SI_STARTTIME"), "%SI_STARTTIME%");
                return placeholders;
            }
        }

        [Browsable(false)]
        public IList DestinationTypes
        {
            // Returns the same cached list instance as AllDropDownListOptions rather than a copy.
            get { return AllDropDownListOptions; }
        }

        private IList AllDropDownListOptions
        {
            get
            {
                if (_allDropDownListOptionsList == null)
                {
                    _allDropDownListOptionsList = new ArrayList();
                    // Enum.GetValues orders the values by number, so the list runs from the slot-0
                    // type upward.
                    foreach (DestinationType type in Enum.GetValues(typeof(DestinationType)))
                        _allDropDownListOptionsList.Add(type);
                }
                return _allDropDownListOptionsList;
            }
        }

        private IList SelectedDropDownListOptions
        {
            get
            {
                // Cached: an empty list means not yet parsed. The cache is cleared when
                // VisibleDestinations changes and in PopulateDataModelFromViewState.
                if (_selectedDropDownListOptions.Count != 0)
                    return _selectedDropDownListOptions;

                string visibleDestinations = VisibleDestinations;
                // The all-types case is recognised by comparing with the localized text, so only
                // an exact match with the current culture's IDS_ALL string means every type.
                if (visibleDestinations == GetLocalizedString("IDS_ALL"))
                {
                    foreach (DestinationType type in AllDropDownListOptions)
                        _selectedDropDownListOptions.Add(type);
                }
                else
                {
                    // Each comma-separated name is trimmed and parsed with Enum.Parse; a name that
                    // isn't a DestinationType member makes Enum.Parse throw, and a repeated name
                    // is added twice.
                    string[] listStrings = visibleDestinations.Split(',');
                    foreach (string aString in listStrings)
                        _selectedDropDownListOptions.Add(Enum.Parse(typeof(DestinationType), aString.Trim()));
                }
                return _selectedDropDownListOptions;
            }
        }

        /// <summary> Whether the report's files are deleted once delivered.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal bool Cleanup
        {
            get
            {
                // An unset value reads as false; PopulateDataModelFromDataSource stores false on
                // each rebind, and post data sets it only while the check box is visible.
                object state = ViewState["Cleanup"];
                return state != null && (bool)state;
            }
            set { ViewState["Cleanup"] = value; }
        }

        /// <summary> One option per destination slot (see ConvertToDestArrayIndex).
        /// </summary>
        internal DestinationControlOption[] MultipleDestinations
        {
            get
            {
                // The array held in view state is returned itself, so callers that fill slots
                // change the stored state directly.
                DestinationControlOption[] options = ViewState["MultipleDestinations"] as DestinationControlOption[];
                if (options == null)
                {
                    // Created lazily with every slot null; a slot gets an option when it is first
                    // shown through DestinationControlOption or when ApplyChanges fills it.
                    options = new DestinationControlOption[NUM_OF_DEST_TYPES];
                    ViewState["MultipleDestinations"] = options;
                }
                return options;
            }
            set { ViewState["MultipleDestinations"] = value; }
        }

        /// <summary> Which destination slots are chosen.
        /// </summary>
        internal bool[] MultipleDestinationsSelected
        {
            get
            {
                bool[] selected = ViewState["MultipleDestinationsSelected"] as bool[];
                if (selected == null)
                {
                    // A fresh selection marks only the slot of the current type. Example: a
                    // SelectedType of value 6 gives slot 2, so {false,false,true,false,false}.
                    selected = new bool[NUM_OF_DEST_TYPES];
                    selected[ConvertToDestArrayIndex(SelectedType)] = true;
                    ViewState["MultipleDestinationsSelected"] = selected;
                }
                return selected;
            }
            set { ViewState["MultipleDestinationsSelected"] = value; }
        }

        /// <summary> The option of the chosen destination type, made when the slot has none of that kind.
        /// </summary>
        internal DestinationControlOption DestinationControlOption
        {
            get
            {
                DestinationType type = SelectedType;
                // Example: values 7 and 3 both give slot 3 and share that slot's option, with
                // UseServerDefault false and true respectively.
                int index = ConvertToDestArrayIndex(type);
                DestinationControlOption option = MultipleDestinations[index];
                // Rebuilt when the slot is empty or holds the wrong kind: slot 0 must hold a
                // DefaultDestinationControlOption and slots 1 to 4 must not. Reading this property
                // therefore always leaves a matching option in the slot.
                if (option == null || option is DefaultDestinationControlOption != (index == 0))
                {
                    option = CreateDestinationControlOption(type);
                    MultipleDestinations[index] = option;
                }
                // the Default... and Specific... types of one slot share its option
                option.UseServerDefault = (int)type <= 4;
                return option;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Private backing delegates for the three public events; their add and remove accessors
        /// are marked Synchronized, so subscription changes lock on this instance.
        /// </summary>
        private event EventHandler SubmitClickedEventHandler;
        private event DestinationEventHandler PreGetDestinationEventHandler;
        private event DestinationEventHandler PostSetDestinationEventHandler;

        [AlraLios.Enterprise.LocalizedCategory("IDS_CATEGORY_ACTION")]
        [AlraLios.Enterprise.LocalizedDescription("IDS_EVENT_SUBMITING")]
        public event EventHandler SubmitClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { SubmitClickedEventHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { SubmitClickedEventHandler -= value; }
        }

        /// <summary>
        /// PreGetDestination handlers are passed to DestinationLogic when options are loaded from
        /// the item, and PostSetDestination handlers when they are written to it.
        /// </summary>
        public event DestinationEventHandler PreGetDestination
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { PreGetDestinationEventHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { PreGetDestinationEventHandler -= value; }
        }

        public event DestinationEventHandler PostSetDestination
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { PostSetDestinationEventHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { PostSetDestinationEventHandler -= value; }
        }
        #endregion

        #region Methods
        /// <summary> The slot of a destination type: 0 for the enterprise default, then inbox, file, FTP
        /// and e-mail, each shared by its Default... and Specific... type.
        /// </summary>
        internal static int ConvertToDestArrayIndex(DestinationType destinationType)
        {
            // Values 0 to 4 are their own slot; values above 4 lose 4. Example: 5 gives 1 and 8
            // gives 4. Inputs must stay below 9 for the result to fit the five-slot arrays.
            int index = (int)destinationType;
            return index > 4 ? index - 4 : index;
        }

        private bool[] DeliverPerUserDefaults
        {
            // A new all-false array on each read, so DestinationLogic can change it without
            // touching anything shared.
            get { return new bool[NUM_OF_DEST_TYPES]; }
        }

        private DestinationControlOption CreateDestinationControlOption(DestinationType type)
        {
            // Chosen by slot, so a Default... and a Specific... type get the same kind of option.
            // Slot 1 comes from DestinationLogic; file and FTP start from the File and FTP props'
            // default directory and port; 0 or any other slot gives the enterprise-default option.
            switch (ConvertToDestArrayIndex(type))
            {
                case 1:
                    return DestinationLogic.GetDestinationControlOption(IdentityInternal, DestinationType.SpecificInbox, DeliverPerUserDefaults);
                case 2:
                    DiskUnmanagedControlOption file = new DiskUnmanagedControlOption(false);
                    file.Directory = File.DefaultDirectory;
                    return file;
                case 3:
                    FtpControlOption ftp = new FtpControlOption(false);
                    ftp.Port = FTP.DefaultPort.ToString();
                    ftp.Directory = FTP.DefaultDirectory;
                    return ftp;
                case 4:
                    return new SmtpControlOption(false);
                default:
                    return new DefaultDestinationControlOption();
            }
        }

        private Hashtable DestinationPlugins
        {
            get
            {
                // Needs IdentityInternal to be non-null. A null result isn't cached, so the fetch
                // is retried on the next read, and each such read returns a new empty table.
                if (_destPlugins == null)
                    _destPlugins = DestinationLogic.GetDestinationPlugin(IdentityInternal.InfoStore);
                return _destPlugins ?? new Hashtable();
            }
        }

        #region Membership
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void PopulateDataModelFromViewState()
        {
            // Clearing the cached list makes the next read reparse VisibleDestinations as it now
            // stands.
            base.PopulateDataModelFromViewState();
            _selectedDropDownListOptions.Clear();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected internal override bool PopulateDataModelFromPostData(NameValueCollection postData)
        {
            // The Entering and Exiting trace lines bracket the body through try/finally, so
            // Exiting is written even when a cast or lookup throws.
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering PopulateDataModelFromPostData " + _traceCategory);

                // Without a generator no fields were built this request, so nothing beyond the
                // base class is read.
                bool changed = base.PopulateDataModelFromPostData(postData);
                if (_uiGenerator == null)
                    return changed;

                // the fields shown are those of the type chosen before this post back
                DestinationControlOption option = DestinationControlOption;
                DestinationUIGenerator ui = _uiGenerator;
                // Only the four Specific... types have fields; for the Default... types only the
                // check boxes below are read. Fields are read through ??, so a field missing from
                // the post keeps the option's current value.
                switch (SelectedType)
                {
                    case DestinationType.SpecificInbox:
                        ManagedControlOption inbox = (ManagedControlOption)option;
                        // The inbox controls are optional and checked for null, while the file,
                        // FTP and e-mail cases require their text boxes to exist.
                        if (ui.SearchTextBox != null)
                            inbox.SearchText = postData[ui.SearchTextBox.UniqueID];
                        if (ui.TargetNameControl != null)
                        {
                            ui.TargetNameControl.PopulateDataModelFromPostData(postData);
                            inbox.TargetName = ui.TargetNameControl.SpecificName;
                        }
                        // the radio group posts under "<UniqueID>$SendOptionGroup" with the checked button's ID
                        string sendOption = postData[UniqueID + IdSeparator + ui.CopyRadioButton.GroupName];
                        // Example: UniqueID "d", separator "$" and posted value "Copy" give
                        // "d$Copy"; Copy is chosen only if that equals the copy button's UniqueID,
                        // and any other posted value gives Shortcut. With no posted value,
                        // SendOption is left as it was.
                        if (sendOption != null)
                            inbox.SendOption = UniqueID + IdSeparator + sendOption == ui.CopyRadioButton.UniqueID
                                ? BusinessObjects.Enterprise.Dest.CeManagedSendOption.Copy : BusinessObjects.Enterprise.Dest.CeManagedSendOption.Shortcut;
                        break;
                    case DestinationType.SpecificFile:
                        DiskUnmanagedControlOption file = (DiskUnmanagedControlOption)option;
                        // Directory, name and password go through helpers that keep the current
                        // value when their control or post field is absent.
                        file.Directory = DirectoryFromPostData(postData, file.Directory);
                        file.FileName = NameFromPostData(postData, file.FileName);
                        file.UserName = postData[ui.UserTextBox.UniqueID] ?? file.UserName;
                        file.Password = PasswordFromPostData(postData, file.Password);
                        break;
                    case DestinationType.SpecificFtp:
                        FtpControlOption ftp = (FtpControlOption)option;
                        ftp.Host = postData[ui.HostTextBox.UniqueID] ?? ftp.Host;
                        ftp.Port = postData[ui.PortTextBox.UniqueID] ?? ftp.Port;
                        ftp.UserName = postData[ui.UserTextBox.UniqueID] ?? ftp.UserName;
                        ftp.Password = PasswordFromPostData(postData, ftp.Password);
                        ftp.Account = postData[ui.AccountTextBox.UniqueID] ?? ftp.Account;
                        ftp.Directory = DirectoryFromPostData(postData, ftp.Directory);
                        ftp.FileName = NameFromPostData(postData, ftp.FileName);
                        break;
                    case DestinationType.SpecificEmail:
                        SmtpControlOption smtp = (SmtpControlOption)option;
                        smtp.From = postData[ui.FromTextBox.UniqueID] ?? smtp.From;
                        smtp.To = postData[ui.ToTextBox.UniqueID] ?? smtp.To;
                        smtp.CC = postData[ui.CcTextBox.UniqueID] ?? smtp.CC;
                        ui.EmailSubjectControl.PopulateDataModelFromPostData(postData);
                        smtp.Subject = ui.EmailSubjectControl.Subject;
                        ui.EmailBodyControl.PopulateDataModelFromPostData(postData);
                        smtp.Message = ui.EmailBodyControl.Message;
                        // Attachment fields are read only while the attachment control is shown,
                        // so a hidden one leaves the option's values as they were.
                        if (ui.AttachmentControl.Visible)
                        {
                            ui.AttachmentControl.PopulateDataModelFromPostData(postData);
                            smtp.Attachment = ui.AttachmentControl.HasAttachment;
                            smtp.FileName = ui.AttachmentControl.SpecificFileName;
                        }
                        break;
                }

                // check boxes post nothing when cleared
                if (ui.CleanupCheckBox != null && ui.CleanupCheckBox.Visible)
                    Cleanup = postData[ui.CleanupCheckBox.UniqueID] != null;
                // Unlike Cleanup, visibility isn't checked: whenever the box exists, a missing
                // entry sets DeliverPerUser to false on the current option.
                if (ui.DeliverPerUserCheckBox != null)
                    option.DeliverPerUser = postData[ui.DeliverPerUserCheckBox.UniqueID] != null;

                // the fields are shown again as the data model now holds them
                IsControlHierarchyStale = true;
                // Returns only the base class's change flag; the field values read above don't
                // affect it.
                return changed;
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting PopulateDataModelFromPostData " + _traceCategory);
            }
        }

        private string DirectoryFromPostData(NameValueCollection postData, string directory)
        {
            // The control's value replaces the current one even when it is empty; only an absent
            // control keeps the current value.
            if (_uiGenerator.DirectoryControl == null)
                return directory;
            _uiGenerator.DirectoryControl.PopulateDataModelFromPostData(postData);
            return _uiGenerator.DirectoryControl.DirectoryValue;
        }

        private string NameFromPostData(NameValueCollection postData, string name)
        {
            // Same rule as DirectoryFromPostData, using the file-name control's SpecificName.
            if (_uiGenerator.FileNameControl == null)
                return name;
            _uiGenerator.FileNameControl.PopulateDataModelFromPostData(postData);
            return _uiGenerator.FileNameControl.SpecificName;
        }

        private string PasswordFromPostData(NameValueCollection postData, string password)
        {
            // the page shows a stored password as DUMMY_PASSWORD; posted back unchanged, it keeps the stored one
            string posted = postData[_uiGenerator.PasswordTextBox.UniqueID];
            // A field missing from the post also keeps the stored password.
            if (posted == null || posted == DestinationUIGenerator.DUMMY_PASSWORD)
                return password;
            return posted;
        }

        private void PopulateDataModelFromEnterpriseItem()
        {
            // Callers must first check that ItemSource is an EnterpriseItem, since the cast throws
            // otherwise. A null or non-schedulable item leaves the state the caller just reset.
            InfoObject item = ((EnterpriseItem)ItemSource).InfoObject;
            if (item == null || !Utilities.IsSchedulable(item))
                return;

            bool[] selected = new bool[NUM_OF_DEST_TYPES];
            // DestinationLogic fills the selected array in place and returns one option per slot;
            // the pre-get handlers and plug-ins are passed along.
            DestinationControlOption[] options = DestinationLogic.GetDestinationControlOption(IdentityInternal, item,
                selected, DeliverPerUserDefaults, new bool[NUM_OF_DEST_TYPES], Email, PreGetDestinationEventHandler,
                DestinationPlugins);
            MultipleDestinations = options;
            MultipleDestinationsSelected = selected;

            // the first destination the report has is the one shown
            for (int i = 0; i < NUM_OF_DEST_TYPES; i++)
            {
                // A chosen slot maps back to a type: slot 0 stays 0, a slot whose option doesn't
                // use the server default becomes slot + 4, and otherwise the type has the slot's
                // own value. Example: slot 2 with a specific option gives 6. If 6 isn't visible
                // the loop moves on, and if no slot matches, SelectedType stays unset and falls
                // back to DefaultDestinationType.
                if (!selected[i])
                    continue;
                DestinationType type = (DestinationType)i;
                if (i > 0 && options[i] != null && !options[i].UseServerDefault)
                    type = (DestinationType)(i + 4);
                if (SelectedDropDownListOptions.Contains(type))
                {
                    SelectedType = type;
                    break;
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void PopulateDataModelFromDataSource()
        {
            try
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Entering PopulateDataModelFromDataSource " + _traceCategory);

                // Each of the three checks below switches to the message UI and leaves the
                // destination state as it was.
                base.PopulateDataModelFromDataSource();
                if (ItemSource == null)
                {
                    IsMessageUI = true;
                    MessageText = string.Format(GetLocalizedString("IDS_ITEM_SOURCE_MISSING_FORMAT"), ID);
                    return;
                }
                if (IdentityInternal == null)
                {
                    IsMessageUI = true;
                    MessageText = string.Format(GetLocalizedString("IDS_IDENTITY_MISSING_FORMAT"), ItemSource.ID);
                    return;
                }
                if (!IdentityInternal.IsLoggedOnAuto)
                {
                    IsMessageUI = true;
                    MessageText = LoggedOffText;
                    return;
                }

                // SelectedType is removed before the arrays are cleared, so a
                // MultipleDestinationsSelected rebuilt by its getter marks the default type's
                // slot. Storing null makes both arrays be created fresh on their next read.
                ViewState.Remove("SelectedType");
                MultipleDestinations = null;
                MultipleDestinationsSelected = null;
                Cleanup = false;
                // Other item sources keep the reset state: only the default type's slot is chosen.
                if (ItemSource is EnterpriseItem)
                    PopulateDataModelFromEnterpriseItem();
            }
            finally
            {
                if (_traceSwitch.TraceVerbose)
                    Trace.WriteLine("Exiting PopulateDataModelFromDataSource " + _traceCategory);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IList CreateControlHierarchyFromDataModel()
        {
            // The message UI gets no generator; otherwise a new generator is built each time, and
            // post data and the event handlers read its controls.
            IList controls = base.CreateControlHierarchyFromDataModel();
            if (IsMessageUI)
                return controls;

            _uiGenerator = new DestinationUIGenerator();
            _uiGenerator.CreateControlHierarchy(this, controls);
            // The text is written to the child control with ID SubmitButton only while the button
            // is visible.
            if (SubmitButton.Visible)
                WebUtils.SetControlText(this, "SubmitButton", SubmitButton.Text);
            return controls;
        }
        #endregion

        #region Overriden/Internal Rendering/Events
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override void RegisterClientScript()
        {
            base.RegisterClientScript();

            // the placeholder lists of Name, Directory and Attachment put their value into the text box
            string key = typeof(Destination).FullName + ".addProperty";
            // Registered once per page, by whichever Destination instance gets here first.
            if (Page.IsClientScriptBlockRegistered(key))
                return;
            // The script appends the picked list value to the element with the given ID and then
            // resets the list to its first entry; an empty value appends nothing.
            Page.RegisterClientScriptBlock(key, "<script type=\"text/javascript\">\n"
                + "function addProperty(list, id) { if (list.value) { document.getElementById(id).value += list.value; } list.selectedIndex = 0; }\n"
                + "</script>\n");
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override object SaveViewState()
        {
            // the options are changed in place; they are saved as they are now
            foreach (string key in new string[] { "MultipleDestinations", "MultipleDestinationsSelected" })
                if (ViewState[key] != null)
                    ViewState.SetItemDirty(key, true);
            // Only keys already present are marked, so arrays that were never created are not
            // added to view state.
            return base.SaveViewState();
        }

        protected override void Render(HtmlTextWriter output)
        {
            if (IsMessageUI)
            {
                base.Render(output);
                return;
            }
            // Normal content is written by the Renderer, not by the base class.
            Renderer.RenderContent(this, output);
        }

        protected override bool OnBubbleEvent(object source, EventArgs e)
        {
            bool eventHandled = false;
            CommandEventArgs commandArgs = e as CommandEventArgs;
            // A Submit command is marked handled even when validation fails, so it never bubbles
            // further; only a valid page submits. Every other event keeps bubbling to the parent.
            if (commandArgs != null && commandArgs.CommandName == SUBMIT_COMMAND_NAME)
            {
                if (Page.IsValid)
                    OnSubmitClicked(e);
                eventHandled = true;
            }
            if (!eventHandled)
                RaiseBubbleEvent(source, e);
            return eventHandled;
        }
        #endregion

        /// <summary> Writes the chosen destinations into the scheduling info of the items of dest.
        /// </summary>
        public void Submit(IItemSource dest)
        {
            // Returns without error when there is nothing to write to or no logged-on identity.
            if (dest == null
                || dest.Identity == null
                || !dest.Identity.IsLoggedOnAuto)
                return;

            // ApplyChanges is called back for each item of dest.
            EnterpriseItemSource.ApplyChanges(dest, new ChangeApplier(ApplyChanges));
        }

        private void ApplyChanges(InfoObject item)
        {
            // Items that can't be scheduled are skipped without error.
            if (!Utilities.IsSchedulable(item))
                return;

            // each chosen slot must hold an option of its kind
            bool[] selected = MultipleDestinationsSelected;
            DestinationControlOption[] options = MultipleDestinations;
            // options is the view-state array itself, so slots filled here are also what
            // MultipleDestinations passes below. Example: slot 4, chosen but never shown, gets a
            // new SmtpControlOption built from type value 4.
            for (int i = 0; i < NUM_OF_DEST_TYPES; i++)
                if (selected[i] && options[i] == null)
                    options[i] = CreateDestinationControlOption((DestinationType)i);

            // Uses this control's identity, not dest's, so ItemSource must be set and have an
            // identity even when another source is submitted.
            DestinationLogic.SetDestinationControlOption(IdentityInternal.InfoStore, item, MultipleDestinations,
                IsMultipleDestination, selected, ShowDeliverPerUser, PostSetDestinationEventHandler, DestinationPlugins);
        }

        /// <summary> Single mode: the chosen type is the only destination. Multiple mode: the type picked
        /// in the list of chosen destinations is the one shown.
        /// </summary>
        internal void DestSelected_OnChange(object source, EventArgs e)
        {
            // The list's value must be a DestinationType name, or Enum.Parse throws; with no
            // selected item nothing happens.
            ListControl list = (ListControl)source;
            if (list.SelectedItem == null)
                return;
            DestinationType type = (DestinationType)Enum.Parse(typeof(DestinationType), list.SelectedItem.Value);
            if (!IsMultipleDestination)
            {
                // Single mode keeps exactly one chosen slot. Example: picking value 8 gives
                // {false,false,false,false,true}.
                bool[] selected = new bool[NUM_OF_DEST_TYPES];
                selected[ConvertToDestArrayIndex(type)] = true;
                MultipleDestinationsSelected = selected;
            }
            SelectedType = type;
            // Read for its effect: the getter puts an option of the right kind into the slot and
            // sets its UseServerDefault for the new type.
            DestinationControlOption option = DestinationControlOption;
            IsControlHierarchyStale = true;
        }

        internal void AddDestButton_Click(object source, EventArgs e)
        {
            // The slot is marked in the stored array in place; the type comes from the generator.
            DestinationType type = _uiGenerator.DestinationType;
            MultipleDestinationsSelected[ConvertToDestArrayIndex(type)] = true;
            SelectedType = type;
            DestinationControlOption option = DestinationControlOption;
            IsControlHierarchyStale = true;
        }

        internal void RemoveDestButton_Click(object source, EventArgs e)
        {
            bool[] selected = MultipleDestinationsSelected;
            // Once the current slot is cleared, SelectedType is dropped, so it falls back to
            // DefaultDestinationType unless a remaining chosen slot with an option is found.
            // Example: slots 1 and 3 are chosen and type 5 is removed; slot 3 holds a specific
            // option, so 7 is shown.
            selected[ConvertToDestArrayIndex(SelectedType)] = false;
            ViewState.Remove("SelectedType");
            for (int i = 0; i < NUM_OF_DEST_TYPES; i++)
            {
                if (selected[i] && MultipleDestinations[i] != null)
                {
                    SelectedType = (DestinationType)(i > 0 && !MultipleDestinations[i].UseServerDefault ? i + 4 : i);
                    break;
                }
            }
            IsControlHierarchyStale = true;
        }

        private ManagedControlOption InboxOption
        {
            // Valid only while the selected type is in the inbox slot; for any other slot the cast
            // throws.
            get { return (ManagedControlOption)DestinationControlOption; }
        }

        internal void ChooseDropDownList_SelectedIndexChanged(object source, EventArgs e)
        {
            // Changes the kind of recipient listed and reloads the available ones for that kind.
            InboxOption.RecipientKind = _uiGenerator.ChooseRecipientKind;
            DestinationLogic.ManagedLoadAvailable(InboxOption, IdentityInternal, true);
            IsControlHierarchyStale = true;
        }

        internal void SearchButton_Click(object source, EventArgs e)
        {
            InboxOption.SearchText = _uiGenerator.SearchTextBox.Text;
            // The search uses the text in the box at the time of the click.
            DestinationLogic.ManagedSearchAvailable(InboxOption, IdentityInternal);
            IsControlHierarchyStale = true;
        }

        internal void AddButton_Click(object source, EventArgs e)
        {
            // Moves the highlighted items of the available list into the selected recipients; the
            // All variants move every item.
            MoveRecipients(_uiGenerator.AvailableListBox, InboxOption.EffectiveAvailable, InboxOption.EffectiveSelected, false);
        }

        internal void AddAllButton_Click(object source, EventArgs e)
        {
            MoveRecipients(_uiGenerator.AvailableListBox, InboxOption.EffectiveAvailable, InboxOption.EffectiveSelected, true);
        }

        internal void RemoveButton_Click(object source, EventArgs e)
        {
            MoveRecipients(_uiGenerator.SelectedListBox, InboxOption.EffectiveSelected, InboxOption.EffectiveAvailable, false);
        }

        internal void RemoveAllButton_Click(object source, EventArgs e)
        {
            MoveRecipients(_uiGenerator.SelectedListBox, InboxOption.EffectiveSelected, InboxOption.EffectiveAvailable, true);
        }

        private void MoveRecipients(ListBox list, IDictionary from, IDictionary to, bool all)
        {
            // Keys are the list items' values and the stored text is the display text; a key
            // already in the target is overwritten, not duplicated. Only the dictionaries change,
            // so the hierarchy is flagged to show them again.
            foreach (ListItem item in list.Items)
            {
                if (!all && !item.Selected)
                    continue;
                from.Remove(item.Value);
                to[item.Value] = item.Text;
            }
            IsControlHierarchyStale = true;
        }

        internal void ShortcutRadioButton_CheckChanged(object source, EventArgs e)
        {
            // Only the button that became checked writes, so the event of the unchecked one
            // changes nothing.
            if (((RadioButton)source).Checked)
                InboxOption.SendOption = BusinessObjects.Enterprise.Dest.CeManagedSendOption.Shortcut;
        }

        internal void CopyRadioButton_CheckChanged(object source, EventArgs e)
        {
            if (((RadioButton)source).Checked)
                InboxOption.SendOption = BusinessObjects.Enterprise.Dest.CeManagedSendOption.Copy;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual void DoSubmitClicked(EventArgs e)
        {
            // Protected virtual, so a subclass can replace the default action; without a logged-on
            // identity nothing is written or scheduled.
            if (IdentityInternal == null || !IdentityInternal.IsLoggedOnAuto)
                return;
            // The destinations are written into the item source before Schedule is called on it.
            Submit(ItemSource);
            ItemSource.Schedule();
        }

        private void OnSubmitClicked(EventArgs e)
        {
            // With AutoHandleEvents on, the default action runs and the page is rebound before
            // subscribers are notified; subscribers are notified either way.
            if (AutoHandleEvents)
            {
                DoSubmitClicked(e);
                Page.DataBind();
            }
            if (this.SubmitClickedEventHandler != null)
                this.SubmitClickedEventHandler(this, e);
        }
        #endregion

        #region IHasEditableDropDownList Members
        /// <summary>
        /// Explicit implementations hand the same cached visible and full type lists to callers
        /// through IHasEditableDropDownList.
        /// </summary>
        IList IHasEditableDropDownList.SelectedDropDownListOptions
        {
            get { return SelectedDropDownListOptions; }
        }

        IList IHasEditableDropDownList.AllDropDownListOptions
        {
            get { return AllDropDownListOptions; }
        }
        #endregion
    }
}
