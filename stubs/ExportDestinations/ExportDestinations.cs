// Stand-in for the engine's native export destination libraries u2dmapi.dll (send an exported report as
// a mail message) and u2dpost.dll (post it to an Exchange folder), which 051's MAPIMessage and
// ExchangeMessage call. Each message is written as a MIME file (.eml, the export attached) into the
// folder that the appSetting "AlraLios.ExportDestinations.Folder" names (default: <temp>/AlraLiosMail).
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using AlraLios.FenraBex.Engine;

namespace AlraLios.Stubs
{
    /// <summary>
    /// An export takes three calls. UXDInitExportDestination reads the options behind the pointer,
    /// gives UXInvalidOptions when the Mapi recipient list or the Post folder path is empty, and
    /// keeps a Destination under a new id from an interlocked counter in a synchronized Hashtable.
    /// UXDExportToDestination writes one message file per call for that id, giving UXInvalidOptions
    /// for an unknown id or a missing export file and UXDestinationError on an IOException.
    /// UXDTermExportDestination drops the id.
    /// </summary>
    internal static class ExportDestinations
    {
        public static string Folder
        {
            get { return ConfigurationManager.AppSettings["AlraLios.ExportDestinations.Folder"] ?? Path.Combine(Path.GetTempPath(), "AlraLiosMail"); }
        }

        /// <summary>Gives a handle for the two libraries this stands in for, zero for any other.</summary>
        public static IntPtr LoadLibrary(string path)
        {
            // Unlike the Windows LoadLibrary, which loads the module and gives its real handle,
            // this loads nothing and only matches the file name: it gives a fixed handle of 1 for
            // the two names and zero for any other.
            string name = Path.GetFileName(path).ToLowerInvariant();
            return name == "u2dmapi.dll" || name == "u2dpost.dll" ? new IntPtr(1) : IntPtr.Zero;
        }

        /// <summary>An open destination: the message headers and the format of what it carries.</summary>
        private class Destination
        {
            public string To, Cc, Subject, Body, From, Folder;
            public UXDFormatInfo Format;
        }

        private static readonly Hashtable s_Open = Hashtable.Synchronized(new Hashtable());
        private static int s_NextID;

        private static UXError Open(Destination dest, UXDFormatInfo formatInfo, out uint destID)
        {
            dest.Format = formatInfo;
            destID = (uint)System.Threading.Interlocked.Increment(ref s_NextID);
            s_Open[destID] = dest;
            return UXError.UXNoError;
        }

        private static UXError Export(uint destID, UXDJobInfo jobInfo)
        {
            Destination dest = (Destination)s_Open[destID];
            if (dest == null || jobInfo.fileName == null || !File.Exists(jobInfo.fileName))
                return UXError.UXInvalidOptions;
            try
            {
                Directory.CreateDirectory(Folder);
                string boundary = "=_" + Guid.NewGuid().ToString("N");
                string attachment = Path.GetFileName(jobInfo.fileName);
                StringBuilder mime = new StringBuilder();
                if (dest.From != null) mime.Append("From: ").Append(dest.From).Append("\r\n");
                if (dest.To != null) mime.Append("To: ").Append(dest.To).Append("\r\n");
                if (!string.IsNullOrEmpty(dest.Cc)) mime.Append("Cc: ").Append(dest.Cc).Append("\r\n");
                if (dest.Folder != null) mime.Append("X-Folder: ").Append(dest.Folder).Append("\r\n");
                mime.Append("Subject: ").Append(dest.Subject ?? attachment).Append("\r\n");
                mime.Append("Date: ").Append(DateTime.Now.ToString("r")).Append("\r\n");
                mime.Append("MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
                mime.Append("--").Append(boundary).Append("\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n").Append(dest.Body).Append("\r\n");
                mime.Append("--").Append(boundary).Append("\r\nContent-Type: application/octet-stream; name=\"").Append(attachment)
                    .Append("\"\r\nContent-Transfer-Encoding: base64\r\nContent-Disposition: attachment; filename=\"").Append(attachment).Append("\"\r\n\r\n");
                mime.Append(Convert.ToBase64String(File.ReadAllBytes(jobInfo.fileName), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
                mime.Append("--").Append(boundary).Append("--\r\n");
                File.WriteAllText(Path.Combine(Folder, "message-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + destID + ".eml"), mime.ToString());
                return UXError.UXNoError;
            }
            catch (IOException)
            {
                return UXError.UXDestinationError;
            }
        }

        private static UXError Close(uint destID)
        {
            if (!s_Open.ContainsKey(destID))
                return UXError.UXInvalidOptions;
            s_Open.Remove(destID);
            return UXError.UXNoError;
        }

        /// <summary>u2dmapi.dll: mail messages.</summary>
        internal static class Mapi
        {
            public static UXError UXDInitialize(uint crVersion) { return UXError.UXNoError; }

            public static UXError UXDInitExportDestination(IntPtr hWnd, uint destType, IntPtr destOptions, ref UXDFormatInfo formatInfo, out uint destID, out IntPtr destInfo)
            {
                destInfo = IntPtr.Zero;
                destID = 0;
                UXDMAPIOptions options = (UXDMAPIOptions)Marshal.PtrToStructure(destOptions, typeof(UXDMAPIOptions));
                if (string.IsNullOrEmpty(options.toList))
                    return UXError.UXInvalidOptions;
                Destination dest = new Destination();
                dest.To = options.toList; dest.Cc = options.ccList; dest.Subject = options.subject;
                dest.Body = options.message; dest.From = options.userName;
                return Open(dest, formatInfo, out destID);
            }

            public static UXError UXDExportToDestination(uint destID, ref UXDJobInfo jobInfo) { return Export(destID, jobInfo); }
            public static UXError UXDTermExportDestination(uint destId, int cancelled) { return Close(destId); }
            public static UXError UXDTerminate() { return UXError.UXNoError; }
        }

        /// <summary>u2dpost.dll: posts to an Exchange folder.</summary>
        internal static class Post
        {
            public static UXError UXDInitialize(uint crVersion) { return UXError.UXNoError; }

            public static UXError UXDInitExportDestination(IntPtr hWnd, uint destType, IntPtr destOptions, ref UXDFormatInfo formatInfo, out uint destID, out IntPtr destInfo)
            {
                destInfo = IntPtr.Zero;
                destID = 0;
                UXDPostFolderOptions options = (UXDPostFolderOptions)Marshal.PtrToStructure(destOptions, typeof(UXDPostFolderOptions));
                if (string.IsNullOrEmpty(options.pszFolderPath))
                    return UXError.UXInvalidOptions;
                Destination dest = new Destination();
                dest.Folder = options.pszFolderPath; dest.From = options.pszProfile;
                return Open(dest, formatInfo, out destID);
            }

            public static UXError UXDExportToDestination(uint destID, ref UXDJobInfo jobInfo) { return Export(destID, jobInfo); }
            public static UXError UXDTermExportDestination(uint destId, int cancelled) { return Close(destId); }
            public static UXError UXDTerminate() { return UXError.UXNoError; }
        }
    }
}
