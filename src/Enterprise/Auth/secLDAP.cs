/*
 * Wraps a directory-authentication plugin component behind a public class whose properties read
 * and write its settings: host and port, DNs, object classes, attribute names, SSL key database
 * and SSO options. Each property forwards to the matching member of the component held in m_Impl.
 * Enum values are converted by integer value, and every other value passes through unchanged. A
 * wrapper is built from a PluginInterface, through the public constructor or the explicit cast, or
 * from an already typed component through the internal constructor, which the Interface property
 * uses to hand out a second wrapper. Each setting property and Get method checks m_Impl first, so
 * calls must come before Dispose or finalization and throw ObjectDisposedException afterwards.
 */
using AlraLios.Enterprise.Internal;
using System;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Auth
{
	/// <summary>
	/// SDK Wrapper class for secLDAP.
	/// </summary>
	[ComVisible(false)]
	public class secLDAP : InfoObject, System.IDisposable, ISsecLDAP
	{
		#region Members
        /// <summary>
        /// The underlying component; set to null by Dispose, and every member checks it and throws
        /// ObjectDisposedException once it is null.
        /// </summary>
        private AlraLios.Enterprise.Auth.Internal.ISsecLDAP m_Impl;
		#endregion

		#region Constructors
		/// <summary>
		/// Wraps an existing plugin and keeps a typed reference to its COM interface as m_Impl.
		/// </summary>
		public secLDAP(PluginInterface existingObject) : base (existingObject)
		{
			// Going through IUnknown gives a reference typed as the runtime type of COM_INTERFACE,
			// which is then cast to Internal.ISsecLDAP.
			IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject ((object)existingObject.COM_INTERFACE);
			// When COM_INTERFACE is not a COM object, for example a managed implementation of the
			// interface, no IUnknown lookup is needed and the object itself is used as the
			// component.
			System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			// GetIUnknownForObject adds a reference; this Release balances it so the pointer
			// itself does not keep the object alive.
			System.Runtime.InteropServices.Marshal.Release(pUnk);
			// The object must implement Internal.ISsecLDAP; if it does not, the cast throws
			// InvalidCastException and the wrapper is never usable.
			m_Impl = (AlraLios.Enterprise.Auth.Internal.ISsecLDAP) obj;
		}
		/// <summary>
		/// Explicit cast that builds a new wrapper; each cast gives a separate instance with its
		/// own reference to the component.
		/// </summary>
		public static explicit operator AlraLios.Enterprise.Auth.secLDAP(PluginInterface existingObject)
		{
			// The constructor reads existingObject.COM_INTERFACE, so a null argument cannot
			// produce a wrapper; construction ends in an exception instead.
			return new AlraLios.Enterprise.Auth.secLDAP(existingObject);
		}
		#endregion

		#region Internals
		/// <summary>
		/// Returns a second wrapper over the same component rather than this instance, so disposing
		/// one does not set the other's m_Impl to null.
		/// </summary>
		internal AlraLios.Enterprise.Auth.ISsecLDAP Interface
		{
			// Unlike the setting properties, this getter has no ObjectDisposedException guard, so
			// after Dispose the null m_Impl is handed straight to the Marshal calls.
			get 
			{
				IntPtr pUnk = Marshal.GetIUnknownForObject(m_Impl);
				// A non-COM m_Impl is reused as is, so both wrappers then share one managed
				// object.
				Object obj = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk,m_Impl.GetType()) : m_Impl);
				// Balances the reference taken by GetIUnknownForObject above.
				Marshal.Release(pUnk);
				// This goes through the internal constructor, which for a COM object repeats the
				// IUnknown round trip; obj must also implement ISInfoObject, because that
				// constructor passes it to the base.
				Object ret = new AlraLios.Enterprise.Auth.secLDAP((AlraLios.Enterprise.Auth.Internal.ISsecLDAP)obj);
				// secLDAP implements the public ISsecLDAP, so this cast cannot fail; callers
				// receive the interface and not the concrete wrapper type.
				return ((AlraLios.Enterprise.Auth.ISsecLDAP)ret);
			}
		}
		#endregion

		#region Public Members
		/// <summary>
		/// Exposes the raw component; it becomes null after Dispose, because m_Impl is then null.
		/// </summary>
		public AlraLios.Enterprise.Auth.Internal.secLDAP COM_CLASS
		{
			// The cast needs the component's runtime type to be Internal.secLDAP; a component that
			// only implements the interface makes this getter throw InvalidCastException.
			get{return (AlraLios.Enterprise.Auth.Internal.secLDAP)m_Impl;}
		}

		/// <summary>
		/// Returns the same reference as m_Impl without the disposed check, so callers get null
		/// rather than an exception after Dispose.
		/// </summary>
		public AlraLios.Enterprise.Auth.Internal.ISsecLDAP COM_INTERFACE
		{
			get{return (AlraLios.Enterprise.Auth.Internal.ISsecLDAP)m_Impl;}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Used by Interface to wrap an already typed component directly, without the IUnknown
		/// round trip.
		/// </summary>
		internal secLDAP(AlraLios.Enterprise.Auth.Internal.ISsecLDAP impl) : base((ISInfoObject)impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				// Runs only for a COM object; the null check before it means a null impl never
				// reaches the Marshal calls.
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Auth.Internal.ISsecLDAP)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			// A null or non-COM impl skips the block and is stored as given; a null stored here
			// makes every guarded member treat the wrapper as already disposed.
			m_Impl = impl;
		}
		#endregion

		#region Destructor
		/// <summary>
		/// Runs only if Dispose was never called, since Dispose suppresses finalization.
		/// </summary>
		~secLDAP()
		{
			// Because Dispose is public and idempotent, calling it from here is harmless when an
			// earlier explicit call has already cleared m_Impl.
			Dispose();
		}
		#endregion

		#region Overriden methods
		/// <summary>
		/// Can be called more than once: the null check skips a second release, and base.Dispose
		/// still runs every time.
		/// </summary>
		public override void Dispose()
		{
			// On a second call m_Impl is already null, so no release happens twice for the same
			// wrapper.
			if(m_Impl != null)
			{
				// Releases this wrapper's reference to the component at once, without waiting for
				// garbage collection.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				// Cleared so later member calls throw ObjectDisposedException instead of using a
				// released object.
				m_Impl = null;
			}
			// Runs after the component is released and m_Impl cleared, so base cleanup never sees
			// a half-disposed state of this class.
			base.Dispose();
			// The component is already released, so the finalizer does not need to run.
			System.GC.SuppressFinalize(this);
		}
		#endregion

   	#region Properties
		  #region Exposed Property - ImportUsers
   		/// <summary>
   		/// Getter and setter pass a bool straight to the component; the wrapper adds no validation
   		/// or default.
   		/// </summary>
   		public bool ImportUsers
		{
			 get
			 {
				// Every member uses this same guard, so any use after Dispose throws
				// ObjectDisposedException.
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				// The value is copied into a local before KeepAlive so the component stays
				// reachable until the read has finished.
				bool retVal = m_Impl.ImportUsers;
				// Keeps m_Impl reachable until the COM call has returned; every member repeats
				// this after its call.
				GC.KeepAlive(m_Impl);
				// The cast to bool has no effect, since retVal is already bool; the value comes
				// back as the component reported it.
				return ((bool) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				// Assignment is forwarded at once; nothing is cached in the wrapper, so a later
				// read asks the component again.
				m_Impl.ImportUsers = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - CreateNamedUsers
   		/// <summary>
   		/// Another plain bool pass-through; reads and writes go straight to the component each
   		/// time.
   		/// </summary>
   		public bool CreateNamedUsers
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				bool retVal = m_Impl.CreateNamedUsers;
				GC.KeepAlive(m_Impl);
				return ((bool) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.CreateNamedUsers = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - AuthType
   		/// <summary>
   		/// For example, if the component reports an Internal value whose integer is 2, the getter
   		/// returns the public CeAuthType member with integer 2; if no public member has that
   		/// number, the result is an unnamed enum value.
   		/// </summary>
   		public AlraLios.Enterprise.Auth.CeAuthType AuthType
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				AlraLios.Enterprise.Auth.Internal.CeAuthType retVal = m_Impl.AuthType;
				GC.KeepAlive(m_Impl);
				// Converted by integer value, so the public and Internal enums must keep the same
				// member order.
				return ((AlraLios.Enterprise.Auth.CeAuthType) ((int)retVal));
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				// Cast by integer value; any int stored in the public enum reaches the component
				// unchanged.
				m_Impl.AuthType = (AlraLios.Enterprise.Auth.Internal.CeAuthType)value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - CertificateDBPath
   		/// <summary>
   		/// The path string is forwarded unchanged, null and empty included; the wrapper neither
   		/// checks that it exists nor normalizes it.
   		/// </summary>
   		public string CertificateDBPath
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.CertificateDBPath;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.CertificateDBPath = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - KeyDBPath
   		/// <summary>
   		/// Same pass-through as CertificateDBPath; the string reaches the component exactly as
   		/// assigned.
   		/// </summary>
   		public string KeyDBPath
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.KeyDBPath;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.KeyDBPath = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - KeyDBPwd
   		/// <summary>
   		/// This setting can be read back, unlike ServerAdminPwd, ReferralPwd and SSOSharedSecret,
   		/// which are write-only.
   		/// </summary>
   		public string KeyDBPwd
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				// The stored value is returned as the component gives it, with no masking in the
				// wrapper.
				string retVal = m_Impl.KeyDBPwd;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.KeyDBPwd = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - ClientCertificateNickName
   		/// <summary>
   		/// A plain string pass-through; the wrapper does not look the nickname up or validate it.
   		/// </summary>
   		public string ClientCertificateNickName
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.ClientCertificateNickName;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.ClientCertificateNickName = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - ServerAuthStrength
   		/// <summary>
   		/// Works like AuthType: values cross between the public and Internal enums by their integer
   		/// value in both directions.
   		/// </summary>
   		public AlraLios.Enterprise.Auth.CeAuthStrength ServerAuthStrength
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				AlraLios.Enterprise.Auth.Internal.CeAuthStrength retVal = m_Impl.ServerAuthStrength;
				GC.KeepAlive(m_Impl);
				// Converted by integer value between the public and Internal CeAuthStrength.
				return ((AlraLios.Enterprise.Auth.CeAuthStrength) ((int)retVal));
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				// Any integer held by the public enum, named or not, is passed on unchanged by
				// this cast.
				m_Impl.ServerAuthStrength = (AlraLios.Enterprise.Auth.Internal.CeAuthStrength)value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - Availability
   		/// <summary>
   		/// Any int, including zero or a negative number, is forwarded unchanged; whatever range
   		/// applies is up to the component.
   		/// </summary>
   		public int Availability
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				int retVal = m_Impl.Availability;
				GC.KeepAlive(m_Impl);
				return ((int) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.Availability = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - HostAndPort
   		/// <summary>
   		/// Kept as one string; the wrapper does not split it into host and port or parse the port,
   		/// so the component receives exactly what is assigned.
   		/// </summary>
   		public string HostAndPort
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.HostAndPort;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.HostAndPort = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - BaseDN
   		/// <summary>
   		/// The DN string is passed through verbatim, with no syntax check or escaping in the
   		/// wrapper.
   		/// </summary>
   		public string BaseDN
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.BaseDN;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.BaseDN = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - MappedGroups
   		/// <summary>
   		/// One string passed through as is; if it holds several groups, any separator format is
   		/// interpreted by the component, not here.
   		/// </summary>
   		public string MappedGroups
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.MappedGroups;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.MappedGroups = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - ReferralDN
   		/// <summary>
   		/// Verbatim string pass-through like BaseDN; the matching password is set separately
   		/// through the write-only ReferralPwd.
   		/// </summary>
   		public string ReferralDN
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.ReferralDN;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.ReferralDN = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - ServerAdminDN
   		/// <summary>
   		/// Pairs with the write-only ServerAdminPwd: this DN can be read back, that password
   		/// cannot.
   		/// </summary>
   		public string ServerAdminDN
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.ServerAdminDN;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.ServerAdminDN = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - MaxReferralHops
   		/// <summary>
   		/// The int goes to the component unchanged; zero or negative values are not rejected by the
   		/// wrapper.
   		/// </summary>
   		public int MaxReferralHops
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				int retVal = m_Impl.MaxReferralHops;
				GC.KeepAlive(m_Impl);
				return ((int) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.MaxReferralHops = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - UserObjectClass
   		/// <summary>
   		/// The object class name is forwarded as a plain string, with no check against any schema.
   		/// </summary>
   		public string UserObjectClass
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.UserObjectClass;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserObjectClass = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - StaticGroupObjectClass
   		/// <summary>
   		/// Same plain string pass-through as UserObjectClass.
   		/// </summary>
   		public string StaticGroupObjectClass
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.StaticGroupObjectClass;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.StaticGroupObjectClass = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - DynamicGroupObjectClass
   		/// <summary>
   		/// Same plain string pass-through as UserObjectClass.
   		/// </summary>
   		public string DynamicGroupObjectClass
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.DynamicGroupObjectClass;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.DynamicGroupObjectClass = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - GroupMemberAttribute
   		/// <summary>
   		/// The attribute name is forwarded unchanged; the wrapper does not check that the attribute
   		/// exists.
   		/// </summary>
   		public string GroupMemberAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.GroupMemberAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.GroupMemberAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - GroupMemberUrlAttribute
   		/// <summary>
   		/// Plain string pass-through, independent of GroupMemberAttribute; setting one does not
   		/// change the other.
   		/// </summary>
   		public string GroupMemberUrlAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.GroupMemberUrlAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.GroupMemberUrlAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - DefaultUserSearchAttribute
   		/// <summary>
   		/// The search attribute name goes to the component as is.
   		/// </summary>
   		public string DefaultUserSearchAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.DefaultUserSearchAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.DefaultUserSearchAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - DefaultGroupSearchAttribute
   		/// <summary>
   		/// Same pass-through as DefaultUserSearchAttribute, for the group side.
   		/// </summary>
   		public string DefaultGroupSearchAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.DefaultGroupSearchAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.DefaultGroupSearchAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - UserDescriptionAttribute
   		/// <summary>
   		/// The attribute name is forwarded unchanged, null included.
   		/// </summary>
   		public string UserDescriptionAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.UserDescriptionAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserDescriptionAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - GroupDescriptionAttribute
   		/// <summary>
   		/// Same pass-through as UserDescriptionAttribute, for groups.
   		/// </summary>
   		public string GroupDescriptionAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.GroupDescriptionAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.GroupDescriptionAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - ObjectClassAttribute
   		/// <summary>
   		/// Plain string pass-through; no default is filled in when null or empty is assigned.
   		/// </summary>
   		public string ObjectClassAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.ObjectClassAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.ObjectClassAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - MaxEntriesPerOrQuery
   		/// <summary>
   		/// Any int is forwarded unchanged, so a limit of zero or below reaches the component as
   		/// given.
   		/// </summary>
   		public int MaxEntriesPerOrQuery
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				int retVal = m_Impl.MaxEntriesPerOrQuery;
				GC.KeepAlive(m_Impl);
				return ((int) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.MaxEntriesPerOrQuery = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - AliasAutoAdd
   		/// <summary>
   		/// Plain bool pass-through with the usual disposed guard and KeepAlive.
   		/// </summary>
   		public bool AliasAutoAdd
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				bool retVal = m_Impl.AliasAutoAdd;
				GC.KeepAlive(m_Impl);
				return ((bool) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.AliasAutoAdd = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - SSOEnabled
   		/// <summary>
   		/// The flag is forwarded on its own; setting it does not touch SSOVendor, SSOAgent or the
   		/// shared secret, which are set through their own properties.
   		/// </summary>
   		public bool SSOEnabled
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				bool retVal = m_Impl.SSOEnabled;
				GC.KeepAlive(m_Impl);
				return ((bool) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.SSOEnabled = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - SSOVendor
   		/// <summary>
   		/// Converted by integer value like AuthType, so the public and Internal CeSSOVendor must
   		/// keep matching numbers.
   		/// </summary>
   		public AlraLios.Enterprise.Auth.CeSSOVendor SSOVendor
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				AlraLios.Enterprise.Auth.Internal.CeSSOVendor retVal = m_Impl.SSOVendor;
				GC.KeepAlive(m_Impl);
				// Converted by integer value between the public and Internal CeSSOVendor.
				return ((AlraLios.Enterprise.Auth.CeSSOVendor) ((int)retVal));
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				// The public value is cast straight to the Internal enum without an int step; the
				// numeric value is still kept unchanged.
				m_Impl.SSOVendor = (AlraLios.Enterprise.Auth.Internal.CeSSOVendor)value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - SSOServersPorts
   		/// <summary>
   		/// One string passed through as is; any list format for several servers is left to the
   		/// component.
   		/// </summary>
   		public string SSOServersPorts
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.SSOServersPorts;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.SSOServersPorts = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - SSOAgent
   		/// <summary>
   		/// Plain string pass-through of the agent setting.
   		/// </summary>
   		public string SSOAgent
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.SSOAgent;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.SSOAgent = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - SSOAccessMode
   		/// <summary>
   		/// Same integer-value mapping between the public and Internal CeSSOAccessMode as the other
   		/// enum properties.
   		/// </summary>
   		public AlraLios.Enterprise.Auth.CeSSOAccessMode SSOAccessMode
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				AlraLios.Enterprise.Auth.Internal.CeSSOAccessMode retVal = m_Impl.SSOAccessMode;
				GC.KeepAlive(m_Impl);
				// Converted by integer value between the public and Internal CeSSOAccessMode.
				return ((AlraLios.Enterprise.Auth.CeSSOAccessMode) ((int)retVal));
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				// Unchecked cast: an unnamed public value reaches the component with its number
				// unchanged.
				m_Impl.SSOAccessMode = (AlraLios.Enterprise.Auth.Internal.CeSSOAccessMode)value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - UserNameAttribute
   		/// <summary>
   		/// The attribute name is forwarded unchanged to the component.
   		/// </summary>
   		public string UserNameAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.UserNameAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserNameAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - UserFullNameAttribute
   		/// <summary>
   		/// Same pass-through as UserNameAttribute.
   		/// </summary>
   		public string UserFullNameAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.UserFullNameAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserFullNameAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - UserEmailAttribute
   		/// <summary>
   		/// Same pass-through as UserNameAttribute.
   		/// </summary>
   		public string UserEmailAttribute
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string retVal = m_Impl.UserEmailAttribute;
				GC.KeepAlive(m_Impl);
				return ((string) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.UserEmailAttribute = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - AttributeBindingEnabled
   		/// <summary>
   		/// Plain bool pass-through; it is stored independently of AttributeBindingPriority.
   		/// </summary>
   		public bool AttributeBindingEnabled
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				bool retVal = m_Impl.AttributeBindingEnabled;
				GC.KeepAlive(m_Impl);
				return ((bool) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.AttributeBindingEnabled = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Property - AttributeBindingPriority
   		/// <summary>
   		/// Any int is forwarded as the priority; the wrapper sets no range or default.
   		/// </summary>
   		public int AttributeBindingPriority
		{
			 get
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				int retVal = m_Impl.AttributeBindingPriority;
				GC.KeepAlive(m_Impl);
				return ((int) retVal);
			 }
			 set
			 {
				if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());
				m_Impl.AttributeBindingPriority = value;
				GC.KeepAlive(m_Impl);
			 }
		}	 	 
		#endregion

		#region Exposed Parent Method - DeltaEx
        /// <summary>
        /// Forwards nDeltaFlags unchanged to get_DeltaEx; this wrapper gives no meaning to the flag
        /// bits.
        /// </summary>
        public string GetDeltaEx(int nDeltaFlags)
        {
            // The guard comes before the call, so a disposed wrapper throws before anything is
            // sent to the component.
            if(m_Impl == null)
                throw new ObjectDisposedException(this.GetType().ToString());

            // The component's string is returned as is; a null from the component reaches the
            // caller as null.
            string retVal = m_Impl.get_DeltaEx(nDeltaFlags);
		    GC.KeepAlive(m_Impl);
		    return ((string) retVal);
        }
		#endregion 

		#region Exposed Parent Method - MLTitle (int)
        /// <summary>
        /// lLocaleVal goes to get_MLTitle without any check or mapping in this wrapper.
        /// </summary>
        public string GetMLTitle(int lLocaleVal)
        {
            if(m_Impl == null)
                throw new ObjectDisposedException(this.GetType().ToString());

            // No fallback is requested here; GetMLTitleEx is the variant that passes a fallback
            // flag.
            string retVal = m_Impl.get_MLTitle(lLocaleVal);
		    GC.KeepAlive(m_Impl);
		    return ((string) retVal);
        }
		#endregion 

		#region Exposed Parent Method - MLTitleEx
        /// <summary>
        /// bFallBack is passed through to get_MLTitleEx unchanged.
        /// </summary>
        public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
        {
            if(m_Impl == null)
                throw new ObjectDisposedException(this.GetType().ToString());

            // Same call shape as GetMLTitle with the extra flag added; the string comes back
            // unchanged.
            string retVal = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
		    GC.KeepAlive(m_Impl);
		    return ((string) retVal);
        }
		#endregion 

		#region Exposed Parent Method - MLDescription(int)
        /// <summary>
        /// Same forwarding as GetMLTitle, for the description text.
        /// </summary>
        public string GetMLDescription(int lLocaleVal)
        {
            if(m_Impl == null)
                throw new ObjectDisposedException(this.GetType().ToString());

            // The result is returned without a null check, so a null string from the component
            // reaches the caller as null.
            string retVal = m_Impl.get_MLDescription(lLocaleVal);
		    GC.KeepAlive(m_Impl);
		    return ((string) retVal);
        }
		#endregion 

		#region Exposed Parent Method - MLDescriptionEx
        /// <summary>
        /// bFallBack is passed through to get_MLDescriptionEx unchanged.
        /// </summary>
        public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
        {
            if(m_Impl == null)
                throw new ObjectDisposedException(this.GetType().ToString());

            // Same as GetMLDescription with bFallBack forwarded, mirroring GetMLTitleEx.
            string retVal = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
		    GC.KeepAlive(m_Impl);
		    return ((string) retVal);
        }
		#endregion 

		#region Exposed Property - FilesEx
   		/// <summary>
   		/// Returns null when the component returns no file collection; otherwise the result is
   		/// wrapped in a new Files.
   		/// </summary>
   		public Files GetFilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions)
		{
    	  if(m_Impl == null)
             throw new ObjectDisposedException(this.GetType().ToString());
				
    	  // bstrLocale and locOptions go through as given; locOptions already has the public
    	  // CeLocaleOptions type and is not cast the way the enum properties are.
    	  AlraLios.Enterprise.Internal.ISFiles retVal = m_Impl.get_FilesEx(bstrLocale, locOptions);
		  GC.KeepAlive(m_Impl);
          // A null result is passed on as null rather than wrapped, so callers must check for it.
          if (retVal == null)
            return null;  
		  // Each call builds a new Files wrapper over the returned collection, so two calls give
		  // two separate Files objects.
		  return new Files(retVal);
		}	 	 
		#endregion 

		#region Exposed Property - SourceFiles
   		/// <summary>
   		/// Like GetFilesEx, this returns null when the component gives no collection.
   		/// </summary>
   		public Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions)
		{
    	  if(m_Impl == null)
             throw new ObjectDisposedException(this.GetType().ToString());
				
    	  // Only locOptions is forwarded; there is no locale string here, unlike GetFilesEx.
    	  AlraLios.Enterprise.Internal.ISFiles retVal = m_Impl.get_SourceFiles(locOptions);
		  GC.KeepAlive(m_Impl);
          if (retVal == null)
            return null;  
		  // A non-null result gets a fresh Files wrapper on every call, as in GetFilesEx.
		  return new Files(retVal);
		}	 	 
		#endregion 

		#region EXPOSED PROPERTIES

		#region Exposed (Private Only) Property - ServerAdminPwd
       /// <summary>
       /// Write-only: the value goes to the component and can never be read through this wrapper.
       /// </summary>
       public string ServerAdminPwd
       {
           // A property with only a setter means reading ServerAdminPwd does not compile; the
           // value is sent to the component once per assignment.
           set
           {
               if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

               // Forwarded at once and not kept in any field of this wrapper.
               m_Impl.ServerAdminPwd = value;
			   GC.KeepAlive(m_Impl);
           }
       }	 	 
		#endregion

		#region Exposed (Private Only) Property - ReferralPwd
       /// <summary>
       /// Write-only, like ServerAdminPwd.
       /// </summary>
       public string ReferralPwd
       {
           // Only the setter exists, so the value passes to the component and is not held by the
           // wrapper.
           set
           {
               if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

               m_Impl.ReferralPwd = value;
			   GC.KeepAlive(m_Impl);
           }
       }	 	 
		#endregion

		#region Exposed (Private Only) Property - SSOSharedSecret
       /// <summary>
       /// Write-only, like ServerAdminPwd; there is no getter anywhere in this wrapper.
       /// </summary>
       public string SSOSharedSecret
       {
           // The value is forwarded on assignment only; SSOEnabled and the other SSO settings are
           // set separately.
           set
           {
               if(m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

               m_Impl.SSOSharedSecret = value;
			   GC.KeepAlive(m_Impl);
           }
       }	 	 
		#endregion

		#endregion
		#endregion

   }
}
