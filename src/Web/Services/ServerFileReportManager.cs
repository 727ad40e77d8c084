/*
 * Lists, as a web service, the subfolders and report files directly inside one folder under a
 * configured root directory. ListChildObjects decodes the parent folder from the request, resolves
 * it against RootDirectory, refuses any path outside that root, and returns one URI per subfolder
 * and per file matching *.rpt*, each holding a path relative to the root, plus the URL of the
 * report service beside it. TestListChildObjects wraps a plain relative path into such a request.
 */
using System;
using System.IO;
using System.Web.Services;
using System.Security;
using System.Collections;
using System.Globalization;
using System.Web;
using System.Text;
using AlraLios.Shared;
using Microsoft.Win32;
using log4net;

namespace AlraLios.Web.Services
{
    [WebService(Namespace="http://alralios.com/reportwebservicemanager/9.1/")]
    public class ServerFileReportManager : IReportServiceManager
    {
        protected static readonly String SERVERFILEREPORTSERVICE_ASMX = "ServerFileReportService.asmx";
        protected String m_sRootDirectory = String.Empty;
        private static readonly ILog log = LogManager.GetLogger(typeof(ServerFileReportManager));

        public ServerFileReportManager()
        {
        }

        /// <summary>
        /// Reads the configured root on first access and keeps it in m_sRootDirectory; because the
        /// cache test is an empty length, an empty configured value is read again on every access.
        /// </summary>
        protected virtual String RootDirectory
        {
            get 
            {
                if (m_sRootDirectory.Length == 0)
                {
                    ServerFileConfig fileConfig = ServerFileConfig.ReadServerFileConfig();
                    m_sRootDirectory = fileConfig.RootDirectory;
                }
                return m_sRootDirectory;
            }
            set 
            {
                m_sRootDirectory = value;
            }
        }

        /// <summary>
        /// Compares full paths without regard to case: a path is inside when it equals the root
        /// after trailing separators are trimmed, or starts with the root plus one separator. For
        /// root C:\Reports, C:\Reports\Sales passes, while C:\Reports2 fails because the next
        /// character is 2, not a separator; an empty root stands for the current directory.
        /// </summary>
        private static bool IsWithinRootDirectory(String sRootDir, String sPath)
        {
            String sFullRoot = Path.GetFullPath(String.IsNullOrEmpty(sRootDir) ? "." : sRootDir);
            sFullRoot = sFullRoot.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            String sFullPath = Path.GetFullPath(sPath);
            if (String.Equals(sFullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), sFullRoot, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            return sFullPath.StartsWith(sFullRoot + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        [WebMethod]
        public ReportManagerResponse TestListChildObjects(String sReportPath)
        {
            ServerFileReport report = new ServerFileReport();
            report.ReportPath = sReportPath;

            ReportManagerRequest request = new ReportManagerRequest();
            request.ParentUri = report.ToUri();
            request.ExtraData = report.GetExtraData();

            return ListChildObjects(request);
        }

        [WebMethod]
        public ReportManagerResponse ListChildObjects(ReportManagerRequest request)
        {
            ReportManagerResponse response = new ReportManagerResponse();

            try
            {
                ServerFileReport report = ServerFileReport.FromUri(request.ParentUri);
                report.SetExtraData(request.ExtraData);

                // The configured folder may be relative to the folder the site runs in; the paths listed under it are full.
                String rootDir = Path.GetFullPath(this.RootDirectory);
                String sRelativePath = report.ReportPath;
                // A leading backslash is stripped before Path.Combine, so \Sales under C:\Reports
                // gives C:\Reports\Sales and an empty path gives the root itself; a rooted path or
                // one with .. segments can land elsewhere, which the full-path check below
                // rejects.
                String sAbsolutePath = Utils.RelativePathToAbsolutePath(rootDir, sRelativePath);
                //Find out if the absolute path is within our root directory
                sAbsolutePath = Path.GetFullPath(sAbsolutePath);
                if (!IsWithinRootDirectory(rootDir, sAbsolutePath))
                {
                    throw new SecurityException();
                }

                String []subDirs = null;
                try
                {
                    subDirs = Directory.GetDirectories(sAbsolutePath);
                }
                catch (DirectoryNotFoundException e)
                {
                    log.Error("Unable to get directories of child objects", e);

                    // The rethrown message names the relative path the client sent rather than the
                    // server's full path.
                    String sMessage = String.Format(WebServicesSys.GetString("IDS_ERR_DIRECTORY_NOT_FOUND"), new object[] {report.ReportPath} );
                    throw new DirectoryNotFoundException(sMessage);
                }

                // Windows gives the .rptx files for "*.rpt" too (a three-letter extension matches its longer forms); Mono does not.
                String []reportFiles = Directory.GetFiles(sAbsolutePath, "*.rpt*");
                int iNumChildren = subDirs.Length + reportFiles.Length;

                ArrayList childUris = new ArrayList(iNumChildren);
                // One ServerFileReport is reused for every child and its URI is taken right after
                // each change, so only the URI strings are kept; folders come before files in the
                // list.
                ServerFileReport file = new ServerFileReport();

                String sChildUri = null;
                String sServiceUrl = Utils.MakeWebServiceUrl(SERVERFILEREPORTSERVICE_ASMX);

                for (int index = 0; index < subDirs.Length; index++)
                {
                    // Both lists come from sAbsolutePath, which lies under rootDir, so each entry
                    // becomes a backslash-separated relative path such as \Sales\Q1.rpt.
                    file.ReportPath = Utils.MakeRelativeToRootDir(rootDir, subDirs[index]);
                    file.ObjectType = EnumServerFileType.FOLDER;

                    sChildUri = file.ToUri();
                    childUris.Add(sChildUri);
                }

                for (int index = 0; index < reportFiles.Length; index++)
                {
                    file.ReportPath = Utils.MakeRelativeToRootDir(rootDir, reportFiles[index]);
                    file.ObjectType = EnumServerFileType.REPORT;

                    sChildUri = file.ToUri();
                    childUris.Add(sChildUri);
                }

                response.ReportUris = childUris;
                // MakeWebServiceUrl replaces the last segment of the current request path with the
                // report service file, so /app/List.asmx becomes /app/ServerFileReportService.asmx
                // with no query.
                response.ExtraData.Add(ReportComponentBase.TAG_WEBSERVICEURL, sServiceUrl);
            }
            catch (Exception e)
            {
                // Every failure inside the try, the root check included, comes back as error text
                // in the response instead of as an exception.
                log.Error("Error occurred while listing child objects", e);

                response.SetErrorInfo(e.ToString());
            }

            return response;
        }
    }
}
