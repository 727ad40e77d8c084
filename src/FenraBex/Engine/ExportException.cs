/*
 * Exception type for export failures; both constructors pass an engine error ID and message
 * straight to EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// ExportException encapsulates export errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class ExportException : EngineException
	{
		/// <summary>
		/// Passes null as the inner exception, so no wrapped cause is recorded.
		/// </summary>
		public ExportException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}

		public ExportException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
