/*
 * Wraps a COM-backed attachment collection in a managed class that returns each item as an
 * Attachment and drops its COM reference on Dispose or finalization. The indexer, Add, Delete,
 * Count and enumeration all forward to the inner object held in m_Impl and then keep it alive
 * until the inner call has returned. The indexer, Add, Delete and Count throw
 * ObjectDisposedException once Dispose has cleared m_Impl. The enum and interfaces after the class
 * describe the public shapes of attachments, SMTP addresses and SMTP options.
 */
namespace AlraLios.Enterprise.Dest
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
    using AlraLios.Enterprise;
    using AlraLios.Enterprise.Desktop;
    using AlraLios.Enterprise.Dest.Internal;
    public partial class Attachments : MarshalByRefObject, IDisposable, IEnumerable, ISAttachments  
    {
		private AlraLios.Enterprise.Dest.Internal.ISAttachments m_Impl;

		internal ISAttachments Interface
        {
			get
            {
				// GetIUnknownForObject adds a reference, and the Release below balances it once
				// the typed object has been obtained. The result is wrapped through the internal
				// constructor, which takes no reference of its own.
				IntPtr p = Marshal.GetIUnknownForObject(m_Impl);
				Object castCOMobject = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(p , (Type) m_Impl.GetType()) : m_Impl);
				Marshal.Release(p); 
				Object protClsObj = new Attachments((AlraLios.Enterprise.Dest.Internal.ISAttachments) castCOMobject);
				return (ISAttachments) (protClsObj);
			}
		}

		public AlraLios.Enterprise.Dest.Internal.Attachments COM_CLASS
		{
            get { return((AlraLios.Enterprise.Dest.Internal.Attachments) m_Impl);}
		}
		
		public AlraLios.Enterprise.Dest.Internal.ISAttachments COM_INTERFACE
		{
			get { return m_Impl;}
		}
		
		internal Attachments( AlraLios.Enterprise.Dest.Internal.ISAttachments impl)
		{
			m_Impl = impl;
		}
			
		public Attachments( AlraLios.Enterprise.Dest.ISAttachments impl)
		{
			// Only an Attachments instance is accepted here, so any other ISAttachments
			// implementation throws InvalidCastException, and a null argument fails when
			// COM_INTERFACE is read.
			AlraLios.Enterprise.Dest.Internal.ISAttachments src = ((Attachments)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Dest.Internal.ISAttachments) Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				// Balances the reference that GetIUnknownForObject added.
				Marshal.Release(unk);
			}
			m_Impl = src;
		}
				
		/// <summary>
		/// Dispose calls SuppressFinalize, so this finalizer only runs when no one disposed the
		/// wrapper.
		/// </summary>
		~Attachments()
		{
			Dispose();
		}
		#pragma warning disable
		public IEnumerator GetEnumerator()
        {
			IEnumerator rv = new AttachmentsEnum( m_Impl.GetEnumerator());
			// Keeps the inner object reachable until its GetEnumerator call has returned, so the
			// finalizer cannot release it mid-call. The later KeepAlive calls serve the same
			// purpose.
			System.GC.KeepAlive(m_Impl);
			return rv;
		}

		#pragma warning restore	

		#region IDisposable Members

        public virtual void Dispose()
        {
            // The null check makes a second Dispose call do nothing except suppress finalization
            // again.
            if (m_Impl != null)
            {
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        #endregion
	
		#pragma warning disable

		public Attachment this[ Object index] 
        {
			get 
            {
				if (m_Impl == null)
					throw (new System.ObjectDisposedException(this.GetType().ToString()));
				// The index is passed through untouched, so the inner collection decides which
				// index values are valid.
				AlraLios.Enterprise.Dest.Internal.ISAttachment rv = m_Impl[ index];
				System.GC.KeepAlive(m_Impl);
				// A null item from the inner collection comes back as null rather than as an empty
				// wrapper.
				if (rv == null) 
                    return null;
				return new Attachment(rv) ;
			}
		}

		public Attachment Add( string mimeType, string embedName)
        {
			if (m_Impl == null)
				throw (new System.ObjectDisposedException(this.GetType().ToString()));
			AlraLios.Enterprise.Dest.Internal.ISAttachment rv = m_Impl.Add( mimeType, embedName);
			System.GC.KeepAlive(m_Impl);
			if (rv == null) 
                return null;
			return new Attachment(rv) ;
		}

		public void Delete( Object index)
        {
			if (m_Impl == null)
				throw (new System.ObjectDisposedException(this.GetType().ToString()));
			// An Attachment wrapper is unwrapped to its COM interface so the inner collection
			// receives its own object, while any other index value is passed through as given.
			if (index is Attachment)
            {
				m_Impl.Delete(((Attachment)index).COM_INTERFACE );
			}
            else 
            {
				m_Impl.Delete( index);
			}
			System.GC.KeepAlive(m_Impl);
		}

		public int Count
        {
			get 
            {
				if (m_Impl == null)
					throw (new System.ObjectDisposedException(this.GetType().ToString()));
				int rv = m_Impl.Count;
				System.GC.KeepAlive(m_Impl);
				return rv;
			}
		}

		#pragma warning restore

		#region class AttachmentsEnum
		private class AttachmentsEnum : IEnumerator
		{
			private IEnumerator m_Impl;
			#pragma warning disable

			internal AttachmentsEnum( IEnumerator e) 
			{
				m_Impl = e;
			}
		   
			public bool MoveNext()
            {
				bool rv = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);
				return rv;
			}
		   
			public void Reset()
            {
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);
			}
		   
			public object Current
            {
				get 
                {
					// Each read of Current builds a new wrapper, and an element that is not an
					// ISAttachment throws InvalidCastException.
					Object rv = new Attachment((AlraLios.Enterprise.Dest.Internal.ISAttachment) m_Impl.Current );
					System.GC.KeepAlive(m_Impl);
					return rv;
				}
			}

		
			#pragma warning restore
		}
		#endregion
	}
	
	/// <summary>
	/// The chained initializers give ceAuthNone 0, ceAuthPlain 1 and ceAuthLogin 2.
	/// </summary>
	public enum CeAuthentication 
    {
	    ceAuthNone = 0,
	    ceAuthPlain = ceAuthNone + 1,
	    ceAuthLogin = ceAuthPlain + 1
	}

	public interface ISAttachment 
    {
		string MimeType { get; set; }
		string EmbedName { get; set; }
	}

	public interface ISAttachments
    {
		Attachment this[ object index] { get; }
		Attachment Add( string mimeType, string embedName);
		void Delete( object index);
		int Count { get;}

	}

	public interface ISSMTPAddresses 
    {
		string this[ Object index] { get; } 
		void Add( string address); 
		void Delete( Object index); 
		int Count { get; }

	}

	public interface ISSmtp
    {
		string GetDeltaEx( int nDeltaFlags);
		string GetMLTitle( int lLocaleVal);
		string GetMLTitleEx( int lLocaleVal,  bool bFallBack);
		string GetMLDescription( int lLocaleVal);
		string GetMLDescriptionEx( int lLocaleVal, bool bFallBack);
        Files GetFilesEx( string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions);
        Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions);	
	}

	public interface ISSmtpOptions 
    {
		string DomainName { get; set;} 
		string ServerName { get; set;} 
		int Port { get; set;} 
		/// <summary>
		/// This property uses the CeAuthentication type from the Internal namespace, not the enum
		/// declared above.
		/// </summary>
		AlraLios.Enterprise.Dest.Internal.CeAuthentication SMTPAuthentication { get; set;} 
		string SMTPUserName { get; set;} 
		string SMTPPassword { get; set;} 
		string SenderAddress { get; set;} 
		string Subject { get; set;} 
		string Message { get; set;} 
		bool EnableAttachments { get; set;} 
		string Delimiter { get; set;} 
		bool EnableSSL { get; set;} 
		SMTPAddresses ToAddresses { get;} 
		SMTPAddresses CCAddresses { get;} 
		Attachments Attachments { get;} 

	}
}
