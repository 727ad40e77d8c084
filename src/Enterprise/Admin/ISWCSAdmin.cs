namespace AlraLios.Enterprise.Admin
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary> The WCSAdmin interface definition.
	/// This interface represents the performace administration of the web component server.
	/// Developers can change the configuration of the
	/// Web Component Server (WCS), measure resource suage and
	/// set authentication parameters. Administrators can configure the WCS by using WCSAdmin to:
	/// <li> Control logging and the fields written to the log.</li>
	/// <li> Control whether single-sign on is enabled.</li>
	/// <li> Measure resource usage. For example, the amount of networking IO used.</li>
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("404B950D-59A8-11D3-A632-00902741EFB8")]
	internal interface ISWCSAdmin
	{

		/// <returns>returns the LogFields collection for the WCS logs.</returns>
		/// <summary>The LogFields collection contains LogField objects that describe the
		/// content of each line in the WCS log.
		/// </summary>
		[	DispId(106)]
		ISLogFields LogFields{
		
			// Declaration order fixes each member's vtable slot for early-bound calls, so members
			// must stay in the type library's order. The DispIds serve late-bound calls and must
			// match it too.
			[return: MarshalAs(UnmanagedType.Interface)]
			get; 
		}

		/// <returns>returns true if the WCS is recording log entries, false if not</returns>
		/// <summary>True if logging is turned on
		/// If true, then logging is on, otherwise logging is off. </summary>
		[	DispId(107)]
		bool Logging{
		
			// VariantBool marshals the flag as a COM VARIANT_BOOL, where true is -1 and false is
			// 0, rather than a 4-byte Win32 BOOL.
			[return: MarshalAs(UnmanagedType.VariantBool)]
			get; 

			[	param: In, MarshalAs(UnmanagedType.VariantBool)]
			set; 
			
		}

		/// <returns>returns the logPath as a string type</returns>
		/// <remarks>The directory containing the log file must exist, and the account containing the 
		/// WCS must have read/write/create access to the directory for the
		/// log to be properly created.</remarks>
		/// <summary>The path where the log file is written.</summary>
		[	DispId(109)]
		string LogPath{
		
			// The path crosses as a BSTR; a null string is passed as a null BSTR.
			[return: MarshalAs(UnmanagedType.BStr)]
			get; 

			[	param: In, MarshalAs(UnmanagedType.BStr)]
			set; 
			
		}

		/// <returns>returns true if single-sign on is turned on, false if not.</returns>
		/// <summary>True if single-sign on is turned on
		/// If true, then single sign-on is on, otherwise single sign-on (SSO) is off. 
		/// </summary>
		[	DispId(110)]
		bool SingleSignOn{
		
			[return: MarshalAs(UnmanagedType.VariantBool)]
			get; 

			[	param: In, MarshalAs(UnmanagedType.VariantBool)]
			set; 
			
		}
		/// <returns>returns the average size of a response given to WCS 'DESCRIBE'
		/// requests.</returns>
		/// <summary>The average size of a response given to WCS 'DESCRIBE' requests.
		/// </summary>
		[	DispId(116)]
		double AverageBytes{
		
			// R8 is an 8-byte double. The statistics are get-only, so there is no setter to
			// marshal.
			[return: MarshalAs(UnmanagedType.R8)]
			get; 
			
		}


		/// <returns>returns the average time used to process a WCS request.</returns>
		/// <summary>The average time used to process a WCS request.
		/// </summary>
		[	DispId(117)]
		double AverageRequestTime{
		
			[return: MarshalAs(UnmanagedType.R8)]
			get; 
			
		}


		/// <returns>returns the number of requests currently being processed.</returns>
		/// <summary>The number of requests currently being processed.
		/// </summary>
		[	DispId(118)]
		int CurrentRequests{
		
			[return: MarshalAs(UnmanagedType.I4)]
			get; 
			
		}


		/// <returns>returns the total bytes written in response to WCS 'DESCRIBE'
		/// requests.</returns>
		/// <summary>The total number of bytes written in response to WCS
		/// ' DESCRIBE' requests. </summary>
		[	DispId(119)]
		double TotalBytes{
		
			// A double rather than a 32-bit integer, so totals past 2,147,483,647 bytes, about 2
			// GB, still fit.
			[return: MarshalAs(UnmanagedType.R8)]
			get; 
			
		}

		/// <returns>returns the count of 'DESCRIBE' requests that the WCS has served</returns>
		/// <summary>The number of times the WCS has been called to serve a DESCRIBE REST operation response.
		/// The number of times the WCS has been called to serve a DESCRIBE REST operation 
		/// response. This number also represents the count of times the WCS has been called 
		/// for any reason. </summary>
		[	DispId(120)]
		int TotalRequests{
		
			// I4 is a signed 32-bit integer, so the count tops out at 2,147,483,647 requests.
			[return: MarshalAs(UnmanagedType.I4)]
			get; 
			
		}


		/// <returns>returns the total amount of time spent processing WCS 'DESCRIBE' REST operation requests</returns>
		/// <summary>The total time spent processing WCS DESCRIBE REST operation requests.
		/// The total time spent processing WCS DESCRIBE REST operation requests.</summary>
		[	DispId(121)]
		double TotalTime{
		
			[return: MarshalAs(UnmanagedType.R8)]
			get; 
			
		}

		/// <returns>returns none</returns>
		///<remarks>This method issues a call to the server in order to flush the values.</remarks>
		///<summary>Commits the current settings</summary>
		[	DispId(130)]		
		void Commit();

		/// <returns>returns true if active directory single-sign on is turned on, false if not.</returns>
		/// <summary>True if active directory  single-sign on is turned on
		/// If true, then active directory  single sign-on is on, otherwise active directory single sign-on (SSO) is off. 
		/// </summary>
		[	DispId(131)]
		bool ADSingleSignOn{
		
			// Same VARIANT_BOOL marshaling as Logging and SingleSignOn.
			[return: MarshalAs(UnmanagedType.VariantBool)]
			get; 

			[	param: In, MarshalAs(UnmanagedType.VariantBool)]
			set; 
		}
	}
}
