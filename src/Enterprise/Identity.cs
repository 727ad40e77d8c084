/*
 * Wraps logon to an enterprise server as a component that can be placed in a designer. Credentials
 * and the live EnterpriseSession sit in a serializable IdentityState. The public Logon overloads
 * and AutoLogon go through LogonInternal, which opens the session through SessionMgr and raises
 * the logon events. Getters such as EnterpriseSession and InfoStore, and the GetToken method,
 * first call EstablishSession, which reuses an existing session or, when EnableAutoLogon is set,
 * logs on with the stored credentials. Per-user values (folder ids, visibility flags, preferred
 * culture, logon token) are fetched lazily from the session and cached in the state until
 * LogoffInternal resets it.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Diagnostics;
	using System.Collections;
	using System.Net;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.Serialization.Formatters;
	using System.Runtime.Serialization;
	using System.Text;
	using System.Threading;
	using System.Globalization;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using AlraLios.Enterprise.Utils;


	/// <summary>
	/// Serialization is custom: only the id and the IdentityState are written, so the password, the
	/// logging-on/off flags and the event handlers are not carried over. The ToolboxItemFilter
	/// attribute keeps the component away from designers that use the System.Web.UI filter.
	/// </summary>
	[DefaultEvent("LoggedOn")]
	[ToolboxItemFilter("System.Web.UI", ToolboxItemFilterType.Prevent)]
	[Serializable]
	[Designer(typeof(AlraLios.Enterprise.Design.IdentityDesigner))]
	public class Identity : Component, ISerializable, AlraLios.Enterprise.ILocalizer
	{
		/// <summary>
		/// Shared by every instance; the level checks on this switch gate the tracing in this
		/// class.
		/// </summary>
		static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(Identity).FullName, "traces Business Objects Identity component");
		/// <summary>
		/// Category for the static token helpers and for query execution. It wraps the switch name
		/// in parentheses, e.g. "(AlraLios.Enterprise.Identity)".
		/// </summary>
		[NonSerialized]
		static string _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);

		/// <summary>
		/// Per-instance trace category. It starts as the shared category and the id constructor
		/// replaces it with the id, so traces from differently named instances can be told apart.
		/// The deserialization constructor leaves it at the shared category.
		/// </summary>
		[NonSerialized] readonly string _traceCategoryID = _traceCategory; 

		// If the designer raise a warning..
		#pragma warning disable 0414
		private System.ComponentModel.Container components = null;
		#pragma warning restore 0414

		/// <summary>
		/// Both defaults are null; DEFAULT_PASSWORD also feeds the DefaultValue attribute on
		/// Password.
		/// </summary>
		[NonSerialized] const string DEFAULT_ID = null;
		[NonSerialized] const string DEFAULT_PASSWORD = null;

		/// <summary>
		/// GetObjectData writes the id and the state under these keys and the deserialization
		/// constructor reads them back, so changing them breaks reading data already serialized
		/// with the old keys.
		/// </summary>
		[NonSerialized] const string SER_ID = "a";
		[NonSerialized] const string SER_IDENTITY_STATE = "b";

		/// <summary>
		/// Holds what is serialized besides the id: server, user name, authentication type,
		/// settings, the open session, cached lookups and the logon token. Some members read this
		/// field directly and others go through the protected IdentityState property.
		/// </summary>
		IdentityState _identityState = new IdentityState();
		readonly string _id = DEFAULT_ID;

		/// <summary>
		/// True only while LogonInternal runs, including while LoggingOn, LogonFailed,
		/// PasswordExpired or LoggedOn handlers execute; LogonInternal's finally block clears it.
		/// </summary>
		[NonSerialized]
		bool _isLoggingOn = false;
		/// <summary>
		/// True only while LogoffInternal runs, including during its LoggingOff and LoggedOff
		/// handlers.
		/// </summary>
		[NonSerialized]
		bool _isLoggingOff = false;
		/// <summary>
		/// Kept outside IdentityState and non-serialized, so GetObjectData never writes the
		/// password and the state reset at logoff does not involve it.
		/// </summary>
		[NonSerialized]
		string _password = DEFAULT_PASSWORD;

		/// <summary>
		/// Backing delegates for the public events. Each add/remove accessor is marked
		/// Synchronized, so subscribing and unsubscribing lock on this instance.
		/// </summary>
		[NonSerialized]
		EventHandler EventLoggingOn;
		[NonSerialized]
		EventHandler EventLoggedOn;
		[NonSerialized]
		EventHandler EventLoggedOnWithToken;
		[NonSerialized]
		EventHandler EventLoggingOff;
		[NonSerialized]
		EventHandler EventLoggedOff;
		[NonSerialized]
		ExceptionErrorEventHandler EventLogonFailed;
		[NonSerialized]
		EventHandler EventPasswordExpired;


		#region Events

		/// <summary>
		/// Raised at the start of every LogonInternal call, before the system name is resolved, so
		/// handlers run even for attempts that later fail.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_LOGGINGON")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public event EventHandler LoggingOn
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventLoggingOn += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventLoggingOn -= value;
			}
		}

		/// <summary>
		/// Raised after a successful logon unless the password-expiry check in LogonInternal raises
		/// PasswordExpired instead; only one of the two fires for a given logon.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_LOGGEDON")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public event EventHandler LoggedOn
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventLoggedOn += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventLoggedOn -= value;
			}
		}

		/// <summary>
		/// Raised only through the protected OnLoggedOnWithToken trigger.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_LOGGEDONWITHTOKEN")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public event EventHandler LoggedOnWithToken
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventLoggedOnWithToken += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventLoggedOnWithToken -= value;
			}
		}

		/// <summary>
		/// Raised at the start of LogoffInternal even when no session is open.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_LOGGINGOFF")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public event EventHandler LoggingOff
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventLoggingOff += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventLoggingOff -= value;
			}
		}

		/// <summary>
		/// Raised after the state has been reset, whether or not a session was open.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_LOGGEDOFF")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public event EventHandler LoggedOff
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventLoggedOff += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventLoggedOff -= value;
			}
		}

		/// <summary>
		/// Raised when SessionMgr.Logon throws a COMException, before the wrapped exception is
		/// thrown or false is returned. It is not raised when the host name cannot be resolved or
		/// when Logon returns null.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_LOGONFAILED")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public event ExceptionErrorEventHandler LogonFailed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventLogonFailed += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventLogonFailed -= value;
			}
		}

		/// <summary>
		/// Raised in place of LoggedOn when an Enterprise-authenticated logon reports a
		/// PasswordExpiry of zero; the session stays open and Logon still returns true.
		/// </summary>
		[LocalizedDescription("IDS_EVENT_CHANGEPASSWORD")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		public event EventHandler PasswordExpired
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				EventPasswordExpired += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				EventPasswordExpired -= value;
			}
		}

		#endregion

		/// <summary>
		/// The setter replaces the whole state object, session included; members that test
		/// _identityState for null guard against a null assigned here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected IdentityState IdentityState
		{
			get
			{
				return _identityState;
			}
			set
			{
				_identityState = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsLoggingOn
		{
			get
			{
				return _isLoggingOn;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsLoggingOff
		{
			get
			{
				return _isLoggingOff;
			}
		}

		/// <summary>
		/// Never logs on. It only reports whether the state already holds a session, and it is
		/// always false in design mode.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsLoggedOnInternal
		{
			get
			{
				if(DesignMode)
					return false;
				return ReestablishSession(false);
			}
		}

		/// <summary>
		/// Unlike IsLoggedOnInternal, this getter can log on. With EnableAutoLogon set and no
		/// session, it calls ReestablishSessionAuto with throwing turned off, so a failed server
		/// logon yields false rather than an exception. The argument checks in AutoLogon still
		/// throw. Reading this property may therefore contact the server.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool IsLoggedOnAutoInternal
		{
			get
			{
				if(DesignMode)
					return false;
				if(IsLoggedOnInternal)
					return true;
				if(ReestablishSessionAuto(false))
					return true;
				return false;
			}
		}


		#region Serializable Properties

		/// <summary>
		/// A null or empty value makes LogonInternal log on to the local host name. After logon the
		/// caller's original value is stored back, not the resolved host.
		/// </summary>
		[LocalizedDescription("IDS_PROP_ENTERPRISE_SERVER")]
		[DefaultValue("")]
		[LocalizedCategory("IDS_CATEGORY_CREDENTIALS")]
		public string System
		{
			get
			{
				return IdentityState.System;
			}
			set
			{
				IdentityState.System = value;
			}
		}

		[LocalizedDescription("IDS_PROP_USERNAME")]
		[LocalizedCategory("IDS_CATEGORY_CREDENTIALS")]
		[DefaultValue("")]
		public string UserName
		{
			get
			{
				return IdentityState.UserName;
			}
			set
			{
				IdentityState.UserName = value;
			}
		}

		/// <summary>
		/// The value is stored after Utilities.TrimToNull. LogonInternal writes the password it
		/// used back here on success, so a later parameterless Logon or auto-logon reuses it.
		/// </summary>
		[LocalizedDescription("IDS_PROP_PASSWORD")]
		[LocalizedCategory("IDS_CATEGORY_CREDENTIALS")]
		[Browsable(false)]
		[DefaultValue(DEFAULT_PASSWORD)]
		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = Utilities.TrimToNull(value);
			}
		}

		/// <summary>
		/// Passed to SessionMgr.Logon and compared through EqualsAuthType. "secWindowsNT" makes
		/// AutoLogon send empty credentials, and "Enterprise" turns on the password-expiry check
		/// after logon.
		/// </summary>
		[DefaultValue("Enterprise")]
		[LocalizedCategory("IDS_CATEGORY_CREDENTIALS")]
		[LocalizedDescription("IDS_PROP_SELECTED_AUTHTYPE")]
		public virtual string SelectedAuthentication
		{
			get
			{
				return IdentityState.Authentication;
			}
			set
			{
				IdentityState.Authentication = value;
			}
		}

		/// <summary>
		/// Negative values are clamped to 0, e.g. setting -5 stores 0. Any value of 0 makes
		/// GetLogonToken return the session's default token instead of creating a new one.
		/// </summary>
		[LocalizedDescription("IDS_PROP_TOKENEXPIRY")]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		[DefaultValue(60)]
		public int TokenExpiry
		{
			get
			{
				return IdentityState.TokenExpiry;
			}
			set
			{
				IdentityState.TokenExpiry = (value > 0) ? value : 0;
			}
		}

		/// <summary>
		/// When true, EstablishSession and IsLoggedOnAutoInternal log on with the stored
		/// credentials on first use instead of reporting that there is no session.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		[LocalizedDescription("IDS_PROP_AUTOLOGON")]
		public bool EnableAutoLogon
		{
			get
			{
				return IdentityState.EnableAutoLogon;
			}
			set
			{
				IdentityState.EnableAutoLogon = value;
			}
		}

		/// <summary>
		/// Controls whether step 2 of the effective-culture fallback, the user's preferred culture
		/// taken from the session, is consulted.
		/// </summary>
		[LocalizedCategory("IDS_CATEGORY_BEHAVIOR")]
		[DefaultValue(true)]
		[LocalizedDescription("IDS_PROP_ENABLE_USER_CULTURE")]
		public bool EnableUserCulture
		{
			get
			{
				return IdentityState.EnableUserCulture;
			}
			set
			{
				IdentityState.EnableUserCulture = value;
			}
		}

		/// <summary>
		/// Null unless the instance came from the id constructor or from deserialization; it is
		/// serialized under SER_ID.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string ID
		{
			get
			{
				return _id;
			}
		}

		#endregion

		/// <summary>
		/// The getter may auto-logon and lets logon exceptions propagate, because EstablishSession
		/// passes true for them. It returns null in design mode or when no session can be obtained.
		/// The setter stores the value directly and raises no event.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public EnterpriseSession EnterpriseSession
		{
			get
			{
				// If currently not logged on,
				// auto-logon and/or throw an exception if a problem occurs.
				if(!EstablishSession())
					return null;
				return _identityState.EnterpriseSession;
			}
			set
			{
				_identityState.EnterpriseSession = value;
			}
		}

		/// <summary>
		/// Same establish-then-read path as EnterpriseSession; the store is taken from the state,
		/// not opened here.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public InfoStore InfoStore
		{
			get
			{
				// If currently not logged on,
				// auto-logon and/or throw an exception if a problem occurs.
				if(!EstablishSession())
					return null;
				return _identityState.InfoStore;
			}
		}

		/// <summary>
		/// Does not auto-logon; IsLoggedOnAuto allows that.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsLoggedOn
		{
			get
			{
				return IsLoggedOnInternal;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsLoggedOnAuto
		{
			get
			{
				return IsLoggedOnAutoInternal;
			}
		}

		/// <summary>
		/// First choice in EffectiveUICulture when it is not null; CustomCulture plays the same
		/// role for EffectiveCulture.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CultureInfo CustomUICulture
		{
			get
			{
				return IdentityState.CustomUICulture;
			}
			set
			{
				IdentityState.CustomUICulture = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CultureInfo CustomCulture
		{
			get
			{
				return IdentityState.CustomCulture;
			}
			set
			{
				IdentityState.CustomCulture = value;
			}
		}

		/// <summary>
		/// Fetched from the session once and cached in the state. A null result is not remembered,
		/// so every read while it stays null repeats the lookup. Reading this property can trigger
		/// auto-logon.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CultureInfo UserPreferredUICulture
		{
			get
			{
				if(IdentityState.UserUICulture == null && IsLoggedOnAutoInternal)
					IdentityState.UserUICulture = Utils.Utilities.GetUICultureInfoFromEnterpriseSession(EnterpriseSession);
				return IdentityState.UserUICulture;
			}
		}

		/// <summary>
		/// Returns the same value as UserPreferredUICulture, so EffectiveCulture and
		/// EffectiveUICulture share one user preference.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CultureInfo UserPreferredCulture
		{
			get
			{
				// Use same as UICulture.
				return UserPreferredUICulture;
			}
		}

		/// <summary>
		/// Visibility is inferred by querying CI_INFOOBJECTS for the object with SI_ID 18: if
		/// exactly one object comes back, the user can see it. The result and a loaded flag are
		/// cached in the state. When no session can be had, the stored default is returned and the
		/// flag stays unset, so a later read retries.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool UserCanSeeUserFolders
		{
			get
			{
				// Are we already loaded the setting?
				if(IdentityState.IsUserCanSeeUserFoldersLoaded == false && IsLoggedOnAutoInternal==true)
				{
					// No. Obtain the setting.
					String query = String.Format("{0}={1}", "SI_ID", "18");
					EnterpriseQuery nowQuery = new EnterpriseQuery("CI_INFOOBJECTS", "SI_ID", -1, false, query, null);
					using(InfoObjects iObjs = nowQuery.Execute(_identityState.InfoStore, _traceCategory))
					{
						IdentityState.UserCanSeeUserFolders = (iObjs.Count== 1);
					}		
					IdentityState.IsUserCanSeeUserFoldersLoaded = true;
				}
				return IdentityState.UserCanSeeUserFolders;
			}
		}

		/// <summary>
		/// Same cached visibility probe as UserCanSeeUserFolders, against the object with SI_ID 47.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool UserCanSeePersonalCategories
		{
			get
			{
				// Are we already loaded the setting?
				if(IdentityState.IsUserCanSeePersonalCategoriesLoaded == false && IsLoggedOnAutoInternal==true)
				{
					// No. Obtain the setting.
					String query = String.Format("{0}={1}", "SI_ID", "47");
					EnterpriseQuery nowQuery = new EnterpriseQuery("CI_INFOOBJECTS", "SI_ID", -1, false, query, null);
					using(InfoObjects iObjs = nowQuery.Execute(_identityState.InfoStore, _traceCategory))
					{
						IdentityState.UserCanSeePersonalCategories = (iObjs.Count== 1);
					}		
					IdentityState.IsUserCanSeePersonalCategoriesLoaded = true;
				}
				return IdentityState.UserCanSeePersonalCategories;
			}
		}

		/// <summary>
		/// Null when no session can be obtained; reading it may attempt auto-logon. Otherwise it
		/// returns the "FavoritesFolder" personal object id from UserInfo, converted to a string
		/// and cached in the state. The UserInfo object is disposed after each lookup.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string UserRootFolderID
		{
			get
			{
				// If currently not logged on, return invalid.
				if(!IsLoggedOnAutoInternal)
					return null;

				// Do we have the value already?
				if(IdentityState.UserRootFolderID == null)
				{
					// No. But it is logged on. Get it from the session.
					using(UserInfo uInfo = IdentityState.EnterpriseSession.UserInfo)
					{
						IdentityState.UserRootFolderID = uInfo.GetPersonalObjectId("FavoritesFolder").ToString();
					}
				}
				return IdentityState.UserRootFolderID;
			}
		}

		/// <summary>
		/// Same lazy lookup as UserRootFolderID, for the "PersonalCategory" personal object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string UserRootCategoryID
		{
			get
			{
				// If currently not logged on, return invalid.
				if(!IsLoggedOnAutoInternal)
					return null;

				// Do we have the value already?
				if(IdentityState.UserRootCategoryID == null)
				{
					// No. But it is logged on. Get it from the session.
					using(UserInfo uInfo = IdentityState.EnterpriseSession.UserInfo)
					{
						IdentityState.UserRootCategoryID = uInfo.GetPersonalObjectId("PersonalCategory").ToString();
					}
				}
				return IdentityState.UserRootCategoryID;
			}
		}

		/// <summary>
		/// Same lazy lookup as UserRootFolderID, for the "Inbox" personal object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string UserInboxFolderID
		{
			get
			{
				// If currently not logged on, return invalid.
				if(!IsLoggedOnAutoInternal)
					return null;

				// Do we have the value already?
				if(IdentityState.UserInboxFolderID == null)
				{
					// No. But it is logged on. Get it from the session.
					using(UserInfo uInfo = IdentityState.EnterpriseSession.UserInfo)
					{
						IdentityState.UserInboxFolderID = uInfo.GetPersonalObjectId("Inbox").ToString();
					}
				}
				return IdentityState.UserInboxFolderID;
			}
		}


		/// <summary>
		/// Rejects null and empty ids, then uses the id both as ID and as this instance's trace
		/// category. Chaining through this(container) registers the component with the container
		/// before the id is assigned.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Identity(IContainer container, string id) : this(container)
		{
			// Validate input.
			if(id == null)
				throw new ArgumentNullException("id");
			if(id.Length <= 0)
				throw new ArgumentException("ID must be present.", "id");

			_id = id;
			_traceCategoryID = _id;
		}

		/// <summary>
		/// A null container is allowed and simply skips registration.
		/// </summary>
		public Identity(IContainer container) : this()
		{
			// Register ourselves with the container.
			if(container != null)
			{
				container.Add(this);
			}
		}

		/// <summary>
		/// Creates the container held in components. Only the parameterless constructor calls it,
		/// so a deserialized instance leaves components null.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#region "Constructors"
		public Identity() 
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Reads the id and the state by their short keys. A missing entry raises
		/// SerializationException, which is swallowed, so the field keeps its initializer value
		/// (null id, new IdentityState). The password and event handlers are never restored.
		/// </summary>
		protected Identity(SerializationInfo info, StreamingContext context)
		{
			try{ _id = info.GetString(SER_ID); } 
			catch(SerializationException){}
			try{ _identityState = (IdentityState)info.GetValue(SER_IDENTITY_STATE, typeof(IdentityState)); } 
			catch(SerializationException){}
		}
		#endregion

		#region ISerializable implementation
		/// <summary>
		/// Explicit interface implementation that forwards to the protected virtual overload, so
		/// subclasses can add their own entries.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Null values are left out rather than stored, which is why the deserialization
			// constructor tolerates missing keys.
			if(_id != null)
				info.AddValue(SER_ID, _id);
			if(_identityState != null)
				info.AddValue(SER_IDENTITY_STATE, _identityState);
		}
		#endregion

		#region CE Logon Token

		/// <summary>
		/// Returns the session's default token from a LogonTokenMgr obtained for this call and
		/// disposed afterwards. ReleaseLogonToken compares against this value so the default token
		/// is never released.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string GetDefaultLogonToken(EnterpriseSession enterpriseSession)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.GetDefaultLogonToken", _traceCategory);
					Trace.Indent();
				}

				// Validate input.
				if(enterpriseSession == null)
					throw new ArgumentNullException("enterpriseSession");

				using(LogonTokenMgr logonTokenMgr = enterpriseSession.LogonTokenMgr)
				{
					return logonTokenMgr.DefaultToken;
				}
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Chooses between the default token and a new one by tokenExpiry. An expiry of 0 or less
		/// returns GetDefaultLogonToken; a positive value such as 60 creates a token through
		/// CreateLogonTokenEx with an empty first argument and that expiry.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string GetLogonToken(EnterpriseSession enterpriseSession, int tokenExpiry)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.GetLogonToken", _traceCategory);
					Trace.Indent();
				}

				// Validate input.
				if(enterpriseSession == null)
					throw new ArgumentNullException("enterpriseSession");

				// If token expiry is non-positive, use default session token.
				if(tokenExpiry <= 0)
					return GetDefaultLogonToken(enterpriseSession);

				// Token expiry is UNDEFINED (-1) so as to depend expiry
				// on the settings of the default token. Since you cannot get
				// the expiry of the default token, you therefore still
				// can't get that in a CE token.
				using(LogonTokenMgr logonTokenMgr = enterpriseSession.LogonTokenMgr)
				{
					return logonTokenMgr.CreateLogonTokenEx(String.Empty, tokenExpiry, -1);
				}
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Trims the token and rejects null or blank input. A token equal to the session's default
		/// is left alone, so only tokens other than the default reach ReleaseToken. Each call also
		/// fetches the default token, which obtains a second LogonTokenMgr.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void ReleaseLogonToken(EnterpriseSession enterpriseSession, string logonToken)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.ReleaseLogonToken", _traceCategory);
					Trace.Indent();
				}

				// Validate input.
				if(enterpriseSession == null)
					throw new ArgumentNullException("enterpriseSession");
				if(logonToken == null)
					throw new ArgumentNullException("logonToken");
				logonToken = logonToken.Trim();
				if(logonToken.Length <= 0)
					throw new ArgumentException("Cannot be empty.", "logonToken");

				// Ignore session logon token.
				if(logonToken == GetDefaultLogonToken(enterpriseSession))
					return;

				using(LogonTokenMgr logonTokenMgr = enterpriseSession.LogonTokenMgr)
				{
					logonTokenMgr.ReleaseToken(logonToken);
				}
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		#endregion

		/// <summary>
		/// The base version only reports whether a session is already held, and returns false in
		/// design mode. It is virtual, so an override can restore a session another way.
		/// EstablishSession passes true for throwLogonExceptions and IsLoggedOnInternal passes
		/// false.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool ReestablishSession(bool throwLogonExceptions)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.ReestablishSession", _traceCategoryID);
					Trace.Indent();
				}

				// Ignore if in design mode.
				if( DesignMode )
					return false;

				return _identityState != null && _identityState.EnterpriseSession != null;
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Does nothing unless EnableAutoLogon is set. The result of AutoLogon is ignored; success
		/// is judged by whether the state now holds a session.
		/// </summary>
		private bool ReestablishSessionAuto(bool throwLogonExceptions)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.ReestablishSessionAuto", _traceCategoryID);
					Trace.Indent();
				}

				// Ignore if in design mode.
				if( DesignMode )
					return false;

				// If auto-logon is not enabled, ignore.
				if(!EnableAutoLogon)
					return false;

				Trace.WriteLineIf(_traceSwitch.TraceInfo, "Logging on automatically.", _traceCategoryID);
				AutoLogon(SelectedAuthentication, throwLogonExceptions);
				return _identityState != null && _identityState.EnterpriseSession != null;
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// For "secWindowsNT", compared through EqualsAuthType, the user name and password are sent
		/// as empty strings; every other type uses the stored UserName and Password. On success
		/// LogonInternal writes these values back to UserName and Password. System is passed as
		/// stored, so an empty value resolves to the local host.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual bool AutoLogon(string authType, bool throwLogonExceptions)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.AutoLogon", _traceCategoryID);
					Trace.Indent();
				}

				// Validate input.
				if(authType == null)
					throw new ArgumentNullException("authType");
				if(authType.Length <= 0)
					throw new ArgumentException("Cannot be empty.", "authType");

				// If authentication type is Windows NT, use empty user id and password.
				if(Utils.Utilities.EqualsAuthType(authType, "secWindowsNT"))
					return LogonInternal(String.Empty, String.Empty, System, authType, throwLogonExceptions);

				// Otherwise, use configured user id and password.
				return LogonInternal(UserName, Password, System, authType, throwLogonExceptions);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// The order matters. An existing session is reused first, and only then is auto-logon
		/// tried with exceptions enabled. Callers such as the EnterpriseSession and InfoStore
		/// getters and GetToken therefore see a LogonFailedException from a failed auto-logon.
		/// </summary>
		private bool EstablishSession()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.EstablishSession", _traceCategoryID);
					Trace.Indent();
				}

				// Ignore if in design mode.
				if( DesignMode )
					return false;

				// If we can already re-establish a session, use it.
				if(ReestablishSession(true))
					return true;

				if(ReestablishSessionAuto(true))
					return true;

				return _identityState != null && _identityState.EnterpriseSession != null;
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Reads IsLoggedOnAutoInternal only for its side effect: an auto-logon attempt whose
		/// failure shows as no session rather than as an exception.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void TryEstablishSession()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.TryEstablishSession", _traceCategoryID);
					Trace.Indent();
				}
			
				// Try re-establish logged on session.
				bool isLoggedOnAutoInternal = IsLoggedOnAutoInternal;
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Hook called after each successful logon, before the password-expiry check and the
		/// LoggedOn event; the base version only traces.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual void PersistState()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.PersistState", _traceCategoryID);
					Trace.Indent();
				}
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}
		
		/// <summary>
		/// Counterpart hook that LogoffInternal calls only when a session exists, before the
		/// session is logged off; the base version only traces.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected virtual void ClearPersistedState()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.ClearPersistedState", _traceCategoryID);
					Trace.Indent();
				}
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		#region Select Principals
		/// <summary>
		/// Queries CI_SYSTEMOBJECTS for objects whose SI_PROGID equals itemType, requesting SI_ID
		/// with topN as the row limit. It returns null without querying when no session is held,
		/// and never auto-logs on.
		/// </summary>
		InfoObjects MatchItems(string itemType, int topN)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.MatchItems", _traceCategoryID);
					Trace.Indent();
				}

				if (!IsLoggedOnInternal)
					return null;

				String query = String.Format("{0}='{1}'", "SI_PROGID", itemType);
				EnterpriseQuery iQuery = new EnterpriseQuery("CI_SYSTEMOBJECTS", "SI_ID", topN, false, query, "SI_NAME");
				return iQuery.Execute(_identityState.InfoStore, _traceCategory);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Builds an IN list from the ids, e.g. {3, 7, 12} gives "SI_ID in (3,7,12)". It requests
		/// SI_ID, SI_PROGID and SI_NAME and caps the result at the number of ids. An empty
		/// collection returns null without a query. The foreach unboxes every element as int, so a
		/// non-int element throws InvalidCastException.
		/// </summary>
		InfoObjects MatchItems(ICollection ids)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.MatchItems", _traceCategoryID);
					Trace.Indent();
				}

				if (!IsLoggedOnInternal)
					return null;

				// Optimize special case.
				if (ids.Count == 0)
					return null;

				StringBuilder sb = new StringBuilder();
				foreach (int id in ids)
				{
					if (sb.Length > 0)
						sb.Append(',');
					sb.Append(id);
				}

				string props = "SI_ID" + ',' + "SI_PROGID" + ',' + "SI_NAME";
				int maxItems = ids.Count;
				string query = String.Format("{0} in ({1})", "SI_ID", sb.ToString());
				EnterpriseQuery iQuery = new EnterpriseQuery("CI_SYSTEMOBJECTS", props, maxItems, false, query, "SI_NAME");
				return iQuery.Execute(_identityState.InfoStore, _traceCategory);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Returns null rather than an empty result when no session is held.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public InfoObjects GetUsers(int topN)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.GetUsers", _traceCategoryID);
					Trace.Indent();
				}

				return MatchItems("WeltaRen.User", topN);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// The ids may name users or groups alike, since the query filters only by SI_ID.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public InfoObjects GetUserAndUserGroups(ICollection principalIDs)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.GetUserAndUserGroups", _traceCategoryID);
					Trace.Indent();
				}

				return MatchItems(principalIDs);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public InfoObjects GetUserGroups(int topN)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.GetUserGroups", _traceCategoryID);
					Trace.Indent();
				}

				return MatchItems("WeltaRen.UserGroup", topN);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Finds objects of itemType whose SI_NAME contains searchText. The text goes through
		/// EnterpriseQuery.ValueEscape before it is placed between the % wildcards, e.g. "ann"
		/// yields SI_NAME LIKE '%ann%'.
		/// </summary>
		InfoObjects SearchItems(string itemType, string searchText, int topN)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.SearchItems", _traceCategoryID);
					Trace.Indent();
				}

				if (!IsLoggedOnInternal)
					return null;

				String searchTextEscaped = EnterpriseQuery.ValueEscape(searchText, true);
				String query = String.Format("{0}='{1}' AND {2} LIKE '%{3}%'", "SI_PROGID", itemType, "SI_NAME", searchTextEscaped);
				EnterpriseQuery iQuery = new EnterpriseQuery("CI_SYSTEMOBJECTS", "SI_ID", topN, false, query, "SI_NAME");
				return iQuery.Execute(_identityState.InfoStore, _traceCategory);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Like GetUsers, returns null when no session is held.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public InfoObjects SearchUsers(string searchText, int topN)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.SearchUsers", _traceCategoryID);
					Trace.Indent();
				}

				return SearchItems( "WeltaRen.User", searchText, topN );
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Same search path as SearchUsers, filtered to the user-group type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public InfoObjects SearchUserGroups(string searchText, int topN)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.SearchUserGroups", _traceCategoryID);
					Trace.Indent();
				}

				return SearchItems( "WeltaRen.UserGroup", searchText, topN );
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}
		#endregion

		#region Logon/Logoff

		/// <summary>
		/// Drives one logon attempt: it raises LoggingOn, resolves an empty system to the local
		/// host name, and opens a session through a disposable SessionMgr that it stores in the
		/// state. A COMException becomes an ExplicitLogonFailedException, which is reported through
		/// LogonFailed and then thrown or turned into false per throwLogonExceptions; other
		/// exceptions propagate unwrapped. On success the credentials are written back,
		/// PersistState runs, and either PasswordExpired or LoggedOn fires.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool LogonInternal(string name, string password, string system, string authentication, bool throwLogonExceptions)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.LogonInternal", _traceCategoryID);
					Trace.Indent();
				}

				// Set before LoggingOn fires so handlers see IsLoggingOn as true; the finally
				// block clears it on every exit path, including throws.
				_isLoggingOn = true;
				OnLoggingOn(EventArgs.Empty);

				string system2 = system;
				if(system2 == null || system2.Length <= 0)
				{
					// Did the user enter an empty system?
					// Then it must be this host.
					system2 = Dns.GetHostByName("LocalHost").HostName;
					if(system2 == null || system2.Length <= 0)
					{
						Trace.WriteLineIf(_traceSwitch.TraceError, "Cannot determine system name from local host.", _traceCategoryID);
						return false;
					}
				}

				EnterpriseSession session;
				try
				{
					session = null;
					using(SessionMgr sessionMgr = new SessionMgr())
					{
						// The password is masked as #### in the trace.
						Trace.WriteLineIf(_traceSwitch.TraceInfo, String.Format("SessionMgr.Logon({0}, ####, {1}, {2})", name, system2, authentication), _traceCategoryID);
						session = sessionMgr.Logon(name, password, system2, authentication);
					}
					if(session == null)
					{
						Trace.WriteLineIf(_traceSwitch.TraceError, "SessionMgr.Logon returned null.", _traceCategoryID);
						return false;
					}

					// Any session already held in the state is overwritten by this one.
					IdentityState.EnterpriseSession = session;
				}
				catch(COMException exception)
				{
					// The exception carries the resolved system name, the authentication type, the
					// user name and the password.
					LogonFailedException logonFailedException = new ExplicitLogonFailedException(exception.Message, exception, system2, authentication, name, password);
					OnLogonFailed(new ExceptionEventArgs(logonFailedException));

					if(throwLogonExceptions)
					{
						Trace.WriteLineIf(_traceSwitch.TraceError, String.Format("Exception: {0}; Stack: {1}", logonFailedException.Message, logonFailedException.StackTrace), _traceCategoryID);
						throw logonFailedException;
					}

					Trace.WriteLineIf(_traceSwitch.TraceInfo, "Logon failed: User [" + name + "], System [" + system2 + "]", _traceCategoryID);
					return false;
				}

				// Writes back the original system argument, not system2, so an empty system stays
				// empty and is resolved again on the next logon.
				System = system;
				UserName = name;
				Password = password;
				SelectedAuthentication = authentication;

				PersistState();

				// Let's see if the password is expired.
				using(UserInfo uInfo = IdentityState.EnterpriseSession.UserInfo)
				{
					// Only Enterprise authentication is checked. A PasswordExpiry of 0 raises
					// PasswordExpired instead of LoggedOn, but the method still returns true with
					// the session open.
					if( ( Utils.Utilities.EqualsAuthType(SelectedAuthentication, "Enterprise") &&  uInfo.PasswordExpiry == 0))
					{
						Trace.WriteLineIf(_traceSwitch.TraceInfo, String.Format("Password has expired for user [{0}] on system [{1}] via authentication [{2}]", name, system2, authentication), _traceCategoryID);
						OnPasswordExpired(EventArgs.Empty); // Also fire the password expired event.
					}
					else
					{
						Trace.WriteLineIf(_traceSwitch.TraceInfo, String.Format("User [{0}] has been logged on system [{1}] via authentication [{2}]", name, system2, authentication), _traceCategoryID);
						OnLoggedOn(EventArgs.Empty);
					}
				}
				return true;
			}
			finally
			{
				_isLoggingOn = false;

				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// The public overloads always throw on logon failure. The shorter ones fill in missing
		/// arguments from System and SelectedAuthentication, and the parameterless one reuses all
		/// stored credentials.
		/// </summary>
		public virtual bool Logon(string name, string password, string system, string authentication)
		{
			return LogonInternal(name, password, system, authentication, true);
		}

		public virtual bool Logon(string name, string password, string system)
		{
			return Logon(name, password, system, SelectedAuthentication);
		}

		public virtual bool Logon(string name, string password)
		{
			return Logon(name, password, System, SelectedAuthentication);
		}

		public virtual bool Logon()
		{
			return Logon(UserName, Password, System, SelectedAuthentication);
		}

		/// <summary>
		/// Always returns true. With a session it calls ClearPersistedState and
		/// EnterpriseSession.Logoff. In every case it resets the state and raises LoggedOff.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool LogoffInternal()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.LogoffInternal", _traceCategoryID);
					Trace.Indent();
				}

				_isLoggingOff = true;
				OnLoggingOff(EventArgs.Empty);

				// Uses the non-auto check, so logging off never triggers an auto-logon.
				if(IsLoggedOnInternal)
				{
					ClearPersistedState();

					string name = null;
					string system = null;
					// The user and system names are read from the session only when info tracing
					// is on, and before Logoff, while the session can still answer.
					if (_traceSwitch.TraceInfo)
					{
						system = _identityState.EnterpriseSession.CMSName;
						using(UserInfo uInfo = _identityState.EnterpriseSession.UserInfo)
						{
							name = uInfo.UserName;
						}
					}

					Trace.WriteLineIf(_traceSwitch.TraceInfo, "EnterpriseSession.Logoff()", _traceCategoryID);
					_identityState.EnterpriseSession.Logoff();

					if (_traceSwitch.TraceInfo)
					{
						Trace.WriteLine("User has been logged off: User [" + name + "], System [" + system + "]", _traceCategoryID);
					}
				}
				else
				{
					Trace.WriteLineIf(_traceSwitch.TraceInfo, "User is not currently logged on.", _traceCategoryID);
				}

				// Reset runs whether or not a session was open, and LoggedOff fires afterwards in
				// both cases.
				if (_identityState != null)
				{
					_identityState.Reset();
				}

				OnLoggedOff(EventArgs.Empty);					

				return true;
			}
			finally
			{
				_isLoggingOff = false;

				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		public virtual void Logoff()
		{
			LogoffInternal();
		}
		#endregion

		#region Logon Tokens

		/// <summary>
		/// Creates a token once per state and caches it in LogonToken, using TokenExpiry; later
		/// calls return the cached string until ReleaseTokenInternal clears it. It needs a session:
		/// with none, GetLogonToken throws ArgumentNullException, which is why GetToken establishes
		/// the session first.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected string GetTokenInternal()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.GetTokenInternal", _traceCategoryID);
					Trace.Indent();
				}

				if(_identityState == null)
					return null;

				// Do we have a logon token already?
				if(_identityState.LogonToken == null)
				{
					// No. Create a new one.
					EnterpriseSession session = _identityState.EnterpriseSession;
					_identityState.LogonToken = GetLogonToken(session, _identityState.TokenExpiry);

					string name;
					using(UserInfo uInfo = session.UserInfo)
					{
						name = uInfo.UserName;
					}
					Trace.WriteLineIf(_traceSwitch.TraceInfo, String.Format("Created logon token: User [{0}], System [{1}], Token [####]", name, session.CMSName), _traceCategoryID);
				}
				return _identityState.LogonToken;
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Returns false when no token is cached. The cached token is cleared only after
		/// ReleaseLogonToken returns, so a release that throws leaves it cached. A default session
		/// token is skipped by ReleaseLogonToken but still cleared here.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ReleaseTokenInternal()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.ReleaseTokenInternal", _traceCategoryID);
					Trace.Indent();
				}

				if(_identityState == null)
					return false;

				string logonToken = _identityState.LogonToken;
				if(logonToken == null)
					return false;

				Trace.WriteLineIf(_traceSwitch.TraceInfo, "Releasing logon token: Token [####]", _traceCategoryID);
				ReleaseLogonToken(_identityState.EnterpriseSession, logonToken);
				_identityState.LogonToken = null;
				return true;
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// May auto-logon and throw a LogonFailedException through EstablishSession; returns null
		/// in design mode or when no session is available.
		/// </summary>
		public string GetToken()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.GetToken", _traceCategoryID);
					Trace.Indent();
				}

				// If currently not logged on, return invalid.
				if(!EstablishSession())
					return null;

				return GetTokenInternal();
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		#endregion

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This method has been deprecated; use the \"UserRootFolderID\" property instead.")]
		public string GetUserRootFolder()
		{
			return UserRootFolderID;
		}

		/// <summary>
		/// Delegates to IdentityState.ResetServices; a null state is ignored.
		/// </summary>
		public void ClearServices()
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.ClearServices", _traceCategoryID);
					Trace.Indent();
				}

				if(_identityState == null)
					return;

				_identityState.ResetServices();
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		#region Event Triggers

		/// <summary>
		/// Handler exceptions propagate to the raising method. A throwing LoggingOn handler aborts
		/// LogonInternal before SessionMgr is contacted, though its finally block still clears
		/// IsLoggingOn.
		/// </summary>
		void OnLoggingOn(EventArgs e)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.OnLoggingOn", _traceCategoryID);
					Trace.Indent();
				}

				if(EventLoggingOn != null)
					EventLoggingOn(this, e);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		void OnLoggedOn(EventArgs e)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.OnLoggedOn", _traceCategoryID);
					Trace.Indent();
				}

				if(EventLoggedOn != null)
					EventLoggedOn(this, e);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		void OnPasswordExpired(EventArgs e)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.OnPasswordExpired", _traceCategoryID);
					Trace.Indent();
				}

				if(EventPasswordExpired != null)
					EventPasswordExpired(this, e);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Protected so subclasses can raise LoggedOnWithToken; the other triggers are private and
		/// called from LogonInternal and LogoffInternal.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected void OnLoggedOnWithToken(EventArgs e)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.OnLoggedOnWithToken", _traceCategoryID);
					Trace.Indent();
				}

				if(EventLoggedOnWithToken != null)
					EventLoggedOnWithToken(this, e);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		void OnLoggingOff(EventArgs e)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.OnLoggingOff", _traceCategoryID);
					Trace.Indent();
				}

				if(EventLoggingOff != null)
					EventLoggingOff(this, e);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		void OnLoggedOff(EventArgs e)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.OnLoggedOff", _traceCategoryID);
					Trace.Indent();
				}

				if(EventLoggedOff != null)
					EventLoggedOff(this, e);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		/// <summary>
		/// Receives the ExceptionEventArgs built around the wrapped logon failure.
		/// </summary>
		void OnLogonFailed(ExceptionEventArgs e)
		{
			try
			{
				if(_traceSwitch.TraceVerbose)
				{
					Trace.WriteLine("IdentityBase.OnLogonFailed", _traceCategoryID);
					Trace.Indent();
				}

				if(EventLogonFailed != null)
					EventLogonFailed(this, e);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		#endregion


		#region ILocalizer Members

		/// <summary>
		/// Resolves the UI culture in a fixed order: the custom UI culture, then the user's
		/// preferred culture when EnableUserCulture is set, then the page-request culture from
		/// ResourceManager, then the invariant culture. In design mode it returns the thread's UI
		/// culture without touching the session. TryEstablishSession runs first so the user
		/// preference can come from an auto-logon.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CultureInfo EffectiveUICulture
		{
			get
			{
				if(DesignMode)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "Component is in design mode.", _traceCategoryID);
					CultureInfo threadUICulture = Thread.CurrentThread.CurrentUICulture;
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective UI culture is thread UI culture \"{0}\".", threadUICulture.Name), _traceCategoryID);
					return threadUICulture;
				}

				// Re-establish logged on session.
				TryEstablishSession();

				// 1. Custom UI culture
				CultureInfo customUICulture = CustomUICulture;
				if(customUICulture != null)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective UI culture is custom UI culture \"{0}\".", customUICulture.Name), _traceCategoryID);
					return customUICulture;
				}
				Trace.WriteLineIf(_traceSwitch.TraceVerbose, "Custom UI culture is not set.", _traceCategoryID);

				// 2. User-preferred locale
				if(EnableUserCulture)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "User culture is enabled.", _traceCategoryID);
					CultureInfo userPreferredUICulture = UserPreferredUICulture;
					if(userPreferredUICulture != null)
					{
						Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective UI culture is user-preferred UI culture \"{0}\".", userPreferredUICulture.Name), _traceCategoryID);
						return userPreferredUICulture;
					}
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "User-preferred UI culture is not set.", _traceCategoryID);
				}
				else
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "User culture is not enabled.", _traceCategoryID);
				}

				// 3. Page preferred locale
				CultureInfo pageRequestCultureInfo = ResourceManager.GetPageRequestCultureInfo();
				if(pageRequestCultureInfo != null)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective UI culture is page-request culture \"{0}\".", pageRequestCultureInfo.Name), _traceCategoryID);
					return pageRequestCultureInfo;
				}
				Trace.WriteLineIf(_traceSwitch.TraceVerbose, "Page-request culture is not set.", _traceCategoryID);

				// 4. Invariant locale
				CultureInfo invariantCulture = CultureInfo.InvariantCulture;
				Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective UI culture is invariant culture \"{0}\".", invariantCulture.Name), _traceCategoryID);
				return invariantCulture;
			}
		}

		/// <summary>
		/// Same order as EffectiveUICulture, but it starts from CustomCulture, and design mode
		/// returns the thread culture. Steps 2 and 3 return the same values as the UI variant,
		/// since UserPreferredCulture mirrors the UI preference.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public CultureInfo EffectiveCulture
		{
			get
			{
				if(DesignMode)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "Component is in design mode.", _traceCategoryID);
					CultureInfo threadCulture = Thread.CurrentThread.CurrentCulture;
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective culture is thread culture \"{0}\".", threadCulture.Name), _traceCategoryID);
					return threadCulture;
				}

				// Re-establish logged on session.
				TryEstablishSession();

				// 1. Custom locale
				CultureInfo customCulture = CustomCulture;
				if(customCulture != null)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective culture is custom culture \"{0}\".", customCulture.Name), _traceCategoryID);
					return customCulture;
				}
				Trace.WriteLineIf(_traceSwitch.TraceVerbose, "Custom culture is not set.", _traceCategoryID);

				// 2. User-preferred locale
				if(EnableUserCulture)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "User culture is enabled.", _traceCategoryID);
					CultureInfo userPreferredCulture = UserPreferredCulture;
					if(userPreferredCulture != null)
					{
						Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective culture is user-preferred culture \"{0}\".", userPreferredCulture.Name), _traceCategoryID);
						return userPreferredCulture;
					}
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "User-preferred culture is not set.", _traceCategoryID);
				}
				else
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, "User culture is not enabled.", _traceCategoryID);
				}

				// 3. Page preferred locale
				CultureInfo pageRequestCultureInfo = ResourceManager.GetPageRequestCultureInfo();
				if(pageRequestCultureInfo != null)
				{
					Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective culture is page-request culture \"{0}\".", pageRequestCultureInfo.Name), _traceCategoryID);
					return pageRequestCultureInfo;
				}
				Trace.WriteLineIf(_traceSwitch.TraceVerbose, "Page-request culture is not set.", _traceCategoryID);

				// 4. Invariant locale
				CultureInfo invariantCulture = CultureInfo.InvariantCulture;
				Trace.WriteLineIf(_traceSwitch.TraceVerbose, String.Format("Effective culture is invariant culture \"{0}\".", invariantCulture.Name), _traceCategoryID);
				return invariantCulture;
			}
		}

		/// <summary>
		/// Looks up id in ResourceManager under EffectiveUICulture, so resolving a string may
		/// trigger an auto-logon attempt.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GetLocalizedString(string id)
		{
			try
			{
				Trace.WriteLineIf(_traceSwitch.TraceVerbose, "IdentityBase.GetLocalizedString", _traceCategoryID);
				if(_traceSwitch.TraceVerbose)
					Trace.Indent();

				return ResourceManager.GetString(id, EffectiveUICulture);
			}
			finally
			{
				if(_traceSwitch.TraceVerbose)
					Trace.Unindent();
			}
		}

		#endregion
	}
}
