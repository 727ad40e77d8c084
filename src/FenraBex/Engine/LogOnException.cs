/*
 * Log-on failure exception deriving from DataSourceException, so handlers catching
 * DataSourceException also catch it.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// LogOnException encapsulates log on errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class LogOnException : DataSourceException
	{
		/// <summary>
		/// Delegates with a null inner exception to the overload below.
		/// </summary>
		public LogOnException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public LogOnException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
