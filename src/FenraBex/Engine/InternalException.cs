/*
 * Exception type for internal engine failures, carrying an engine error ID through
 * EngineException's constructor.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// InternalException encapsulates internal errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class InternalException : EngineException
	{
		/// <summary>
		/// Reuses the three-argument overload, leaving the inner exception null.
		/// </summary>
		public InternalException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public InternalException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
