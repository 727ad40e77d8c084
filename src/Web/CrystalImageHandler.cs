namespace AlraLios.Web
{
    using log4net;
    using System.IO;
    using System.Text;
    using System.Web;
    using System;

    /// <summary>
    /// Serves the temporary image named by the "dynamicimage" query value, then deletes the file. A
    /// second request for the same name therefore gets a 404.
    /// </summary>
    public class CrystalImageHandler : IHttpHandler
    {
        private const string PNG_EXT = ".png";
        private const string JPG_EXT = ".jpg";
        private const string SWF_EXT = ".swf";

        private string tmpdir = null;
        private readonly char[] INVALID_CHARS = new char[]{Path.VolumeSeparatorChar,
                Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar};

        /// <summary>
        /// The text after the last dot becomes the MIME subtype: "a.png" gives "image/png" and
        /// "a.jpg" gives "image/jpg". With no dot the result is "image/gif".
        /// </summary>
        private string GetContentType(string uri)
        {
            int i = uri.LastIndexOf('.');
            if (-1 == i)
            {
                return "image/gif";
            }
            else
            {
                 return "image/" + uri.Substring(i + 1);
            }
        }

        [System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand,
            Level = System.Web.AspNetHostingPermissionLevel.Minimal), 
            System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand,
            Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
        public void ProcessRequest(HttpContext Context)
        {
            try
            {
                // The flag is static and shared by every request. Once set, each request skips the
                // direct read and goes straight to the elevated retry in the catch.
                if (m_bNeedRunWithElevatedPrivilege == true)
                    throw new System.UnauthorizedAccessException();

                GetImage(Context);
            }
            catch (System.Exception e)
            {
                bool Write404Result = true;

                // Only IO and access errors get the elevated retry. Any other exception, including
                // a bad GUID, goes straight to a 404.
                if (e is System.IO.IOException || e is System.UnauthorizedAccessException)
                {
                    // This security privilege has to run in full trust. However, the run with elevated privilege method will crash the listed
                    // exception when timing out the page scenario has occurred. The listed exceptions are not able to catch by try/catch block.
                    // So we have to add this explicite exception handling.
                    m_bNeedRunWithElevatedPrivilege = true;

                    try
                    {
                        // GetImage is called by name through reflection, so it must stay public
                        // and keep this name and signature.
                        ViewerGlobal.runWithElevatedPrivilege(this, "GetImage", new object[] { Context });
                        Write404Result = false;
                    }
                    catch(System.IO.FileNotFoundException)
                    {
                        // We do not want the traditional GetImage to run so we set the flag to false.
                        m_bNeedRunWithElevatedPrivilege = false;
                    }
                }

                // Should not use localized error message because this will fail the build approval.
                if (Write404Result)
                {
                    log.Error("File not found", e);
                    HttpResponse HttpResponseObj = Context.Response;
                    HttpResponseObj.Clear();
                    HttpResponseObj.StatusCode = 404;
                    // On .NET Framework, Response.End stops the request by raising
                    // ThreadAbortException.
                    HttpResponseObj.End();
                }
            }
        }

        //This method must be public because it is invoked via reflection
        /// <summary>
        /// This method reads the file (e.g. temp.png?dynamicimage=123456-6789) and write the bytes down to the stream.
        /// Finally, it deletes the temporary image file.
        /// If the image file is a type that MIMEAssistant does not handle by default,
        ///  this method must also take care of writing the right MIME header.
        /// </summary>
        public void GetImage(HttpContext Context)
        {
            string sFileName = Context.Request.QueryString.Get("dynamicimage");

            // The query value comes from the client and is validated before any part of it is used
            // in a path.
            if (!ViewerGlobal.IsValidTempImageFileName(sFileName))
                throw new NotSupportedException(); //It is bad if this call failed.

            string sFileExt = Path.GetExtension(sFileName);

            string sFileNoExt = Path.GetFileNameWithoutExtension(sFileName);

            // Whatever remains after the prefix must parse as a GUID, otherwise the Guid
            // constructor throws FormatException.
            sFileNoExt = sFileNoExt.Substring(ViewerGlobal.TEMP_IMAGE_PREFIX.Length);

            Guid ID = new Guid(sFileNoExt);

            // Cached per instance only. Because IsReusable is false, ASP.NET does not reuse an
            // instance, so in practice this runs once per request.
            if (tmpdir == null)
                tmpdir = ViewerGlobal.GetImageDirectory();

            StringBuilder bldr = new StringBuilder();

            // The name is rebuilt from the parsed GUID rather than the raw query text.
            // ID.ToString() gives the lower-case hyphenated "D" form.
            bldr.Append(ViewerGlobal.TEMP_IMAGE_PREFIX);
            bldr.Append(ID.ToString());
            bldr.Append(sFileExt);

            //assemble file name
            string fileName = Path.Combine(tmpdir, bldr.ToString());

            // A missing file raises FileNotFoundException. That is an IOException, so
            // ProcessRequest tries the elevated retry.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

            Context.Response.Clear();

            Context.Response.ContentType = GetContentType(sFileName);

            //Request gets images with header: If-modified-since
            //1. Image file can not be deleted
            //2. Response can be cached 
            //So this ensures the client always requests the latest pic.
            System.Web.HttpContext.Current.Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            System.Web.HttpContext.Current.Response.Cache.SetNoStore();
            // An expiry of DateTime.MinValue marks the response as already expired.
            System.Web.HttpContext.Current.Response.Cache.SetExpires(DateTime.MinValue);

            Stream OutStr = Context.Response.OutputStream;
            // Copies in chunks of buffer_size bytes, 2024 per read.
            byte[] buff = new byte[buffer_size];
            int c;
            while ((c = fs.Read(buff, 0, buffer_size)) > 0)
            {
                OutStr.Write(buff, 0, c);
            }
            // The stream is closed before File.Delete, since an open handle would block deletion
            // on Windows.
            fs.Close();
            fs = null;

            File.Delete(fileName);
        }

        /// <summary>
        /// False, so ASP.NET creates a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private static int buffer_size = 2024;

        //Use "runWithElevatedPrivilege(this, "GetImage", new object[]{Context});" method to run as trust 
        // when page time out exception is thrown. (e.g. Context.Response.IsClientConnected == false).
        private static bool m_bNeedRunWithElevatedPrivilege = false;

        private static readonly ILog log = LogManager.GetLogger(typeof(CrystalImageHandler));
    }
}
