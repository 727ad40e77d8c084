/*
 * Wraps one viewer control and forwards property reads to it, splitting its members into two
 * groups. Members defined on RaltaNixViewerBase are read straight from the wrapped viewer and work
 * for any viewer kind. Members that only the full RaltaNixViewer has go through a cast that yields
 * null for other kinds, and most of them then throw NotSupportedException. The wrapper holds no
 * state beyond the reference, so each read reflects the viewer's current values.
 */
namespace AlraLios.Web
{
    using AlraLios.Shared;
    using AlraLios.Web.Components;
    using System.Globalization;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Gives one view over either the full RaltaNixViewer or any other
    /// RaltaNixViewerBase. Members that need the full viewer throw NotSupportedException for
    /// the other kind, so check IsFullViewer before using them.
    /// </summary>
    internal class ViewerContainer
    {
        /// <summary>
        /// Set once by the constructor and never replaced. A null here makes the full-viewer
        /// members throw NotSupportedException and the others throw NullReferenceException.
        /// </summary>
        private readonly RaltaNixViewerBase _viewer;

        public ViewerContainer(RaltaNixViewerBase viewer)
        {
            _viewer = viewer;
        }

        /// <summary>
        /// The as cast gives null instead of throwing when the wrapped viewer is another kind, and
        /// the null checks below test for that.
        /// </summary>
        private RaltaNixViewer RaltaNixViewer
        {
            get
            {
                return _viewer as RaltaNixViewer;
            }
        }

        public bool IsFullViewer()
        {
            return _viewer is RaltaNixViewer;
        }

        /// <summary>
        /// Returns the wrapped viewer itself, typed as WebControl; works for every viewer kind.
        /// </summary>
        public WebControl ViewerControl
        {
            get
            {
                return _viewer;
            }
        }

        /// <summary>
        /// Unlike the members below, neither accessor checks the cast, so with a viewer that is not
        /// the full kind they throw NullReferenceException. Call them only after IsFullViewer
        /// returns true.
        /// </summary>
        public bool IsReloadRequest
        {
            get
            {
                return RaltaNixViewer.IsReloadRequest;
            }
            set
            {
                RaltaNixViewer.IsReloadRequest = value;
            }
        }

        /// <summary>
        /// This guard recurs in the full-viewer getters below: forward when the cast succeeds,
        /// otherwise throw NotSupportedException.
        /// </summary>
        public NavigationHistoryManager NavigationHistoryManager
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.NavigationHistoryManager;

                throw new System.NotSupportedException();
            }
        }

        public LeftPanel LeftPanel
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.LeftPanel;

                throw new System.NotSupportedException();
            }
        }
        public ReportAlbum ReportAlbum
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.ReportAlbum;

                throw new System.NotSupportedException();
            }
        }

        public Toolbar Toolbar
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.Toolbar;

                throw new System.NotSupportedException();
            }
        }

        public Statusbar Statusbar
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.Statusbar;

                throw new System.NotSupportedException();
            }
        }

        public ExportDialog ExportDialog
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.ExportDialog;

                throw new System.NotSupportedException();
            }
        }

        public bool BestFitPage
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.BestFitPage;

                throw new System.NotSupportedException();
            }
        }

        public RaltaNixPageViewer PageViewer
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.PageViewer;

                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Available for any viewer kind, since ReportAgent is read from the base type.
        /// </summary>
        public ReportAgentBase ReportAgentBase
        {
            get
            {
                return _viewer.ReportAgent;
            }
        }

        /// <summary>
        /// The one guarded member that does not throw: a viewer that is not the full kind counts as
        /// not being in a callback, so the result is false.
        /// </summary>
        public bool isAjaxRequest()
        {
            if (RaltaNixViewer != null)
                return RaltaNixViewer.IsCallback;
            return false;
        }

        public bool IsSaveStateInAsyncResponse
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.IsSaveStateInAsyncResponse;

                throw new System.NotSupportedException();
            }
            // The setter is guarded the same way, so writing to another kind of viewer throws as
            // well.
            set
            {
                if (RaltaNixViewer != null)
                    RaltaNixViewer.IsSaveStateInAsyncResponse = value;
                else
                    throw new System.NotSupportedException();
            }
        }

        public int PageZoomFactor
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.PageZoomFactor;

                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// The as cast yields null when the viewer's report source is null or does not implement
        /// IReportSource.
        /// </summary>
        public IReportSource ReportSource
        {
            get
            {
                return _viewer.ReportSource as IReportSource;
            }
        }

        public bool DisplayPage
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.DisplayPage;

                throw new System.NotSupportedException();
            }
        }

        public bool UseContinuousScrolling
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.UseContinuousScrolling;

                throw new System.NotSupportedException();
            }
        }

        public bool SeparatePages
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.SeparatePages;

                throw new System.NotSupportedException();
            }
        }


        /// <summary>
        /// ID, UniqueID and UniqueUIID come from the base type and need no IsFullViewer check.
        /// </summary>
        public string ID
        {
            get { return _viewer.ID; }
        }

        public string UniqueID
        {
            get
            {
                return _viewer.UniqueID;
            }
        }

        public string UniqueUIID
        {
            get
            {
                return _viewer.UniqueUIID;
            }
        }
        /// <summary>
        /// Guarded like the getters above; throws NotSupportedException for a viewer that is not
        /// the full kind.
        /// </summary>
        public DocumentViewType DocumentView
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.DocumentView;

                throw new System.NotSupportedException();
            }
        }

        public bool IsDocumentViewSetByAPI
        {
            get
            {
                if (RaltaNixViewer != null)
                    return RaltaNixViewer.IsDocumentViewSetByAPI;

                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Reads the internal form of the navigation flag on the base type. This member and every
        /// one after it forward without a guard and work for any viewer kind.
        /// </summary>
        public bool IsReportSourceChangedByNavigation
        {
            get
            {
                return _viewer.InternalIsReportSourceChangedByNavigation;
            }
        }
        /// <summary>
        /// Forwarded as a method call, so the viewer evaluates it again on each call.
        /// </summary>
        public bool IsAjaxEnabled()
        {
            return _viewer.IsAjaxEnabled();
        }


        public bool IsUserAllowAsync()
        {
            return _viewer.IsUserAllowAsync();
        }

        /// <summary>
        /// Exposes the base type's GetViewerLayoutType method as a property, calling it on every
        /// read.
        /// </summary>
        public string ViewerLayoutType
        {
            get
            {
                return _viewer.GetViewerLayoutType();
            }
        }

        public Unit Width
        {
            get
            {
                return _viewer.Width;
            }
        }

        /// <summary>
        /// Read live from the viewer, like Width and Height, so changes made on the viewer show up
        /// here.
        /// </summary>
        public int RenderingDPI
        {
            get
            {
                return _viewer.RenderingDPI;
            }
        }

        public Unit Height
        {
            get
            {
                return _viewer.Height;
            }
        }

        public bool EnableDatabaseLogonPrompt
        {
            get
            {
                return _viewer.EnableDatabaseLogonPrompt;
            }
        }

        public bool EnableParameterPrompt
        {
            get
            {
                return _viewer.EnableParameterPrompt;
            }
        }

        public string ClientID
        {
            get
            {
                return _viewer.ClientID;
            }
        }

        public CultureInfo ProductLocale
        {
            get
            {
                return _viewer.ProductLocale;
            }
        }

        /// <summary>
        /// Last of the forwarded settings; like the two prompt flags above, it comes straight from
        /// the base type.
        /// </summary>
        public bool DisplayIntegratedSecurityCheckBox
        {
            get
            {
                return _viewer.DisplayIntegratedSecurityCheckBox;
            }
        }
    }
}
