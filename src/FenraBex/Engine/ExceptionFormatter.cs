using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Web;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace AlraLios.FenraBex.Engine
{
	internal class ExceptionFormatter
	{
		/// <summary>
		/// Builds the chain of inner exceptions, then returns the HTML-encoded trace text.
		/// </summary>
		public static string GetFormattedStackTrace( Exception e )
		{
			ExceptionFormatter ef = new ExceptionFormatter(e);
			ef.PrepareFormatter();
			return ef.FormattedStackTrace;
		}

		internal ExceptionFormatter(Exception e) : this(e,null,null)
		{
			
		}
		
		internal ExceptionFormatter(Exception e, string message, string postMessage)
		{
			m_message = message;
			m_postMessage = postMessage;
			m_exception = e;
		}

		/// <summary>
		/// Walks from the outer exception inward; m_exStack ends ordered outermost first, and
		/// m_initialException ends as the innermost. With a null exception both stay empty or null.
		/// </summary>
		public virtual void PrepareFormatter()
		{
			Exception e = m_exception;

			while(e != null)
			{
				m_exStack.Add( e );
				
				// assume inner most is last
				m_initialException = e;

				e = e.InnerException;
			}

			// prepare the stacktrace now.
			m_sStackTrace = FormattedStackTrace;
		}

		protected virtual Exception Exception
		{
			get
			{
				return m_exception;
			}
		}

		/// <summary>
		/// Requires PrepareFormatter to have run with a non-null exception, otherwise
		/// m_initialException is null.
		/// </summary>
		protected virtual string ErrorTitle
		{
			get
			{
				string messageForErrorDisplay = m_initialException.Message;
				return messageForErrorDisplay;
			}
		}


		protected virtual string Description
		{
			get
			{
				if( m_message != null ) return m_message;
				return string.Empty;				
			}
		}

		protected virtual string MiscSectionContent
		{
			get
			{
				StringBuilder misc = new StringBuilder(m_initialException.GetType().FullName);

				if( m_initialException.Message != null )
				{
					misc.Append(": ");
					misc.Append(HttpUtility.HtmlEncode( m_initialException.Message));
				}

				return misc.ToString();
			}
		}

		/// <summary>
		/// Computed once and cached; the first call must come after the stack is filled, or the
		/// cached text lacks the exception list. Exceptions are listed innermost first, for example
		/// A wrapping B prints B then A.
		/// </summary>
		protected virtual string FormattedStackTrace
		{
			get
			{
				if( m_sStackTrace != null ) return m_sStackTrace;

				// ****Appending Exception Information starts here ******

				StringBuilder stackTraceBuilder = new StringBuilder();
				
				// first go down the stacktrace top down

				for(int currException = m_exStack.Count - 1; currException >= 0; currException --)
				{
					// don't add newline if this is the first exception information
					if( currException < m_exStack.Count - 1) 
						stackTraceBuilder.Append("\r\n");

					Exception currentEx = (Exception)m_exStack[currException];

					// now add the information of the type:								
					stackTraceBuilder.Append("[" + m_exStack[currException].GetType().Name );
					
					// add native error if we have one.
					if( currentEx is ExternalException && ((ExternalException)currentEx).ErrorCode != 0 )
						stackTraceBuilder.Append(" (0x"+((ExternalException)currentEx).ErrorCode.ToString("x")+")");

					// add a message if there is one.
					if( currentEx.Message != null && currentEx.Message.Length > 0 )
						stackTraceBuilder.Append(": "+ currentEx.Message);
					
					// append the final closing 
					stackTraceBuilder.Append("]\r\n");

				}
				// ****Appending Exception information stops here



				// *** Appending the cuttent stacktrace starts here ***
				StackTrace stackTrace = new StackTrace(true);

				for (int i = 0; i < stackTrace.FrameCount; i++) 
				{ 
					StackFrame frame = stackTrace.GetFrame(i);
				
					// Get various pieces of information 
					System.Reflection.MethodBase method = frame.GetMethod();
					Type declaringType = method.DeclaringType;
				
					// append the namespace.class.method(
					string sAssemblyNamespace = string.Empty;
					if ( declaringType != null ) sAssemblyNamespace = declaringType.Namespace;

					if ( sAssemblyNamespace != null ) { sAssemblyNamespace = sAssemblyNamespace + "."; }

					// Frames with no declaring type print only the method name.
					if(declaringType == null)
					{
						// There are some native frames inside the stacktrace
						// .net does only recognize this frames as MethodBase	
						stackTraceBuilder.Append("   " + method.Name + "(");
					}
					else
						stackTraceBuilder.Append("   " + sAssemblyNamespace + declaringType.Name + "." + method.Name + "(");
					
					// append the parameters for the method
					System.Reflection.ParameterInfo[] parameters = method.GetParameters();
					for (int j = 0; j < parameters.Length; j++) 
						stackTraceBuilder.Append((j==0?"":", ") + parameters[j].ParameterType.Name + " " + parameters[j].Name);
				
					// close the parameter list
					stackTraceBuilder.Append(")");
				

					// append the final position of the method
					// if the IL offset is known we append the source position, else the native offset
					if (frame.GetILOffset() != StackFrame.OFFSET_UNKNOWN) 
					{
						string sFileName = frame.GetFileName();
						if(sFileName != null)
						{
							// Only the first frame whose source file exists on disk is recorded
							// for SourceFileName and SourceFileLineNumber.
							if(m_fileName == null)
							{
								if(File.Exists(sFileName))
								{
									m_fileName =  sFileName;
									m_line = frame.GetFileLineNumber();
								}
							}
							stackTraceBuilder.Append(" in " + sFileName + ":" + frame.GetFileLineNumber());
						}
					} 
					else 
						stackTraceBuilder.Append(" +" + frame.GetNativeOffset());

					stackTraceBuilder.Append("\r\n");				
				} 

				// *** Appending the cuttent stacktrace stops here ***

				m_sStackTrace = HttpUtility.HtmlEncode(stackTraceBuilder.ToString());
				return m_sStackTrace;				
			}
		}

		protected virtual string PostMessage
		{
			get
			{
				return m_postMessage;
			}
		}

		protected virtual bool ShowSourceFileInfo
		{
			get
			{
				return( m_fileName != null );
			}
		}

		protected virtual string SourceFileName
		{
			get
			{
				return m_fileName;
			}
		}

		protected virtual int SourceFileLineNumber
		{
			get
			{
				return m_line;
			}
		}

		
		
		
		protected Exception m_exception = null;
		protected Exception m_initialException = null;
		protected string m_fileName = null;
		protected int m_line = 0;
		private string m_sStackTrace = null;

		protected string m_message = null;
		protected string m_postMessage = null;

		protected ArrayList m_exStack = new ArrayList();
	}
}
