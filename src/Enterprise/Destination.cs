namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Provides the destination settings used for printing and viewing operations
	/// </summary>
	/// <remarks>
	/// coclass has additional members
	/// </remarks>
	public partial class Destination : MarshalByRefObject, IDisposable, ISDestination
	{
		private AlraLios.Enterprise.Internal.ISDestination m_Impl;
		internal ISDestination Interface
		{
			get 
			{
				// GetIUnknownForObject adds a reference; the Release call below balances it after
				// the typed object has been obtained.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object oCLR = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr, m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);

				// The returned wrapper owns its own runtime callable wrapper and must be disposed
				// by its caller.
				object o = new Destination((AlraLios.Enterprise.Internal.ISDestination)oCLR);

				return (ISDestination)o;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.Destination COM_CLASS
		{
			get
			{ 
				return (AlraLios.Enterprise.Internal.Destination)m_Impl;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.ISDestination COM_INTERFACE
		{
			get
			{ 
				return m_Impl;
			}
		}

		internal Destination(AlraLios.Enterprise.Internal.ISDestination impl)
		{
			this.m_Impl = impl; 
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref=" Destination"/> class
		/// </summary>
		/// <param name="impl"><see cref="AlraLios.Enterprise.ISDestination"/> to use for implementation</param>
		public Destination(ISDestination impl)
		{ 
			// Throws InvalidCastException unless impl is this wrapper class; the new wrapper
			// takes its own reference, so disposing either one leaves the other usable.
			AlraLios.Enterprise.Internal.ISDestination source = ((Destination)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISDestination)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}
		
		~Destination(){ 
			Dispose();
		}
		
		/// <summary>
		/// Release a COM object
		/// </summary>
		/// <remarks>
		/// called automatically by a destructor
		/// </remarks>
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Releasing here invalidates any Destination obtained earlier through
                // COM_INTERFACE or the public constructor.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
		
		/// <summary>
		/// Gets or sets the name of the destination
		/// </summary>
		public string Name
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				string _retVal = m_Impl.Name;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.Name = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets the destination settings defined in a plugin
		/// </summary>
		/// <param name="plugin">A plugin loaded through an DestinationPlugins collection</param>
		/// <remarks>
		/// Copies all destination settings defined for a specified destination plugin
		/// </remarks>
		public void SetFromPlugin(DestinationPlugin plugin)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// plugin must not be null and must wrap a coclass; plugin.COM_CLASS performs the cast
			// and throws if either condition fails. The plugin wrapper itself is not checked for
			// disposal here.
			m_Impl.SetFromPlugin(plugin.COM_CLASS);
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Saves the destination settings to a plugin
		/// </summary>
		/// <param name="plugin">A plugin loaded through an DestinationPlugins collection</param>
		/// <remarks>
		/// Copies all modified destination settings to a specified plugin
		/// </remarks>
		public void CopyToPlugin(DestinationPlugin plugin)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// Has the same preconditions on plugin as SetFromPlugin.
			m_Impl.CopyToPlugin(plugin.COM_CLASS);
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Removes all the destination settings saved in the class
		/// </summary>
		public void Clear()
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// Clear acts on the COM object, so every wrapper sharing it sees the cleared settings.
			m_Impl.Clear();
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// Gets or sets a flag that determines whether the remote file and its directories should be removed after a scheduling operation
		/// </summary>
		/// <remarks>
		/// This option is ignored for viewing and printing
		/// </remarks>
		public bool Cleanup
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				bool _retVal = m_Impl.Cleanup;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.Cleanup = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Gets or sets a flag that determines whether delivery is made per user
		/// </summary>
		/// <remarks>
		/// This option is used when scheduling only, it is ignored for viewing and printing
		/// </remarks>
		public bool DeliverPerUser
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				bool _retVal = m_Impl.DeliverPerUser;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
			set
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				m_Impl.DeliverPerUser = value; 
				GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Indicates whether a destination and its settings are stored in a Destination object
		/// </summary>
		/// <remarks>
		/// This property allows retrieving destinations with no settings (e.g. Email or Printer) at the top level or in a collection
		/// </remarks>
		public bool Empty
		{ 
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				bool _retVal = m_Impl.Empty;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
		}

		/// <summary>
		/// Indicates whether the system defined options are used instead of the report's values
		/// </summary>
		public bool UseSystemDefaultOptions
		{
			get
			{
				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				bool _retVal = m_Impl.UseSystemDefaultOptions;
				GC.KeepAlive(m_Impl);
				return _retVal;
			}
		}

		/// <summary>
		/// Gets the list of output formats
		/// </summary>
		public AlraLios.Enterprise.DestinationFormats DestinationFormats
		{
			get
			{
				AlraLios.Enterprise.Internal.ISDestinationFormats _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				// Each read returns a new wrapper that the caller owns; a null from COM is
				// returned as null.
				_impl = m_Impl.DestinationFormats;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.DestinationFormats(_impl);
			}
		}

		/// <summary>
		/// Gets the list of plugin artifacts loaded through this class
		/// </summary>
		public AlraLios.Enterprise.DestinationPluginArtifacts DestinationPluginArtifacts
		{
			get
			{
				AlraLios.Enterprise.Internal.ISDestinationPluginArtifacts _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.DestinationPluginArtifacts;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.DestinationPluginArtifacts(_impl);
			}
		}

		/// <summary>
		/// Gets the destination static documents
		/// </summary>
		public AlraLios.Enterprise.DestinationStaticDocuments DestinationStaticDocuments
		{
			get
			{
				AlraLios.Enterprise.Internal.ISDestinationStaticDocuments _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.DestinationStaticDocuments;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.DestinationStaticDocuments(_impl);
			}
		}

	}
}
