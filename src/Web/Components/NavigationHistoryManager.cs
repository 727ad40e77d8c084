/*
 * Keeps back and forward navigation history for the main report view as two lists of JsonObject
 * entries built from the view's request context. Each list is used as a stack whose last element
 * is the most recent. Saving a view pushes onto the backward list and empties the forward list.
 * Navigating moves entries between the lists and hands the chosen context to the report album.
 * After each change the toolbar's back and forward buttons are updated. Both lists travel between
 * requests through the JSON view state.
 */
using System;
using System.Web;
using System.Web.UI;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Render;
using AlraLios.Web.Services;
using System.Collections.Generic;
using AlraLios.Web.DesignTimeRender;
using Enterprise = AlraLios.Enterprise;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.Web.Components
{
    internal class NavigationHistoryManager : ViewerComponentBase
    {
        /// <summary>
        /// Backward entries are kept oldest first; SaveViewStateToNavigationHistory trims this list
        /// to 15 by dropping index 0.
        /// </summary>
        private List<JsonObject> m_backwardHistory = null;
        private List<JsonObject> m_forwardHistory = null;
        internal NavigationHistoryManager(ViewerContainer viewerContainer) : base(viewerContainer)
        {
            m_backwardHistory = new List<JsonObject>();
            m_forwardHistory = new List<JsonObject>();
        }

        internal List<JsonObject> BackwardHistory
        {
            get { return m_backwardHistory; }
        }

        internal List<JsonObject> ForwardHistory
        {
            get { return m_forwardHistory; }
        }

        internal void ClearHistory()
        {
            m_backwardHistory.Clear();
            m_forwardHistory.Clear();
            UpdateNavigationButtons();
        }

        /// <summary>
        /// Records the current main-report view. A new visit invalidates any forward path, so
        /// forward history is emptied before the entry is added. Nothing is saved when the toolbar
        /// lacks history buttons, when there is no active view or context, or when a subreport is
        /// showing.
        /// </summary>
        internal void SaveViewStateToNavigationHistory()
        {
            ReportView view = ViewerContainer.ReportAlbum.ActiveView;

            if (ViewerContainer.Toolbar.HasHistoryNavigationButtons && view != null && view.Context != null && view.isMainReport())
            {
                m_forwardHistory.Clear();
                m_backwardHistory.Add(new JsonObject(view.Context));

                // Caps history at 15 entries: adding a 16th removes the oldest at index 0, leaving
                // 15.
                if (m_backwardHistory.Count > 15)
                {
                    m_backwardHistory.RemoveAt(0);
                }
                UpdateNavigationButtons();
            }
        }

        /// <summary>
        /// Adds the starting view with "pageNum" set to startPage. Unlike
        /// SaveViewStateToNavigationHistory, it leaves forward history alone, applies no 15-entry
        /// cap and does not refresh the buttons.
        /// </summary>
        internal void SaveStartViewStateToNavigationHistory(int startPage)
        {
            ReportView view = ViewerContainer.ReportAlbum.ActiveView;

            if (ViewerContainer.Toolbar.HasHistoryNavigationButtons && view != null && view.Context != null && view.isMainReport())
            {
                JsonObject historyState = new JsonObject(view.Context);
                historyState.Set("pageNum", startPage);
                m_backwardHistory.Add(historyState);
            }
        }

        /// <summary>
        /// Steps back numBackward entries at once; a count of zero, below zero or above the
        /// backward count does nothing. Example: backward [A, B, C, D], current view X, numBackward
        /// 3. Forward gains X, then D, then C. B is passed to UpdateRequestContext and removed,
        /// leaving backward [A]. Forward then ends with C, the entry nearest B, so one forward step
        /// returns to C.
        /// </summary>
        internal void NavigateBackwardHistory(int numBackward)
        {
            int lastIdx;
            int navHistCount = m_backwardHistory.Count;
            if (navHistCount > 0 && numBackward > 0 && numBackward <= navHistCount)
            {
                m_forwardHistory.Add(new JsonObject(ViewerContainer.ReportAlbum.ActiveView.Context));
                for (int i = 0; i < numBackward - 1; i++)
                {
                    lastIdx = m_backwardHistory.Count - 1;
                    m_forwardHistory.Add(m_backwardHistory[lastIdx]);
                    m_backwardHistory.RemoveAt(lastIdx);
                }
                // The last remaining backward entry is the target. It is loaded, drives the
                // highlight, and is then removed because it becomes the current view.
                lastIdx = m_backwardHistory.Count - 1;
                ViewerContainer.ReportAlbum.UpdateRequestContext(m_backwardHistory[lastIdx], true);
                SetHighlight(m_backwardHistory[lastIdx]);
                m_backwardHistory.RemoveAt(lastIdx);

                UpdateNavigationButtons();
            }
        }

        /// <summary>
        /// Mirrors NavigateBackwardHistory with the lists swapped. The current view is pushed to
        /// backward history, numForward - 1 entries move from forward to backward, and the next
        /// forward entry is loaded and removed.
        /// </summary>
        internal void NavigateForwardHistory(int numForward)
        {
            int lastIdx;
            int navHistCount = m_forwardHistory.Count;
            if (navHistCount > 0 && numForward > 0 && numForward <= navHistCount)
            {
                m_backwardHistory.Add(new JsonObject(ViewerContainer.ReportAlbum.ActiveView.Context));
                for (int i = 0; i < numForward - 1; i++)
                {
                    lastIdx = m_forwardHistory.Count - 1;
                    m_backwardHistory.Add(m_forwardHistory[lastIdx]);
                    m_forwardHistory.RemoveAt(lastIdx);
                }
                lastIdx = m_forwardHistory.Count - 1;
                ViewerContainer.ReportAlbum.UpdateRequestContext(m_forwardHistory[lastIdx], true);
                SetHighlight(m_forwardHistory[lastIdx]);
                m_forwardHistory.RemoveAt(lastIdx);

                UpdateNavigationButtons();
            }
        }

        /// <summary>
        /// Keeps a highlight only when the restored context has one of the keys "hlgp", "hlgn" or
        /// "hlsp". In that case the album's current highlight is given to the agent; otherwise the
        /// agent's highlight is cleared. The album is then set to the agent's value, so both end up
        /// equal.
        /// </summary>
        private void SetHighlight(JsonObject ViewContext)
        {
            if (ViewContext.GetStringOptional("hlgp", null) != null ||
                ViewContext.GetStringOptional("hlgn", null) != null ||
                ViewContext.GetStringOptional("hlsp", null) != null)
            {
                ViewerContainer.ReportAgentBase.Highlight = ViewerContainer.ReportAlbum.Highlight;
            }
            else
            {
                ViewerContainer.ReportAgentBase.Highlight = null;
            }
            ViewerContainer.ReportAlbum.Highlight = ViewerContainer.ReportAgentBase.Highlight;
        }

        internal void UpdateNavigationButtons()
        {
            if (ViewerContainer.Toolbar.HasHistoryNavigationButtons)
            {
                ReportView view = ViewerContainer.ReportAlbum.ActiveView;
                if (view != null)
                {
                    bool isMainRpt = view.isMainReport();
                    // A button is enabled only when its list is non-empty and the active view is
                    // the main report. While a subreport is showing, both buttons are off even if
                    // history exists.
                    ViewerContainer.Toolbar.HasBackwardHistory = m_backwardHistory.Count > 0 ? isMainRpt : false;
                    ViewerContainer.Toolbar.HasForwardHistory = m_forwardHistory.Count > 0 ? isMainRpt : false;
                }
            }
        }
        /// <summary>
        /// Drops the newest backward entry when its serialized text equals the current view's
        /// context, so returning to the same view leaves no duplicate step. The buttons are
        /// refreshed even when the toolbar, view or context checks fail.
        /// </summary>
        internal void CheckBackwardHistory()
        {
            ReportView view = ViewerContainer.ReportAlbum.ActiveView;

            if (ViewerContainer.Toolbar.HasHistoryNavigationButtons && view != null && view.Context != null && view.isMainReport())
            {
                int lastIdx = m_backwardHistory.Count > 0 ? m_backwardHistory.Count - 1 : -1;
                JsonObject prev = new JsonObject(view.Context);
                JsonObject next = lastIdx != -1 ? m_backwardHistory[lastIdx] : null;
                if (next != null && prev.ToString().Equals(next.ToString()))
                    m_backwardHistory.RemoveAt(lastIdx);
            }
            UpdateNavigationButtons();

        }

        /// <summary>
        /// The boolean selects the list: false for backward and true for forward, matching
        /// LoadJsonViewState.
        /// </summary>
        public override void SaveJsonViewState(JsonViewState jsonViewState)
        {
            jsonViewState.SetNavigationHistory(false, m_backwardHistory);
            jsonViewState.SetNavigationHistory(true, m_forwardHistory);
        }

        /// <summary>
        /// Replaces both lists with those read from the view state, then refreshes the buttons so
        /// the toolbar matches the restored history.
        /// </summary>
        public override void LoadJsonViewState(JsonViewState jsonViewState)
        {
            this.m_backwardHistory = jsonViewState.GetNavigationHistory(false);
            this.m_forwardHistory = jsonViewState.GetNavigationHistory(true);
            UpdateNavigationButtons();
        }

        protected override IComponentRenderer GetRenderer()
        {
            return null;
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return null;
        }
    }
}
