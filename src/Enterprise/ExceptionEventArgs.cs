/*
 * Event data carrying one exception, set through the public constructor and read back through
 * Exception.
 */
namespace AlraLios.Enterprise
{
	using System;

	public class ExceptionEventArgs : EventArgs
	{
		private ExceptionEventArgs()
		{}

		public ExceptionEventArgs( System.Exception exception ) : this()
		{
			_exception = exception;
		}

		public Exception Exception
		{
			get { return _exception; }
		}

		private Exception _exception;
	}
}
