/*
 * Describes where an export goes and how report tables log on, as cloneable option objects that
 * XmlSerializer can read and write. The destination classes derive from an abstract base whose
 * Clone returns null, and each overrides it with its own copy constructor. The folder destination
 * keeps its password only as an encrypted byte sequence widened to an int array, converting on
 * every read and write of the text property. TableLogOnInfo pairs a table and report name with a
 * ConnectionInfo. TableLogOnInfos is an ArrayList whose Add accepts only those objects; it finds
 * entries by table and report name or by server and database, and its merges update matching
 * entries in place or append new ones.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;


namespace AlraLios.Shared
{
    /// <summary>
    /// Serves as the base class for all export destination options
    /// </summary>
    [System.CLSCompliant(true)]
    public abstract class ExportDestinationOptions : ICloneable
    {
        /// <summary>
        /// The base Clone returns null, so a subclass that does not override it yields null; each
        /// destination class below overrides it.
        /// </summary>
        public virtual object Clone() { return null; }
    }

    [System.CLSCompliant(true)]
    [XmlRoot]
	public class MicrosoftMailDestinationOptions:ExportDestinationOptions
	{
		/// <summary>
		/// All six fields start as empty strings rather than null; the copy constructor shares the
		/// string references, which is harmless because strings are immutable.
		/// </summary>
		private string m_MailToList	= string.Empty;
		private string m_MailCCList	= string.Empty;
		private string m_MailSubject	= string.Empty;
		private string m_MailMessage	= string.Empty;
		private string m_UserName	= string.Empty;
		private string m_Password	= string.Empty;
		

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.MicrosoftMailDestinationOptions.#ctor"]/*' />
		public MicrosoftMailDestinationOptions ()
			: base ()
		{

		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.MicrosoftMailDestinationOptions.#ctor(AlraLios.Shared.MicrosoftMailDestinationOptions)"]/*' />
		public MicrosoftMailDestinationOptions (MicrosoftMailDestinationOptions destOption)
			: base ()
		{
			// Reads the source's private fields directly, so a null source throws
			// NullReferenceException.
			m_MailToList		= destOption.m_MailToList;
			m_MailCCList		= destOption.m_MailCCList;
			m_MailSubject		= destOption.m_MailSubject;
			m_MailMessage		= destOption.m_MailMessage;
			m_UserName 		= destOption.m_UserName;
			m_Password 		= destOption.m_Password;
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.MicrosoftMailDestinationOptions.MailToList"]/*' />
		[XmlAttribute]
		public string MailToList
		{
			// DebuggerStepThrough on each accessor keeps the debugger from stepping into these
			// plain field reads and writes.
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_MailToList; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_MailToList = value; }
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.MicrosoftMailDestinationOptions.MailCCList"]/*' />
		[XmlAttribute]
		public string MailCCList
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_MailCCList; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_MailCCList = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.MicrosoftMailDestinationOptions.MailSubject"]/*' />
		[XmlAttribute]
		public string MailSubject
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_MailSubject; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_MailSubject = value; }
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.MicrosoftMailDestinationOptions.MailMessage"]/*' />
		[XmlAttribute]
		public string MailMessage
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_MailMessage; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_MailMessage = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.MicrosoftMailDestinationOptions.UserName"]/*' />
		[XmlAttribute]
		public string UserName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_UserName; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_UserName = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.MicrosoftMailDestinationOptions.Password"]/*' />
		[XmlAttribute]
		public string Password
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_Password; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_Password = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.MicrosoftMailDestinationOptions.Clone"]/*' />
		public override object Clone () 
		{
			// The new instance carries all six string fields of this one.
			return new MicrosoftMailDestinationOptions (this);
		}
	}

	[System.CLSCompliant(true)]
	[XmlRoot]
	public class DiskFileDestinationOptions:ExportDestinationOptions
	{
		/// <summary>
		/// The file name starts empty, and nothing here checks that it names a valid path.
		/// </summary>
		private string m_DiskFileName = string.Empty;

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.DiskFileDestinationOptions.#ctor"]/*' />
		public DiskFileDestinationOptions ()
			: base ()
		{

		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.DiskFileDestinationOptions.#ctor(AlraLios.Shared.DiskFileDestinationOptions)"]/*' />
		public DiskFileDestinationOptions (DiskFileDestinationOptions destOption)
			: base ()
		{
			// Copies through the property; a null source throws NullReferenceException.
			DiskFileName = destOption.DiskFileName;
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.DiskFileDestinationOptions.DiskFileName"]/*' />
		[XmlAttribute]
		public string DiskFileName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_DiskFileName; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_DiskFileName = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.DiskFileDestinationOptions.Clone"]/*' />
		public override object Clone () 
		{
			return new DiskFileDestinationOptions (this);
		}
	}


    [System.CLSCompliant(true)]
    [XmlRoot]
	public class ExchangeFolderDestinationOptions:ExportDestinationOptions
	{
		/// <summary>
		/// The password array starts empty, so Password reads back as an empty string until it is
		/// set; the destination type starts as ExchangePostDocMessage.
		/// </summary>
		private string m_Profile		= string.Empty;
		private string m_FolderPath		= string.Empty;
        private ExchangeDestinationType m_DestinationType = ExchangeDestinationType.ExchangePostDocMessage;
		private int[] m_Password		= new int[0];



		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.ExchangeFolderDestinationOptions.#ctor"]/*' />
		public ExchangeFolderDestinationOptions ()
			: base ()
		{

		}


		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.ExchangeFolderDestinationOptions.#ctor(AlraLios.Shared.ExchangeFolderDestinationOptions)"]/*' />
		public ExchangeFolderDestinationOptions (ExchangeFolderDestinationOptions destOption)
			: base ()
		{
    		// The password is copied through the text property, so the source's bytes are
    		// decrypted and then encrypted again into a new array rather than shared. When the
    		// source array is empty, the copy receives whatever EncryptData returns for an empty
    		// string.
    		Profile			= destOption.Profile;
    		FolderPath		= destOption.FolderPath;
    		Password		= destOption.Password;
			// The destination type is copied through its int form, which gives the same result as
			// copying the enum.
			UDestinationType = destOption.UDestinationType;
		}


		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.ExchangeFolderDestinationOptions.Profile"]/*' />
		[XmlAttribute]
		public string Profile
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_Profile; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_Profile = value; }
		}
        

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.ExchangeFolderDestinationOptions.FolderPath"]/*' />
		[XmlAttribute]
		public string FolderPath
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_FolderPath; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_FolderPath = value; }
		}
        
        /// <summary>
        /// This property is for internal use only and is not intended for use
        /// in application code.
        /// </summary>
        [XmlAttribute]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public int UDestinationType
		{
			// This is the integer mirror of DestinationType that goes into the XML, because
			// DestinationType itself is ignored by the serializer. The setter casts any int to the
			// enum without a range check, so values with no named member are stored as they are.
			[System.Diagnostics.DebuggerStepThrough]
			get{ return (int)m_DestinationType; }
			[System.Diagnostics.DebuggerStepThrough]
			set{ m_DestinationType = (ExchangeDestinationType) value;}
		}

        /// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.ExchangeFolderDestinationOptions.DestinationType"]/*' />
        [XmlIgnore]
        public ExchangeDestinationType DestinationType
        {
            // This typed view shares the same field, and XmlIgnore ensures the value is serialized
            // only once, through UDestinationType.
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_DestinationType; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_DestinationType = value; }
        }

        /// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.ExchangeFolderDestinationOptions.EncodedPassword"]/*' />
        /// <summary>
        /// <para>
		/// This property is for internal use only and is not intended for use
		/// in application code.
		/// </para>
        /// </summary>
        [XmlArray]
		[XmlArrayItemAttribute(typeof(int))]
		public int[] EncodedPassword
		{
			// Returns and replaces the internal array itself, so a caller that changes the
			// returned array changes the stored password bytes; the serializer writes each element
			// as an int item.
			[System.Diagnostics.DebuggerStepThrough]
			get{ return m_Password;}
			[System.Diagnostics.DebuggerStepThrough]
			set{m_Password = value;}
		}



		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.ExchangeFolderDestinationOptions.Password"]/*' />
		[XmlIgnore()]
		public string Password
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
                // An empty array means no password was set, and it reads as empty text without
                // calling the decryptor.
                if (this.EncodedPassword.Length == 0)
                    return string.Empty;
                else
                {
                    EncryptionManager2 decrypt = new EncryptionManager2();

                    // Each stored int is narrowed back to a byte, and unchecked keeps only the low
                    // eight bits, so 256 becomes 0 and 300 becomes 44 instead of throwing.
                    byte[] byteData = new byte[m_Password.Length];

                    for (int i = 0; i < m_Password.Length; i++)
                    {
                        byteData[i] = unchecked((byte)m_Password[i]);
                    }

                    // The text is decrypted afresh on every read, and nothing is cached.
                    return decrypt.DecryptData(byteData);
                }
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Every assignment encrypts the new text and replaces the whole array; each int
				// then holds one byte, in the range 0 to 255.
				EncryptionManager2 encrypt = new EncryptionManager2();

				byte[] byteData		= encrypt.EncryptData(value);

				m_Password	= new int[byteData.Length];

				for(int i = 0; i < byteData.Length; i++)
				{
					m_Password[i]	= System.Convert.ToInt32(byteData[i]);
				}
			}
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.ExchangeFolderDestinationOptions.Clone"]/*' />
		public override object Clone () 
		{
			// The copy constructor re-encrypts the password, so the clone's array is a separate
			// object from this one's.
			return new ExchangeFolderDestinationOptions (this);
		}
	}

    /// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="T:AlraLios.Shared.TableLogOnInfo"]/*' />
    [System.CLSCompliant(true)]
    [XmlRoot]
	public class TableLogOnInfo:ICloneable
	{
		/// <summary>
		/// Both names start empty and ConnectionInfo starts as a new default instance, so a fresh
		/// object has a non-null connection until a caller or the serializer assigns null.
		/// </summary>
		private string m_TableName			= string.Empty;
		private string m_ReportName		= string.Empty;
		private ConnectionInfo m_ConnectionInfo	= new ConnectionInfo();

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.TableLogOnInfo.#ctor"]/*' />
		public TableLogOnInfo ()
		{

		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.TableLogOnInfo.#ctor(AlraLios.Shared.TableLogOnInfo)"]/*' />
		public TableLogOnInfo (TableLogOnInfo logOnInfo)
		{
			// A null source leaves the defaults in place instead of throwing.
			if (logOnInfo == null) return;
			TableName	= logOnInfo.TableName;
			ReportName	= logOnInfo.ReportName;

			// A new ConnectionInfo is built from the source's, so the copy does not share that
			// object. When the source's connection is null, the copy keeps the default instance
			// from the field initializer rather than null.
			if (logOnInfo.ConnectionInfo!=null)
				m_ConnectionInfo		= new ConnectionInfo (logOnInfo.ConnectionInfo);
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.TableLogOnInfo.TableName"]/*' />
		[XmlAttribute]
		public string TableName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{	return m_TableName;	}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				// Assigning only on change has the same effect as a plain assignment.
				if (m_TableName != value)
				{
					m_TableName = value;
				}
			}
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.TableLogOnInfo.ReportName"]/*' />
		[XmlAttribute]
		public string ReportName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{	return m_ReportName;	}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				if (m_ReportName != value)
				{
					m_ReportName = value;
				}
			}
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.TableLogOnInfo.ConnectionInfo"]/*' />
		[XmlElement("ConnectionInfoItem", typeof (ConnectionInfo), IsNullable = true)]
		public ConnectionInfo ConnectionInfo
		{
			// Serialized as a ConnectionInfoItem element and written as nil when null because
			// IsNullable is set. The setter accepts null, but GetUniqueID and FindByConnection
			// read members of this object without a check, so both require it to be non-null.
			[System.Diagnostics.DebuggerStepThrough]
			get {return m_ConnectionInfo;}
			[System.Diagnostics.DebuggerStepThrough]
			set {m_ConnectionInfo = value;}
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.TableLogOnInfo.Clone"]/*' />
		public virtual object Clone() 
		{
			// The copy gets its own ConnectionInfo built by the copy constructor.
			return new TableLogOnInfo(this);
		}

        /// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.TableLogOnInfo.GetUniqueID"]/*' />
        public string GetUniqueID()
        {
            // Joins the server, database and report names after special characters are removed,
            // with no separator and without the table name. For server srv, database db1 and
            // report r, if RemoveSpecialCharacters leaves them as they are, the result is srvdb1r;
            // server ab with database c gives the same text as server a with database bc.
            System.Text.StringBuilder uniqueCN = new System.Text.StringBuilder();
            uniqueCN.Append(SharedUtils.RemoveSpecialCharacters(this.ConnectionInfo.ServerName));
            uniqueCN.Append(SharedUtils.RemoveSpecialCharacters(this.ConnectionInfo.DatabaseName));
            uniqueCN.Append(SharedUtils.RemoveSpecialCharacters(this.ReportName));

            return uniqueCN.ToString();
        }
    }

    /// <summary>
    /// XmlInclude tells the serializer about the TableLogOnInfo element type stored in this
    /// ArrayList.
    /// </summary>
    [System.CLSCompliant(true)]
    [XmlInclude(typeof(TableLogOnInfo))]
    public class TableLogOnInfos : System.Collections.ArrayList
    {
        public TableLogOnInfos() : base() { }
 
        /// <summary>
        /// Copies the given collection's element references through the ArrayList constructor,
        /// which does not pass through the Add override below.
        /// </summary>
        public TableLogOnInfos(System.Collections.ICollection logOnInfos) : base(logOnInfos) { }

        /// <summary>
        /// This typed read-only indexer hides ArrayList's own. A bad index throws
        /// ArgumentOutOfRangeException from the base, and the cast throws InvalidCastException for
        /// an element of another type.
        /// </summary>
        public new TableLogOnInfo this[int index]
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                object value = base[index];
                return (TableLogOnInfo)value;
            }
        }
    
        public override int Add(object logOnInfo)
        {
            // Accepts TableLogOnInfo instances and subclasses; anything else, null included,
            // throws ArgumentException with a message looked up by resource key.
            if (logOnInfo is TableLogOnInfo)
                return base.Add(logOnInfo);
            else
                throw new System.ArgumentException(AlraLios.Shared.SharedSys.GetString("IDS_INVALID_OBJECT_TYPE"));
        }

		/// <summary>
		/// Looks up by table name alone with report name null, which Find treats as empty, so only
		/// entries whose report name is empty or null match.
		/// </summary>
		public TableLogOnInfo this[string name]
		{
			[System.Diagnostics.DebuggerStepThrough]
			get{ return this[name, null];}
		}
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.TableLogOnInfos.Item(System.String,System.String)"]/*' />
		public TableLogOnInfo this[string tableName, string reportName]
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// A missing pair throws ArgumentOutOfRangeException here, whereas Find returns
				// null.
				TableLogOnInfo info = Find (tableName, reportName);

				if (info == null)
				{
					throw new ArgumentOutOfRangeException ();
				}
				
				return info;
			}
		}
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.TableLogOnInfos.Find(System.String,System.String)"]/*' />
		public TableLogOnInfo Find (string tableName, string reportName)
		{
			// Null search names are treated as empty so they match entries stored with empty
			// names.
			if (tableName == null	) tableName = string.Empty;
			if (reportName == null	) reportName = string.Empty;
			
			// The linear scan returns the first match in list order, so a duplicate later in the
			// list is never returned.
			for (int i=0; i < Count; ++i)
			{
				TableLogOnInfo logOnInfo = (TableLogOnInfo)base[i];

				// A null report name is normalized on the stored entry itself, so this lookup
				// changes items in the list.
				if (logOnInfo.ReportName == null) logOnInfo.ReportName = string.Empty;

				// Both comparisons are case-sensitive; an entry whose table name is null never
				// matches, because the search name is at least empty and Compare does not rate
				// empty equal to null.
				if ((string.Compare (tableName, logOnInfo.TableName, false) == 0)) 
				{
					if (string.Compare (reportName, logOnInfo.ReportName, false) == 0)
						return logOnInfo;
				}
			}
			return null;
		}

        /// <summary>
        /// Returns the first entry whose server matches ignoring case and whose database matches
        /// with case, and a null database argument is treated as empty.
        /// </summary>
        public TableLogOnInfo FindByConnection(string server, string database)
        {
            if (database == null) database = string.Empty;

            for (int i=0; i < Count; ++i)
            {                
                // Every entry's ConnectionInfo must be non-null, because its ServerName is read
                // without a check.
                TableLogOnInfo logOnInfo = this[i] as TableLogOnInfo;
                
                if (string.Compare(server, logOnInfo.ConnectionInfo.ServerName, true) == 0)
                {
                    // The first clause lets an empty database argument match an entry whose
                    // database is null, which the plain comparison rejects. For example, argument
                    // null becomes empty, and an entry with DatabaseName null then matches through
                    // the first clause.
                    if ((logOnInfo.ConnectionInfo.DatabaseName == null && database == string.Empty) || string.Compare(database, logOnInfo.ConnectionInfo.DatabaseName, false) == 0)
                    {
                        return logOnInfo;
                    }
                }
            }
            
            return null;
        }
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.TableLogOnInfos.Merge(AlraLios.Shared.TableLogOnInfos)"]/*' />
		public void Merge(TableLogOnInfos sourceTables)
		{
			// For each source entry, a list entry with the same table and report name has its
			// ConnectionInfo replaced by the source's object, which is shared rather than copied;
			// otherwise the source entry itself is appended.
			TableLogOnInfo sourceTable = null;
			TableLogOnInfo newestTable = null;

			for (int i=0; i < sourceTables.Count; ++i)
			{
				sourceTable = sourceTables[i];

				// Entries appended earlier in this loop are visible to Find, so a later source
				// entry with the same names updates the one just appended, which is the earlier
				// source object.
				newestTable = Find(sourceTable.TableName, sourceTable.ReportName) as TableLogOnInfo;
                
				if (newestTable != null)
				{
					// update
					newestTable.ConnectionInfo = sourceTable.ConnectionInfo;
				}
				else
				{
					// add
					Add (sourceTable);
				}
			}
		}

        /// <summary>
        /// Applies the same update-or-append rule, matched on server and database through
        /// FindByConnection; a matched entry keeps its own table and report names and takes the
        /// source's ConnectionInfo object.
        /// </summary>
        public void MergeByConnection(TableLogOnInfos sourceTables)
        {
            TableLogOnInfo sourceTable = null;
            TableLogOnInfo newestTable = null;

            for (int i = 0; i < sourceTables.Count; ++i)
            {
                sourceTable = sourceTables[i] as TableLogOnInfo;

                // The source entry and its ConnectionInfo must both be non-null, because their
                // members are read without a check.
                newestTable = FindByConnection(sourceTable.ConnectionInfo.ServerName, sourceTable.ConnectionInfo.DatabaseName);

                if (newestTable != null)
                {
                    // update
                    newestTable.ConnectionInfo = sourceTable.ConnectionInfo;
                }
                else
                {
                    // add
                    Add (sourceTable);
                }
            }
        }

        /// <summary>
        /// The new list holds the same TableLogOnInfo references, so a change to an item shows in
        /// both lists.
        /// </summary>
        public override object Clone() { return new TableLogOnInfos(this); }
    }
}
