/*
 * Receives link editor event calls through the _ILinkEditorEvents interface and forwards each to
 * the matching delegate field, doing nothing when that field is null.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ILinkEditorEvents_SinkHelper : AlraLios.ReportAppServer.CommonControls._ILinkEditorEvents
    {
        /// <summary>
        /// Delegate fields are public and assigned from outside this class; a null field means that
        /// event is dropped.
        /// </summary>
        public _ILinkEditorEvents_OnContextMenuEventHandler m_OnContextMenuDelegate;
        public _ILinkEditorEvents_OnSelectionChangeEventHandler m_OnSelectionChangeDelegate;
        public _ILinkEditorEvents_OnDoubleClickEventHandler m_OnDoubleClickDelegate;
        /// <summary>
        /// Set to zero by the constructor; no method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards x, y and context unchanged; without a delegate the call simply returns.
        /// </summary>
        public void OnContextMenu(int x, int y, AlraLios.ReportAppServer.CommonControls.LinkEditorContext context)
        {
            if ((this.m_OnContextMenuDelegate != null))
            {
                this.m_OnContextMenuDelegate(x, y, context);
                return;
            }
        }

        public void OnSelectionChange()
        {
            if ((this.m_OnSelectionChangeDelegate != null))
            {
                this.m_OnSelectionChangeDelegate();
                return;
            }
        }

        public void OnDoubleClick(AlraLios.ReportAppServer.CommonControls.LinkEditorContext context)
        {
            if ((this.m_OnDoubleClickDelegate != null))
            {
                this.m_OnDoubleClickDelegate(context);
                return;
            }
        }

        /// <summary>
        /// Because the constructor is internal, only this assembly can create helpers, each
        /// starting with no delegates and a zero cookie.
        /// </summary>
        internal _ILinkEditorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnContextMenuDelegate = null;
            this.m_OnSelectionChangeDelegate = null;
            this.m_OnDoubleClickDelegate = null;
        }
    }
}
