/*
 * Exception type for formula failures; both constructors forward a message and engine error ID to
 * EngineException.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// FormulaException encapsulates formula errors. 
	/// </summary>
    [CLSCompliant(true)]
	
	public class FormulaException : EngineException
	{
		/// <summary>
		/// Equivalent to calling the next constructor with a null inner exception.
		/// </summary>
		public FormulaException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}
		
		public FormulaException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
