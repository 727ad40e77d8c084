using System;
using System.Runtime.InteropServices;

namespace BusinessObjects.Enterprise.RE
{
    /// <summary>
    /// Base class for all the exceptions thrown by the SDK. 
    /// To know more about the cause of the exception, users may query the 
    /// Report Engine SDK error code and map it with a detailed error constant. 
    /// One such detailed error constant is in CommunicationException.
    /// </summary>
    public class REException : ApplicationException
    {
        /// <summary>
        /// Keeps the COM exception as InnerException and copies its HRESULT, so callers can still
        /// test HResult after the conversion.
        /// </summary>
        internal REException(int error, COMException e) : base(e.Message, e)
        {
            this.m_error = error;
            // The trace is captured here because StackTrace is overridden below. The override
            // always returns the COM exception's trace, never the trace of the place where this
            // object is later thrown.
            this.m_stackTrace = e.StackTrace;
            base.HResult = e.ErrorCode;
        }

        /// <summary>
        /// Report Engine SDK Error code.
        /// </summary>
        public long ErrorCode
        {
            // For exceptions built in the fallback branch of ConvertInteropToREException this is
            // the full HRESULT, not the reduced code. Failure HRESULTs have the high bit set, so
            // the value can be negative.
            get { return this.m_error; }
        }

        /// <summary>
        /// Overrides the StackTrace property of the Exception base class. 
        /// For internal use only.
        /// </summary>
        public override string StackTrace
        {
            get { return m_stackTrace; }
        }

        // m_error captures the Report repository error code.
        private int    m_error;
        private string m_stackTrace;


        /// <summary>
        /// Maps a COM failure to a typed exception by a reduced code. Example: an HRESULT whose low
        /// 16 bits are 0x02CD (717) reduces to 717 - 512 = 205. That falls in 201–227 and becomes a
        /// CommunicationException with SDK_GENERIC_ERROR.
        /// </summary>
        internal static Exception ConvertInteropToREException(COMException e)
		{
			int errorCode = e.ErrorCode;
			// WARNING:
			// The bit twiddling performed below is performed with respect to the errors specified by
			// the Error Handling team (i.e. there are link bits with significance).
			// Extreme care needs to be taken if the Error handling model is changed.
			int codeForREException = errorCode & 0x0000FFFF;

			// Only after this subtraction do the ranges below line up with the constants in
			// CommunicationException and ConfigurationException. A low word under 512 goes
			// negative and falls through to REException.
			codeForREException = codeForREException - 512;

			Exception reflection;

			if ((codeForREException >= 201) && (codeForREException <= 227))
			{
				reflection = new CommunicationException(codeForREException, e);
			}
			else if ((codeForREException >= 301) && (codeForREException <= 307))
			{
				reflection = new ConfigurationException(codeForREException, e);
			}
			else if ((codeForREException >= 401) && (codeForREException <= 402))
			{
				// Codes 401–402 become a plain ArgumentException with an empty parameter name, so
				// a catch for REException does not see them.
				reflection = new System.ArgumentException(e.Message,"",e);
			}
			else
			{
				// NOTE: Use the errorCode here since we want back the freind type returned by the service
				reflection = new REException(errorCode, e);
			}
        
			return reflection;
		}
    }


    /// <summary>
    /// Indicates that an exception occurred due to communication with the Report Engine.
    /// </summary>
    public class CommunicationException : REException
    {
        /// <summary>
        /// These values must stay within 201–227, the range ConvertInteropToREException routes to
        /// this class.
        /// </summary>
        public const int SDK_INIT_CORBA = 201;
        public const int SDK_RETRIEVE_ENTITYHOME = 202;
        public const int SDK_CREATE_ENTITY = 203;
        public const int SDK_RESTORE_ENTITY = 204;
        public const int SDK_GENERIC_ERROR = 205;
        public const int SDK_RETRIEVE_SERVERCONFIG = 206;
        public const int SDK_INIT_SERVERINSTANCE = 207;
        public const int SDK_CLOSE_SERVERINSTANCE = 208;
        public const int SDK_OPEN_DOCUMENT = 209;
        public const int SDK_CREATE_DOCUMENT = 210;
        public const int SDK_LOAD_DOCUMENTSTATE = 211;
        public const int SDK_SET_DOCUMENTPROPERTIES = 212;
        public const int SDK_UPDATE_DOCUMENTQUERY = 213;
        public const int SDK_RETRIEVE_DOCUMENTPROMPTS = 214;
        public const int SDK_ANSWER_DOCUMENTPROMPTS = 215;
        public const int SDK_ANSWER_LOVPROMPTS = 216;
        public const int SDK_RETRIEVE_DPRESULTS = 217;
        public const int SDK_RETRIEVE_LOV = 218;
        public const int SDK_RETRIEVE_DOCUMENTINFO = 219;
        public const int SDK_RETRIEVE_DOCUMENTMAP = 220;
        public const int SDK_RETRIEVE_DOCUMENTOUTPUT = 221;
        public const int SDK_TOGGLE_REPORTDRILLMODE = 222;
        public const int SDK_EXECUTE_DRILLACTION = 223;
        public const int SDK_RETRIEVE_DRILLBAR = 224;
        public const int SDK_RETRIEVE_BINARYOUTPUT = 225;
        public const int SDK_ALTER_USERSETTINGS = 226;
        public const int SDK_CANCEL_DOCUMENTQUERY = 227;
        
        internal CommunicationException(int error, COMException e) : base(error, e)
        {

        }
    }

    /// <summary>
    /// Indicates that an exception occurred due to invalid setting of the Report Engine software.
    /// </summary>
    public class ConfigurationException : REException
    {
        /// <summary>
        /// These values must stay within 301–307, the range ConvertInteropToREException routes to
        /// this class.
        /// </summary>
        public const int SDK_LOAD_XSLT                 = 301;
        public const int SDK_COMPILE_XSLT              = 302;
        public const int SDK_XSLT_TRANSFORMATION       = 303;
        public const int SDK_CREATE_PERSISTENTSTORAGE  = 304;
        public const int SDK_OPEN_PERSISTENTSTORAGE    = 305;
        public const int SDK_READFROM_PERSISTENTSTORAGE= 306;
        public const int SDK_WRITETO_PERSISTENTSTORAGE = 307;

        internal ConfigurationException(int error, COMException e) : base(error, e)
        {

        }
    }
}
