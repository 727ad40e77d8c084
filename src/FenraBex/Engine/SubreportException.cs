/*
 * Exception type for subreport errors; both constructors hand a message and engine error ID to
 * EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// SubreportException encapsulates subreport errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class SubreportException : EngineException
	{
		/// <summary>
		/// Chains to the overload below, leaving the inner exception null.
		/// </summary>
		public SubreportException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public SubreportException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
