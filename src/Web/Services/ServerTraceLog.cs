using System;
using AlraLios.Shared;
using log4net;

namespace AlraLios.Web.Services
{
	/// <summary>
	/// This class is for internal use of the product and
	/// should not be used by users of the API.
	/// All APIs and variables in this class can be
	/// removed, change their signature and semantics at any time.
	/// </summary>
	internal class ServerTraceLog
	{
		/// <summary>
		/// Static, so a single value is shared by every caller in the process; it starts at -1.
		/// </summary>
		protected static int sm_iNumErrors = -1;

        public static void Setup(String sPrefix)
        {

        }

		public static void LogException(String sPrefix, Exception e)
		{
 
        }
    }
}
