using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// A report export handed to a mail or folder destination through the export library:
	/// the file the export wrote and its format name go in the format and job infos, and the
	/// subclass fills the destination's own options.
	/// </summary>
	internal abstract class Message
	{
		private string m_FileName;
		private string m_FormatName;

		/// <summary>The exported file that the message carries.</summary>
		public virtual string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}

		/// <summary>The name of the export format the file was written in (for example "PDF").</summary>
		public virtual string FormatName
		{
			get { return m_FormatName; }
			set { m_FormatName = value; }
		}

		public abstract void Send();

		protected abstract IntPtr CreateDestinationOptions();

		protected abstract void DestroyDestinationOptions(IntPtr options);

		protected virtual UXDFormatInfo CreateFormatInfo()
		{
			UXDFormatInfo info = new UXDFormatInfo();
			info.structSize = (ushort)Marshal.SizeOf(info);
			info.formatName = m_FormatName;
			info.fileExtension = Path.GetExtension(m_FileName);
			return info;
		}

		protected virtual void DestroyFormatInfo(UXDFormatInfo info)
		{
		}

		protected virtual UXDJobInfo CreateJobInfo()
		{
			UXDJobInfo info = new UXDJobInfo();
			info.structSize = (ushort)Marshal.SizeOf(info);
			info.fileName = m_FileName;
			return info;
		}

		protected virtual void DestroyJobInfo(UXDJobInfo info)
		{
		}

		/// <summary>Loads the export destination library at path; zero when it can't be had.</summary>
		protected static IntPtr LoadLibrary(string path)
		{
			return AlraLios.Stubs.ExportDestinations.LoadLibrary(path);
		}
	}

	internal enum UXError
	{
		UXNoError = 0,
		UXInvalidOptions = 1,
		UXDestinationError = 2
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct UXDFormatInfo
	{
		public ushort structSize;
		public string formatName;
		public string fileExtension;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct UXDJobInfo
	{
		public ushort structSize;
		public string fileName;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct UXDMAPIOptions
	{
		public ushort structSize;
		public string toList;
		public string ccList;
		public string subject;
		public string message;
		public string userName;
		public string password;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct UXDPostFolderOptions
	{
		public ushort structSize;
		public ushort wDestType;
		public string pszFolderPath;
		public string pszProfile;
		public string pszPassword;
	}

	/// <summary>
	/// Runs a call on its own single-threaded-apartment thread, waits for it, and throws what it threw.
	/// </summary>
	internal class STACaller
	{
		private ThreadStart m_Start;
		private Exception m_Exception;

		public STACaller(ThreadStart start)
		{
			m_Start = start;
		}

		public void Call()
		{
			Thread thread = new Thread(new ThreadStart(Run));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (m_Exception != null)
				throw m_Exception;
		}

		private void Run()
		{
			try
			{
				m_Start();
			}
			catch (Exception e)
			{
				m_Exception = e;
			}
		}
	}
}
