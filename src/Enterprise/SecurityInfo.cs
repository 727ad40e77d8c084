namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Contains information such as access levels and security settings that specify who can view, modify, and delete an object
	/// </summary>
	/// <remarks>
	/// coclass has additional members
	/// </remarks>
	public partial class SecurityInfo : MarshalByRefObject, IDisposable, ISSecurityInfo
	{
		private AlraLios.Enterprise.Internal.ISSecurityInfo m_Impl;
		internal ISSecurityInfo Interface
		{
			get 
			{
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object oCLR = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr, m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);

				object o = new SecurityInfo((AlraLios.Enterprise.Internal.ISSecurityInfo)oCLR);

				return (ISSecurityInfo)o;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.SecurityInfo COM_CLASS
		{
			get
			{ 
				return (AlraLios.Enterprise.Internal.SecurityInfo)m_Impl;
			}
		}

		/// <summary>
		/// returns an internal COM object
		/// </summary>
		public AlraLios.Enterprise.Internal.ISSecurityInfo COM_INTERFACE
		{
			get
			{ 
				return m_Impl;
			}
		}

		internal SecurityInfo(AlraLios.Enterprise.Internal.ISSecurityInfo impl)
		{
			this.m_Impl = impl; 
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref=" SecurityInfo"/> class
		/// </summary>
		/// <param name="impl"><see cref="AlraLios.Enterprise.ISSecurityInfo"/> to use for implementation</param>
		public SecurityInfo(ISSecurityInfo impl)
		{ 
			AlraLios.Enterprise.Internal.ISSecurityInfo src = ((SecurityInfo)impl).COM_INTERFACE;
			if (src != null)
			{
				IntPtr ptr = Marshal.GetIUnknownForObject(src);
				this.m_Impl = (AlraLios.Enterprise.Internal.ISSecurityInfo)(Marshal.IsComObject(src) ? Marshal.GetTypedObjectForIUnknown(ptr, src.GetType()) : src);
				Marshal.Release(ptr);
			}
		}
		
		~SecurityInfo(){ 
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
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
		
		/// <summary>
		/// Checks to see if the current user has the specified action capability
		/// </summary>
		/// <param name="actionID">The ID of the action</param>
		/// <returns>True if the current user has the specified action capability</returns>
		public bool CheckAction(int actionID)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			bool _retVal = m_Impl.CheckAction(actionID);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the current user has the specified right
		/// </summary>
		/// <param name="rightID">The ID of the right</param>
		/// <returns>True if the current user has the specified right</returns>
		public bool CheckRight(int rightID)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			bool _retVal = m_Impl.CheckRight(rightID);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the user has the specified rights
		/// </summary>
		/// <param name="rightIds">Collection of IDs of rights</param>
		/// <param name="useCache">Determine if caching should be used</param>
		/// <returns>A boolean array indicating whether specified rights are held by the user</returns>
		public object CheckRights(object rightIds, bool useCache)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// rightIds goes to COM unconverted as an untyped object, and the result comes back as
			// an untyped object that the caller must cast.
			object _retVal = m_Impl.CheckRights(rightIds, useCache);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the user has the specified rights
		/// </summary>
		/// <param name="rightIds">Collection of IDs of rights</param>
		/// <returns>A boolean array indicating whether specified rights are held by the user</returns>
		public object CheckRights(object rightIds)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// The single-argument overload always passes useCache as false.
			object _retVal = m_Impl.CheckRights(rightIds, false);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the current user has the specified system right
		/// </summary>
		/// <param name="rightID">The ID of the system right</param>
		/// <returns>True if the current user has the specified system right</returns>
		public bool CheckSystemRight(int rightID)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			bool _retVal = m_Impl.CheckSystemRight(rightID);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the current user has the specified custom right of the specified object kind
		/// </summary>
		/// <param name="rightID">The ID of the right</param>
		/// <param name="kind">Object kind</param>
		/// <returns>True if the current user has the specified custom right</returns>
		public bool CheckCustomRight(int rightID, string kind)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			bool _retVal = m_Impl.CheckCustomRight(rightID, kind);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the user has the specified system rights
		/// </summary>
		/// <param name="rightIds">Collection of IDs of system rights</param>
		/// <param name="useCache">Determine if caching should be used</param>
		/// <returns>A boolean array indicating whether specified system rights are held by the user</returns>
		public object CheckSystemRights(object rightIds, bool useCache)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			object _retVal = m_Impl.CheckSystemRights(rightIds, useCache);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the user has the specified system rights
		/// </summary>
		/// <param name="rightIds">Collection of IDs of system rights</param>
		/// <returns>A boolean array indicating whether specified system rights are held by the user</returns>
		public object CheckSystemRights(object rightIds)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// As with CheckRights, the overload without useCache always passes false.
			object _retVal = m_Impl.CheckSystemRights(rightIds, false);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the user has the specified custom rights of the specified object kinds
		/// </summary>
		/// <param name="rightIds">Collection of IDs of rights</param>
		/// <param name="kinds">Collection of object kind</param>
		/// <param name="useCache">Determine if caching should be used</param>
		/// <returns>A boolean array indicating whether specified rights are held by the user
		/// for the specified object kind</returns>
		public object CheckCustomRights(object rightIds, object kinds, bool useCache)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			object _retVal = m_Impl.CheckCustomRights(rightIds, kinds, useCache);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Checks to see if the user has the specified custom rights of the specified object kinds
		/// </summary>
		/// <param name="rightIds">Collection of IDs of rights</param>
		/// <param name="kinds">Collection of object kind</param>
		/// <returns>A boolean array indicating whether specified rights are held by the user
		/// for the specified object kind</returns>
		public object CheckCustomRights(object rightIds, object kinds)
		{
			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// As with CheckRights, the overload without useCache always passes false.
			object _retVal = m_Impl.CheckCustomRights(rightIds, kinds, false);
			GC.KeepAlive(m_Impl);
			return _retVal;
		}

		/// <summary>
		/// Gets the current set of explicit object principals where the implicit principals of the current user are overridden
		/// </summary>
		public AlraLios.Enterprise.ObjectPrincipals ObjectPrincipals
		{
			get
			{
				AlraLios.Enterprise.Internal.ISObjectPrincipals _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.ObjectPrincipals;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.ObjectPrincipals(_impl);
			}
		}

		/// <summary>
		/// Gets a specified object principal
		/// </summary>
		/// <param name="principalID">The ID of the principal</param>
		public ObjectPrincipal GetAnyPrincipal(int principalID)
		{
			AlraLios.Enterprise.Internal.ISObjectPrincipal _impl;

			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// Uses the COM default indexer; a null result comes back as null rather than an
			// exception.
			_impl = m_Impl[principalID];
			GC.KeepAlive(m_Impl);
			if (_impl == null)
				return null;
			else
				return new AlraLios.Enterprise.ObjectPrincipal(_impl);
		}

		/// <summary>
		/// Gets known limits
		/// </summary>
		public SecurityLimits KnownLimits
		{
			get
			{
				AlraLios.Enterprise.Internal.ISSecurityLimits _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.KnownLimits;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.SecurityLimits(_impl);
			}
		}

		/// <summary>
		/// Gets known rights
		/// </summary>
		public AlraLios.Enterprise.SecurityRights KnownRights
		{
			get
			{
				AlraLios.Enterprise.Internal.ISSecurityRights _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				_impl = m_Impl.KnownRights;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.SecurityRights(_impl);
			}
		}

		/// <summary>
		/// Gets the current set of object principals using specified rights mode
		/// </summary>
		/// <param name="mode">Rights mode</param>
		public AlraLios.Enterprise.ObjectPrincipals GetObjectPrincipalsEx(CeRightsMode mode)
		{
			AlraLios.Enterprise.Internal.ISObjectPrincipals _impl;

			if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
			// The Ex accessor is called as a get_ method because the interop property takes a mode
			// argument.
			_impl = m_Impl.get_ObjectPrincipalsEx((AlraLios.Enterprise.Internal.CeRightsMode)mode);
			GC.KeepAlive(m_Impl);
			if (_impl == null)
				return null;
			else
				return new AlraLios.Enterprise.ObjectPrincipals(_impl);
		}

		/// <summary>
		/// Creates a new set of object principals
		/// </summary>
		public AlraLios.Enterprise.ObjectPrincipals NewObjectPrincipals
		{
			get
			{
				AlraLios.Enterprise.Internal.ISObjectPrincipals _impl;

				if (m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString()); 
				// A new wrapper is created on each read, so two reads give two wrappers that each
				// own a reference.
				_impl = m_Impl.NewObjectPrincipals;
				GC.KeepAlive(m_Impl);
				if (_impl == null)
					return null;
				else
					return new AlraLios.Enterprise.ObjectPrincipals(_impl);
			}
		}

	}
}
