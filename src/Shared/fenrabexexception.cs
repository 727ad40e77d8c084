using System;

namespace AlraLios.Shared
{
    /// <summary>
    /// Thrown for all exceptions in the FenraBex product.
    /// </summary>
    public class FenraBexException : System.ApplicationException
    {

        /// <summary>
        /// Constructor for creating the exception.
        /// </summary>
        public FenraBexException()
        {
        }


        /// <summary>
        /// Constructor for creating the exception.
        /// </summary>
        /// <param name="message">Message for the exception.</param>
        public FenraBexException(string message) : base(message,null)
        {
        }

        /// <summary>
        /// Constructor for creating the exception.
        /// </summary>
        /// <param name="message">Message for the exception.</param>
        /// <param name="innerException">Inner exception thrown by the system.</param>
        public FenraBexException(string message, Exception innerException) : base(message, innerException)
        {
        }

    }
}
