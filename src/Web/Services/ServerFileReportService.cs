/*
 * Serves report requests for files under a configured root directory. SetupReportSource decodes
 * the report path from the request URI and extra data, joins it to RootDirectory, rejects any
 * result outside that root, and stores the path in m_RawReportSource before handing off to
 * ReportServiceBase. TestGetPage and TestGetTotaller wrap a plain relative path, and a page number
 * for pages, into requests for GetPage and GetTotaller.
 */
using System;
using System.IO;
using System.Security;
using System.Web.Services;
using System.Xml.Serialization;

using AlraLios.Shared;
using AlraLios.ReportSource;

namespace AlraLios.Web.Services
{
    [WebService(Namespace="http://alralios.com/reportwebservice/9.1/")]
    public class ServerFileReportService : ReportServiceBase
    {
        protected String m_sRootDirectory = String.Empty;

        public ServerFileReportService()
        {
        }

        /// <summary>
        /// Same caching as in the manager: the configured root is read when the cached value is
        /// empty and kept afterwards.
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

        protected override AlraLios.Shared.IReportSource SetupReportSource(RequestContext request)
        {
            //Convert the report URL into a ServerFileReportt
            ServerFileReport serverFileReport = ServerFileReport.FromUri(request.ReportUri);
            serverFileReport.SetExtraData(request.ExtraData);

            String sRepPath = serverFileReport.ReportPath;
            //Make absolute path and set it as the report source
            String sRootDir = this.RootDirectory;
            // The root is not made absolute here; a relative root resolves against the process's
            // current directory inside IsWithinRootDirectory.
            sRepPath = Utils.RelativePathToAbsolutePath(sRootDir, sRepPath);
            // The throw comes before m_RawReportSource is set, so a path outside the root never
            // becomes the report source.
            if (!IsWithinRootDirectory(sRootDir, sRepPath))
            {
                throw new SecurityException();
            }
            m_RawReportSource = sRepPath;

            //Create the report, pass in the converted path and let base class do the rest
            return base.SetupReportSource(request);
        }

        /// <summary>
        /// Trims trailing separators from the root and checks equality or a root-plus-separator
        /// prefix, ignoring case. With root D:\Data, D:\Data\..\Other\a.rpt resolves to
        /// D:\Other\a.rpt and fails both tests, while D:\Data\a.rpt passes.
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
        public ResponseContext TestGetPage(String sReportPath, int pageNumber)
        {
            PageRequestContext clientDoc = new PageRequestContext();
            ServerFileReport report = new ServerFileReport();
            report.ReportPath = sReportPath;

            clientDoc.ReportUri = report.ToUri();
            clientDoc.ExtraData = report.GetExtraData();
            // The page number is passed on unchecked.
            clientDoc.PageNumber = pageNumber;
            return this.GetPage(clientDoc);
        }

        [WebMethod]
        public ResponseContext TestGetTotaller(String sReportPath)
        {
            TotallerRequestContext clientDoc = new TotallerRequestContext();
            ServerFileReport report = new ServerFileReport();
            report.ReportPath = sReportPath;
            
            clientDoc.ReportUri = report.ToUri();
            clientDoc.ExtraData = report.GetExtraData();
            return this.GetTotaller(clientDoc);
        }
    }
}
