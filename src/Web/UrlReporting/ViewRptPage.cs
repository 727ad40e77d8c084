/*
 * Serves a report-viewing page. CreateChildControls reads request parameters to choose a view
 * mode. For HTML, parts and export modes it builds an XHTML layout that holds the matching viewer
 * control; Java, ActiveX and other requests are left to a bridge object. OnInit then does one of
 * two things: it hands the whole request to the bridge and ends the response, or it resolves a
 * report source and pushes it, with parameter and logon info, onto the chosen viewer. The report
 * source comes from a per-session cache entry on postbacks, and otherwise from the bridge parsing
 * the combined query and form. OnLoad applies refresh and report-part navigation on first
 * requests. State is shared through a SessionToCacheAdapter that wraps the ASP.NET session in the
 * application cache, and three attribute classes resolve their display name, category and
 * description text through UrlReportingSys.
 */
namespace AlraLios.Web.UrlReporting
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Globalization;

    using AlraLios.Web;
    using AlraLios.Shared;
    using AlraLios.Web.UrlReporting;
    using AlraLios.Web.UrlReporting.Internal;
    using AlraLios.Web.UrlReporting.Internal.CRREPORTSOURCEBRIDGELib;
    
    /// <summary>
    /// Implements IPostBackEventHandler so that GetPostBackEventReference(this, "submit") in the
    /// process-indicator script has a target on this page. IRequiresSessionState makes base.Session
    /// available, and CreateChildControls needs it before wrapping it in the adapter.
    /// </summary>
    public class ViewRptPage : System.Web.UI.Page, IRequiresSessionState, IPostBackEventHandler
    {
        //Enum for deciding different view mode.
        private enum ViewMode
        {
            /// <summary>
            /// Html, Parts and Export build the XHTML layout and get a report source in OnInit.
            /// Java, ActiveX and Other skip the layout and are handed to RunBridge.
            /// ProcessIndicator is routed to RunProcessIndicator.
            /// </summary>
            Html,
            Parts,
            Java,
            ActiveX,
            ProcessIndicator,
            Export,
            Other
        }

        //Doc Type value for output as xhtml1-transitional
        private const string Doctype = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
        /// <summary>
        /// Key under which RunBridge keeps one bridge object per session, so later bridge-mode
        /// requests reuse the same instance instead of creating a new one.
        /// </summary>
        private const string ReportSourceBridgeSessionKey = "RptSrcBridge";

        /// <summary>
        /// Every branch of CreateChildControls assigns this, so the Html default only matters
        /// before EnsureChildControls has run.
        /// </summary>
        private ViewMode _viewMode = ViewMode.Html;//Property to decide which mode code actually run.

        private HtmlForm _form;
        private HtmlGenericControl _head;
        private HtmlGenericControl _title;
        private HtmlGenericControl _body;
        /// <summary>
        /// Set only by GenerateWidAndAddToFormAction, which stores a new hyphen-free GUID here on
        /// each process-indicator page.
        /// </summary>
        private string _wid;//wid in query string

        /// <summary>
        /// Only one of these three viewer fields is created per request, depending on the mode.
        /// </summary>
        private RaltaNixViewer _viewer;
        private RaltaNixPartsViewer _partsViewer;
        /// <summary>
        /// Points to whichever of _viewer, _partsViewer or _exporter was created.
        /// SetCommonProperties configures it, and OnLoad compares it by reference to tell which
        /// concrete viewer is active. It stays null in the bridge modes.
        /// </summary>
        private RaltaNixViewerBase _currentViewer;
        private ReportExporter _exporter;

        /// <summary>
        /// Created in CreateChildControls. Every Session[...] access in this class goes through it
        /// via the Session property below; base.Session is only the raw ASP.NET session.
        /// </summary>
        private SessionToCacheAdapter _session;


        /// <summary>
        /// A static constructor runs once per application domain, so the cache-removed handler is
        /// attached only once no matter how many page instances are created.
        /// </summary>
        static ViewRptPage()
        {
            //Hook up cache for logging off the session
            SessionToCacheAdapter.CacheRemoved += new SessionToCacheAdapter.CacheRemovedEventHandler(SessionToCacheAdapter_CacheRemoved);

        }

        /// <summary>
        /// Gets the contents of the removed cache entry and looks for "rsbridge_es", the same key
        /// OnInit stores the enterprise session under. If a session is found it is logged off, so
        /// the logon ends when the cached data expires.
        /// </summary>
        static void SessionToCacheAdapter_CacheRemoved(SessionToCacheAdapter.CacheRemovedEventArgs e)
        {
            AlraLios.Enterprise.Internal.ISEnterpriseSession session = e.Hashtable["rsbridge_es"] as AlraLios.Enterprise.Internal.ISEnterpriseSession;
            //Logoff this session if the cache is removed
            if (session != null)
                session.Logoff();
        }

        /// <summary>
        /// Hides Page.Session with the adapter. It is null until CreateChildControls runs, so
        /// GetJobCache, SetJobCache and OnInit depend on EnsureChildControls having been called
        /// first.
        /// </summary>
        private SessionToCacheAdapter Session
        {
            get
            {
                return _session;
            }
        }

        /// <summary>
        /// Because within single session, cache saves all data ,so using session state to store items of different session
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private object GetJobCache(string name)
        {
            /* use session id to identify part of item id because different sessions will have
            different report source*/
            string sessionID = Session.SessionID;
            // For example, session id "abc" and name "rsbridge_rptsrc_7" give the item key
            // "abc_rsbridge_rptsrc_7".
            string itemID = sessionID + "_" + name;
            return Session[itemID];
        }

        /// <summary>
        /// because within single session, cache saves all data ,so using session state to store items of different session
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void SetJobCache(string name, object value)
        {
            /* use session id to identify part of item id because different sessions will have
            different report source*/
            string sessionID = Session.SessionID;
            // Builds the key exactly as GetJobCache does, so a value stored here is found by the
            // matching GetJobCache call.
            string itemID = sessionID + "_" + name;
            Session[itemID] = value;
        }

        /// <summary>
        /// Rebuilds a URL-encoded query from every value of every query-string key, optionally
        /// leaving out "skey". It then appends form fields whose names are not in the query string,
        /// never including "apspassword".
        /// </summary>
        private string RebuildQueryString(bool bRemoveSkey) 
        {
			string[] keys = Request.QueryString.AllKeys;
			string query = string.Empty;
			NameValueCollection queryString = Request.QueryString;
            string[] values;
            for (int i = 0; i < keys.Length; i++)
            {
                values = this.Context.Request.QueryString.GetValues(i);
                for (int j = 0; j < values.Length; j++)
                {
                    string key = keys[i];
                    if (bRemoveSkey && key == "skey")
                        continue;
                    // The separator is left out only before the very first value of the first key.
                    // For example, keys a=1 and b=2 give "a=1&b=2".
                    if (!(i == 0 && j == 0))
                        query += "&";
                    query += Server.UrlEncode(key) + "=" + Server.UrlEncode(values[j]);
                }
            }

            //obtain paraments from post method 
            foreach (string key in Request.Form.Keys)
            {
                if (key == "apspassword")
                    continue;
                // Form fields are added only when the query string has no key of that name, so
                // query-string values take precedence.
                if (queryString[key] == null)
                    query += "&" + Server.UrlEncode(key) + "=" + Server.UrlEncode(Request.Form[key]);
            }
        	return query;
		}
		
		//combine request query string and  request form
		private string CombineQueryForm()
        {
            // Unlike RebuildQueryString, this keeps the query string as ToString renders it and
            // appends form keys and values as they are, without encoding them again.
            string query = Request.QueryString.ToString();
            // Collapses runs of ampersands. For example, "a=1&&b=2" becomes "a=1&b=2".
            query = Regex.Replace(query, "&+", "&");
            NameValueCollection queryString = Request.QueryString;
            foreach (string key in Request.Form.Keys)
            {
                if (queryString[key] == null)
                    query += "&" + key + "=" + Request.Form[key];
            }
            if (query != null && query.Length != 0)
            {
            	// A leading ampersand appears when the query string is empty and form fields were
            	// appended. For example, no query plus form field x=1 gives "&x=1", which is
            	// trimmed to "x=1".
            	if (query[0] == '&')
                	query = query.Substring(1);
            }
            return query;
        }

        /// <summary>
        /// After log off occurs when user is single sign on, page should transfer to the logon form automatically
        /// </summary>
        private void TransferToLogOnForm()
        {
            // The configured CMS name and the request's apsuser are written into the
            // VIEWRPTLOGONCOOKIE cookie before control passes to the logon form, so they go out
            // with this response.
            string cms = ConfigurationSettings.AppSettings["connection.cms"];
            if (cms != null)
                Response.Cookies["VIEWRPTLOGONCOOKIE"]["cmsname"] = cms;
            string apsuser = Request["apsuser"];
            if (apsuser != null)
                Response.Cookies["VIEWRPTLOGONCOOKIE"]["apsuser"] = apsuser;
            // Server.Transfer runs the other page in this request and then ends it by throwing
            // ThreadAbortException. The caller's following return only guards the normal flow.
            Server.Transfer("bridgelogonform.aspx");
        }

        private bool IsToolbarVisible()
        {
            // A configuration value of exactly "false" hides the toolbar regardless of the
            // request. Otherwise it is shown unless the "toolbar" parameter equals "hide" in any
            // case.
            if (ConfigurationSettings.AppSettings["viewrpt.toolbar"] == "false")
                return false;
            string value = Request.Params["toolbar"];
            return value == null || value.ToLower() != "hide";
        }

        private bool IsStatusbarVisible()
        {
            // Same rule as IsToolbarVisible, applied to the "viewrpt.statusbar" setting and the
            // "statusbar" parameter.
            if (ConfigurationSettings.AppSettings["viewrpt.statusbar"] == "false")
                return false;
            string value = Request.Params["statusbar"];
            return value == null || value.ToLower() != "hide";
        }

        private void SetViewerProperties()
        {
            // Defaults are set first, then configuration can switch features off, then request
            // parameters adjust layout, grouping, zoom and print behaviour. Configuration values
            // are compared exactly, so spellings such as "False" leave the defaults in place.
            _viewer.BestFitPage = false;
            _viewer.Width = Unit.Percentage(100);
            _viewer.Height = Unit.Percentage(100);
            _viewer.HasRefreshButton = true;
            _viewer.ToolPanelView = ToolPanelViewType.GroupTree;
            _viewer.HasDrillUpButton = false;
            string value = Request.Params["drilldowntabs"];
            // Drilldown tabs are hidden only when the parameter is "hide" in any case; a missing
            // parameter or any other value keeps them.
            _viewer.HasDrilldownTabs = value == null || value.ToLower() != "hide";
            if (ConfigurationSettings.AppSettings["viewrpt.groupTreeHide"] == "true")
            {
                _viewer.ToolPanelView = ToolPanelViewType.None;
            }
            if (ConfigurationSettings.AppSettings["viewrpt.drillDown"] == "false")
                _viewer.EnableDrillDown = false;
            if (ConfigurationSettings.AppSettings["viewrpt.refresh"] == "false")
                _viewer.HasRefreshButton = false;
            if (ConfigurationSettings.AppSettings["viewrpt.search"] == "false")
                _viewer.HasSearchButton = false;
            if (ConfigurationSettings.AppSettings["viewrpt.export"] == "false")
                _viewer.HasExportButton = false;
            if (ConfigurationSettings.AppSettings["viewrpt.zoom"] == "false")
                _viewer.HasZoomFactorList = false;
            if (ConfigurationSettings.AppSettings["viewrpt.print"] == "false")
                _viewer.HasPrintButton = false;
            if (ConfigurationSettings.AppSettings["viewrpt.logo"] == "false")
                _viewer.HasCrystalLogo = false;
            _viewer.DisplayToolbar = IsToolbarVisible();
            _viewer.DisplayStatusbar = IsStatusbarVisible();
            string param2 = Request.Params["advprint"];
            // Print mode defaults to ActiveX. Only an "advprint" value of "acro" in any case
            // selects Pdf.
            AlraLios.Web.PrintMode printmode = AlraLios.Web.PrintMode.ActiveX;
            if (param2 != null)
                if (param2.ToLower() == "acro")
                    printmode = AlraLios.Web.PrintMode.Pdf;
            _viewer.PrintMode = printmode;
            string param3 = Request.Params["iGroup"];
            if (param3 != null)
            {
                // The group path string is converted to ints, and its length becomes the group
                // level. For example, a three-number path gives GroupLevel 3, and the viewer
                // drills into that group.
                int[] groupPath = SharedUtils.ConvertStringToIntArray(param3);
                AlraLios.Shared.TotallerNodeID totallerNodeID = new AlraLios.Shared.TotallerNodeID();
                totallerNodeID.GroupPath = groupPath;
                totallerNodeID.GroupLevel = (short)groupPath.Length;
                _viewer.DrillDown(totallerNodeID);
            }
            try
            {
                // Int32.Parse throws when sZoom is missing or not numeric. The empty catch then
                // leaves the viewer's default zoom.
                _viewer.Zoom(Int32.Parse(Request.Params["sZoom"]));
            }
            catch
            {
                // No zoom level available...do not worry...
            }
            string reportMode = Request.Params["sReportMode"];
            if (reportMode != null)
            {
                // Values other than "printlayout" or "weblayout" in any case leave DocumentView
                // unchanged.
                if (reportMode.ToLower() == "printlayout")
                    _viewer.DocumentView = DocumentViewType.PrintLayout;
                else if (reportMode.ToLower() == "weblayout")
                    _viewer.DocumentView = DocumentViewType.WebLayout;
            }

            string pdfOneClick = Request.Params["pdfoneclick"];
            if (pdfOneClick != null)
            {
                // Any present value other than "true" in any case turns one-click PDF printing
                // off; a missing parameter leaves the viewer's setting alone.
                _viewer.PDFOneClickPrinting = pdfOneClick.ToLower().Equals("true");
            }
        }

        private void SetPartsViewerProperties()
        {
            // Only the drilldown switch applies to the parts viewer. The toolbar and other
            // settings in SetViewerProperties do not reach it.
            if (ConfigurationSettings.AppSettings["viewrpt.drillDown"] == "false")
                _partsViewer.EnableDrillDown = false;
        }

        private void SetCommonProperties(object reportSource, object fields, object dbConnections)
        {
            // Called from OnInit for the Html, Parts and Export modes once the report source is
            // known. On postbacks that reuse a cached source, fields and dbConnections are null,
            // so the typed casts below yield null and those blocks are skipped.
            CultureInfo culture = GetCulture();
            // Set the language code...
            _currentViewer.ProductLocale = culture;
            _currentViewer.DisplayIntegratedSecurityCheckBox = false;
            //Change the dpi of the viewer
            try
            {
                // Int32.Parse throws on a missing or non-numeric "dpi", and the empty catch keeps
                // the viewer's default rendering DPI.
                _currentViewer.RenderingDPI = Int32.Parse(Request.Params["dpi"]);
            }
            catch
            {
                // Do nothing...use default values
            }
            // Set the report source...
            _currentViewer.ReportSource = reportSource;
            // Set the view time selection formula...
            string sViewTimeSelectionFormula = Request.Params["sf"];
            if (sViewTimeSelectionFormula != null) _currentViewer.ViewTimeSelectionFormula = sViewTimeSelectionFormula;
            string promptOnRefresh = Request.Params["promptonrefresh"];
            // Parameter values are reused on refresh only when "promptonrefresh" is exactly "0". A
            // missing parameter gives false.
            _currentViewer.ReuseParameterValuesOnRefresh = promptOnRefresh == "0";
            // if we have the logon and parameter fileds set them to viewer...
            AlraLios.ReportAppServer.DataDefModel.ConnectionInfos erConnInfos = dbConnections as AlraLios.ReportAppServer.DataDefModel.ConnectionInfos;
            if (erConnInfos != null)
            {
                try
                {
                    // Conversion failures are swallowed, and LogOnInfo is assigned only when at
                    // least one logon was produced, so an empty result leaves the viewer's
                    // existing value.
                    TableLogOnInfos logonInfos = AlraLios.FenraBex.Engine.Migration.ReportSourceConverter.EromLogOnsToDotNetDatabaseLogOns(erConnInfos);
                    if (logonInfos.Count > 0)
                        _currentViewer.LogOnInfo = logonInfos;
                }
                catch
                {
                    //No logoninfo available
                }
            }
            AlraLios.ReportAppServer.DataDefModel.Fields erFields = fields as AlraLios.ReportAppServer.DataDefModel.Fields;
            if (erFields != null)
            {
                try
                {
                    // Same pattern as the logon conversion: errors are ignored and parameter
                    // fields are set only when at least one exists.
                    ParameterFields dotNetParamFields = AlraLios.FenraBex.Engine.Migration.ReportSourceConverter.EromParameterFieldsToDotNetParameterFields(erFields);
                    if (dotNetParamFields.Count > 0)
                        _currentViewer.ParameterFieldInfo = dotNetParamFields;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Locked. This method is used to determine the culture used for the request
        /// </summary>
        private CultureInfo GetCulture()
        {
            // First make sure a culture/language has been set...
            string language = Request["language"];
            // The explicit "language" request value wins; otherwise the first browser language is
            // used.
            if (language == null)
                if (Request.UserLanguages != null && Request.UserLanguages.Length > 0)
                    language = Request.UserLanguages[0];

            CultureInfo culture = null;
            try
            {
                // Underscores become hyphens, so "en_US" becomes "en-US". If no language was
                // found, language is null and Replace throws, which the catch turns into the
                // specific culture for "en", as it does for any name CultureInfo rejects.
                language = language.Replace('_', '-');
                // A bare "zh" is mapped to "zh-CHS", so it resolves to a specific Chinese culture
                // rather than the neutral "zh".
                if (language.Trim().ToLower() == "zh")
                    culture = new CultureInfo("zh-CHS");
                else
                    culture = new CultureInfo(language);
            }
            catch
            {
                culture = CultureInfo.CreateSpecificCulture("en");
            }

            return culture;
        }

        private void PreventCaching()
        {
            // An expiry one year in the past makes browsers and proxies treat the response as
            // already stale, so each view is fetched again.
            DateTime time = DateTime.Now;
            time = time.AddYears(-1);
            Response.Cache.SetExpires(time);//using conventional way to force the result to be latest.
        }

        private void CreatePageLayout()
        {
            string newLine = Environment.NewLine;

            // Builds the html/head/body/form tree as child controls. _head, _title, _body and
            // _form are kept so viewers can be added to _form, OnLoad can set the body's onload,
            // and RunProcessIndicator can add to _head. This runs only in the three layout
            // branches.
            HtmlGenericControl html = new HtmlGenericControl("html");
            html.Attributes["xmlns"] = "http://www.w3.org/1999/xhtml";
            Controls.Add(html);


            // <head>[Head]</head>
            {
                _head = new HtmlGenericControl("head");
                html.Controls.Add(_head);

                HtmlGenericControl met = new HtmlGenericControl("meta");
                met.Attributes["http-equiv"] = "Page-Enter";
                met.Attributes["content"] = "Alpha(opacity=100)";
                _head.Controls.Add(met);

                _title = new HtmlGenericControl("title");
                _title.InnerText = "RaltaNix Viewer";
                _head.Controls.Add(_title);


                // The 100% height and width on html and body let the viewer, which is sized at
                // 100%, fill the window.
                _head.Controls.Add(CreateStyleControl("html,body { width:100%; height:100%; margin:0px; padding:0px; } body{ overflow:auto; }"));
                // These literals form a conditional comment, so only IE 6 and earlier apply the
                // auto height and width that override the rule above.
                _head.Controls.Add(new LiteralControl("<!--[if lte IE 6]>"));
                _head.Controls.Add(CreateStyleControl("html { height: auto; width: auto; }"));
                _head.Controls.Add(new LiteralControl("<![endif]-->"));
            }
            // <body>...</body>
            {
                _body = new HtmlGenericControl("body");
                html.Controls.Add(_body);
                _form = new HtmlForm();
                _form.ID = "form";
                _body.Controls.Add(_form);
            }
        }

        /// <summary>
        /// Uses InnerHtml, so the CSS text is written out unencoded. Callers pass only fixed style
        /// strings.
        /// </summary>
        private static HtmlGenericControl CreateStyleControl(string content)
        {
            HtmlGenericControl style = new HtmlGenericControl("style");
            style.Attributes["type"] = "text/css";
            style.InnerHtml = content;
            return style;
        }

        protected override void CreateChildControls()
        {
            // Runs through EnsureChildControls at the start of OnInit. It creates the session
            // adapter and decides _viewMode, on which the rest of the request depends.
            base.CreateChildControls();

            //since CacheSupportedPage will directly load Session into Cache (SeesionToCacheAdapter), we need to make sure the Session in not empty
            //in addition, we should not allow holding any object in the Session on CacheSupportedPage level, since we are not aware what's 
            //iin the Session.
            base.Session["D8020C76-7AE6-41e5-8D57-0FFC572E3A68"] = new object();

            // Built from Page.Cache and the ASP.NET session. From here on, the Session property
            // and the bridge's session wrapper both read and write through this adapter.
            _session = new SessionToCacheAdapter(Cache, base.Session);

            string rptSrc = Request["rptSrc"];
            if (rptSrc != null && rptSrc.Length > 0)
                Session[rptSrc] = base.Session[rptSrc];
            string id = Request["id"];
            // "init" takes priority over "viewer". The value is lowercased so the "java", "actx"
            // and "part" prefix checks match in any case.
            string viewer = Request["init"];
            string sourceID = Request["rptsrc"];
            if (viewer == null)
                viewer = Request["viewer"];
            if (viewer == null)
                viewer = "";
            else
                viewer = viewer.ToLower();
            string sCommand = Request["cmd"];
            if (sCommand == null)
                sCommand = "";
            // Only a "cmd" value of "export" in any case selects export.
            bool bExport = sCommand.ToLower() == "export";
            string subreportContextString = Request["subrpt"];
            if (subreportContextString == null)
                subreportContextString = "";
            string totallerNodeIDString = Request["brch"];
            if (totallerNodeIDString == null)
                totallerNodeIDString = "";
            // A request needs an id or rptSrc to get an in-page mode. Non-export requests always
            // pass the first part of the test, while export requests pass only when the viewer is
            // neither "java…" nor "actx…" on IE. For example, cmd=export with viewer=java goes to
            // Other and the bridge, but viewer=actx on a non-IE browser without export gets the
            // HTML viewer.
            if ((!bExport || (!viewer.StartsWith("java") && (!viewer.StartsWith("actx") || !ViewerGlobal.IsIE))) && (id != null || rptSrc != null))
            {
                if (bExport)
                {
                    CreatePageLayout();
                    _exporter = new ReportExporter();
                    ExportOptions exportOptions = ExportHelper.ParseRequest(Request);
                    _exporter.ExportOptions = exportOptions;
                    // Whether the export is sent as an attachment depends only on the parsed
                    // export format type.
                    _exporter.ExportAsAttachment = ExportHelper.IsExportAsAttachment(exportOptions.ExportFormatType);
                    _exporter.SubreportContext = ExportHelper.ParseSubreportContext(subreportContextString);
                    _exporter.TotallerNodeID = ExportHelper.ParseTotallerNodeID(totallerNodeIDString);
                    // The exporter also acts as the current viewer, so SetCommonProperties and
                    // OnLoad's refresh treat it like the other viewers.
                    _currentViewer = _exporter;
                    _viewMode = ViewMode.Export;
                    _form.Controls.Add(_exporter);
                }
                else if (!viewer.StartsWith("java") && (!viewer.StartsWith("actx") || !ViewerGlobal.IsIE))
                {
                    string reportViewMode = Request.Params["sReportMode"];
                    if (reportViewMode == null) reportViewMode = "";
                    // The parts viewer is chosen either by a viewer prefix of "part" or by
                    // sReportMode "part" in any case.
                    if (viewer.StartsWith("part") || reportViewMode.ToLower() == "part")
                    {
                        CreatePageLayout();
                        _partsViewer = new RaltaNixPartsViewer();
                        _partsViewer.ID = "RaltaNixPartsViewer";
                        _currentViewer = _partsViewer;
                        SetPartsViewerProperties();
                        _form.Controls.Add(_partsViewer);
                        _viewMode = ViewMode.Parts;
                    }
                    else 
                    {
                        CreatePageLayout();
                        _viewer = new RaltaNixViewer();
                        _viewer.ID = "RaltaNixViewer";
                        _currentViewer = _viewer;
                        SetViewerProperties();
                        _form.Controls.Add(_viewer);
                        _viewMode = ViewMode.Html;
                    }
                }
                else if (viewer.StartsWith("actx"))
                    _viewMode = ViewMode.ActiveX;
                else
                    _viewMode = ViewMode.Java;
            }
            else
                _viewMode = ViewMode.Other;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Caching is disabled before anything else, so even responses that the bridge ends
            // early carry the expiry header.
            PreventCaching();
            // Forces CreateChildControls now, because _viewMode, _session and the viewer fields
            // must exist before the branch below.
            EnsureChildControls();

            if (_viewMode == ViewMode.ProcessIndicator)
            {
                //In ProcessIndicator mode, js viewer control will send a "submit" command following the original request and server will return a page containing the applet.
                RunProcessIndicator();
            }
            else if (_viewMode == ViewMode.Other || _viewMode == ViewMode.Java || _viewMode == ViewMode.ActiveX)
            {
                //In this mode, we can simply use bridge process directly.
                RunBridge();
            }
            else
            {
                //The following mode include: Html Layout (Html / Part / Export)

                string id = Request["id"];
                string rptsrc = Request["rptsrc"];
                /*
                we will store rptsrc in cache(if id is available use rptsrc_id way to store, otherwise just store using rptsrc as key),so, try to get it from cache first.
                */
                string cacheKey = "rsbridge_rptsrc_";
                // For example, id=42 gives the key "rsbridge_rptsrc_42". Without an id, the rptsrc
                // value is used instead.
                if (id != null) cacheKey += id; else if (rptsrc != null) cacheKey += rptsrc;

                object reportSource = GetJobCache(cacheKey);
                object fields = null;
                object dbConnections = null;

                // A cached report source is reused only on postbacks. Every first request goes
                // through the bridge again and refreshes the cache entry.
                if (!IsPostBack || reportSource == null)
                {
                    //No cache available or new request is not performed as PostBack
                    try
                    {
                        // A callback request is handed to the viewer, which reloads itself.
                        if (_viewer != null && _viewer.IsCallback)
                        {
                            _viewer.SyncReload();
                            return;
                        }

                        // 0 means keep the stored logon, 1 means a new apsuser was seen, and 2
                        // means a new apstoken was seen.
                        int bReset = 0;
                        string apsuser = Request["apsuser"];
                        if (apsuser != null)
                        {
                            //apsuser can be changed by each page request. So every time we get a "new" apsuser
                            //, we need to create a new logon session and clear the existing report source (as well as parameter,logoninfo)
                            string old = Session["rsb_oldapsuser"] as string;
                            if (old == null || old != apsuser)
                                bReset = 1;
                        }
                        else
                        {
                            //apstoken is used by asp.net web parts scenario.the logic is same with above one.
                            apsuser = Request["apstoken"];
                            if (apsuser != null)
                            {
                                string old = Session["rsb_oldapstoken"] as string;
                                if (old == null || apsuser != old)
                                    bReset = 2;
                            }
                        }

                        CRReportSourceBridge reportSourceBridge = new CRReportSourceBridgeClass();
                        //while bReset,we must create a new logon session. 
                        object object1 = null;
                        // When a reset is needed, object1 stays null. ParseQueryString then
                        // receives no existing session, and the block further down stores the new
                        // one.
                        if (bReset == 0) object1 = Session["rsbridge_es"];
                        AlraLios.Enterprise.Internal.ISEnterpriseSession es;
                        try
                        {
                            string query = CombineQueryForm();
                            //find the user locale from the user languages
                            if (Request.UserLanguages != null && Request.UserLanguages.Length > 0)
                            {
                                if (query.Length > 0)
                                    query += "&";
                                // For example, query "id=3" with a first browser language of
                                // "en-US" becomes "id=3&browser_language=en-US".
                                query += "browser_language=" + Request.UserLanguages[0];
                            }
                            // Passes the stored enterprise session, or null, to the bridge
                            // together with the combined query. The result is cast to the session
                            // type.
                            es = reportSourceBridge.ParseQueryString(query, object1) as AlraLios.Enterprise.Internal.ISEnterpriseSession;
                        }
                        catch (System.Runtime.InteropServices.COMException comEx)
                        {
                            //if we have -2147211006 error (log off) - we should go back to  TransferToLogOnForm and redirect to Logon form instead of showing the custom error page
                            if (comEx.ErrorCode == -2147211006)
                            {
                                // For that specific COM error code the user is sent to the logon
                                // form. Every other COM error is rethrown to the general handler
                                // below.
                                TransferToLogOnForm();
                                return;
                            }
                            else
                                throw;
                        }


                        if (object1 == null)
                        {
                            // The new session is stored only when no prior session was passed in.
                            // The apsuser or apstoken that caused the reset is remembered, so a
                            // later request with the same value reuses this session.
                            Session["rsbridge_es"] = es;
                            if (bReset == 1)
                                Session["rsb_oldapsuser"] = apsuser;
                            else if (bReset == 2)
                                Session["rsb_oldapstoken"] = apsuser;
                        }

                        // With an id, the bridge supplies the report source. Otherwise it is the
                        // adapter entry named by rptsrc, copied in CreateChildControls, and a
                        // missing entry yields null.
                        if (id != null)
                            reportSource = reportSourceBridge.GetReportSource();
                        else
                            reportSource = Session[rptsrc] as AlraLios.ReportAppServer.Controllers.ISCRReportSource;

                        fields = reportSourceBridge.GetParameterFields();
                        dbConnections = reportSourceBridge.GetDBConnections();

                        //cache the report source object
                        SetJobCache(cacheKey, reportSource);
                    }
                    catch (ThreadAbortException) { }
                    catch (Exception err)
                    {
                        // With custom errors on, only the HTML-encoded message is written;
                        // otherwise the full exception text with its stack trace is written.
                        // Either way the response is then ended.
                        if (this.Context.IsCustomErrorEnabled)
                            Response.Write(string.Format("<pre>{0}</pre>", Server.HtmlEncode(err.Message)));
                        else
                            Response.Write(string.Format("<pre>{0}</pre>", Server.HtmlEncode(err.ToString())));
                        Response.End();
                    }
                }

                    // Also runs on postbacks that found a cached source, so the viewer gets the
                    // report source again on every request.
                    SetCommonProperties(reportSource, fields, dbConnections);
            }
        }

        private void RunBridge()
        {
            // The bridge is kept in the adapter under ReportSourceBridgeSessionKey, so a session
            // creates it once and reuses it afterwards.
            CRReportSourceBridge reportSourceBridge = Session[ReportSourceBridgeSessionKey] as CRReportSourceBridge;
            if (reportSourceBridge == null)
            {
                reportSourceBridge = new CRReportSourceBridgeClass();
                Session[ReportSourceBridgeSessionKey] = reportSourceBridge;
            }

            RequestWrapper request = new RequestWrapper(Request);
            ResponseWrapper response = new ResponseWrapper(Response);
            // Routes the bridge's session reads and writes to the same adapter this page uses, so
            // both see the same entries, including "rsbridge_es".
            SessionToCacheWrapper session = new SessionToCacheWrapper(_session, base.Session);
            ServerWrapper server = new ServerWrapper(Server);

            reportSourceBridge.ProcessHttpRequest2(request, response, session, server);
            // The bridge has written the whole response, so it is ended here and the page renders
            // nothing of its own.
            Response.End();
        }

        /// <summary>
        /// Runs the process indicator page.
        /// </summary>
        private void RunProcessIndicator()
        {
            //Add css link goes to head, get it from a Http handler
            HtmlGenericControl link1 = new HtmlGenericControl("link");
            link1.Attributes["rel"] = "stylesheet";
            link1.Attributes["type"] = "text/css";
            link1.Attributes["href"] = ViewerGlobal.AssembleResourceUrl("/js/crviewer/images/style.css");
            this._head.Controls.Add(link1);

            //Add config script code,one http request will be send to fetch the configuration.
            string crConfig = @"if(typeof(crv_config)=='undefined'){crv_config={'needFallbak':true, 'lang':'" + GetCulture().Name + "', 'indicatorOnly':true};}";
            // A new GUID key per registration keeps each block distinct, so none replaces another.
            AlraLios.Shared.RaltaNixClientScriptManager.RegisterClientScriptBlock(this, Guid.NewGuid().ToString(), crConfig, true);
            AlraLios.Shared.RaltaNixClientScriptManager.RegisterClientScriptInclude(this, Guid.NewGuid().ToString(), ViewerGlobal.JSPrefix + "crviewer/crv.js");

            //Keep request query string and request form in this page reuse the values.
            foreach (string formField in Request.Form.Keys)
            {
                // Every value of every form field is emitted again as a hidden field, so the
                // postback from this page resubmits the original input.
                foreach (string formFieldValue in Request.Form.GetValues(formField))
                    AlraLios.Shared.RaltaNixClientScriptManager.RegisterHiddenField(this, formField, formFieldValue);
            }

            GenerateWidAndAddToFormAction();

            /*
             * In this jscode, we will call the server side doPostBack method to post a close submit
             * to trigger the re-request envoked by javascript code(function reSubmit, define below) in the page. Then the Page will redirect to the final target 
             * automatically.
             * */
            HtmlGenericControl waitDialog = new HtmlGenericControl("div");
            waitDialog.ID = "waitDialog";
            _form.Controls.Add(waitDialog);

            string processingIndicatorMessage = "L_bobj_crv_ReportProcessingMessage";
            if (SharedUtils.ProcessingIndicatorText != null)
                processingIndicatorMessage = SharedUtils.ProcessingIndicatorText.Replace("\\", "\\\\").Replace("'", "\\'");

            // {0} is a newline, {1} the message, {2} the wait div's client id and {3} the postback
            // call. Doubled braces come out as literal braces in string.Format.
            string jsCode = @"function reSubmit(){0}{{{0}var waitDlg = newWaitDialogBoxWidget('waitDlg',0,0,'',false,null,true, '{1}');{0}if (waitDlg){0}{{{0}document.getElementById('{2}').innerHTML = waitDlg.getHTML();{0}waitDlg.init();{0}waitDlg.show(true);{0}}}{0}{3}{0}}}{0}";
            jsCode = string.Format(jsCode, Environment.NewLine, processingIndicatorMessage, waitDialog.ClientID, AlraLios.Shared.RaltaNixClientScriptManager.GetPostBackEventReference(this, "submit"));
            AlraLios.Shared.RaltaNixClientScriptManager.RegisterClientScriptBlock(this, Guid.NewGuid().ToString(), jsCode, true);
        }

        /// <summary>
        /// Generates the wid and add to form action.
        /// </summary>
        private void GenerateWidAndAddToFormAction()
        {
            // A GUID without hyphens gives 32 hexadecimal characters.
            _wid = Guid.NewGuid().ToString().Replace("-", "");
            string url = "";
            // For example, a request with query "?id=1" gets "&wid=…" appended, while one without
            // a query gets "?wid=…".
            if (Request.Url.Query.Length == 0)
                url += "?";
            else
                url += "&";
            url += "wid=" + _wid;
            url = url.Replace("\\", "\\\\").Replace("'", "\\'");
            // The wid is added to the form's action by a startup script in the browser, so the
            // postback URL carries it while the server-side form stays unchanged.
            string script = "document.forms[\'" + _form.ClientID + "\'].action += \'" + url + "\';";
            RaltaNixClientScriptManager.RegisterStartupScript(this, Guid.NewGuid().ToString(), script, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only first requests that have a current viewer with a report source get a refresh or
            // part navigation. Postbacks are left to the viewer's own handling.
            if (!IsPostBack && _currentViewer != null && _currentViewer.ReportSource != null)
            {
                // A case-insensitive "y" for sRefresh triggers the refresh. A missing value
                // compares unequal, so no refresh happens.
                bool bRefresh = string.Compare(Request.Params["sRefresh"], "y", true) == 0;
                if (bRefresh)
                {
                    // Only the HTML viewer and the exporter are refreshed here; the parts viewer
                    // is not.
                    if (_currentViewer == _viewer)
                        _viewer.RefreshReport();
                    else if (_currentViewer == _exporter)
                        _exporter.RefreshReport();

                }
                // if this is a new request from client, and it is parts mode, we need call navigate to to display the report part.
                if (_currentViewer == _partsViewer)
                {
                    string reportpart = Request.Params["sReportPart"];
                    if (reportpart != null && reportpart.Length > 0)
                    {
                        string context = Request.Params["sPartContext"];
                        // Navigation happens only when sReportPart is non-empty, and sPartContext
                        // may be null.
                        _partsViewer.NavigateTo(context, reportpart);
                    }
                }
            }
            // The process-indicator page runs reSubmit on load, which shows the wait dialog and
            // posts back. Other modes get an empty onload.
            if (_viewMode == ViewMode.ProcessIndicator)
                _body.Attributes["onload"] = "reSubmit();"; //In process indicator page, the javascript function reSubmit() is defined in this page, hook it to the onload event
            else
                _body.Attributes["onload"] = "";

        }

        /// <summary>
        /// Receives the "submit" argument posted by the process-indicator script and does nothing
        /// with it. The postback itself runs the page again.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {

        }

        /// <summary>
        /// COM-visible so the bridge can call it. Enumeration, count, removal and indexing go to
        /// the adapter, while the other SessionWrapper behaviour comes from the base constructed
        /// with the ASP.NET session.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        public class SessionToCacheWrapper : SessionWrapper
        {
            private SessionToCacheAdapter _adapter;

            internal SessionToCacheWrapper(SessionToCacheAdapter adapter, System.Web.SessionState.HttpSessionState sessionState)
                : base(sessionState)
            {
                _adapter = adapter;
            }

			
            public override object _NewEnum
            {
                get
                {
                    // Wraps the adapter's enumerator in EnumVariantWrapper so COM callers can
                    // iterate the entries.
                    return new EnumVariantWrapper(_adapter.GetEnumerator());
                }
            }

            public override int Count
            {
                get
                {
                    return _adapter.Count;
                }
            }
			
            public override void Remove(object VarKey)
            {
                // The key is cast to string, so a non-string key from a caller throws
                // InvalidCastException.
                _adapter.Remove((string)VarKey);
            }

            public override void RemoveAll()
            {
                _adapter.RemoveAll();
            }


            public override object this[string bstrValue]
            {
                get
                {

                    return _adapter[bstrValue];
                }
                set
                {
                    _adapter[bstrValue] = value;
                }
            }
        }

    }

    #region Resource override classes


    /// <summary>
    /// Looks up its display name through UrlReportingSys the first time the name is read, and
    /// returns that stored text afterwards.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    class UrlReportingSysDisplayNameAttribute : DisplayNameAttribute
    {
        bool m_bDisplayNameSet = false;

        internal UrlReportingSysDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }

        public override string DisplayName
        {
            get
            {
                // The flag is set only after the lookup succeeds, so if GetString throws, the next
                // read tries the lookup again.
                if (!m_bDisplayNameSet)
                {
                    DisplayNameValue = UrlReportingSys.GetString(base.DisplayName);
                    m_bDisplayNameSet = true;
                }
                return base.DisplayName;
            }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    class UrlReportingSysCategoryAttribute : CategoryAttribute
    {
        public UrlReportingSysCategoryAttribute(string catKey)
            : base(catKey)
        {
        }

        /// <summary>
        /// CategoryAttribute calls this when Category is first read, so the key passed to the
        /// constructor is resolved through UrlReportingSys.
        /// </summary>
        protected override string GetLocalizedString(string key)
        {
            return UrlReportingSys.GetString(key);
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    class UrlReportingSysDescriptionAttribute : DescriptionAttribute
    {
        bool replaced = false;

        public UrlReportingSysDescriptionAttribute(string description)
            : base(description)
        {
        }

        public override string Description
        {
            get
            {
                if (!replaced)
                {
                    // The flag is set before the lookup, so if GetString throws, later reads
                    // return the raw description without trying again.
                    replaced = true;
                    DescriptionValue = UrlReportingSys.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }

    #endregion

}
