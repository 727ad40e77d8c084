using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Serialization;

namespace AlraLios.Web
{
    /// <summary>
    /// Settings and helpers shared by the web viewer's controls, components, renderers and handlers:
    /// where the static client files and the temporary images live, the browser in use, the
    /// postback prefixes written into the report HTML, and small conversions.
    /// </summary>
    internal static partial class ViewerGlobal
    {
        /// <summary>Application-relative folder that holds the client script, style sheet and images.</summary>
        internal const string STATIC_WEB_FILES_FOLDER = "raltanixviewers115";

        /// <summary>Temporary images are named TEMP_IMAGE_PREFIX + a GUID + their extension.</summary>
        internal const string TEMP_IMAGE_PREFIX = "cr_tmp_image_";

        /// <summary>URL of the image handler that serves the temporary images.</summary>
        internal const string IMAGE_HANDLER_PAGE = "CrystalImageHandler.aspx";

        /// <summary>URL of the viewer handler that answers the client's asynchronous requests.</summary>
        internal const string VIEWER_HANDLER_PAGE = "RaltaNixViewerHandler.aspx";

        internal static readonly char[] COLON_SPLIT_CHAR = new char[] { ':' };
        internal static readonly char[] DASH_SPLIT_CHAR = new char[] { '-' };

        private static readonly char[] INVALID_FILE_NAME_CHARS = Path.GetInvalidFileNameChars();

        /// <summary>
        /// Physical folder of the static client files, ending with a separator: under the
        /// application's root when running in ASP.NET, else beside this assembly (design time).
        /// </summary>
        internal static string CrystalTempStaticWebFilesFolder
        {
            get
            {
                string root = HttpRuntime.AppDomainAppPath;
                if (root == null)
                    root = Path.GetDirectoryName(typeof(ViewerGlobal).Assembly.Location);
                return Path.Combine(root, STATIC_WEB_FILES_FOLDER) + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Absolute URL of a path below the static client files folder; path starts with "/".
        /// </summary>
        internal static string AssembleResourceUrl(string path)
        {
            string appPath = HttpRuntime.AppDomainAppVirtualPath;
            if (appPath == null || appPath == "/")
                appPath = String.Empty;
            return appPath + "/" + STATIC_WEB_FILES_FOLDER + path;
        }

        /// <summary>URL prefix of the client script folder.</summary>
        internal static string JSPrefix
        {
            get { return AssembleResourceUrl("/js/"); }
        }

        /// <summary>
        /// URL of an icon: in the given images folder, or in the client script's own images when no
        /// folder is given.
        /// </summary>
        internal static string GetIconUrl(string imagesFolderUrl, string imageName)
        {
            if (imagesFolderUrl == null || imagesFolderUrl.Length == 0)
                return AssembleResourceUrl("/js/crviewer/images/") + imageName;
            if (!imagesFolderUrl.EndsWith("/"))
                imagesFolderUrl += "/";
            return imagesFolderUrl + imageName;
        }

        /// <summary>
        /// Script prefix written before the argument of a drill-down, sort or hyperlink in the
        /// report HTML, a "javascript:" URL as the links' href takes it; the renderer closes it
        /// with "');" (a chart's with ");"). Inside an iframe the call goes to the page that holds
        /// the viewer.
        /// </summary>
        internal static string GetPostBackPrefix(string eventName, string viewerUIID, bool renderInIframe)
        {
            StringBuilder sb = new StringBuilder("javascript:");
            if (renderInIframe)
                sb.Append("parent.");
            sb.Append("bobj.crv.viewerEvent('");
            sb.Append(viewerUIID);
            sb.Append("','");
            sb.Append(eventName);
            // A chart's drill-down passes its arguments as a list (event, 'name', ...); the
            // others pass one quoted value.
            sb.Append(eventName == "drilldownGraph" ? "'," : "','");
            return sb.ToString();
        }

        #region browser
        private static HttpBrowserCapabilities Browser
        {
            get
            {
                HttpContext context = HttpContext.Current;
                return context == null ? null : context.Request.Browser;
            }
        }

        internal static bool IsIE
        {
            get
            {
                HttpBrowserCapabilities browser = Browser;
                return browser != null && (browser.Browser == "IE" || browser.Browser == "InternetExplorer");
            }
        }

        internal static bool IsSafari
        {
            get
            {
                HttpBrowserCapabilities browser = Browser;
                return browser != null && browser.Browser == "Safari";
            }
        }

        internal static bool IsNetscape6Up
        {
            get
            {
                HttpBrowserCapabilities browser = Browser;
                return browser != null && (browser.Browser == "Netscape" || browser.Browser == "Firefox" || browser.Browser == "Mozilla")
                    && browser.MajorVersion >= 6;
            }
        }
        #endregion

        #region temporary images
        /// <summary>Folder in which the viewer writes the images of a page and the handler reads them.</summary>
        internal static string GetImageDirectory()
        {
            return Path.GetTempPath();
        }

        /// <summary>Writes a picture of a page (PNG) as a temporary image that the image handler serves; its name.</summary>
        internal static string WriteTempImage(byte[] png)
        {
            string name = TEMP_IMAGE_PREFIX + Guid.NewGuid().ToString() + ".png";
            File.WriteAllBytes(Path.Combine(GetImageDirectory(), name), png);
            return name;
        }

        /// <summary>
        /// A temporary image name is TEMP_IMAGE_PREFIX, then a GUID, then an image extension,
        /// with no folder in it.
        /// </summary>
        internal static bool IsValidTempImageFileName(string fileName)
        {
            if (fileName == null || !fileName.StartsWith(TEMP_IMAGE_PREFIX, StringComparison.Ordinal))
                return false;
            if (fileName.IndexOfAny(INVALID_FILE_NAME_CHARS) >= 0 || fileName.IndexOf("..", StringComparison.Ordinal) >= 0)
                return false;
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext != ".png" && ext != ".jpg" && ext != ".gif" && ext != ".swf")
                return false;
            string id = Path.GetFileNameWithoutExtension(fileName).Substring(TEMP_IMAGE_PREFIX.Length);
            try
            {
                new Guid(id);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Calls target.methodName(args) as the process identity rather than the impersonated user,
        /// so that files the process wrote can be read.
        /// </summary>
        internal static void runWithElevatedPrivilege(object target, string methodName, object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(methodName);
            WindowsImpersonationContext context = null;
            try
            {
                try
                {
                    context = WindowsIdentity.Impersonate(IntPtr.Zero);
                }
                catch (Exception)
                {
                    // no impersonation to leave on this platform
                }
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            finally
            {
                if (context != null)
                    context.Undo();
            }
        }
        #endregion

        #region conversions
        /// <summary>"0-2-1" gives { 0, 2, 1 }.</summary>
        internal static int[] ConvertStringToIntArray(string value)
        {
            return AlraLios.Shared.SharedUtils.ConvertStringToIntArray(value);
        }

        /// <summary>
        /// The argument of a drill-down link in the report HTML as a table: "name=value&amp;..." pairs,
        /// else a subreport link ("0:name:context:page:x-y:tab", key "subrpt"), else a group
        /// path ("0-2-1", key "brch").
        /// </summary>
        internal static Hashtable ParseArgument(string argument)
        {
            Hashtable table = new Hashtable();
            if (argument == null)
                return table;
            if (argument.IndexOf('=') >= 0)
            {
                System.Collections.Specialized.NameValueCollection pairs = HttpUtility.ParseQueryString(argument);
                foreach (string key in pairs.AllKeys)
                    if (key != null)
                        table[key] = pairs[key];
            }
            else if (argument.IndexOf(':') >= 0)
            {
                table["subrpt"] = argument;
            }
            else
            {
                table["brch"] = argument;
            }
            return table;
        }

        /// <summary>Twips (1/1440 inch) to pixels at the given resolution.</summary>
        internal static int TwipsToPixels(float twips, int dpi)
        {
            return (int)(twips * dpi / 1440f + 0.5f);
        }

        internal static string SerializeObjectToXML(object value)
        {
            if (value == null)
                return null;
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return writer.ToString();
        }

        internal static object DeserializeObjectFromXML(string xml, Type type)
        {
            if (xml == null || xml.Length == 0)
                return null;
            XmlSerializer serializer = new XmlSerializer(type);
            return serializer.Deserialize(new StringReader(xml));
        }

        /// <summary>
        /// Finds the control with the given ID in the naming container of start, then in each
        /// naming container above it.
        /// </summary>
        internal static Control FindControlInNamingContainers(Control start, string id)
        {
            Control container = start.NamingContainer;
            while (container != null)
            {
                Control found = container.FindControl(id);
                if (found != null)
                    return found;
                container = container.NamingContainer;
            }
            return start.Page == null ? null : start.Page.FindControl(id);
        }

        /// <summary>
        /// At design time the controls of the form are not in a page: the one with the given ID
        /// is looked for among the components of the designer's container.
        /// </summary>
        internal static Control FindControlAtDesignTime(Control start, string id)
        {
            if (start.Site == null || start.Site.Container == null)
                return null;
            foreach (System.ComponentModel.IComponent component in start.Site.Container.Components)
            {
                Control control = component as Control;
                if (control != null && String.Equals(control.ID, id, StringComparison.OrdinalIgnoreCase))
                    return control;
            }
            return null;
        }

        /// <summary>The style's CSS text, as written into a style attribute.</summary>
        internal static string GetVisualStyleInText(Style style)
        {
            if (style == null)
                return String.Empty;
            CssStyleCollection css = style.GetStyleAttributes(null);
            StringBuilder sb = new StringBuilder();
            foreach (string key in css.Keys)
            {
                sb.Append(key).Append(':').Append(css[key]).Append(';');
            }
            return sb.ToString();
        }
        #endregion
    }
}
