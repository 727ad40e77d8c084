/*
 * Defines a family of exceptions rooted at EnterpriseException, itself an ApplicationException.
 * The three subclasses separate session-not-initialized, logon and XML serialization failures.
 * Each subclass can only be built with a message and an inner exception, so the underlying cause
 * is carried along.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace AlraLios.ReportSource
{
	/// <summary>
	/// Catching this type also catches all three subclasses below, since each derives from it.
	/// </summary>
	public class EnterpriseException : ApplicationException
	{
		public EnterpriseException(string message) : base(message)
		{
		}

		public EnterpriseException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}


	public class EnterpriseSessionNotInitializedException : EnterpriseException
	{
		public EnterpriseSessionNotInitializedException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}


	public class EnterpriseLogonException : EnterpriseException
	{
		public EnterpriseLogonException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}


	public class EnterpriseXmlSerializationException : EnterpriseException
	{
		public EnterpriseXmlSerializationException(string message, Exception innerException) : base(message, innerException)
		{
		}

	}
}
