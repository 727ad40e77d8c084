using System;
using System.Web;
using System.IO;
using System.Text;


namespace AlraLios.Web {
	
	/// <summary>
    /// HTTP handler for the image produced by the Crystal library. 
	/// </summary>
	public class CrystalImageHandler : System.Web.IHttpHandler {
        private const string PNG_EXT = ".png";
        private const string JPG_EXT = ".jpg";
        private const string SWF_EXT = ".swf";

		/// <summary>
		/// The size of the chunks copied from the file to the response.
		/// </summary>
		private static int buffer_size = 2024;
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(CrystalImageHandler)); 

		private string GetContentType(string uri) {
			// The MIME type is built from the text after the last dot, e.g. "x.png" gives
			// "image/png"; a name with no dot gives "image/gif".
			int p = uri.LastIndexOf('.');
			if (p == -1) {
                return "image/gif";
			}
            else
            {
                return "image/" + uri.Substring(p + 1);
            }
		}

		private string tmpdir = null;

        /// <summary>
        /// Processes requests by validating the file name.  If file name is validated,
        /// the image is written to the response and deleted.
        /// </summary>
		[System.Security.SecuritySafeCritical]
		[System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand,Level=System.Web.AspNetHostingPermissionLevel.Minimal)]
		public void ProcessRequest(HttpContext Context) {
			try {
                string fn = Context.Request.QueryString.Get("dynamicimage");

                // Names that fail validation throw here, and the catch below turns that into a
                // 404.
                if (!ViewerGlobal.IsValidTempImageFileName(fn))
                {
                    throw new NotSupportedException();
                }

                string extension = Path.GetExtension(fn);
                string strguid = Path.GetFileNameWithoutExtension(fn);
                // Also remove static prefix
                strguid = strguid.Substring(ViewerGlobal.TEMP_IMAGE_PREFIX.Length);

                Guid guid = new Guid(strguid);
                if (tmpdir == null) tmpdir = ViewerGlobal.GetImageDirectory();

                StringBuilder localfile = new StringBuilder();
                localfile.Append(ViewerGlobal.TEMP_IMAGE_PREFIX);
                // The local file name is rebuilt from the parsed GUID, so the path never uses the
                // raw query string text except for its extension.
                localfile.Append(guid.ToString());
                localfile.Append(extension);
                string path = Path.Combine(tmpdir, localfile.ToString());

                System.IO.FileStream f = new System.IO.FileStream(path, FileMode.Open, FileAccess.Read);
                //// Lets clear up any buffers and content
                Context.Response.Clear();

                //// Set the response mime type
                Context.Response.ContentType = GetContentType(fn);

                // let the browser cache the image for a year
                DateTime d = DateTime.Today.AddYears(1);
                // RFC 1123 date format, as HTTP headers require.
                Context.Response.AppendHeader("Expires", d.ToString("r"));

                //// Start buffering the stream
                System.IO.Stream stream = Context.Response.OutputStream;

                byte[] buf = new byte[buffer_size];
                int count;
                while((count = f.Read(buf,0,buffer_size)) > 0) {
                    stream.Write(buf,0,count);
                }

                //// Clean up and close the file
                f.Close();
                f = null;

                //Once we have finished writing out the image to the stream, we can delete it
                File.Delete(path);
            }
			catch(Exception e) {
                log.Error("File not found", e);
                //// File Not Found
                HttpResponse Response = Context.Response;
                Response.Clear();
                // Every failure, including read and delete errors, is reported as 404 to the
                // client; the cause is only logged.
                Response.StatusCode = 404;
                Response.End();
			}
		}

        private readonly char[] INVALID_CHARS = new char[]
        {
            Path.VolumeSeparatorChar,
            Path.DirectorySeparatorChar,
            Path.AltDirectorySeparatorChar
        };

		public bool IsReusable {
			get {
				// False, so ASP.NET creates a new handler per request and the cached tmpdir is not
				// shared across requests.
				return false;
			}
		}
	}
}
