/*
 * Abstract base exception that passes its message and inner exception straight to
 * ApplicationException.
 */
using System;

namespace AlraLios.Enterprise
{
    public abstract class EnterpriseException : ApplicationException
    {
		public EnterpriseException()
        {
        }

		public EnterpriseException(string message)
			: base(message)
        {
        }

		public EnterpriseException(string message, Exception innerException)
			: base(message, innerException)
        {
        }
	}
}
