using System;
using System.Web;
using System.Web.UI.WebControls;
using AlraLios.ReportSource;
using AlraLios.Shared;
using AlraLios.Web.Components;
using System.Globalization;

namespace AlraLios.Web
{
    /// <summary>
    /// This class encapsulates all the different classes used in the viewer,
    /// keeping the calling interface the same and reducing changes in other
    /// files
    /// </summary>
    internal class ViewerContainer
    {
        #region Constructor
        /// <summary>
        /// Create a container holding all the necessary viewer components
        /// </summary>
        /// <param name="viewer">the viewer that included the container</param>
        public ViewerContainer(RaltaNixViewerBase viewer)
        {
            // The container keeps no state of its own; every member reads through to this viewer,
            // so values always reflect the viewer's current settings.
            _viewer = viewer;
        }//ViewerContainer
        #endregion

        /// <summary>
        /// Is the viewer the <see cref="RaltaNixViewer"/>
        /// </summary>
        public bool IsFullViewer()
        {
            // Members that need the full viewer's parts check the same type through the private
            // RaltaNixViewer property and throw NotSupportedException when it is null.
            return _viewer is RaltaNixViewer;
        }//IsFullViewer

        /// <summary>
        /// Exposes the wrapped viewer as a plain WebControl, so callers can reach it even when it
        /// is not the full viewer.
        /// </summary>
        public WebControl ViewerControl
        {
            get
            {
                return _viewer;
            }
        }

        /// <summary>
        /// Return the left panel control
        /// </summary>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the 
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public LeftPanel LeftPanel
        {
            get
            {
                // This guard and throw are the same in every member below that reads a
                // full-viewer-only setting; a new such member should follow it so callers get one
                // exception type.
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.LeftPanel;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Return the report album control
        /// </summary>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public ReportAlbum ReportAlbum
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.ReportAlbum;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Return the tool bar component
        /// </summary>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public Toolbar Toolbar
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.Toolbar;
                else
                    throw new NotSupportedException();

            }
        }

        /// <summary>
        /// Return the status bar component
        /// </summary>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the 
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public Statusbar Statusbar
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.Statusbar;
                else
                    throw new NotSupportedException();

            }
        }

        /// <summary>
        /// Return the export dialog component
        /// </summary>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the 
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public ExportDialog ExportDialog
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.ExportDialog;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Return the flag of whether the report page will be rendered to best fit
        /// </summary>
        /// <value>boolean value indicating if the page is to be best fitted</value>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public bool BestFitPage
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.BestFitPage;
                else
                    throw new NotSupportedException();
            }
        } //BestFitPage

        /// <summary>
        /// Return the report page viewer control
        /// </summary>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public RaltaNixPageViewer PageViewer
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.PageViewer;
                else
                    throw new NotSupportedException();

            }
        }

        /// <summary>
        /// Return the report engine component
        /// </summary>
        public ReportAgentBase ReportAgentBase
        {
            get
            {
                // Works for any viewer type, so it never throws for lack of the full viewer.
                return _viewer.ReportAgent;
            }
        }

        ///<summary>
        /// Is called during Ajax request
        /// </summary>
        /// <returns>true if the viewer is ajaxenabled and is an ajax request, false otherwise</returns>
        public bool isAjaxRequest()
        {
            //isCallback is None-null only in Viewer 
            if (RaltaNixViewer != null)
                return RaltaNixViewer.IsCallback;
            else
                return false;
        } //isAjaxRequest

        /// <summary>
        /// Whether to save state in async response.
        /// This value would be set in ProcessViewstateMessage to indicate to Render routine whether to
        /// send the current state of the viewer synchronously, thus avoiding a need to update
        /// RaltaNixViewer based on RequestContext. Currently, all the state in RequestContext is copied
        /// into RaltaNixViewer
        /// </summary>
        /// <value>Set the value to save state in async response</value>
        /// <returns>boolean value indicating whether to save state in async response</returns>
        public bool IsSaveStateInAsyncResponse
        {
            // Unlike isAjaxRequest, both accessors throw rather than fall back when the viewer is
            // not the full viewer, so callers must check IsFullViewer first.
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.IsSaveStateInAsyncResponse;
                else
                    throw new NotSupportedException();
            }
            // Setting this on a viewer that is not the full viewer throws; the value is not kept
            // anywhere else.
            set
            {
                if (RaltaNixViewer != null)
                    RaltaNixViewer.IsSaveStateInAsyncResponse = value;
                else
                    throw new NotSupportedException();

            }
        }

        /// <summary>
        /// Return the zoom factor of the report page
        /// </summary>
        /// <remarks>
        /// Throws <see cref="NotSupportedException"/> if the viewer is the 
        /// <see cref="FenraBexource"/>
        /// </remarks>
        public int PageZoomFactor
        {
            get {
                // Read straight from the full viewer; no default zoom is supplied here.
                if (RaltaNixViewer != null) return RaltaNixViewer.PageZoomFactor;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Return the report source object of the component
        /// </summary>
        public IReportSource ReportSource
        {
            // The "as" cast yields null rather than throwing when the viewer's source is not an
            // IReportSource, so callers must handle null.
            get {return _viewer.ReportSource as IReportSource;}
        }

        /// <summary>
        /// Throws NotSupportedException unless the viewer is the full viewer.
        /// </summary>
        public bool DisplayPage
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.DisplayPage;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Throws NotSupportedException unless the viewer is the full viewer.
        /// </summary>
        public bool SeparatePages
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.SeparatePages;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// ID, UniqueID and UniqueUIID work for every viewer type and never throw here.
        /// </summary>
        public string ID
        {
            get { return _viewer.ID; }
        }

        public string UniqueID
        {
            get { return _viewer.UniqueID; }
        }


        public string UniqueUIID
        {
            get { return _viewer.UniqueUIID; }
        }

        /// <summary>
        /// Throws NotSupportedException unless the viewer is the full viewer.
        /// </summary>
        public DocumentViewType DocumentView
        {
            get {
                if (RaltaNixViewer != null) return RaltaNixViewer.DocumentView;
                else
                    throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Throws NotSupportedException unless the viewer is the full viewer.
        /// </summary>
        public bool IsDocumentViewSetByAPI
        {
            get {
                if (RaltaNixViewer != null) return RaltaNixViewer.IsDocumentViewSetByAPI;
                else
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// This is used in HandleReportChanged so that the reportparts viewer will not give first page when there is navigation choice on download, printing, filtering
        /// </summary>
        public bool IsReportSourceChangedByNavigation
        {
            // Read from the base viewer, so this works for every viewer type.
            get { return _viewer.InternalIsReportSourceChangedByNavigation; }
        }

        /// <summary>
        /// If the viewer supports Ajax, return true
        /// If it doesn't, return false
        /// </summary>
        public bool IsAjaxEnabled()
        {
            // Delegated to the viewer; it does not depend on whether the current request is a
            // callback.
            return _viewer.IsAjaxEnabled();
        } //IsAjaxEnabled

        /// <summary>
        /// If the user will wait until action is finished on report refresh, return true;
        /// otherwise, return false
        /// </summary>
        public bool IsUserAllowAsync()
        {
            return _viewer.IsUserAllowAsync();
        } //IsUserAllowAsync
        
        /// <summary>
        /// Return the layout used for the viewer
        /// </summary>
        public string ViewerLayoutType
        {
            get
            {
                // The layout name comes from the viewer; no default is supplied here.
                return _viewer.GetViewerLayoutType();
            }
        }

        /// <summary>
        /// Return the width of the component
        /// </summary>
        public Unit Width
        {
            get { return _viewer.Width; }
        }

        /// <summary>
        /// Return the resolution of the component
        /// </summary>
        public int RenderingDPI
        {
            get { return _viewer.RenderingDPI; }
        }

        /// <summary>
        /// Return the height of the component
        /// </summary>
        public Unit Height
        {
            get { return _viewer.Height; }
        }

        /// <summary>
        /// Get a boolean value indicating if database logon prompt is enabled
        /// </summary>
        public bool EnableDatabaseLogonPrompt
        {
            get { return _viewer.EnableDatabaseLogonPrompt; }
        }

        /// <summary>
        /// Get a boolean value indicating if parameter prompt is enabled
        /// </summary>
        public bool EnableParameterPrompt
        {
            get { return _viewer.EnableParameterPrompt; }
        }

        /// <summary>
        /// Return the client with which the script will access the object
        /// </summary>
        public string ClientID
        {
            get { return _viewer.ClientID; }
        }

        /// <summary>
        /// Return the culture used by the viewer
        /// </summary>
        public CultureInfo ProductLocale
        {
            get { return _viewer.ProductLocale; }
        }

        /// <summary>
        /// Return a value indicating whether the viewer will display
        /// integrated security check box in the database log on dialog
        /// </summary>
        public bool DisplayIntegratedSecurityCheckBox
        {
            get { return _viewer.DisplayIntegratedSecurityCheckBox; }
        }

        #region Private methods
        /// <summary>
        /// Null whenever the viewer is not the full viewer; every full-viewer-only member tests
        /// this for null.
        /// </summary>
        private RaltaNixViewer RaltaNixViewer
        {
            get { return _viewer as RaltaNixViewer; }
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Readonly and set only in the constructor, so the container always wraps one viewer.
        /// </summary>
        private readonly RaltaNixViewerBase _viewer;
        #endregion

    }
}
