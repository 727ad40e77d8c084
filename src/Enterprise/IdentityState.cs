using System;
using System.Diagnostics;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Serialization;

using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for IdentityState.
	/// </summary>
	[Serializable]
	[System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public sealed class IdentityState : ISerializable
	{
		[NonSerialized] private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(IdentityState).FullName, "traces Northwind Identity State");
		[NonSerialized] private static readonly string _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);
	
		/// <summary>
		/// Each default doubles as the value the restoring constructor keeps when a key is absent,
		/// and GetObjectData skips fields equal to it.
		/// </summary>
		[NonSerialized] internal const EnterpriseSession DEFAULT_ENTERPRISE_SESSION = null;
		[NonSerialized] internal const string DEFAULT_SYSTEM = "";
		[NonSerialized] internal const string DEFAULT_USER_NAME = "";
		[NonSerialized] internal const string DEFAULT_AUTHENTICATION = "Enterprise";
		[NonSerialized] internal const int DEFAULT_TOKEN_EXPIRY = 60;
		[NonSerialized] internal const string DEFAULT_LOGON_TOKEN = null;
		[NonSerialized] internal const bool DEFAULT_ENABLE_AUTO_LOGON = false;
		[NonSerialized] internal const bool DEFAULT_ENABLE_USER_CULTURE = true;
		[NonSerialized] internal const CultureInfo DEFAULT_USER_UI_CULTURE = null;
		[NonSerialized] internal const CultureInfo DEFAULT_USER_CULTURE = null;
		[NonSerialized] internal const CultureInfo DEFAULT_CUSTOM_UI_CULTURE = null;
		[NonSerialized] internal const CultureInfo DEFAULT_CUSTOM_CULTURE = null;
		[NonSerialized] internal const bool DEFAULT_USER_CAN_SEE_USER_FOLDERS = false;
		[NonSerialized] internal const bool DEFAULT_IS_USER_CAN_SEE_USER_FOLDERS_LOADED = false;
		[NonSerialized] internal const bool DEFAULT_USER_CAN_SEE_PERSONAL_CATEGORIES = false;
		[NonSerialized] internal const bool DEFAULT_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED = false;
		[NonSerialized] internal const string DEFAULT_USER_ROOT_FOLDER_ID = null;
		[NonSerialized] internal const string DEFAULT_USER_ROOT_CATEGORY_ID = null;
		[NonSerialized] internal const string DEFAULT_USER_INBOX_FOLDER_ID = null;
		/// <summary>
		/// Single-letter keys keep the serialized form small; changing one breaks restoring state
		/// written under the old key.
		/// </summary>
		[NonSerialized] private const string SER_ENTERPRISE_SESSION = "a";
		[NonSerialized] private const string SER_SYSTEM  = "b";
		[NonSerialized] private const string SER_USER_NAME = "c";
		[NonSerialized] private const string SER_AUTHENTICATION = "d";
		[NonSerialized] private const string SER_TOKEN_EXPIRY = "e";
		[NonSerialized] private const string SER_LOGON_TOKEN = "f";
		[NonSerialized] private const string SER_ENABLE_AUTO_LOGON = "g";
		[NonSerialized] private const string SER_ENABLE_USER_CULTURE = "h";
		[NonSerialized] private const string SER_USER_UI_CULTURE = "i";
		[NonSerialized] private const string SER_USER_CULTURE = "j";
		[NonSerialized] private const string SER_CUSTOM_UI_CULTURE = "k";
		[NonSerialized] private const string SER_CUSTOM_CULTURE = "l";
		[NonSerialized] private const string SER_USER_CAN_SEE_USER_FOLDERS = "m";
		[NonSerialized] private const string SER_IS_USER_CAN_SEE_USER_FOLDERS_LOADED = "n";
		[NonSerialized] private const string SER_USER_CAN_SEE_PERSONAL_CATEGORIES = "o";
		[NonSerialized] private const string SER_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED = "p";
		[NonSerialized] private const string SER_USER_ROOT_FOLDER_ID = "q";
		[NonSerialized] private const string SER_USER_ROOT_CATEGORY_ID = "r";
		[NonSerialized] private const string SER_USER_INBOX_FOLDER_ID = "s";

		//
		// properties access to core data stores
		//
		public EnterpriseSession EnterpriseSession
		{
			get
			{
				return _enterpriseSession;
			}
			// Assigning a session discards everything derived from the previous one: token, user
			// cultures, folder and category lookups, and the cached InfoStore. The custom
			// cultures, system, user name and auto-logon flag survive.
			set
			{
				// reset the state of the Enterprise Session
				_enterpriseSession = value;

				// reset the state of the logon token
				_logonToken = null;

				// reset the state of the culture
				_userUICulture = null;
				_userCulture = null;

				// reset the state of user folders
				_userCanSeeUserFolders = DEFAULT_USER_CAN_SEE_USER_FOLDERS;
				_isUserCanSeeUserFoldersLoaded = DEFAULT_IS_USER_CAN_SEE_USER_FOLDERS_LOADED;

				// reset the state of personal categories
				_userCanSeePersonalCategories = DEFAULT_USER_CAN_SEE_PERSONAL_CATEGORIES;
				_isUserCanSeePersonalCategoriesLoaded = DEFAULT_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED;

				// reset the state of correlated user information
				_userRootFolderID = DEFAULT_USER_ROOT_FOLDER_ID;
				_userRootCategoryID = DEFAULT_USER_ROOT_CATEGORY_ID;
				_userInboxFolderID = DEFAULT_USER_INBOX_FOLDER_ID;

				// reset InfoStore service
				_infoStore = null;
			}
		}

		//
		// properties access to the state data stores
		//
		internal string System
		{
			get 
			{
				return _system;
			}
			set 
			{
				// Trimmed on the way in, so stored values compare without stray whitespace.
				_system = Utilities.Trim(value);
			}
		}

		internal string UserName
		{
			get 
			{
				return _userName;
			}
			set 
			{
				_userName = Utilities.Trim(value);
			}
		}

		internal string Authentication
		{
			get 
			{
				return _authentication;
			}
			set 
			{
				_authentication = Utilities.Trim(value);
			}
		}

		internal int TokenExpiry
		{
			get 
			{
				return _tokenExpiry;
			}
			set 
			{
				_tokenExpiry = value;
			}
		}

		public string LogonToken
		{
			get 
			{
				return _logonToken;
			}
			set 
			{
				// Blank or whitespace-only tokens become null, which matches the default and so is
				// left out of serialization.
				_logonToken = Utilities.TrimToNull(value);
			}
		}

		internal bool EnableAutoLogon
		{
			get 
			{
				return _enableAutoLogon;
			}
			set 
			{
				_enableAutoLogon = value;
			}
		}

		internal bool EnableUserCulture
		{
			get 
			{
				return _enableUserCulture;
			}
			set 
			{
				_enableUserCulture = value;
			}
		}

		internal CultureInfo UserUICulture
		{
			get 
			{
				return _userUICulture;
			}
			set 
			{
				_userUICulture = value;
			}
		}

		internal CultureInfo UserCulture
		{
			get 
			{
				return _userCulture;
			}
			set 
			{
				_userCulture = value;
			}
		}

		internal CultureInfo CustomUICulture
		{
			get 
			{
				return _customUICulture;
			}
			set 
			{
				_customUICulture = value;
			}
		}

		internal CultureInfo CustomCulture
		{
			get 
			{
				return _customCulture;
			}
			set 
			{
				_customCulture = value;
			}
		}
		
		internal bool UserCanSeeUserFolders
		{
			get
			{
				return _userCanSeeUserFolders;
			}
			set
			{
				_userCanSeeUserFolders = value;
			}
		}

		internal bool IsUserCanSeeUserFoldersLoaded
		{
			get
			{
				return _isUserCanSeeUserFoldersLoaded;
			}
			set
			{
				_isUserCanSeeUserFoldersLoaded = value;
			}
		}
		
		internal bool UserCanSeePersonalCategories
		{
			get
			{
				return _userCanSeePersonalCategories;
			}
			set
			{
				_userCanSeePersonalCategories = value;
			}
		}

		internal bool IsUserCanSeePersonalCategoriesLoaded
		{
			get
			{
				return _isUserCanSeePersonalCategoriesLoaded;
			}
			set
			{
				_isUserCanSeePersonalCategoriesLoaded = value;
			}
		}
		
		internal string UserRootFolderID
		{
			get
			{
				return _userRootFolderID;
			}
			set
			{
				_userRootFolderID = value;
			}
		}

		internal string UserRootCategoryID
		{
			get
			{
				return _userRootCategoryID;
			}
			set
			{
				_userRootCategoryID = value;
			}
		}
		
		internal string UserInboxFolderID
		{
			get
			{
				return _userInboxFolderID;
			}
			set
			{
				_userInboxFolderID = value;
			}
		}

		//
		// properties access to the core services
		//
		public InfoStore InfoStore
		{
			// Fetched lazily from the session on first use and cached; stays null while there is
			// no session.
			get
			{
				if (_infoStore == null && this.EnterpriseSession != null)
				{
					_infoStore = (InfoStore) EnterpriseSession.GetService("InfoStore");
				}

				// return the InfoStore service
				return _infoStore;
			}
		}

		//
		// data stores
		//
		private EnterpriseSession _enterpriseSession = DEFAULT_ENTERPRISE_SESSION;

		/// <summary>
		/// Never serialized; a restored instance refetches it from the restored session on demand.
		/// </summary>
		[NonSerialized] private InfoStore _infoStore = null;

		//
		// state data stores
		//
		private string _system = DEFAULT_SYSTEM;
		private string _userName = DEFAULT_USER_NAME;
		private string _authentication = DEFAULT_AUTHENTICATION;
		private int _tokenExpiry = DEFAULT_TOKEN_EXPIRY;
		private string _logonToken = DEFAULT_LOGON_TOKEN;
		private bool _enableAutoLogon = DEFAULT_ENABLE_AUTO_LOGON;
		private bool _enableUserCulture = DEFAULT_ENABLE_USER_CULTURE;
		private CultureInfo _userUICulture = DEFAULT_USER_UI_CULTURE;
		private CultureInfo _userCulture = DEFAULT_USER_CULTURE;
		private CultureInfo _customUICulture = DEFAULT_CUSTOM_UI_CULTURE;
		private CultureInfo _customCulture = DEFAULT_CUSTOM_CULTURE;

		private bool _userCanSeeUserFolders = DEFAULT_USER_CAN_SEE_USER_FOLDERS;
		private bool _isUserCanSeeUserFoldersLoaded = DEFAULT_IS_USER_CAN_SEE_USER_FOLDERS_LOADED;

		private bool _userCanSeePersonalCategories = DEFAULT_USER_CAN_SEE_PERSONAL_CATEGORIES;
		private bool _isUserCanSeePersonalCategoriesLoaded = DEFAULT_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED;

		private string _userRootFolderID = DEFAULT_USER_ROOT_FOLDER_ID;
		private string _userRootCategoryID = DEFAULT_USER_ROOT_CATEGORY_ID;
		private string _userInboxFolderID = DEFAULT_USER_INBOX_FOLDER_ID;

		//
		// constructors
		//
		public IdentityState()
		{
		}

		//
		// overrides
		//
		public override string ToString()
		{
			// Returns only the type name, so logging the object never prints user name or token.
			return typeof(IdentityState).Name;
		}

		//
		// public methods
		//
		public void ResetEnterpriseSession()
		{
			// dispose
			if (_enterpriseSession != null)
			{
				_enterpriseSession.Dispose();
				
				// reset
				_enterpriseSession = null;
			}
		}
		
		/// <summary>
		/// Call before ResetEnterpriseSession, since the InfoStore is obtained from the session.
		/// </summary>
		public void ResetServices()
		{
			// dispose
			if (_infoStore != null)
			{
				_infoStore.Dispose();
	
				// reset
				_infoStore = null;
			}
		}

		/// <summary>
		/// Order matters: services are disposed before the session that produced them. System, user
		/// name, authentication, expiry and custom cultures are kept, so a later logon can reuse
		/// them.
		/// </summary>
		public void Reset()
		{
			// reset the services
			ResetServices();

			// reset
			ResetEnterpriseSession();

			// reset the state of the token
			_logonToken = DEFAULT_LOGON_TOKEN;

			// reset the state of the culture
			_enableAutoLogon = DEFAULT_ENABLE_AUTO_LOGON;
			_userUICulture = DEFAULT_USER_UI_CULTURE;
			_userCulture = DEFAULT_USER_CULTURE;

			// reset the state of user folders
			_userCanSeeUserFolders = DEFAULT_USER_CAN_SEE_USER_FOLDERS;
			_isUserCanSeeUserFoldersLoaded = DEFAULT_IS_USER_CAN_SEE_USER_FOLDERS_LOADED;

			// reset the state of personal categories
			_userCanSeePersonalCategories = DEFAULT_USER_CAN_SEE_PERSONAL_CATEGORIES;
			_isUserCanSeePersonalCategoriesLoaded = DEFAULT_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED;

			// reset the state of correlated user information
			_userRootFolderID = DEFAULT_USER_ROOT_FOLDER_ID;
			_userRootCategoryID = DEFAULT_USER_ROOT_CATEGORY_ID;
			_userInboxFolderID = DEFAULT_USER_INBOX_FOLDER_ID;
		}

		//
		// private methods
		//
		private IdentityState(SerializationInfo info, StreamingContext context)
		{
			//
			// read the data stores
			//
			try
			{
				// Each field is read in its own try block because GetObjectData omits default
				// values; a missing key throws SerializationException and the field keeps its
				// initializer.
				_enterpriseSession = (EnterpriseSession) info.GetValue(SER_ENTERPRISE_SESSION, typeof(EnterpriseSession));
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}
			
			//
			// read the state data stores
			//
			try
			{
				_system = info.GetString(SER_SYSTEM);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_userName = info.GetString(SER_USER_NAME);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_authentication = info.GetString(SER_AUTHENTICATION);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_tokenExpiry = info.GetInt32(SER_TOKEN_EXPIRY);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				// A stored token is taken as is; it is not passed through TrimToNull here.
				_logonToken = info.GetString(SER_LOGON_TOKEN);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_enableAutoLogon = info.GetBoolean(SER_ENABLE_AUTO_LOGON);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_enableUserCulture = info.GetBoolean(SER_ENABLE_USER_CULTURE);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				// Absent whenever user cultures were disabled at save time, leaving this null.
				_userUICulture = (CultureInfo) info.GetValue(SER_USER_UI_CULTURE, typeof(CultureInfo));
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_userCulture = (CultureInfo) info.GetValue(SER_USER_CULTURE, typeof(CultureInfo));
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_customUICulture = (CultureInfo) info.GetValue(SER_CUSTOM_UI_CULTURE, typeof(CultureInfo));
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_customCulture = (CultureInfo) info.GetValue(SER_CUSTOM_CULTURE, typeof(CultureInfo));
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_userCanSeeUserFolders = info.GetBoolean(SER_USER_CAN_SEE_USER_FOLDERS);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_isUserCanSeeUserFoldersLoaded = info.GetBoolean(SER_IS_USER_CAN_SEE_USER_FOLDERS_LOADED);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_userCanSeePersonalCategories = info.GetBoolean(SER_USER_CAN_SEE_PERSONAL_CATEGORIES);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_isUserCanSeePersonalCategoriesLoaded = info.GetBoolean(SER_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_userRootFolderID = info.GetString(SER_USER_ROOT_FOLDER_ID);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_userRootCategoryID = info.GetString(SER_USER_ROOT_CATEGORY_ID);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}

			try
			{
				_userInboxFolderID = info.GetString(SER_USER_INBOX_FOLDER_ID);
			}
			catch (SerializationException)
			{
				// use default value if item is not found
			}
		}

		/// <summary>
		/// Explicit interface member forwarding to the private method, keeping GetObjectData off
		/// the public surface.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		private void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			//
			// store the data stores
			//
			if (!object.Equals(_enterpriseSession, null))
			{
				info.AddValue(SER_ENTERPRISE_SESSION, _enterpriseSession, typeof(EnterpriseSession));
			}

			//
			// store the state data stores
			//
			if (_system != DEFAULT_SYSTEM)
			{
				info.AddValue(SER_SYSTEM, _system);
			}
			
			if (_userName != DEFAULT_USER_NAME)
			{
				info.AddValue(SER_USER_NAME, _userName);
			}
			
			if (_authentication != DEFAULT_AUTHENTICATION)
			{
				info.AddValue(SER_AUTHENTICATION, _authentication);
			}
			
			if (_tokenExpiry != DEFAULT_TOKEN_EXPIRY)
			{
				info.AddValue(SER_TOKEN_EXPIRY, _tokenExpiry);
			}
			
			// Omitted when null, so a restored instance has no token unless one was set.
			if (_logonToken != DEFAULT_LOGON_TOKEN)
			{
				info.AddValue(SER_LOGON_TOKEN, _logonToken);
			}
			
			if (_enableAutoLogon != DEFAULT_ENABLE_AUTO_LOGON)
			{
				info.AddValue(SER_ENABLE_AUTO_LOGON, _enableAutoLogon);
			}
			
			if (_enableUserCulture != DEFAULT_ENABLE_USER_CULTURE)
			{
				info.AddValue(SER_ENABLE_USER_CULTURE, _enableUserCulture);
			}
			
			// Custom cultures are written whenever present, regardless of EnableUserCulture.
			if (!object.Equals(_customUICulture, null))
			{
				info.AddValue(SER_CUSTOM_UI_CULTURE, _customUICulture);
			}
			
			if (!object.Equals(_customCulture, null))
			{
				info.AddValue(SER_CUSTOM_CULTURE, _customCulture);
			}
			
			if (_userCanSeeUserFolders != DEFAULT_USER_CAN_SEE_USER_FOLDERS)
			{
				info.AddValue(SER_USER_CAN_SEE_USER_FOLDERS, _userCanSeeUserFolders);
			}
			
			if (_isUserCanSeeUserFoldersLoaded != DEFAULT_IS_USER_CAN_SEE_USER_FOLDERS_LOADED)
			{
				info.AddValue(SER_IS_USER_CAN_SEE_USER_FOLDERS_LOADED, _isUserCanSeeUserFoldersLoaded);
			}
			
			if (_userCanSeePersonalCategories != DEFAULT_USER_CAN_SEE_PERSONAL_CATEGORIES)
			{
				info.AddValue(SER_USER_CAN_SEE_PERSONAL_CATEGORIES, _userCanSeePersonalCategories);
			}
			
			if (_isUserCanSeePersonalCategoriesLoaded != DEFAULT_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED)
			{
				info.AddValue(SER_IS_USER_CAN_SEE_PERSONAL_CATEGORIES_LOADED, _isUserCanSeePersonalCategoriesLoaded);
			}
			
			if (_userRootFolderID != DEFAULT_USER_ROOT_FOLDER_ID)
			{
				info.AddValue(SER_USER_ROOT_FOLDER_ID, _userRootFolderID);
			}
			
			if (_userRootCategoryID != DEFAULT_USER_ROOT_CATEGORY_ID)
			{
				info.AddValue(SER_USER_ROOT_CATEGORY_ID, _userRootCategoryID);
			}
			
			if (_userInboxFolderID != DEFAULT_USER_INBOX_FOLDER_ID)
			{
				info.AddValue(SER_USER_INBOX_FOLDER_ID, _userInboxFolderID);
			}
			
			// serialize the user culture only when we are allowed to do so
			if (EnableUserCulture && !object.Equals(_userUICulture, null))
			{
				info.AddValue(SER_USER_UI_CULTURE, _userUICulture);
			}

			// serialize the user culture only when we are allowed to do so
			if (EnableUserCulture && !object.Equals(_userCulture, null))
			{
				info.AddValue(SER_USER_CULTURE, _userCulture);
			}
		}

	}
}
