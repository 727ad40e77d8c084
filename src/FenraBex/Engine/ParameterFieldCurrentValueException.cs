using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// ParameterFieldCurrentValueException encapsulates parameter field current value errors. 
	/// </summary>
    [CLSCompliant(true)]
	public class ParameterFieldCurrentValueException : ParameterFieldException
	{
        /// <summary>
        /// Constructor
        /// </summary>
		public ParameterFieldCurrentValueException(string message, EngineExceptionErrorID id) : this(message, id, null)
		{
		}

        /// <summary>
        /// Constructor
        /// </summary>
		public ParameterFieldCurrentValueException(string message, EngineExceptionErrorID id, System.Exception e) : base(message, id, e)
		{
		}
	}
}
