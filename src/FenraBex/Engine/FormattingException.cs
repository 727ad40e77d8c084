/*
 * Exception type for formatting failures; both constructors forward a message and engine error ID
 * to EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// FormattingException encapsulates formatting errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class FormattingException : EngineException
	{
		/// <summary>
		/// Delegates to the overload below, supplying null for the wrapped exception.
		/// </summary>
		public FormattingException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}

		public FormattingException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
