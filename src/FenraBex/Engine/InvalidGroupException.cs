/*
 * Exception type for group errors; both constructors hand a message and engine error ID to
 * EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// InvalidGroupException encapsulates group errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class InvalidGroupException : EngineException
	{
		/// <summary>
		/// Chains to the full constructor with no inner exception supplied.
		/// </summary>
		public InvalidGroupException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public InvalidGroupException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
