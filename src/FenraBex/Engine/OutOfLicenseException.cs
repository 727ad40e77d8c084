/*
 * Exception type for license errors; both constructors hand a message and engine error ID to
 * EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// OutOfLicenseException encapsulates license errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class OutOfLicenseException : EngineException
	{
		/// <summary>
		/// Chains to the three-argument form, supplying null as the cause.
		/// </summary>
		public OutOfLicenseException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public OutOfLicenseException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
