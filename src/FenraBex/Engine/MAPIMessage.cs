/*
 * Sends a report export as a mail message through an export destination library. The static
 * constructor loads that library from the reporting DLL directory. Send runs SendThreadStart,
 * which calls the library in a fixed order: initialize, open a destination with format and mail
 * options, export the job, close the destination, then terminate. The destination ID returned by
 * the open step is the state that the export and close calls share.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Summary description for MAPIMessage.
	/// </summary>
	internal class MAPIMessage : Message
	{
        private const String DLLNAME = "u2dmapi.dll";

        #region Constructors

        /// <summary>
        /// Runs once per AppDomain, before the type is first used. An exception thrown here reaches
        /// callers wrapped in a TypeInitializationException, and every later use of the type in
        /// that AppDomain fails the same way.
        /// </summary>
        static MAPIMessage()
        {
            String filedllToOpen = Path.Combine(AlraLios.Shared.ReportingVersion.GetDLLPath(), DLLNAME);

            IntPtr DLLHandle = LoadLibrary(filedllToOpen);
            // A zero handle means the library could not be loaded; the resource message is
            // formatted with the full path, so the error names the file that was tried.
            if(DLLHandle==IntPtr.Zero)
            {
                String tmpString = CREngineRes.GetString("IDS_ERROR_EXPORT_DLL_NOT_FOUND");
                throw new ExportException(String.Format(tmpString, filedllToOpen), EngineExceptionErrorID.ExportDLLNotFound);
            }
        }


		/// <summary>
		/// default constructor
		/// </summary>
		public MAPIMessage()
		{
		}
		#endregion



        #region The API function prototypes (their stand-in in this build)

		/// <summary>
		/// Each of these wrappers passes its arguments unchanged to the ExportDestinations.Mapi
		/// method of the same name and returns its UXError.
		/// </summary>
		private static UXError UXDInitialize([In] UInt32 crVersion) { return AlraLios.Stubs.ExportDestinations.Mapi.UXDInitialize(crVersion); }

		private static UXError UXDInitExportDestination(IntPtr hWnd, UInt32 destType, IntPtr destOptions, [In] ref UXDFormatInfo formatInfo, out UInt32 destID, out IntPtr destInfo) { return AlraLios.Stubs.ExportDestinations.Mapi.UXDInitExportDestination(hWnd, destType, destOptions, ref formatInfo, out destID, out destInfo); }

		private static UXError UXDExportToDestination(UInt32 destID, [In] ref UXDJobInfo jobInfo) { return AlraLios.Stubs.ExportDestinations.Mapi.UXDExportToDestination(destID, ref jobInfo); }

		private static UXError UXDTermExportDestination(UInt32 destId, Int32 cancelled) { return AlraLios.Stubs.ExportDestinations.Mapi.UXDTermExportDestination(destId, cancelled); }

		private static UXError UXDTerminate() { return AlraLios.Stubs.ExportDestinations.Mapi.UXDTerminate(); }

        #endregion

        #region Private member variables
		/// <summary>
		/// Mail settings start as null and are passed on as set, with no checks; they are read only
		/// when CreateDestinationOptions runs inside Send.
		/// </summary>
		private String m_To = null;
        private String m_CC = null;
		private String m_Subject = null;
        private String m_Message = null;
		private String m_UserName = null;
		private String m_Password = null;
		#endregion

		#region Public Properties
		public virtual String To 
		{
			get
			{ 
                return m_To;
			}
			set
			{ 
                m_To = value;
			}
		}

        public virtual String CC
        {
            get
            { 
                return m_CC;
            }
            set
            { 
                m_CC = value;
            }
        }

		public virtual String Subject 
		{
			get
			{ 
                return m_Subject;
			}
			set
			{ 
                m_Subject = value;
			}
		}

		public virtual String Message 
		{
			get
			{ 
                return m_Message;
			}
			set
			{ 
                m_Message = value;
			}
		}

		public virtual String UserName
		{
			get
			{ 
                return m_UserName;
			}
			set
			{ 
                m_UserName = value;
			}
		}

		public virtual String Password
		{
			get
			{ 
                return m_Password;
			}
			set
			{ 
                m_Password = value;
			}
		}
		#endregion
        
        #region Helper protected functions for overriden virtual functions from base class

		/// <summary>
		/// Copies the six mail fields into a UXDMAPIOptions struct and marshals it into newly
		/// allocated COM task memory. The caller owns the returned pointer and must release it
		/// through DestroyDestinationOptions.
		/// </summary>
		protected override IntPtr CreateDestinationOptions()
		{
            UXDMAPIOptions dstOpt = new UXDMAPIOptions();
			// The struct carries its own marshalled size, and the same size is used for the
			// allocation below.
			dstOpt.structSize	= (ushort)Marshal.SizeOf(dstOpt);
			dstOpt.toList		= this.m_To;
			dstOpt.ccList		= this.m_CC;
			dstOpt.subject		= this.m_Subject;
			dstOpt.message		= this.m_Message;
			dstOpt.userName		= this.m_UserName;
            dstOpt.password		= this.m_Password;

			IntPtr dstInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(dstOpt));
			// fDeleteOld is false because the block was just allocated and holds no earlier
			// structure to free.
			Marshal.StructureToPtr(dstOpt, dstInfo, false);

			return dstInfo;
		}

		protected override void DestroyDestinationOptions(IntPtr options)
		{   
			Marshal.FreeCoTaskMem(options);
		}

        #endregion

        #region Public methods
		/// <summary>
		/// Wraps SendThreadStart in a ThreadStart and hands it to STACaller, whose Call method runs
		/// it.
		/// </summary>
		public override void Send()
		{
            STACaller STAToCall = new STACaller(new ThreadStart(SendThreadStart));
            STAToCall.Call();
		}        

        /// <summary>
        /// Any result other than UXNoError leads to the same resource key and error ID at every
        /// step, so the ID alone doesn't show which step failed.
        /// </summary>
        private void SendThreadStart()
        {
            UXError err = UXDInitialize(0);
			if (err != UXError.UXNoError)   // anything other than zero indicates an error.
            {
                ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS", EngineExceptionErrorID.InvalidExportOptions);
            }
            
            // Get pointers filled in to structures and pass them to the universal DLL.
            UXDFormatInfo RCTFormatOptions = this.CreateFormatInfo();
            IntPtr destOptions = this.CreateDestinationOptions();
            UInt32	destinationID;
            IntPtr pvDestInfo;

            // Passes a zero window handle and destination type 0; the destinationID returned here
            // is needed by the export and close calls below.
            err = UXDInitExportDestination(	(IntPtr) 0, 0, destOptions, ref RCTFormatOptions, out destinationID, out pvDestInfo);

            // Both option structures are needed only during the open call, so they are freed
            // before its result is checked.
            this.DestroyFormatInfo(RCTFormatOptions);
            this.DestroyDestinationOptions(destOptions);

            if (err != UXError.UXNoError)   // anything other than zero indicates an error.
            {
                ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS", EngineExceptionErrorID.InvalidExportOptions);
            }

            UXDJobInfo jobToExport = this.CreateJobInfo();
            err = UXDExportToDestination(destinationID, ref jobToExport);
            this.DestroyJobInfo(jobToExport);

            if (err != UXError.UXNoError)   // anything other than zero indicates an error.
            {
                ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS", EngineExceptionErrorID.InvalidExportOptions);
            }

            err = UXDTermExportDestination(destinationID, 0);
            if (err != UXError.UXNoError )	// anything other than zero indicates an error.
            {
                ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS", EngineExceptionErrorID.InvalidExportOptions);
            }

            // Terminate pairs with UXDInitialize and comes last, after the destination is closed.
            err = UXDTerminate();
            if (err != UXError.UXNoError )	// anything other than zero indicates an error.
            {
                ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS", EngineExceptionErrorID.InvalidExportOptions);
            }
        }
		#endregion
	}

}
