/*
 * Prompts for database logon credentials when report processing raises a LogOnException, and
 * carries the pending logons across postbacks. HandleException fetches the logons to prompt from
 * the report agent and flags the component for rendering. HandleEvents then copies the posted
 * per-table fields into those logons, hands them back to the agent through SubmitDatabaseLogons
 * and clears the local copy. Between requests the logons are flattened into an ArrayList of
 * Hashtables for view state, with passwords protected by the machine key, and rebuilt from that
 * shape on load. LogOnInfos is the shared state: it is null before a prompt and after a submit,
 * and HandleEvents requires it to be set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.ComponentModel;
using System.Collections;
using AlraLios.Shared;

using AlraLios.FenraBex.Engine;

//Any JSON helpers
using AlraLios.Shared.Json;

using System.Text;
using AlraLios.ReportSource;
using AlraLios.Web.Render;
using System.Globalization;


namespace AlraLios.Web.Components
{
    /// <summary>
    /// Holds the logons awaiting a prompt, plus the view state and exception logic that the
    /// rendering subclass below builds on.
    /// </summary>
    internal abstract class DatabaseLogonBase : PromptComponentBase
    {
        /// <summary>
        /// Key of the single entry in the Hashtable returned by SaveViewState; LoadViewState looks
        /// for this key only.
        /// </summary>
        private const string VS_LOGONINFO = "PromptingInfo";

        /// <summary>
        /// Keys of each per-logon Hashtable. convertLogonInfosToArrayList writes these names and
        /// LoadLogonsFromList reads the same names, so renaming one on a single side silently drops
        /// that field on reload.
        /// </summary>
        private const string VS_LOGONINFO_TABLE = "Table";
        private const string VS_LOGONINFO_REPORT = "Report";
        private const string VS_LOGONINFO_TYPE = "Type";
        private const string VS_LOGONINFO_CUSTOM_CONNECTION = "Custom";
        private const string VS_LOGONINFO_SERVER = "Server";
        private const string VS_LOGONINFO_DATABASE = "Database";
        private const string VS_LOGONINFO_USER = "User";
        private const string VS_LOGONINFO_PASSWORD = "Password";
        private const string VS_LOGONINFO_ATTRIBUTES = "Attributes";
        private const string VS_USEINTEGRATEDSECURITY = "UseIntegratedSecurity";

        // local data for prompting
        private TableLogOnInfos _logOnInfos;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="container">the viewer's container</param>
        public DatabaseLogonBase(ViewerContainer container)
            : base(container)
        {
            // no need for initial rendering or anything
            NeedsRendering = false;
        }

        /// <summary>
        /// cache the logoninfos collection.
        /// </summary>
        protected void SubmitDatabaseLogons()
        {
            // Hands the edited collection to the report agent; this has to happen before the field
            // is cleared below, or the agent would receive null.
            this.ViewerContainer.ReportAgentBase.SetDatabaseLogonInfosAfterPrompting(LogOnInfos);

            // set the local collection to null
            LogOnInfos = null;
        }

        /// <summary>
        /// Gets / Sets the logoninfos for prompting
        /// </summary>
        public TableLogOnInfos LogOnInfos
        {
            get
            {
                return _logOnInfos;
            }
            set
            {
                _logOnInfos = value;
            }
        }

        #region ViewState persistence
        /// <summary>
        /// Flattens each logon into a Hashtable of plain values so it can sit in view state.
        /// Returns null when nothing is pending, and LoadLogonsFromList treats that as nothing to
        /// restore. Null or empty strings are left out rather than stored. The connection entries
        /// are written only when the logon has a ConnectionInfo.
        /// </summary>
        internal System.Collections.ArrayList convertLogonInfosToArrayList()
        {
            if (LogOnInfos == null)
            {
                return null;
            }

            int count = LogOnInfos.Count;
            ArrayList list = new ArrayList(count);

            for (int i = 0; i < count; i++)
            {
                Hashtable htable = new Hashtable();
                TableLogOnInfo info = LogOnInfos[i];

                string table = info.TableName;
                if (table != null && !table.Equals(string.Empty)) htable[VS_LOGONINFO_TABLE] = table;
                string report = info.ReportName;
                if (report != null && !report.Equals(string.Empty)) htable[VS_LOGONINFO_REPORT] = report;

                ConnectionInfo ci = info.ConnectionInfo;
                if (ci != null)
                {
                    htable[VS_LOGONINFO_CUSTOM_CONNECTION] = ci.AllowCustomConnection;

                    string server = ci.ServerName;
                    if (server != null && !server.Equals(string.Empty)) htable[VS_LOGONINFO_SERVER] = server;
                    string database = ci.DatabaseName;
                    if (database != null && !database.Equals(string.Empty)) htable[VS_LOGONINFO_DATABASE] = database;
                    string user = ci.UserID;
                    if (user != null && !user.Equals(string.Empty)) htable[VS_LOGONINFO_USER] = user;
                    string password = ci.Password;
                    // Only the protected form of the password is put into view state;
                    // UnprotectPassword reverses it on load.
                    if (password != null && !password.Equals(string.Empty)) htable[VS_LOGONINFO_PASSWORD] = ProtectPassword(password);
                    // Unlike the strings, this flag is stored whenever a ConnectionInfo exists, so
                    // a false value also survives the round trip.
                    htable[VS_USEINTEGRATEDSECURITY] = ci.IntegratedSecurity;
                    // Stored as an int and unboxed straight back into ConnectionInfoType on load,
                    // so the value round-trips through the enum's underlying number.
                    htable[VS_LOGONINFO_TYPE] = (int)ci.Type;
                    // Attributes are converted to a Hashtable here and back through the matching
                    // SharedUtils call in LoadLogonsFromList.
                    htable[VS_LOGONINFO_ATTRIBUTES] = SharedUtils.ConvertDbConnectionAttributesToHashtable(ci.Attributes);
                }
                list.Add(htable);
            }
            return list;
        }

        /// <summary>
        /// Rebuilds LogOnInfos from a list produced by convertLogonInfosToArrayList. A null list
        /// leaves LogOnInfos untouched, and null entries are skipped, so the rebuilt collection can
        /// be shorter than the list. A key that was omitted on save, such as an empty server name,
        /// leaves the new TableLogOnInfo's own default in place. The casts assume the exact types
        /// written on save.
        /// </summary>
        internal void LoadLogonsFromList(System.Collections.ArrayList list)
        {
            if (list != null)
            {
                int count = list.Count;
                TableLogOnInfos logonInfos = new TableLogOnInfos();
                // Pre-sizing the capacity only avoids regrowth; the count still comes from the Add
                // calls below.
                logonInfos.Capacity = count;

                for (int i = 0; i < list.Count; i++)
                {
                    Hashtable htable = (Hashtable)list[i];
                    if (htable != null)
                    {
                        TableLogOnInfo info = new TableLogOnInfo();

                        if (htable.ContainsKey(VS_LOGONINFO_ATTRIBUTES))
                        {
                            Hashtable attributes = (Hashtable)htable[VS_LOGONINFO_ATTRIBUTES];
                            info.ConnectionInfo.Attributes = SharedUtils.ConvertHashtableToDbConnectionAttributes(attributes);
                        }

                        if (htable.ContainsKey(VS_LOGONINFO_TABLE)) info.TableName = (string)htable[VS_LOGONINFO_TABLE];
                        if (htable.ContainsKey(VS_LOGONINFO_REPORT)) info.ReportName = (string)htable[VS_LOGONINFO_REPORT];

                        if (htable.ContainsKey(VS_LOGONINFO_CUSTOM_CONNECTION)) info.ConnectionInfo.AllowCustomConnection = (bool)htable[VS_LOGONINFO_CUSTOM_CONNECTION];
                        if (htable.ContainsKey(VS_LOGONINFO_SERVER)) info.ConnectionInfo.ServerName = (string)htable[VS_LOGONINFO_SERVER];
                        if (htable.ContainsKey(VS_LOGONINFO_DATABASE)) info.ConnectionInfo.DatabaseName = (string)htable[VS_LOGONINFO_DATABASE];
                        if (htable.ContainsKey(VS_LOGONINFO_USER)) info.ConnectionInfo.UserID = (string)htable[VS_LOGONINFO_USER];
                        // Decoded here, so after a reload the in-memory logon holds the plain
                        // password again.
                        if (htable.ContainsKey(VS_LOGONINFO_PASSWORD)) info.ConnectionInfo.Password = UnprotectPassword((string)htable[VS_LOGONINFO_PASSWORD]);
                        if (htable.ContainsKey(VS_LOGONINFO_TYPE))
                        {
                            info.ConnectionInfo.Type = (ConnectionInfoType)htable[VS_LOGONINFO_TYPE];
                        }
                        if (htable.ContainsKey(VS_USEINTEGRATEDSECURITY))
                        {
                            info.ConnectionInfo.IntegratedSecurity = (bool)htable[VS_USEINTEGRATEDSECURITY];
                        }
                        logonInfos.Add(info);
                    }
                }
                // Replaces the whole collection only after every entry has been rebuilt.
                LogOnInfos = logonInfos;
            }
        }

        /// <summary>
        /// Encodes the UTF-8 bytes with MachineKey using MachineKeyProtection.All, which encrypts
        /// and signs them with the application's machine key. Only the same key configuration can
        /// decode the resulting string.
        /// </summary>
        internal static string ProtectPassword(string password)
        {
            return MachineKey.Encode(Encoding.UTF8.GetBytes(password), MachineKeyProtection.All);
        }

        internal static string UnprotectPassword(string protectedPassword)
        {
            // A null input returns null instead of reaching MachineKey.Decode.
            if (protectedPassword == null) return null;
            return Encoding.UTF8.GetString(MachineKey.Decode(protectedPassword, MachineKeyProtection.All));
        }

        /// <summary>
        /// used by ViewerContainer to save logons viewstate
        /// </summary>
        /// <returns></returns>
        public object SaveViewState()
        {
            // The entry is always present, and holds null when no logons are pending.
            Hashtable calcUI = new Hashtable();
            calcUI[VS_LOGONINFO] = convertLogonInfosToArrayList();
            return calcUI;
        }

        /// <summary>
        /// Used by ViewerContainer to load the viewstate.
        /// </summary>
        /// <param name="viewState">the previously saved view state</param>
        public void LoadViewState(object viewState)
        {
            // Anything other than a Hashtable, including null, is ignored, and the current
            // LogOnInfos stays as it is.
            Hashtable myViewState = viewState as Hashtable;
            if (myViewState != null)
            {
                if (myViewState.ContainsKey(VS_LOGONINFO))
                {
                    // A stored null passes through here, and LoadLogonsFromList then keeps the
                    // existing logons.
                    ArrayList list = (ArrayList)myViewState[VS_LOGONINFO];
                    LoadLogonsFromList(list);
                }
            }
        }
        #endregion

        #region PromptComponentBase member
        /// <summary>
        /// Handle Exception
        /// </summary>
        /// <param name="e">Exception</param>
        /// <returns>true</returns>
        public override bool HandleException(Exception e)
        {
            // if this is a logon exception, we need to prompt, do not call
            // the parent to allow re-raising of catch the exception.
            if (e is LogOnException)
            {
                // When the logon prompt is disabled, the exception is declined and false is
                // returned below, leaving it to the caller.
                if (this.ViewerContainer.EnableDatabaseLogonPrompt)
                {
                    // set flag to let viewercontainer knows this is viable for rendering
                    NeedsRendering = true;

                    // the database logon dialog can be dispalyed within the
                    // interactive panel only when using the web parameter engine.
                    IsDisplayedInAdvanceDialog = this.ViewerContainer.IsAjaxEnabled();

                    // we need to call the old code to step through the exception to populate the
                    // controls with the right server info.  Without this, the dialog will always show
                    // "localhost" as the server name.
                    if (this.ViewerContainer.ReportAgentBase != null)
                        LogOnInfos = this.ViewerContainer.ReportAgentBase.GetDatabaseLogonInfosForPrompting();

                    // Returning true tells the caller that this prompt takes over the logon
                    // failure.
                    return true;
                }
            }
            // Reached for any non-logon exception as well as for a disabled prompt.
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Database Logon Rendering
    /// </summary>
    internal class DatabaseLogon : DatabaseLogonBase
    {
        /// <summary>
        /// Label and button texts, button look and inline styles that the renderer reads; the label
        /// texts are localized in the constructor and can be overridden through the properties.
        /// </summary>
        private string _submitButtonText;
        private string _serverNameLabelText;
        private string _databaseNameLabelText;
        private string _userNameLabelText;
        private string _passwordLabelText;
        private string _inlineStyle = String.Empty;
        private string _inputInlineStyle = String.Empty;
        private string _labelInlineStyle = String.Empty;
        private string _submitButtonImageURL = String.Empty;
        private HorizontalAlign _submitButtonAlignment = HorizontalAlign.Center;
        private HtmlReportRender.ButtonType _submitButtonType = HtmlReportRender.ButtonType.ImageButton;
        private HorizontalAlign _labelAlignment = HorizontalAlign.Left;
        private bool _showHeader = true;
        private bool _submitButtonVisible = true;
        /// <summary>
        /// Becomes true once HandleEvents has submitted logons; from then on, a handled logon
        /// exception records its message in ErrorMessage.
        /// </summary>
        private bool _submitted = false;
        private string _errorMessage = null;

        /// <summary>
        /// Database Logon
        /// </summary>
        /// <param name="container">Container</param>
        public DatabaseLogon(ViewerContainer container)
            : base(container)
        {
            // The prompt stays hidden until HandleException sets NeedsRendering.
            NeedsRendering = false;
            // The labels of the viewer's logon prompt and the logon button of its images.
            CultureInfo locale = container.ProductLocale;
            _serverNameLabelText = SharedSys.GetString(locale, "ID_ServerName");
            _databaseNameLabelText = SharedSys.GetString(locale, "ID_DatabaseName");
            _userNameLabelText = SharedSys.GetString(locale, "ID_UserId");
            _passwordLabelText = SharedSys.GetString(locale, "ID_Password");
            // Default image for the image-type submit button; SubmitButtonImageURL can replace it.
            _submitButtonImageURL = ViewerGlobal.GetIconUrl(null, "logon_submit.gif");
        }

        /// <summary>
        /// Why the logons submitted last failed; null before a submit.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
        }

        /// <summary>
        /// A logon exception after a submit shows the prompt again with the engine's message.
        /// </summary>
        public override bool HandleException(Exception e)
        {
            // The base class decides whether this is a promptable logon failure. The message is
            // kept only in that case and only after a submit, so the first prompt shows no error
            // and a failed retry shows the engine's reason.
            bool handled = base.HandleException(e);
            if (handled && _submitted)
                _errorMessage = e.Message;
            return handled;
        }
		
        /// <summary>
        /// SubmitButtonVisible
        /// </summary>
        public bool SubmitButtonVisible
        {
            get
            {
                return _submitButtonVisible;
            }
            set
            {
                _submitButtonVisible = value;
            }
        }
        /// <summary>
        /// SubmitButtonText
        /// </summary>
        public string SubmitButtonText
        {
            get
            {
                return _submitButtonText;
            }
            set
            {
                _submitButtonText = value;
            }
        }
        /// <summary>
        /// SubmitButtonType
        /// </summary>
        public HtmlReportRender.ButtonType SubmitButtonType
        {
            get
            {
                return _submitButtonType;
            }
            set
            {
                _submitButtonType = value;
            }
        }
        /// <summary>
        /// SubmitButtonImageURL
        /// </summary>
        public string SubmitButtonImageURL
        {
            get
            {
                return _submitButtonImageURL;
            }
            set
            {
                _submitButtonImageURL = value;
            }

        }

        /// <summary>
        /// SubmitButtonAlignment
        /// </summary>
        public HorizontalAlign SubmitButtonAlignment
        {
            get
            {
                return _submitButtonAlignment;
            }
            set
            {
                _submitButtonAlignment = value;
            }

        }

        /// <summary>
        /// DatabaseNameLabelText
        /// </summary>
        public string DatabaseNameLabelText
        {
            get
            {
                return _databaseNameLabelText;
            }
            set
            {
                _databaseNameLabelText = value;
            }
        }

        /// <summary>
        /// ServerNameLabelText
        /// </summary>
        public string ServerNameLabelText
        {
            get
            {
                return _serverNameLabelText;
            }
            set
            {
                _serverNameLabelText = value;
            }
        }

        /// <summary>
        /// UserNameLabelText
        /// </summary>
        public string UserNameLabelText
        {
            get
            {
                return _userNameLabelText;
            }
            set
            {
                _userNameLabelText = value;
            }
        }

        /// <summary>
        /// PasswordLabelText
        /// </summary>
        public string PasswordLabelText
        {
            get
            {
                return _passwordLabelText;
            }
            set
            {
                _passwordLabelText = value;
            }
        }

        /// <summary>
        /// LabelAlignment
        /// </summary>
        public HorizontalAlign LabelAlignment
        {
            get
            {
                return _labelAlignment;
            }
            set
            {
                _labelAlignment = value;
            }
        }

        /// <summary>
        /// ShowHeader
        /// </summary>
        public bool ShowHeader
        {
            get
            {
                return _showHeader;
            }
            set
            {
                _showHeader = value;
            }
        }

        /// <summary>
        /// InlineStyle
        /// </summary>
        public string InlineStyle
        {
            get
            {
                return _inlineStyle;
            }
            set
            {
                _inlineStyle = value;
            }

        }

        /// <summary>
        /// InputInlineStyle
        /// </summary>
        public string InputInlineStyle
        {
            get
            {
                return _inputInlineStyle;
            }
            set
            {
                _inputInlineStyle = value;
            }
        }

        /// <summary>
        /// LabelInlineStyle
        /// </summary>
        public string LabelInlineStyle
        {
            get
            {
                return _labelInlineStyle;
            }
            set
            {
                _labelInlineStyle = value;
            }
        }

        #region IComponent member
        /// <summary>
        ///  HandleEvents
        /// </summary>
        /// <param name="jsonEventArgs">JSONObject </param>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            // Reacts only to a logon submit, identified by crprompt equal to "logon"; any other
            // event is ignored by this component.
            if (jsonEventArgs.ContainsKey("crprompt") &&
                "logon".Equals(jsonEventArgs.GetStringOptional("crprompt")))
            {
                // The logons must have been set by HandleException or LoadViewState; without them
                // the posted fields have nothing to match.
                if (LogOnInfos == null)
                {
                    // can not submit the logon info if there is no one
                    throw new System.InvalidOperationException(ViewerSys.GetString("ID_LogonPromptInvalidState"));
                }

                TableLogOnInfos localLogonInnfos = this.LogOnInfos;
                // Database Logon
                for (int i = 0; i < localLogonInnfos.Count; i++)
                {
                    TableLogOnInfo logOnInfo = localLogonInnfos[i];

                    ConnectionInfo connectionInfo = logOnInfo.ConnectionInfo;

                    // Each posted field name is a kind prefix plus this ID. For example, a logon
                    // whose ID is abc reads ServerName-abc and Password-abc, so each table's
                    // inputs map back to its own ConnectionInfo.
                    string guid = logOnInfo.GetUniqueID();

                    // A missing field (null) keeps the current value, while an empty string still
                    // overwrites it.
                    String user = jsonEventArgs.GetStringOptional("ServerName-" + guid);
                    if (user != null)
                    {
                        connectionInfo.ServerName = user;
                    }

                    String databaseName = jsonEventArgs.GetStringOptional("DatabaseName-" + guid);
                    if (databaseName != null)
                    {
                        connectionInfo.DatabaseName = databaseName;
                    }

                    String userId = jsonEventArgs.GetStringOptional("User-" + guid);
                    if (userId != null)
                    {
                        connectionInfo.UserID = userId;
                    }

                    String password = jsonEventArgs.GetStringOptional("Password-" + guid);
                    if (password != null)
                    {
                        connectionInfo.Password = password;
                    }

                    // Respect state for 'password', although 'State-' vs. 'Password-' is confusing.
                    String state = jsonEventArgs.GetStringOptional("State-" + guid);
                    // Applied after Password-, so when both are posted the Base64-decoded State-
                    // value wins. Malformed Base64 makes Convert.FromBase64String throw a
                    // FormatException.
                    if (state != null)
                    {
                        state = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(state));
                        connectionInfo.Password = state;
                    }

                    String useIntegratedSecurity = jsonEventArgs.GetStringOptional("UseIntegratedSecurity-" + guid);
                    if (useIntegratedSecurity != null)
                    {
                        Boolean myBoolean = false;
                        // The comparison ignores case, so "on", "ON" or "On" turn integrated
                        // security on and any other posted value turns it off.
                        if (0 == String.Compare(useIntegratedSecurity, "on", true, CultureInfo.InvariantCulture))
                        {
                            myBoolean = true;
                        }
                        connectionInfo.IntegratedSecurity = myBoolean;
                    }
                    else
                    {
                        // Checkbox does not send the parameter to the server
                        // when it is not checked, hence we need to set it to 'false',
                        // when UseIntegratedSecurity-<guid> parameter is missing.
                        connectionInfo.IntegratedSecurity = false;
                    }
                }

                // Submit the database logons for prompting
                SubmitDatabaseLogons();
                // Set after the handoff, so logon exceptions raised from here on are reported
                // through ErrorMessage.
                _submitted = true;
            }
        }
        #endregion

        #region IComponentRenderer Members
        /// <summary>
        /// GetRenderer
        /// </summary>
        /// <returns>DatabaseLogonRenderer</returns>
        protected override IComponentRenderer GetRenderer()
        {
            // Returns a new renderer on each call.
            return new DatabaseLogonRenderer();
        }
        #endregion
    }
}
