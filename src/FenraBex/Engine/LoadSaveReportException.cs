/*
 * Exception type for report load and save failures, passing message, engine error ID and optional
 * cause to EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// LoadSaveReportException encapsulates report save and load errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class LoadSaveReportException : EngineException
	{
		/// <summary>
		/// Used when no underlying exception exists; the inner exception becomes null.
		/// </summary>
		public LoadSaveReportException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}

		public LoadSaveReportException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
