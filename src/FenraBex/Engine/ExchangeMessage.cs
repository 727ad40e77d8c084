/*
 * Sends an export to a posting destination through the export DLL named by DLLNAME. The static
 * constructor loads that DLL from the reporting DLL folder once, so a missing DLL makes the type
 * unusable before any instance exists. Callers set the destination properties and then call Send.
 * Send runs the native sequence on a separate STA thread: initialize the module, open a
 * destination with marshaled options and the base class's format info, export the job, close the
 * destination, then terminate the module. Any native result other than UXNoError is reported
 * through ExceptionThrower with the invalid-export-options message.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	internal class ExchangeMessage : Message
	{
		static ExchangeMessage()
		{
			// Force the export DLL into memory.
			string strPath = Path.Combine(ReportingVersion.GetDLLPath(),DLLNAME);
			// The handle is not stored. It is only compared with IntPtr.Zero, which LoadLibrary
			// returns when the DLL cannot be loaded.
			IntPtr handle = LoadLibrary(strPath);
			if (handle == IntPtr.Zero)
			{
				// The resource text is a format string, and the attempted full path is substituted
				// into it so the error names where the DLL was looked for.
				string strMsg = CREngineRes.GetString("IDS_ERROR_EXPORT_DLL_NOT_FOUND");
				throw new ExportException(string.Format(strMsg,strPath),EngineExceptionErrorID.RequiredExportDLLNotFound);
			}

		}

		public ExchangeMessage()
		{
		}

		public virtual ushort DestinationType
		{
			get
			{
				return(m_DestinationType);
			}
			set
			{
				m_DestinationType = value;
			}
		}

		public virtual string FolderPath
		{
			get
			{
				return(m_FolderPath);
			}
			set
			{
				m_FolderPath = value;
			}
		}

		public virtual string Profile
		{
			get
			{
				return(m_Profile);
			}
			set
			{
				m_Profile = value;
			}
		}

		public virtual string Password
		{
			get
			{
				return(m_Password);
			}
			set
			{
				m_Password = value;
			}
		}

		protected override IntPtr CreateDestinationOptions()
		{
			// structSize is taken from the marshaled size of this structure. It is sent to the
			// native side along with the destination type, folder path, profile and password
			// copied from the properties.
			UXDPostFolderOptions table=new UXDPostFolderOptions();
			table.structSize = (ushort)Marshal.SizeOf(table);
			table.wDestType  = m_DestinationType; 
			table.pszFolderPath = m_FolderPath; 
			table.pszProfile = m_Profile; 
			table.pszPassword = m_Password; 
							
			//Allocate memory for the pointer
			IntPtr pPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(table));
			//Marshal the data from the managed structure to the unmanaged memory.
			Marshal.StructureToPtr(table,pPtr,false);
							
			// The caller owns the returned CoTaskMem block and must release it through
			// DestroyDestinationOptions.
			return pPtr;
		}

		protected override void DestroyDestinationOptions( IntPtr options )
		{
			// Pass only pointers returned by CreateDestinationOptions here, because FreeCoTaskMem
			// matches the AllocCoTaskMem used there.
			Marshal.FreeCoTaskMem(options);
		}

		public override void Send()
		{
			//STA calls using threads !!!
			STACaller caller = new STACaller(new System.Threading.ThreadStart(SendThreadStart));
			caller.Call();
		}

		private void SendThreadStart()
		{
			// First insure that our module is initialized.
			UXError err = UXDInitialize(0);

			if(err != UXError.UXNoError)
			{
				ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS",EngineExceptionErrorID.InvalidExportOptions);
			}

			// First initialize the export library.
			UXDFormatInfo formatInfo = CreateFormatInfo();
			IntPtr destinationOptions = CreateDestinationOptions();
			uint exportID;
			IntPtr extraInfo;
			err = UXDInitExportDestination(IntPtr.Zero,
				0,
				destinationOptions,
				ref formatInfo,
				out exportID,
				out extraInfo);
			// The format info and destination options are released as soon as the init call
			// returns, before its result is checked. They are therefore freed on success and
			// failure alike, and the native side can use them only during that call.
			DestroyFormatInfo(formatInfo);
			DestroyDestinationOptions(destinationOptions);

			if(err != UXError.UXNoError)
			{
				ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS",EngineExceptionErrorID.InvalidExportOptions);

			}

			// Export
			UXDJobInfo jobInfo = CreateJobInfo();
			// exportID comes from UXDInitExportDestination and identifies the opened destination.
			// The same ID is passed to the export and to the termination call.
			err = UXDExportToDestination(exportID,ref jobInfo);
			DestroyJobInfo(jobInfo);

			if(err != UXError.UXNoError)
			{
				ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS",EngineExceptionErrorID.InvalidExportOptions);
			}

			// Terminate the export
			err = UXDTermExportDestination(exportID,0);

			if(err != UXError.UXNoError)
			{
				// Report the error.
				ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS",EngineExceptionErrorID.InvalidExportOptions);
			}

			// Last thing is to un-initialize our module.
			err = UXDTerminate();

			if(err != UXError.UXNoError)
			{
				// Report error and throw an exception
				ExceptionThrower.ThrowEngineException("IDS_ERROR_INVALIDEXPORTOPTIONS",EngineExceptionErrorID.InvalidExportOptions);
			}
		}

		/// <summary>
		/// If the properties are not set before Send, these defaults are marshaled as they stand:
		/// destination type 0 and null strings.
		/// </summary>
		private ushort		m_DestinationType = 0;
		private string		m_FolderPath      = null;
		private string		m_Profile         = null;
		private string		m_Password        = null;

		// Connect to the export DLL (its stand-in in this build)
		private static UXError UXDInitialize(uint crVersion) { return AlraLios.Stubs.ExportDestinations.Post.UXDInitialize(crVersion); }

		private static UXError UXDInitExportDestination(IntPtr hWnd,
			uint destType, 
			IntPtr destOptions, 
			[In]ref UXDFormatInfo formatInfo, 
			out uint destID, 
			out IntPtr destInfo) { return AlraLios.Stubs.ExportDestinations.Post.UXDInitExportDestination(hWnd, destType, destOptions, ref formatInfo, out destID, out destInfo); }

		private static UXError UXDExportToDestination( uint destID, 
			[In]ref UXDJobInfo jobInfo ) { return AlraLios.Stubs.ExportDestinations.Post.UXDExportToDestination(destID, ref jobInfo); }

		private static UXError UXDTermExportDestination
			( uint destId, int cancelled ) { return AlraLios.Stubs.ExportDestinations.Post.UXDTermExportDestination(destId, cancelled); }

		private static UXError UXDTerminate() { return AlraLios.Stubs.ExportDestinations.Post.UXDTerminate(); }

		/// <summary>
		/// Joined with ReportingVersion.GetDLLPath() in the static constructor to form the path
		/// that is loaded.
		/// </summary>
		private const string DLLNAME = "u2dpost.dll";
	}
}
