/*
 * Exceptions for failed logons. LogonFailedException carries the system and authentication method
 * of the attempt, and the sealed ExplicitLogonFailedException adds the user name and password.
 * Only the widest constructor of each class sets these extra values; the others leave them null.
 * The subclass constructors are internal, so only this assembly can create it.
 */
using System;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// Summary description for LogonFailedException.
	/// </summary>
	public class LogonFailedException : EnterpriseException
	{
		/// <summary>
		/// Null unless the four-argument constructor, or the subclass's six-argument one, supplied
		/// it.
		/// </summary>
		public string System
		{
			get { return _system; }
		}

		public string Authentication
		{
			get { return _authentication; }
		}

		#region Fields
		private string _system = null;
		private string _authentication = null;
		#endregion

		#region Constructors/Destructors
		/// <summary>
		/// Leaves System and Authentication null; any message and inner exception go to
		/// EnterpriseException.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public LogonFailedException()
		{
		}

		[System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public LogonFailedException(string message) : base(message)
		{
		}

		[System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public LogonFailedException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		[System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public LogonFailedException(string message, Exception innerException, string system, string authentication)
			: base(message, innerException)
		{
			_system = system;
			_authentication = authentication;
		}

		#endregion
	}

	public sealed class ExplicitLogonFailedException : LogonFailedException
	{
		public string UserName
		{
			get { return _userName; }
		}

		/// <summary>
		/// Returns the password exactly as passed to the six-argument constructor, or null from the
		/// others.
		/// </summary>
		public string Password
		{
			get { return _password; }
		}

		#region Fields
		private string _userName = null;
		private string _password = null;
		#endregion

		#region Constructors/Destructors
		internal ExplicitLogonFailedException()
		{}

		internal ExplicitLogonFailedException(string message) : base(message)
		{}

		internal ExplicitLogonFailedException(string message, Exception innerException)
			: base(message, innerException)
		{}

		/// <summary>
		/// Hands system and authentication to the four-argument base constructor, then keeps the
		/// user name and password here.
		/// </summary>
		internal ExplicitLogonFailedException(string message, Exception innerException, string system, string authentication, string userName, string password)
			: base(message, innerException, system, authentication)
		{
			_userName = userName;
			_password = password;
		}
		#endregion
	}
}
