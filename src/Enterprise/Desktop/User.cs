namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A user (kind User): the info object with the user's own settings. InfoObject.Factory hands it
	/// out for users (002's DestinationLogic reads the users of a query as this class); the part ships
	/// the user's internal interfaces and its alias wrapper but not this class nor its alias collection.
	/// </summary>
	public partial class User : InfoObject, IDisposable
	{
		private Internal.ISUserBase m_Impl;

		public Internal.ISUserBase COM_INTERFACE { get { return m_Impl; } }

		public User(PluginInterface existingObject) : base(existingObject)
		{
			object src = existingObject.COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl = (Internal.ISUserBase)src;
		}

		public override void Dispose()
		{
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			base.Dispose();
		}

		public string FullName
		{
			get { if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString()); return m_Impl.FullName; }
			set { if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString()); m_Impl.FullName = value; }
		}

		public string EmailAddress
		{
			get { if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString()); return m_Impl.EmailAddress; }
			set { if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString()); m_Impl.EmailAddress = value; }
		}

		/// <summary>The password the user logs on with from the next commit on.</summary>
		public string NewPassword
		{
			set { if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString()); m_Impl.NewPassword = value; }
		}

		public UserAliases Aliases
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
				Internal.ISUserAliases aliases = m_Impl.Aliases;
				return aliases == null ? null : new UserAliases(aliases);
			}
		}
	}

	/// <summary>The aliases by which a user logs on through the authentication plug-ins.</summary>
	public partial class UserAliases : System.Collections.IEnumerable
	{
		private Internal.ISUserAliases m_Impl;

		internal UserAliases(Internal.ISUserAliases impl) { m_Impl = impl; }

		public int Count { get { return m_Impl.Count; } }

		public UserAlias this[object index] { get { return new UserAlias(m_Impl[index]); } }

		/// <summary>Adds an alias "authentication:name" with the id the authentication plug-in knows it by.</summary>
		public UserAlias Add(string aliasName, string id, bool disabled)
		{
			return new UserAlias(m_Impl.Add(aliasName, id, disabled));
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach (Internal.ISAlias alias in m_Impl) list.Add(new UserAlias(alias));
			return list.GetEnumerator();
		}
	}
}
