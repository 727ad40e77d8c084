using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection; 
using System.IO;

namespace AlraLios.Enterprise
{
    /// <summary>
    /// Static utility methods.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class Utilities
    {
        /// <summary>
        /// traces Crystal Decisions Enterprise API
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = 
            new TraceSwitch(typeof(Utilities).FullName, "traces WeltaRen Utilities");

        /// <summary>
        /// trace category that is included in each trace message
        /// </summary>
        private static readonly string _traceCategory = string.Format(TRACE_CATEGORY_FORMAT, _traceSwitch.DisplayName);

        /// <summary>
        /// trace category format
        /// </summary>
        public const string TRACE_CATEGORY_FORMAT = "({0})";

        /// <summary>
        /// traces query only
        /// </summary>
        [CLSCompliant(false)]
        public static readonly TraceSwitch _queryTraceSwitch = 
            new TraceSwitch("WeltaRenQueries", "traces all WeltaRen queries");

        /// <summary>
        /// trace category that is included in each trace message
        /// </summary>
        [CLSCompliant(false)]
        public static readonly string _queryTraceCategory = string.Format(TRACE_CATEGORY_FORMAT, _queryTraceSwitch.DisplayName);

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Utilities()
        {
        }

        /// <summary>
        /// Trim the string.
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>Trimmed value</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string Trim(string value)
        {
            if (value == null) 
            {
                return null;
            } 
            return value.Trim();
        }

        /// <summary>
        /// Trim the string representation of the value.
        /// Returns null if the value is null.
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>Trimmed value</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string Trim(object value)
        {
            if (value == null) 
            {
                return null;
            } 
            // The object is turned into text by its own ToString before trimming, so the result
            // depends on how that type formats itself.
            return Trim(value.ToString());
        }

        /// <summary>
        /// Trim the string
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>Trimmed value</returns>
        /// <seealso cref="Trim(string)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string TrimToNull(string value)
        {
            if (value == null)
            {
                return null;
            }
            value = value.Trim();
            // Text made only of whitespace trims to length zero and comes back as null, so "  "
            // and "" both become null while " a " becomes "a".
            if (value != null && value.Length > 0) 
            {
                return value;
            }
            return null;
        }
        
        /// <summary>
        /// Trim the string
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>Trimmed value</returns>
        /// <seealso cref="Trim(string)"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string TrimToNull(object value)
        {
            if (value == null)
            {
                return null;
            }
            // Blank text from ToString also becomes null, just as it does in the string overload.
            return TrimToNull(value.ToString());
        }

        /// <summary>
        /// The Aurora SDK can't handle empty string for dilimiting properties.
        /// This method converts empty string to " ".
        /// </summary>
        /// <param name="value">String to trim</param>
        /// <returns>value or " ", if value is empty</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static string ConvertEmptyToSpace(string value)
        {
            // Null passes through as null and is not turned into a space.
            if (value == null) 
            {
                return null;
            } 
            // Only a zero-length string becomes a single space; whitespace-only text such as "  "
            // is returned unchanged and is not trimmed.
            if (value.Length <= 0) 
            {
                return " ";
            } 
            return value;
        }

        /// <summary>
        /// Default virtual path for images used by Web-based components of SDKNet.
        /// </summary>
        public const string DEFAULT_IMAGE_PATH_URL = @"/raltanixviewers10/images/";

        /// <summary>
        /// Returns the <i>VirtualPath</i>/images/_filename_ that is appropriate for using with a Web Server.
        /// </summary>
        /// <param name="filename">Name of the image file.</param>
        /// <returns><i>VirtualPath</i>/images/_filename_ for the Web Server</returns>
        public static String getWebImageURL (String filename)
        {
            // The filename is appended with no encoding or check, so "x.gif" gives
            // "/raltanixviewers10/images/x.gif", and a null filename gives just the folder
            // path.
            return DEFAULT_IMAGE_PATH_URL + filename;
        }

        private const String IMAGE_NAMESPACE_PREFIX = "AlraLios.Enterprise.images.";

        /// <summary>
        /// Internal use only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const string ID_FOLDER_USER_FOLDERS = "18";

        /// <summary>
        /// Internal use only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const string ID_FOLDER_REAL_ROOT = "23";

        /// <summary>
        /// Internal use only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const string ID_FOLDER_LOGICAL_ROOT = "0";

        /// <summary>
        /// Internal Use Only.
        /// </summary>
        /// <param name="filename">image filename</param>
        /// <returns> Returns the resource for the specified image, or null if the image can't be found.</returns>
        public static byte[] getImageResource(String filename)
        {
            // Looks up an embedded image by manifest resource name in this assembly only, never in
            // the caller's assembly, so images have to be built into this assembly under the
            // images namespace.
            Assembly executingAssembly;
            Stream imageStream;
            executingAssembly = Assembly.GetExecutingAssembly();
            // The full resource name is the prefix plus the filename exactly as passed, so a name
            // like "logo.gif" becomes "AlraLios.Enterprise.images.logo.gif".
            imageStream = executingAssembly.GetManifestResourceStream(IMAGE_NAMESPACE_PREFIX + filename);
            if (imageStream == null)
                return null; // image not found

            //
            // Get the length of the stream
            //
            int imageStreamLength = (int) imageStream.Length;
            // An empty resource gives null, just as a missing one does, so callers get either a
            // non-empty array or null.
            if (imageStreamLength <= 0)
                return null; // there's a problem

            //
            // Read the bytes from the stream
            //
            byte[] bytes = new byte[imageStreamLength];
            // The length is cast to int, and a single Read may return fewer bytes than asked for;
            // any short read is reported as null rather than as a partial image.
            int bytesRead = imageStream.Read(bytes, 0, imageStreamLength);
            if (bytesRead != imageStreamLength)
                return null; // there's a problem

            return bytes;
        }
    }
}
