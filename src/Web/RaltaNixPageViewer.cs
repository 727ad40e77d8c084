/*
 * Renders one report page for the viewer. RenderPage builds a postback prefix for each client
 * callback kind from the parent viewer's id and asks the report agent for the script, style and
 * body. Render writes them out, wrapping the body in a full-size div, and GetHTML captures that
 * output as a string. SeparatePages and BestFitPage are kept across postbacks through view state,
 * and only values that differ from the defaults are stored.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

using AlraLios.Shared;

namespace AlraLios.Web
{
	//-----------------------------------------------------------------------
	// Page Viewer, uses <div> + JavaScript. 
	//-----------------------------------------------------------------------
	internal class RaltaNixPageViewer:WebControl
	{
		private ViewerContainer m_viewerContainer = null;

        /// <summary>
        /// The same Hashtable is restored by LoadViewState and returned by SaveViewState, so any
        /// other keys placed in it also persist.
        /// </summary>
        protected Hashtable StateTable
        {
            get { return m_viewState; }
            set { m_viewState = value; }
        }

        internal int ZoomFactor
        {
            get { return m_ZoomFactor; }
            set { m_ZoomFactor = value; }
        }

        internal virtual bool SeparatePages
        {
            get
            {
                return m_bSeparatePages;
            }
            set
            {
                m_bSeparatePages = value;
            }
        }

        internal virtual bool BestFitPage
        {
            get
            {
                return m_bBestFitPage;
            }
            set
            {
                m_bBestFitPage = value;
            }
        }

        internal virtual bool ShowAllPageIds
        {
            get
            {
                return m_bShowAllPageIds;
            }
            set
            {
                m_bShowAllPageIds = value;
            }
        }

        internal virtual string ExtraCssFileUrl
        {
            get
            {
                return m_extraCssFileUrl;
            }
            set
            {
                m_extraCssFileUrl = value;
                // Backslashes become forward slashes so a path can be used as a URL; for example
                // "css\site.css" becomes "css/site.css".
                if (m_extraCssFileUrl.IndexOf('\\') > -1)
                    m_extraCssFileUrl = m_extraCssFileUrl.Replace('\\', '/');
            }
        }

        /// <summary>
        /// SaveViewState treats true as the default for both saved flags, so changing these initial
        /// values changes what gets persisted.
        /// </summary>
        protected bool m_bSeparatePages = true;
        protected bool m_bBestFitPage = true;
        protected bool m_bShowAllPageIds = false;
        protected string m_extraCssFileUrl = String.Empty;

        private static readonly string VS_SEPARATE_PAGES = "sp";
        private static readonly string VS_BEST_FIT_PAGE = "bfp";

        /// <summary>
        /// This value is not saved in view state; it is passed unchanged to the agent's RenderPage.
        /// </summary>
        private int m_ZoomFactor = 100;
        private Hashtable m_viewState = null;

		internal RaltaNixPageViewer(ViewerContainer viewerContainer)
		{
			m_viewerContainer = viewerContainer;
		}

        /// <summary>
        /// Only keys that are present are applied, so a missing key leaves the field at its current
        /// value.
        /// </summary>
        protected override void LoadViewState(object viewState)
        {
            if (viewState != null)
            {
                StateTable = (Hashtable)viewState;
                if (StateTable.Contains(VS_SEPARATE_PAGES))
                    SeparatePages = (bool)StateTable[VS_SEPARATE_PAGES];
                if (StateTable.Contains(VS_BEST_FIT_PAGE))
                    BestFitPage = (bool)StateTable[VS_BEST_FIT_PAGE];
            }
        }

        protected override object SaveViewState()
        {
            if (StateTable == null)
                StateTable = new Hashtable();

            //Only save if not default value

            if (!SeparatePages || StateTable.Contains(VS_SEPARATE_PAGES))
                StateTable[VS_SEPARATE_PAGES] = SeparatePages;
            // Once a key has been written, it is rewritten on every save. Example: BestFitPage is
            // saved as false, then set back to true; Contains is true, so true is stored instead
            // of the stale false.
            if (!BestFitPage || StateTable.Contains(VS_BEST_FIT_PAGE))
                StateTable[VS_BEST_FIT_PAGE] = BestFitPage;

            // Returning null when nothing is stored means a control left at its defaults adds
            // nothing to view state.
            return (StateTable.Count > 0) ? StateTable : null;
        }

		/// <summary>
		/// Relies on the container's agent being a ReportAgent. Otherwise this yields null, and
		/// RenderPage fails on its first use.
		/// </summary>
		private ReportAgent ReportAgent
		{
			get { return m_viewerContainer.ReportAgentBase as ReportAgent; }
		}

		internal HtmlContent RenderPage()
		{
			//Get the Javascript callbacks for the page viewer
			string UniqueIDDD = ViewerGlobal.GetPostBackPrefix("drilldown", ((RaltaNixViewer)Parent).UniqueUIID, ReportAgent.RenderInIframe);
			// Every prefix casts Parent to RaltaNixViewer, so this control must sit directly
			// inside one.
			string UniqueIDDG = ViewerGlobal.GetPostBackPrefix("drilldownGraph", ((RaltaNixViewer)Parent).UniqueUIID, ReportAgent.RenderInIframe);
			string UniqueIDS = ViewerGlobal.GetPostBackPrefix("sort", ((RaltaNixViewer)Parent).UniqueUIID, ReportAgent.RenderInIframe);
			string UniqueIDH = ViewerGlobal.GetPostBackPrefix("hyperlinkClicked", ((RaltaNixViewer)Parent).UniqueUIID, ReportAgent.RenderInIframe);
            string UniqueIDShowMB = ViewerGlobal.GetPostBackPrefix("takeaction_showMenuButton", ((RaltaNixViewer)Parent).UniqueUIID, ReportAgent.RenderInIframe);
            string UniqueIDHideMB = ViewerGlobal.GetPostBackPrefix("takeaction_hideMenuButton", ((RaltaNixViewer)Parent).UniqueUIID, ReportAgent.RenderInIframe);
            string UniqueIDAccessKeys = ViewerGlobal.GetPostBackPrefix("takeaction_accessibleKeyUp", ((RaltaNixViewer)Parent).UniqueUIID, ReportAgent.RenderInIframe);

			// The graph drilldown prefix comes before the plain drilldown prefix, which is the
			// reverse of the order they are built in. BestFitPage and ExtraCssFileUrl are not
			// passed.
			return ReportAgent.RenderPage(UniqueIDDG, UniqueIDDD, UniqueIDS, UniqueIDH, UniqueIDShowMB, UniqueIDHideMB, UniqueIDAccessKeys, UniqueID, m_bSeparatePages, m_ZoomFactor, m_bShowAllPageIds);
		}

		//Page viewer's HTML
		protected override void Render (HtmlTextWriter output)
		{
			//Some browsers are rendered through an intermediate writer.
			HtmlTextWriter intermediateOutput = output;
			StringWriter stringWriter = null;
			// For Netscape 6+ and Safari, output is buffered in a StringWriter and copied to the
			// real writer in one write at the end. stringWriter is non-null only in that case.
			if (ViewerGlobal.IsNetscape6Up || ViewerGlobal.IsSafari)
			{
				stringWriter = new StringWriter();
				intermediateOutput = new HtmlTextWriter(stringWriter);
			}

			HtmlContent htmlContent = RenderPage();

			intermediateOutput.WriteLine(htmlContent.Script);
			intermediateOutput.WriteLine(htmlContent.Style);
			
			intermediateOutput.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			intermediateOutput.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			intermediateOutput.AddAttribute(HtmlTextWriterAttribute.Class, "crystalstyle");
			intermediateOutput.AddStyleAttribute("overflow", "hidden");
			// Fixed positioning is skipped in design mode, so the div is not pinned inside a
			// designer surface.
			if (!DesignMode)
			{
				intermediateOutput.AddStyleAttribute("position", "fixed");
			}
			intermediateOutput.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			intermediateOutput.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			intermediateOutput.RenderBeginTag(HtmlTextWriterTag.Div);
			intermediateOutput.WriteLine(htmlContent.Body);
			intermediateOutput.RenderEndTag();

			intermediateOutput.WriteLine();

			// Repeats the browser check above so the buffered markup is copied out exactly when it
			// was buffered.
			if (ViewerGlobal.IsNetscape6Up || ViewerGlobal.IsSafari)
			{
				output.Write(stringWriter.GetStringBuilder().ToString());
			}
        }

        /// <summary>
        /// Runs the same Render path against a private writer, so the markup, including the
        /// browser-specific buffering, matches what Render would emit.
        /// </summary>
        internal String GetHTML()
        {
            StringWriter retval = new StringWriter();
            HtmlTextWriter w = new HtmlTextWriter(retval);

            this.Render(w);

            return retval.GetStringBuilder().ToString(); 
        }
	}
}
