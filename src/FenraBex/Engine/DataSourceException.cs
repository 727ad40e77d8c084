/*
 * Exception for data source errors, carrying an engine error ID and optional inner exception up to
 * EngineException; LogOnException derives from it.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// DataSourceException encapsulates data source errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class DataSourceException : EngineException
	{
		/// <summary>
		/// Chains to the three-argument constructor with a null inner exception.
		/// </summary>
		public DataSourceException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}

		public DataSourceException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
