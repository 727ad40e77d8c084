/*
 * Applies the database logon values that the viewer's logon prompt posts back to the pending table
 * logon list held by the base class, and holds the display settings for that prompt. HandleEvents
 * acts only on events whose crprompt value is "logon". It walks LogOnInfos and reads fields whose
 * keys join a prefix to each entry's unique ID. Values that arrive are written into that entry's
 * ConnectionInfo, and the whole list then goes back through SubmitDatabaseLogons, which also
 * clears it. The label, style and submit-button properties are stored values with defaults set on
 * their fields, and GetRenderer supplies a DatabaseLogonRenderer.
 */
using System;

using System.Web.UI.WebControls;
using System.Web.UI;
using AlraLios.Shared.Json;
using AlraLios.Shared;
using System.Text;
using AlraLios.Web.HtmlReportRender;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Default Implementations
    /// </summary>
    internal class DatabaseLogon : DatabaseLogonBase
    {
        /// <summary>
        /// The button text and the four label texts have no initializer, so they stay null until a
        /// caller sets them.
        /// </summary>
        private string _submitButtonText;

        private string _serverNameLabelText;

        private string _databaseNameLabelText;

        private string _userNameLabelText;

        private string _passwordLabelText;

        /// <summary>
        /// The three inline styles start as an empty string rather than null.
        /// </summary>
        private string _inlineStyle = String.Empty;

        private string _inputInlineStyle = String.Empty;

        private string _labelInlineStyle = String.Empty;

        private string _submitButtonImageURL = String.Empty;

        /// <summary>
        /// Default button layout is a centered link button. Labels default to left alignment, and
        /// the header is shown.
        /// </summary>
        private HorizontalAlign _submitButtonAlignment = HorizontalAlign.Center;

        private bool _submitButtonVisible = true;

        private AlraLios.Web.HtmlReportRender.ButtonType _submitButtonType = AlraLios.Web.HtmlReportRender.ButtonType.LinkButton;

        private HorizontalAlign _labelAlignment = HorizontalAlign.Left;

        private bool _showHeader = true;

        /// <summary>
        /// Starts with no rendering needed. The base HandleException turns rendering on once a
        /// LogOnException arrives and the logon prompt is enabled.
        /// </summary>
        public DatabaseLogon(ViewerContainer container)
            : base(container)
        {
            NeedsRendering = false;
        }

        public bool SubmitButtonVisible
        {
            set
            {
                _submitButtonVisible = value;
            }
            get
            {
                return _submitButtonVisible;
            }
        }

        public string SubmitButtonText
        {
            set
            {
                _submitButtonText = value;
            }
            get
            {
                return _submitButtonText;
            }
        }

        public AlraLios.Web.HtmlReportRender.ButtonType SubmitButtonType
        {
            set
            {
                _submitButtonType = value;
            }
            get
            {
                return _submitButtonType;
            }
        }

        public string SubmitButtonImageURL
        {
            set
            {
                _submitButtonImageURL = value;
            }
            get
            {
                return _submitButtonImageURL;
            }
        }

        public HorizontalAlign SubmitButtonAlignment
        {
            set
            {
                _submitButtonAlignment = value;
            }
            get
            {
                return _submitButtonAlignment;
            }
        }

        public string DatabaseNameLabelText
        {
            set
            {
                _databaseNameLabelText = value;
            }
            get
            {
                return _databaseNameLabelText;
            }
        }

        public string ServerNameLabelText
        {
            set
            {
                _serverNameLabelText = value;
            }
            get
            {
                return _serverNameLabelText;
            }
        }

        public string UserNameLabelText
        {
            set
            {
                _userNameLabelText = value;
            }
            get
            {
                return _userNameLabelText;
            }
        }

        public string PasswordLabelText
        {
            set
            {
                _passwordLabelText = value;
            }
            get
            {
                return _passwordLabelText;
            }
        }

        public HorizontalAlign LabelAlignment
        {
            set
            {
                _labelAlignment = value;
            }
            get
            {
                return _labelAlignment;
            }
        }

        public bool ShowHeader
        {
            set
            {
                _showHeader = value;
            }
            get
            {
                return _showHeader;
            }
        }

        /// <summary>
        /// use to change the general look and feel such as background and foreground colors 
        /// </summary>
        public string InlineStyle
        {
            set
            {
                _inlineStyle = value;
            }
            get
            {
                return _inlineStyle;
            }
        }

        /// <summary>
        /// use to change the general for all input fields such as database name, user id, password, etc.
        /// </summary>
        public string InputInlineStyle
        {
            set
            {
                _inputInlineStyle = value;
            }
            get
            {
                return _inputInlineStyle;
            }
        }

        /// <summary>
        /// use to change the general look and feel for all labels
        /// </summary>
        public string LabelInlineStyle
        {
            set
            {
                _labelInlineStyle = value;
            }
            get
            {
                return _labelInlineStyle;
            }
        }

        /// <summary>
        /// Copies posted logon values onto every pending entry, then submits the list. LogOnInfos
        /// must already be filled, normally by HandleException. If it is null, an
        /// InvalidOperationException with a localized message is thrown. Events whose crprompt is
        /// missing or is not "logon" are ignored, and nothing is submitted.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            //validate whether the method is called for its designated purpose
            if (jsonEventArgs.ContainsKey("crprompt") && "logon".Equals(jsonEventArgs.GetStringOptional("crprompt")))
            {
                if (LogOnInfos == null)
                {
                    throw new InvalidOperationException(ViewerSys.GetString("ID_LogonPromptInvalidState"));
                }

                TableLogOnInfos infos = LogOnInfos;
                // Each posted key is a prefix joined to the entry's unique ID. For an entry whose
                // ID is "T1", the server name is read from "ServerName-T1". A null result leaves
                // the current connection value unchanged.
                for (int i = 0; i < infos.Count; ++i)
                {
                    TableLogOnInfo logoninfo = (TableLogOnInfo)infos[i];
                    ConnectionInfo connection = logoninfo.ConnectionInfo;
                    String uniqueID = logoninfo.GetUniqueID();

                    String serverName = jsonEventArgs.GetStringOptional("ServerName-" + uniqueID);
                    if (serverName != null)
                    {
                        connection.ServerName = serverName;
                    }

                    String databaseName = jsonEventArgs.GetStringOptional("DatabaseName-" + uniqueID);
                    if (databaseName != null)
                    {
                        connection.DatabaseName = databaseName;
                    }

                    String user = jsonEventArgs.GetStringOptional("User-" + uniqueID);
                    if (user != null)
                    {
                        connection.UserID = user;
                    }

                    String password = jsonEventArgs.GetStringOptional("Password-" + uniqueID);
                    if (password != null)
                    {
                        connection.Password = password;
                    }

                    // The State- value is read after the plain Password- value. When both are
                    // posted, the decoded State- value is the one kept.
                    password = jsonEventArgs.GetStringOptional("State-" + uniqueID);
                    if (password != null)
                    {
                        //password value received is generated by javascript function btoa for Base64 Encoding so lets decode it and assign to back to password variable
                        password = Encoding.UTF8.GetString(Convert.FromBase64String(password));
                        connection.Password = password;
                    }

                    //check for the integrated security
                    String useIntegratedSecurity = jsonEventArgs.GetStringOptional("UseIntegratedSecurity-" + uniqueID);
                    if (useIntegratedSecurity != null)
                    {
                        bool isUseIntegratedSecurity = false;
                        // The comparison ignores case under the invariant culture, so "on", "On"
                        // and "ON" enable integrated security. Any other posted value, such as
                        // "off", disables it.
                        if (String.Compare(useIntegratedSecurity, "on", true, System.Globalization.CultureInfo.InvariantCulture) == 0)
                        {
                            isUseIntegratedSecurity = true;
                        }
                        connection.IntegratedSecurity = isUseIntegratedSecurity;
                    }
                    else
                    {
                        //to avoid confusing, even a new logon is added/updated by the user, if use integrated security is not selected
                        //we want to explicitly set it to false
                        connection.IntegratedSecurity = false;
                    }
                }

                // Hands the edited list to the report agent and sets LogOnInfos to null. A second
                // logon event without a fresh prompt then reaches the InvalidOperationException
                // above.
                SubmitDatabaseLogons();
            }
        }

        /// <summary>
        /// issues render and designates to a component
        /// </summary>
        protected override IComponentRenderer GetRenderer()
        {
            // A new renderer is created on each call.
            return new DatabaseLogonRenderer();
        }
    }
}
