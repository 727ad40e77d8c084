/*
 * Declares the FTP connection settings and the read-only destination file list that FtpOptions
 * implements.
 */
using AlraLios.Enterprise.Dest.Internal;
using AlraLios.Enterprise.Dest;
using AlraLios.Enterprise.Dest;
namespace AlraLios.Enterprise.Dest
{
	#region Interface ISFtpOptions
	public interface ISFtpOptions
	{
			string ServerName
			{
				get;
				set;
			}

			int Port
			{
				get;
				set;
			}

			string UserName
			{
				get;
				set;
			}

			string Password
			{
				get;
				set;
			}

			string Account
			{
				get;
				set;
			}

			/// <summary>
			/// Only a getter is declared: the list is changed through the returned collection's Add
			/// and Delete.
			/// </summary>
			AlraLios.Enterprise.Dest.FtpDestFiles DestinationFiles
			{
				get;
			}
	}
	#endregion
}
