using System;
using System.Web.UI;
using System.Drawing.Design;

namespace AlraLios.Web
{
	/// <summary>
	/// This event is used by the viewer to notify the user that
	/// an exception happened during an ASP.NET life cycle stage.
	/// </summary>
	public class ErrorEventArgs: ViewerEventArgs
	{
		/// <summary>
		/// Without the internal constructor, the stage stays UnknownStage and the exception and
		/// message stay null.
		/// </summary>
		private EnumAspNetLifeCycleStage m_AspNetLifeCycleStage = EnumAspNetLifeCycleStage.UnknownStage;
		private Exception m_exception = null;
		private string m_errorMessage = null;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ErrorEventArgs()
		{
		}

		/// <summary>
		/// The parameters shadow the fields, so the assignments need "this." to reach the fields.
		/// </summary>
		internal ErrorEventArgs(Exception m_exception, EnumAspNetLifeCycleStage m_AspNetLifeCycleStage)
		{
			this.m_AspNetLifeCycleStage = m_AspNetLifeCycleStage;
			this.m_exception = m_exception;
			// A null exception leaves ErrorMessage null. Otherwise the message is copied once, so
			// setting ErrorMessage later leaves the exception unchanged.
			if (m_exception != null)
				m_errorMessage = m_exception.Message;
		}

		/// <summary>
		/// Read-only property that gets AspNetLifeCycleStage object
		/// </summary>
		public EnumAspNetLifeCycleStage AspNetLifeCycleStage
		{
			get
			{
				return m_AspNetLifeCycleStage;
			}
		}

		/// <summary>
		/// Read-only property that gets AspNetLifeCycleException
		/// </summary>
		public Exception AspNetLifeCycleException
		{
			get
			{
				return m_exception;
			}
		}

		/// <summary>
		/// Gets and sets ErrorMessage
		/// </summary>
		public string ErrorMessage
		{
			get
			{	
				return m_errorMessage; 
			}
			set
			{
				m_errorMessage = value;
			}
		}
	}
}
