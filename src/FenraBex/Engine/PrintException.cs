/*
 * Exception type for print failures, carrying an engine error ID and optional cause into
 * EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// PrintException encapsulates print errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class PrintException : EngineException
	{
		/// <summary>
		/// Delegates to the overload below with no inner exception.
		/// </summary>
		public PrintException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public PrintException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
