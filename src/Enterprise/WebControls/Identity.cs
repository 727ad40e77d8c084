/*
 * Keeps a user's enterprise logon alive across ASP.NET requests by storing the component's
 * IdentityState in the web session under its ID and a logon token in a browser cookie. EndInit
 * loads the stored state, and the ViewStateControl's Serializing event writes it back, so
 * _stateMode moves from Created to Loaded to Saved; TryEstablishSession does work only while
 * Loaded. When the base cannot restore a session, ReestablishSession logs on again with the cookie
 * token, and AutoLogon reads single-sign-on tickets from request cookies for three authentication
 * types. The static Logoff overloads clean item-source entries and log off the identities found in
 * a session, optionally releasing their tokens.
 */
namespace AlraLios.Enterprise.WebControls {
	using Utilities = AlraLios.Enterprise.Utils.Utilities;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design.Serialization;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Runtime.Serialization;
	using System.Web; // HttpContext
	using System.Web.UI;
	using System.Web.SessionState;
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Utils;
	using AlraLios.Enterprise.WebControls.Design;
	using AlraLios.Enterprise.WebControls.Utils;

	/// <summary>
	/// Sealed web component over the base enterprise Identity; it implements ISupportInitialize so
	/// that the hosting page's EndInit call triggers loading of session state.
	/// </summary>
	[ DesignerSerializer(typeof(IdentityComponentSerializer), typeof(CodeDomSerializer)),
		ToolboxBitmap(typeof(Identity), "images.Identity.bmp"),
		ToolboxItemFilter("System.Web.UI", ToolboxItemFilterType.Require)
	]
	public sealed class Identity : global::AlraLios.Enterprise.Identity, ISupportInitialize {

		/// <summary>
		/// Switch that gates every trace line in this class; the static helpers use it too, so it
		/// is static.
		/// </summary>
		[ NonSerialized ]
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(Identity).FullName, "traces Northwind Identity web component");
		/// <summary>
		/// Category text for trace output: the switch's display name wrapped in parentheses.
		/// </summary>
		[ NonSerialized ]
		private static readonly string _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);

		[ NonSerialized ]
		private readonly string _traceCategoryID = _traceCategory;

		[ NonSerialized ]
		private readonly TemplateControl _templateControl = null;

		[ NonSerialized ]
		private readonly ViewStateControl _viewStateControl = null;

		/// <summary>
		/// Lifecycle marker: Created at construction, Loaded after LoadStateFromWebSession, Saved
		/// after SaveStateToWebSession.
		/// </summary>
		private StateMode StateMode {
			get { return _stateMode; }
			set { _stateMode = value; }
		}

		/// <summary>
		/// Null when the component was built without a template-control context, because only that
		/// constructor creates _viewStateControl.
		/// </summary>
		private StateBag ViewState {
			get { return (_viewStateControl != null) ? _viewStateControl.ViewState : null; }
		}

		private HttpSessionState Session {
			get { return (HttpContext.Current != null) ? HttpContext.Current.Session : null; }
		}

		private HttpRequest Request {
			get { return (HttpContext.Current != null) ? HttpContext.Current.Request : null; }
		}

		private HttpResponse Response {
			get { return (HttpContext.Current != null) ? HttpContext.Current.Response : null; }
		}

		/// <summary>
		/// Reads and writes the IdentityState kept in the web session under this component's ID, so
		/// components with different IDs keep separate entries.
		/// </summary>
		private IdentityState StoredIdentityState {
			get { return Identity.GetStoredState(Session, ID); }
			set { Identity.SetStoredState(Session, ID, value); }
		}

		/// <summary>
		/// Blank cookie values read back as null, and assigning null or whitespace passes null to
		/// SetCookie, so callers need test only for null.
		/// </summary>
		private string StoredLogonToken {
			get {
				string cookie = WebUtils.GetCookie(Request, Response, CookieName);
				return Utilities.TrimToNull(cookie);
			}
			set {
				string val = Utilities.TrimToNull(value);
				WebUtils.SetCookie(Request, Response, CookieName, val);
				if (val != null) {
				}
			}
		}

		/// <summary>
		/// Per-session flag stored under UseCookieFlagName; it reads as true until something writes
		/// it, so the cookie token is used by default.
		/// </summary>
		private bool UseLogonToken {
			get { return Identity.GetUseLogonToken(Session, UseCookieFlagName); }
			set {
				Identity.SetUseLogonToken(Session, value, UseCookieFlagName);
			}
		}

		[ NonSerialized ]
		private IDictionary _installedAuths = null;

		/// <summary>
		/// Built on first access and then reused for the life of this instance.
		/// </summary>
		internal IDictionary InstalledAuths {
			get {
				if (_installedAuths == null) _installedAuths = Utilities.GetInstalledAuthDictionary();
				return _installedAuths;
			}
		}

		private StateMode _stateMode = StateMode.Created;

		[ TypeConverterAttribute(typeof(AuthTypeConverter)) ]
		public override string SelectedAuthentication {
			get {
				string auth = base.SelectedAuthentication;
				if (IsLoggedOn || VisibleAuthentications.Count <= 0 || VisibleAuthentications.Contains(auth)) return auth;
				else return (string) VisibleAuthentications[0];
			}
			// A value that trims to something outside a non-empty VisibleAuthentications list is
			// ignored without error; with an empty list any value, including null, is accepted.
			set {
				string auth = Utilities.TrimToNull(value);
				if (VisibleAuthentications.Count > 0 && !VisibleAuthentications.Contains(auth)) return;
				base.SelectedAuthentication = auth;
			}
		}

		[ NonSerialized ]
		private IList _visibleAuthentications = null;

		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Editor(typeof(VisibleAuthTypesEditor), typeof(UITypeEditor)) ]
		[ LocalizedCategory("IDS_CATEGORY_CREDENTIALS"), LocalizedDescription("IDS_PROP_VISIBLE_AUTHTYPES") ]
		public IList VisibleAuthentications {
			get {
				if (_visibleAuthentications == null) _visibleAuthentications = new ArrayList();
				return _visibleAuthentications;
			}
			set { throw new NotSupportedException(GetLocalizedString("IDS_PROPERTY_NOT_SUPPORTED")); }
		}

		[ NonSerialized ]
		private string _cookieName = "IdentityCookie";
		[ NonSerialized ]
		private const string DEFAULT_ENTERPRISE_COOKIE_NAME = "IdentityCookie";

		[ DefaultValue(DEFAULT_ENTERPRISE_COOKIE_NAME), LocalizedDescription("IDS_PROP_COOKIE_NAME_LOGONTOKEN"), LocalizedCategory("IDS_CATEGORY_BEHAVIOR") ]
		public string CookieName {
			get { return _cookieName; }
			set {
				string val = Utilities.TrimToNull(value);
				if (val == null) throw new ArgumentNullException("CookieName");
				_cookieName = val;
			}
		}

		[ NonSerialized ]
		private const string DEFAULT_ENTERPRISE_USE_COOKIE_FLAG = "UseCookieFlag";

		private string _useCookieFlagName = DEFAULT_ENTERPRISE_USE_COOKIE_FLAG;

		[ Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public string UseCookieFlagName {
			get { return _useCookieFlagName; }
			set {
				string val = Utilities.TrimToNull(value);
				if (val == null) throw new ArgumentNullException("UseCookieFlagName");
				_useCookieFlagName = val;
			}
		}

		/// <summary>
		/// Only this constructor wires the component to a page: the context must be a
		/// TemplateControl, and subscribing to Serializing is what makes state get saved back to
		/// the web session.
		/// </summary>
		public Identity(System.ComponentModel.IContainer container, object context, string id) : base(container, id) {
			if (context == null) throw new ArgumentNullException("context");
			// Overrides the readonly default set by the field initializer, so this instance's
			// trace category is its ID.
			_traceCategoryID = id;
			_templateControl = context as TemplateControl;
			if (_templateControl == null) throw new ArgumentException("Context must be a template control.", "context");
			_viewStateControl = new ViewStateControl(ID, _templateControl, true);
			_viewStateControl.Serializing += new EventHandler(ViewStateControl_Serializing);
		}

		public Identity(System.ComponentModel.IContainer container) : base(container) {
		}

		public Identity() {
		}

		private Identity(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// The entry is matched by type: an object of another type stored under the same key yields
		/// null.
		/// </summary>
		internal static IdentityState GetStoredState(HttpSessionState session, string identityID) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering GetStoredState", _traceCategory); }
				return session[identityID] as IdentityState;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting GetStoredState", _traceCategory); }
			}
		}

		internal static void SetStoredState(HttpSessionState session, string identityID, IdentityState identityState) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering SetStoredState", _traceCategory); }
				session[identityID] = identityState;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting SetStoredState", _traceCategory); }
			}
		}

		/// <summary>
		/// A missing entry means true; SetUseLogonToken stores a boxed bool under the same key.
		/// </summary>
		internal static bool GetUseLogonToken(HttpSessionState session, string flagName) {
			object flag = session[flagName];
			return (flag != null) ? (bool) flag : true;
		}

		internal static void SetUseLogonToken(HttpSessionState session, bool useLogonToken, string flagName) {
			session[flagName] = useLogonToken;
		}

		/// <summary>
		/// Shared by both Logoff paths; it returns quietly on an empty ID, a null session, or an
		/// identity that has no stored state or enterprise session.
		/// </summary>
		private static void LogoffInternal(HttpSessionState session, string identityID, bool releaseLogonToken) {
			try {
				if (identityID == null || identityID.Length <= 0) {
					if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Invalid argument", _traceCategory); }
					return;
				}
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering LogoffInternal", _traceCategory); }
				if (session == null) return;
				IdentityState identityState = Identity.GetStoredState(session, identityID);
				if (identityState == null) return;
				EnterpriseSession enterpriseSession = identityState.EnterpriseSession;
				if (enterpriseSession == null) return;
				// Done before Logoff because releasing the token goes through the still-open
				// enterpriseSession.
				if (releaseLogonToken) {
					string token = identityState.LogonToken;
					if (token != null && token.Length > 0) Identity.ReleaseLogonToken(enterpriseSession, token);
				}
				string name = null;
				string system = null;
				// User and system names are read only when info tracing is on, and before Logoff
				// so the session can still answer.
				if (_traceSwitch.TraceInfo) {
					system = enterpriseSession.CMSName;
					using (UserInfo userInfo = enterpriseSession.UserInfo) { name = userInfo.UserName; }
				}
				enterpriseSession.Logoff();
				if (_traceSwitch.TraceInfo) { Trace.WriteLine(String.Format("user \"{0}\", system \"{1}\", identity \"{2}\"", name, system, identityID), _traceCategory); }
				// Clears the stored state after a successful Logoff so later requests see the
				// identity as logged off.
				identityState.Reset();
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting LogoffInternal", _traceCategory); }
			}
		}

		public static void Logoff(HttpSessionState session, string identityID, bool releaseLogonToken) {
			try {
				if (identityID == null || identityID.Length <= 0) {
					if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Invalid argument", _traceCategory); }
					return;
				}
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering Logoff", _traceCategory); }
				if (session == null) return;
				// Item-source entries tied to this identity are cleaned before the identity itself
				// is logged off.
				EnterpriseItemSource.CleanSessionForIdentity(session, identityID);
				LogoffInternal(session, identityID, releaseLogonToken);
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting Logoff", _traceCategory); }
			}
		}

		/// <summary>
		/// Same as the three-argument overload without releasing the logon token.
		/// </summary>
		public static void Logoff(HttpSessionState session, string identityID) {
			Logoff(session, identityID, false);
		}

		/// <summary>
		/// Logs off every identity in the session, finding them by value type rather than by key
		/// name.
		/// </summary>
		public static void Logoff(HttpSessionState session, bool releaseLogonTokens) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering Logoff", _traceCategory); }
				if (session == null) return;
				IList identityIDs = new StringCollection();
				IList itemSourceIDs = new StringCollection();
				// Keys are first gathered into lists, so the enumeration of session.Keys ends
				// before any cleanup call runs.
				foreach (string key in session.Keys) {
					if (session[key] is IdentityState) identityIDs.Add(key);
					else if (session[key] is EnterpriseItemState) itemSourceIDs.Add(key);
				}
				// As in the single-identity overload, item sources are cleaned before the
				// identities are logged off.
				foreach (string itemSourceID in itemSourceIDs) EnterpriseItemSource.CleanSession(session, itemSourceID);
				foreach (string identityID in identityIDs) LogoffInternal(session, identityID, releaseLogonTokens);
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting Logoff", _traceCategory); }
			}
		}

		/// <summary>
		/// Logs off every identity in the session without releasing tokens.
		/// </summary>
		public static void Logoff(HttpSessionState session) {
			Logoff(session, false);
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected override bool ReestablishSession(bool throwLogonExceptions) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering ReestablishSession", _traceCategory); }
				if (DesignMode) return false;
				if (base.ReestablishSession(throwLogonExceptions)) return true;
				// When the session flag turns token use off, the cookie is erased so the read
				// below finds no token.
				if (!UseLogonToken) StoredLogonToken = null;
				string token = StoredLogonToken;
				if (token == null) {
					// With auto logon enabled, a missing token is not an error because AutoLogon
					// gets its own chance.
					if (EnableAutoLogon) return false;
					if (!throwLogonExceptions) return false;
					TokenLogonFailedException exception = new TokenLogonFailedException(
						"Enterprise logon token is not present in the browser cookies."
					);
					throw exception;
				}
				try {
					// The SessionMgr is disposed in the finally block whether or not
					// LogonWithToken throws.
					EnterpriseSession enterpriseSession = null; {
						SessionMgr sessionMgr = new SessionMgr();
						try { enterpriseSession = sessionMgr.LogonWithToken(token); }
						finally { if (sessionMgr != null) sessionMgr.Dispose(); }
					}
					if (enterpriseSession == null) {
						StoredLogonToken = null; // forget bad slate
						return false;
					}
					string name;
					using (UserInfo userInfo = enterpriseSession.UserInfo) { name = userInfo.UserName; }
					IdentityState.EnterpriseSession = enterpriseSession;
					// Token release and persisting happen only if IsLoggingOff is still false
					// after this event is raised.
					OnLoggedOnWithToken(EventArgs.Empty);
					if (!IsLoggingOff) {
						// The token that was just used is released, and PersistState then writes
						// the token obtained through GetTokenInternal into the cookie.
						Identity.ReleaseLogonToken(enterpriseSession, token);
						PersistState();
					}
				} catch (System.Runtime.InteropServices.COMException exception) {
					StoredLogonToken = null;
					if (EnableAutoLogon) return false;
					if (throwLogonExceptions) {
						string message = "Failed to log user on with Enterprise token.";
						TokenLogonFailedException tokenLogonFailedException = new TokenLogonFailedException(message, exception, token);
						throw tokenLogonFailedException;
					}
					return false;
				}
				// Success is judged from the state, not from the logon call: true only if
				// IdentityState still holds an enterprise session.
				return (IdentityState != null) && (IdentityState.EnterpriseSession != null);
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting ReestablishSession", _traceCategory); }
			}
		}

		/// <summary>
		/// Uses the SITE_MINDER_TICKET_COOKIE_NAME cookie value as the user name with an empty
		/// password for "secLDAP"; a LogonFailedException is wrapped only when throwLogonExceptions
		/// is set, otherwise false is returned.
		/// </summary>
		private bool AutoLogonLDAP(bool throwLogonExceptions) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering AutoLogonLDAP", _traceCategory); }
				string ticket = WebUtils.GetCookie(Request, Response, SITE_MINDER_TICKET_COOKIE_NAME);
				if (ticket == null || ticket.Length <= 0) {
					string message = "SiteMinder session ticket is not present in the browser cookies.";
					if (throwLogonExceptions) {
						TokenLogonFailedException exception = new TokenLogonFailedException(message);
						throw exception;
					}
					return false;
				}
				try {
					return LogonInternal(ticket, String.Empty, this.System, "secLDAP", throwLogonExceptions);
				} catch (LogonFailedException logonFailedException) {
					if (throwLogonExceptions) {
						string message = "Failed to log user on with SiteMinder session ticket.";
						TokenLogonFailedException exception = new TokenLogonFailedException(
							message, logonFailedException, this.System, "secLDAP", ticket
						);
						throw exception;
					}
				}
				return false;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting AutoLogonLDAP", _traceCategory); }
			}
		}

		/// <summary>
		/// The ticket cookie must be URL-decoded before use, and the logical system is built from
		/// two request parameters when each is exactly three characters long.
		/// </summary>
		private bool AutoLogonSAP(bool throwLogonExceptions) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering AutoLogonSAP", _traceCategory); }
				string ticket = WebUtils.GetCookie(Request, Response, SAP_TICKET_COOKIE_NAME); // false negative unless UrlDecode()d
				if (ticket == null || ticket.Length <= 0) {
					string message = "SAP session ticket is not present in the browser cookies.";
					if (throwLogonExceptions) {
						TokenLogonFailedException exception = new TokenLogonFailedException(message);
						throw exception;
					}
					return false;
				}
				ticket = HttpUtility.UrlDecode(ticket);
				string system = Request.Params[SAP_SYSTEM_ID_URL_NAME]; // e.g.: XI2
				string client = Request.Params[SAP_CLIENT_ID_URL_NAME]; // e.g.: 002
				string logicalSystem = String.Empty;
				// For example sap_sysid "AB1" and sap_client "100" give "AB1" +
				// SAP_LOGICAL_SYSTEM_LONG_SEPARATOR + "100"; if either value is missing or not
				// three characters, logicalSystem stays empty.
				if (system != null && system.Length == 3 && client != null && client.Length == 3) logicalSystem = String.Format("{0}{1}{2}", system, SAP_LOGICAL_SYSTEM_LONG_SEPARATOR, client);
				try {
					bool loggedOn = base.LogonInternal(ticket, logicalSystem, this.System, "secSAPR3", throwLogonExceptions);
					// The result of IsLoggedOnInternal decides success here, not the value
					// returned by LogonInternal.
					if (!IsLoggedOnInternal) return false;
					// After logon, the session's user gets an empty password credential and the
					// decoded ticket as secondary credentials.
					IdentityState.EnterpriseSession.UserInfo.SetSecondaryCredential(SAP_SECONDARY_CREDENTIAL_PASSWORD, String.Empty);
					IdentityState.EnterpriseSession.UserInfo.SetSecondaryCredential(SAP_SECONDARY_CREDENTIAL_TICKET, ticket);
					return true;
				} catch (LogonFailedException logonFailedException) {
					if (throwLogonExceptions) {
						string message = String.Format("Failed to log user on with SAP SSO session ticket and logical system \"{0}\".", logicalSystem);
						TokenLogonFailedException exception = new TokenLogonFailedException(
							message, logonFailedException, this.System, "secSAPR3", ticket, logicalSystem
						);
						throw exception;
					}
				}
				return false;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting AutoLogonSAP", _traceCategory); }
			}
		}

		/// <summary>
		/// Reads the same cookie as AutoLogonLDAP but never throws for a missing ticket; it returns
		/// false and AutoLogon then falls back to the base logon.
		/// </summary>
		private bool AutoLogonWinAD(bool throwLogonExceptions) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering AutoLogonWinAD", _traceCategory); }
				string ticket = WebUtils.GetCookie(Request, Response, SITE_MINDER_TICKET_COOKIE_NAME);
				if (ticket == null || ticket.Length <= 0) {
					string message = "SiteMinder session ticket is not present in the browser cookies.";
					return false;
				}
				try {
					return LogonInternal(ticket, String.Empty, this.System, "secWinAD", throwLogonExceptions);
				} catch (LogonFailedException logonFailedException) {
					if (throwLogonExceptions) {
						string message = "Failed to log user on with SiteMinder session ticket.";
						TokenLogonFailedException exception = new TokenLogonFailedException(
							message, logonFailedException, this.System, "secWinAD", ticket
						);
						throw exception;
					}
				}
				return false;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting AutoLogonWinAD", _traceCategory); }
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected override bool AutoLogon(string authType, bool throwLogonExceptions) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering AutoLogon", _traceCategory); }
				if (authType == null) throw new ArgumentNullException("authType");
				if (authType.Length <= 0) throw new ArgumentException("Cannot be empty.", "authType");
				if (Utilities.EqualsAuthType(authType, "secLDAP")) return AutoLogonLDAP(throwLogonExceptions);
				if (Utilities.EqualsAuthType(authType, "secSAPR3")) return AutoLogonSAP(throwLogonExceptions);
				if (Utilities.EqualsAuthType(authType, "secWinAD") && AutoLogonWinAD(throwLogonExceptions)) return true;
				return base.AutoLogon(authType, throwLogonExceptions);
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting AutoLogon", _traceCategory); }
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		public override void TryEstablishSession() {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering TryEstablishSession", _traceCategory); }
				if (_stateMode != StateMode.Loaded) return;
				base.TryEstablishSession();
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting TryEstablishSession", _traceCategory); }
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected override void PersistState() {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering PersistState", _traceCategory); }
				base.PersistState();
				if (DesignMode) return;
				StoredLogonToken = GetTokenInternal();
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting PersistState", _traceCategory); }
			}
		}

		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected override void ClearPersistedState() {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering ClearPersistedState", _traceCategory); }
				if (DesignMode) return;
				if (!ReleaseTokenInternal()) {
					string payload = StoredLogonToken;
					if (payload != null) Identity.ReleaseLogonToken(IdentityState.EnterpriseSession, payload);
				}
				StoredLogonToken = null;
				base.ClearPersistedState();

			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting ClearPersistedState", _traceCategory); }
			}
		}

		/// <summary>
		/// Adopts the state stored in the web session if there is one, then marks the component
		/// Loaded even when nothing was stored.
		/// </summary>
		private void LoadStateFromWebSession() {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering LoadStateFromWebSession", _traceCategory); }
				IdentityState identityState = StoredIdentityState;
				if (identityState != null) {
					IdentityState = identityState;
					EnterpriseSession enterpriseSession = IdentityState.EnterpriseSession;
					if (enterpriseSession != null) {
						if (_traceSwitch.TraceInfo) { using (enterpriseSession.UserInfo) { } }
						// A live session with no cookie token gets its cookie rewritten through
						// PersistState.
						if (StoredLogonToken == null) PersistState(); // session cookies weren't properly updated
					}
					if (_traceSwitch.TraceWarning && StoredLogonToken == null) { }
				}
				_stateMode = StateMode.Loaded;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting LoadStateFromWebSession", _traceCategory); }
			}
		}

		/// <summary>
		/// Writes the current IdentityState into the web session under this ID and marks the
		/// component Saved, which stops further TryEstablishSession work.
		/// </summary>
		private void SaveStateToWebSession() {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering SaveStateToWebSession", _traceCategory); }
				StoredIdentityState = IdentityState;
				if (_traceSwitch.TraceWarning) {
					EnterpriseSession enterpriseSession = IdentityState.EnterpriseSession;
					if (enterpriseSession != null) {
						if (_traceSwitch.TraceInfo) { using (enterpriseSession.UserInfo) { } }
						if (StoredLogonToken == null) { }
					}
				}
				_stateMode = StateMode.Saved;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting SaveStateToWebSession", _traceCategory); }
			}
		}

		// We implement ISupportInitialize to simulate the behavior of an
		// ASP.NET Web Forms control, but we DON'T call BeginInit or EndInit
		// ourselves, since our only client is a calling ASP.NET container.
		// Control.DesignModel is not available until ISupportInitialize.EndInit
		// is called, hence the private methods below.
		void ISupportInitialize.BeginInit() { BeginInit(); }

		/// <summary>
		/// Does nothing besides tracing; loading waits for EndInit.
		/// </summary>
		private void BeginInit() {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering BeginInit", _traceCategory); }
				if (DesignMode) return;
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting BeginInit", _traceCategory); }
			}
		}

		void ISupportInitialize.EndInit() { EndInit(); }

		/// <summary>
		/// Loads stored state from the web session, but not in design mode.
		/// </summary>
		private void EndInit() {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering EndInit", _traceCategory); }
				if (DesignMode) return;
				LoadStateFromWebSession();
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting EndInit", _traceCategory); }
			}
		}

		/// <summary>
		/// Raised by the ViewStateControl when it serializes, which triggers saving state to the
		/// web session.
		/// </summary>
		private void ViewStateControl_Serializing(object source, System.EventArgs e) {
			try {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Entering ViewStateControl_Serializing", _traceCategory); }
				SaveStateToWebSession();
			} finally {
				if (_traceSwitch.TraceVerbose) { Trace.WriteLine("Exiting ViewStateControl_Serializing", _traceCategory); }
			}
		}

		[ NonSerialized ]
		private const string SITE_MINDER_TICKET_COOKIE_NAME = "SMSESSION";
		[ NonSerialized ]
		private const string SAP_TICKET_COOKIE_NAME = "MYSAPSSO2"; // false negative unless UrlDecode()d
		[ NonSerialized ]
		private const string SAP_SYSTEM_ID_URL_NAME = "sap_sysid";
		[ NonSerialized ]
		private const string SAP_CLIENT_ID_URL_NAME = "sap_client";
		[ NonSerialized ]
		private const string SAP_LOGICAL_SYSTEM_LONG_SEPARATOR = "CLNT"; // e.g.: S9DCLNT200

		/// <summary>
		/// Secondary credential names that AutoLogonSAP sets on the logged-on user.
		/// </summary>
		[ NonSerialized ]
		private const string SAP_SECONDARY_CREDENTIAL_PASSWORD = "SAPPASSWORD_";
		[ NonSerialized ]
		private const string SAP_SECONDARY_CREDENTIAL_TICKET = "MYSAPSSO2CACHE";

	}

}
