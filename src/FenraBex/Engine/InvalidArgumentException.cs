/*
 * Exception type for argument errors, carrying an engine error ID and optional cause into
 * EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// InvalidArgumentException encapsulates argument errors. 
	/// </summary>
	[CLSCompliant(true)]
	public class InvalidArgumentException : EngineException
	{
		/// <summary>
		/// Forwards to the overload below, passing null where a cause would go.
		/// </summary>
		public InvalidArgumentException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public InvalidArgumentException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
