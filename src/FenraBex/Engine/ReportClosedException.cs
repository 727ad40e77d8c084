/*
 * Exception type raised for a closed report; constructors forward a message and engine error ID to
 * EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// ReportClosedException encapsulates report closed errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class ReportClosedException : EngineException
	{
		/// <summary>
		/// Reuses the full constructor, passing null for the wrapped exception.
		/// </summary>
		public ReportClosedException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public ReportClosedException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
