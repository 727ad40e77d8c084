/*
 * Holds the settings chosen for each delivery destination, as one serializable class per
 * destination kind built on a shared abstract base. Each concrete constructor passes its own fixed
 * identifier string to the base, so DestinationName tells which kind an instance is, while the
 * default option leaves it empty. The base also carries the server-default and per-user delivery
 * flags, and each concrete constructor sets the per-user flag from the caller's default. The
 * managed option keeps user and group collections side by side, and its Effective properties
 * choose between them by RecipientKind.
 */
using System;
using System.Collections;
using System.ComponentModel; // Had to add this to get EditorBrowsableState enum

using AlraLios.Enterprise;

using BusinessObjects.Enterprise.Dest;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Its constructors are internal, so only types inside this assembly can derive from it, and
	/// the EditorBrowsable attribute hides it from editor member lists.
	/// </summary>
	[Serializable()]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class DestinationControlOption
	{
		/// <summary>
		/// Each identifier below is handed to the base constructor by exactly one subclass in this
		/// file, which makes DestinationName a tag for the option's kind.
		/// </summary>
		[NonSerialized()]
		public const string PROGID_MANAGED = "WeltaRen.Managed";
		[NonSerialized()]
		public const string PROGID_DISK_UNMANAGED = "WeltaRen.DiskUnmanaged";
		[NonSerialized()]
		public const string PROGID_FTP = "WeltaRen.Ftp";
		[NonSerialized()]
		public const string PROGID_SMTP = "WeltaRen.Smtp";

		/// <summary>
		/// Has no setter, so it is fixed once construction ends; it stays empty for
		/// DefaultDestinationControlOption.
		/// </summary>
		private string _destinationName = String.Empty;

		public string DestinationName
		{
			get { return _destinationName; }
		}

		/// <summary>
		/// Starts true; no subclass here passes a value for it, so they all keep true unless the
		/// property is set later.
		/// </summary>
		private bool _useServerDefault = true;

		public bool UseServerDefault
		{
			get { return _useServerDefault; }
			set { _useServerDefault = value; }
		}

		/// <summary>
		/// Starts false, but every concrete destination constructor below overwrites it with its
		/// defaultDeliverPerUser argument.
		/// </summary>
		private bool _deliverPerUser = false;

		public bool DeliverPerUser
		{
			get { return _deliverPerUser; }
			set { _deliverPerUser = value; }
		}

		internal DestinationControlOption()
		{
		}

		internal DestinationControlOption(string destinationName)
		: this()
		{
			_destinationName = destinationName;
		}

		/// <summary>
		/// Chains through the one-argument constructor, so the name is stored first and then the
		/// true initializer is replaced by the given flag.
		/// </summary>
		internal DestinationControlOption(string destinationName, bool useServerDefault)
		: this(destinationName)
		{
			_useServerDefault = useServerDefault;
		}
	}

	/// <summary>
	/// Carries only the base state: an empty DestinationName, UseServerDefault true and
	/// DeliverPerUser false.
	/// </summary>
	[Serializable()]
	internal sealed class DefaultDestinationControlOption: DestinationControlOption
	{
		public DefaultDestinationControlOption()
		{
		}
	}

	[Serializable()]
	internal sealed class ManagedControlOption: DestinationControlOption
	{
		internal const RecipientKind DEFAULT_RECIPIENT_KIND = RecipientKind.Users;

		/// <summary>
		/// Starts as Users, so the Effective properties read and write the user members until this
		/// is set to Groups.
		/// </summary>
		private RecipientKind _recipientKind = DEFAULT_RECIPIENT_KIND;

		public RecipientKind RecipientKind
		{
			get { return _recipientKind; }
			set { _recipientKind = value; }
		}

		private string _searchText = null;

		public string SearchText
		{
			get { return _searchText; }
			set { _searchText = value; }
		}

		/// <summary>
		/// The setter replaces the whole dictionary, and EffectiveAvailable returns whatever
		/// reference is stored here, including null.
		/// </summary>
		private IDictionary _availableUsers = new Hashtable();

		public IDictionary AvailableUsers
		{
			get { return _availableUsers; }
			set { _availableUsers = value; }
		}

		private IDictionary _availableGroups = new Hashtable();

		public IDictionary AvailableGroups
		{
			get { return _availableGroups; }
			set { _availableGroups = value; }
		}

		/// <summary>
		/// Only RecipientKind.Groups selects the group dictionary; every other value falls to the
		/// default branch, so Users returns AvailableUsers.
		/// </summary>
		public IDictionary EffectiveAvailable
		{
			get
			{
				switch (RecipientKind)
				{
					case RecipientKind.Groups:
						return AvailableGroups;
					default:
						return AvailableUsers;
				}
			}
		}

		private bool _tooManyAvailableUsers = false;

		public bool TooManyAvailableUsers
		{
			get { return _tooManyAvailableUsers; }
			set { _tooManyAvailableUsers = value; }
		}

		private bool _tooManyAvailableGroups = false;

		public bool TooManyAvailableGroups
		{
			get { return _tooManyAvailableGroups; }
			set { _tooManyAvailableGroups = value; }
		}

		/// <summary>
		/// The setter writes only the flag of the current kind; for example, setting true while
		/// Groups is chosen leaves TooManyAvailableUsers unchanged, and switching back to Users
		/// exposes that older value.
		/// </summary>
		public bool EffectiveTooManyAvailable
		{
			get
			{
				switch (RecipientKind)
				{
					case RecipientKind.Groups:
						return TooManyAvailableGroups;
					default:
						return TooManyAvailableUsers;
				}
			}
			set
			{
				switch (RecipientKind)
				{
					case RecipientKind.Groups:
						TooManyAvailableGroups = value;
						break;
					default:
						TooManyAvailableUsers = value;
						break;
				}
			}
		}

		private IDictionary _selectedUsers = new Hashtable();

		public IDictionary SelectedUsers
		{
			get { return _selectedUsers; }
			set { _selectedUsers = value; }
		}

		private IDictionary _selectedGroups = new Hashtable();

		public IDictionary SelectedGroups
		{
			get { return _selectedGroups; }
			set { _selectedGroups = value; }
		}

		/// <summary>
		/// Returns the stored dictionary itself, so adding or removing entries through it changes
		/// SelectedUsers or SelectedGroups directly.
		/// </summary>
		public IDictionary EffectiveSelected
		{
			get
			{
				switch (RecipientKind)
				{
					case RecipientKind.Groups:
						return SelectedGroups;
					default:
						return SelectedUsers;
				}
			}
		}

		private string _targetName = null;

		public string TargetName
		{
			get { return _targetName; }
			set { _targetName = value; }
		}

		/// <summary>
		/// Starts at Add and is held as given, with no check against SendOption or RecipientKind.
		/// </summary>
		private CeManagedDestinationOption _destinationOption = CeManagedDestinationOption.Add;

		public CeManagedDestinationOption DestinationOption
		{
			get { return _destinationOption; }
			set { _destinationOption = value; }
		}

		private CeManagedSendOption _sendOption = CeManagedSendOption.Users;

		public CeManagedSendOption SendOption
		{
			get { return _sendOption; }
			set { _sendOption = value; }
		}

		/// <summary>
		/// Base construction leaves UseServerDefault true, and only the per-user flag comes from
		/// the argument.
		/// </summary>
		public ManagedControlOption(bool defaultDeliverPerUser)
		: base(PROGID_MANAGED)
		{
			DeliverPerUser = defaultDeliverPerUser;
		}
	}

	[Serializable()]
	internal sealed class DiskUnmanagedControlOption: DestinationControlOption
	{
		private string _directory = String.Empty;

		public string Directory
		{
			get { return _directory; }
			set { _directory = value; }
		}

		/// <summary>
		/// Starts null, unlike Directory, which starts empty.
		/// </summary>
		private string _filename = null;

		public string FileName
		{
			get { return _filename; }
			set { _filename = value; }
		}

		private string _username = String.Empty;

		public string UserName
		{
			get { return _username; }
			set { _username = value; }
		}

		private string _password = String.Empty;

		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}

		public DiskUnmanagedControlOption(bool defaultDeliverPerUser)
		: base(PROGID_DISK_UNMANAGED)
		{
			DeliverPerUser = defaultDeliverPerUser;
		}
	}

	[Serializable()]
	internal sealed class FtpControlOption: DestinationControlOption
	{
		private string _host = String.Empty;

		public string Host
		{
			get { return _host; }
			set { _host = value; }
		}

		/// <summary>
		/// Kept as text and never parsed or range-checked here, so any string, including empty, is
		/// accepted.
		/// </summary>
		private string _port = String.Empty;

		public string Port
		{
			get { return _port; }
			set { _port = value; }
		}

		private string _username = String.Empty;

		public string UserName
		{
			get { return _username; }
			set { _username = value; }
		}

		private string _password = String.Empty;

		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}

		private string _account = String.Empty;

		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		private string _directory = String.Empty;

		public string Directory
		{
			get { return _directory; }
			set { _directory = value; }
		}

		/// <summary>
		/// Null means an auto-generated name, as for the file destination.
		/// </summary>
		private string _filename = null;

		public string FileName
		{
			get { return _filename; }
			set { _filename = value; }
		}

		/// <summary>
		/// Tags the instance with PROGID_FTP and takes the per-user flag from the argument.
		/// </summary>
		public FtpControlOption(bool defaultDeliverPerUser)
		: base(PROGID_FTP)
		{
			DeliverPerUser = defaultDeliverPerUser;
		}
	}

	[Serializable()]
	internal sealed class SmtpControlOption: DestinationControlOption
	{
		private string _from = String.Empty;

		public string From
		{
			get { return _from; }
			set { _from = value; }
		}

		private string _to = String.Empty;

		public string To
		{
			get { return _to; }
			set { _to = value; }
		}

		private string _cc = String.Empty;

		public string CC
		{
			get { return _cc; }
			set { _cc = value; }
		}

		private string _subject = String.Empty;

		public string Subject
		{
			get { return _subject; }
			set { _subject = value; }
		}

		private string _message = String.Empty;

		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// True by default; FileName below is the attachment name used when this is set.
		/// </summary>
		private bool _attachment = true;

		public bool Attachment
		{
			get { return _attachment; }
			set { _attachment = value; }
		}

		/// <summary>
		/// Null means an auto-generated attachment name.
		/// </summary>
		private string _filename = null;

		public string FileName
		{
			get { return _filename; }
			set { _filename = value; }
		}

		/// <summary>
		/// Tags the instance with PROGID_SMTP and takes the per-user flag from the argument.
		/// </summary>
		public SmtpControlOption(bool defaultDeliverPerUser)
		: base(PROGID_SMTP)
		{
			DeliverPerUser = defaultDeliverPerUser;
		}
	}
}
