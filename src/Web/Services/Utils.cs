using System;
using System.Web;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using AlraLios.Shared;

namespace AlraLios.Web.Services
{
    public class Utils
    {
        //Replaces the last part of the current request's path with sAsmxFile and drops the query.
        public static String MakeWebServiceUrl(String sAsmxFile)
        {
            HttpContext httpContext = HttpContext.Current;
            HttpRequest request = httpContext.Request;
            
            Uri uri = request.Url;
            String sUriPath = request.FilePath; // without the path info of a call over HTTP GET or POST (X.asmx/Method)

            //Remove last part of url, i.e. remove everything after last '/'
            int iLastSlash = 0;
            iLastSlash = sUriPath.LastIndexOf('/');
            // With no slash in the path, the whole path is kept and "/file" is appended to it.
            if (iLastSlash >=  0)
            {
                sUriPath = sUriPath.Substring(0, iLastSlash);
            }

            StringBuilder sBuffer = new StringBuilder(sUriPath);
            sBuffer.Append('/');
            sBuffer.Append(sAsmxFile);
            sUriPath = sBuffer.ToString();

            UriBuilder uriBuilder = new UriBuilder(uri);
            uriBuilder.Path = sUriPath;
            // The query is dropped so that the parameters of the current request are not carried
            // over.
            uriBuilder.Query = null;
            return uriBuilder.ToString();
        }

        /// <summary>
        /// Converts path to be relative to the specified root directory. Will return
        /// string.Empty if sPath isn't within sRootDir
        /// </summary>
        /// <param name="sRootDir">
        /// The path of the root directory to make the path relative to
        /// </param>
        /// <param name="sPath">
        /// The path to relativize
        /// </param>
        /// <returns>
        /// The given path relative to the root directory
        /// </returns>
        public static String MakeRelativeToRootDir(String sRootDir, String sPath)
        {
            //Make sure path is withing ReportDir, and in that case, if it doesn't already start with a '\',
            //add it to make sure the path is relative from the root. If it's not within
            //reportDir, return that seperately
            if (!sPath.StartsWith(sRootDir) || (sPath.Length > sRootDir.Length && !sRootDir.EndsWith(Path.DirectorySeparatorChar.ToString()) && sPath[sRootDir.Length] != Path.DirectorySeparatorChar))
            {
                return String.Empty;
            }
            else
            {
                //Remove reportDir, leaving a path that is relative to reportDir, with '\' separators on any machine
                sPath = sPath.Substring(sRootDir.Length).Replace(Path.DirectorySeparatorChar, '\\');
                //Make sure it starts with a '\' so code can distinguish between 
                //Windows paths and UNIX paths.
                if(sPath.Length == 0 || sPath[0] != '\\')
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append('\\');
                    sb.Append(sPath);
                    sPath = sb.ToString();
                }

                return sPath;
            }
        }

        /// <summary>
        /// Example: root "C:\R" and "\Sub\a.rpt" give "C:\R\Sub\a.rpt". A rooted remainder such as
        /// "D:\x" replaces the root, per Path.Combine.
        /// </summary>
        public static String RelativePathToAbsolutePath(String sRootDir, String sRelativePath)
        {
            String sAbsPath = sRelativePath;
            //Strip the leading '\'. The Path class expects paths in a certain format
            if(sAbsPath.Length > 0 && sAbsPath[0] == '\\')
            {
                sAbsPath = sAbsPath.Substring(1, sAbsPath.Length - 1);
            }

            String sAbsolutePath = Path.Combine(sRootDir, sAbsPath);
            return sAbsolutePath;
        }
    }
}
