/*
 * Forwards each ASP.NET control-designer hook of a report-source-bound control to a helper that a
 * concrete subclass builds in CreateHelper. Initialize must run first: it sets up the base
 * designer, then creates the helper and initializes it. Every other member, including the
 * ReportSourceID and ReportSource properties, reads through that helper. The two concrete
 * designers differ only in which helper type they create, and each passes itself to that helper.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using AlraLios.VSDesigner;
using AlraLios.Web.Design.Microsoft;

namespace AlraLios.Web.Design
{
    /// <summary>
    /// Designer of a control bound to a report source. Each designer call goes to the helper the
    /// subclass creates; the ReportSourceID and ReportSource properties the helper puts in the
    /// property grid are read and written here.
    /// </summary>
    public abstract class ReportSourceBoundDesigner : ControlDesigner
    {
        /// <summary>
        /// Stays null until Initialize runs, and the members below use it without a check; only
        /// Dispose tolerates a designer whose helper was never created.
        /// </summary>
        private ReportSourceBoundDesignerHelper m_helper;

        /// <summary>
        /// Called once, from Initialize, after base.Initialize has attached the component to this
        /// designer.
        /// </summary>
        protected abstract ReportSourceBoundDesignerHelper CreateHelper();

        internal ReportSourceBoundDesignerHelper Helper
        {
            get { return m_helper; }
        }

        /// <summary>
        /// Makes the base Tag reachable from internal callers; it returns the same object and adds
        /// no behaviour of its own.
        /// </summary>
        internal new IControlDesignerTag Tag
        {
            get { return base.Tag; }
        }

        public string ReportSourceID
        {
            get { return m_helper.ReportSourceID; }
            set { m_helper.ReportSourceID = value; }
        }

        public string ReportSource
        {
            get { return m_helper.ReportSource; }
            set { m_helper.ReportSource = value; }
        }

        /// <summary>
        /// The order matters: the base must attach the component before the helper is created, and
        /// the helper must exist before Initialize is called on it.
        /// </summary>
        public override void Initialize( IComponent component )
        {
            base.Initialize( component );
            m_helper = CreateHelper();
            m_helper.Initialize();
        }

        protected override void PreFilterProperties( IDictionary properties )
        {
            base.PreFilterProperties( properties );
            m_helper.PreFilterProperties( properties );
        }

        /// <summary>
        /// There is no fallback to the base rendering, so the design surface shows only what the
        /// helper returns.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            return m_helper.GetDesignTimeHtml();
        }

        public override void OnComponentChanged( object sender, ComponentChangedEventArgs ce )
        {
            base.OnComponentChanged( sender, ce );
            m_helper.ComponentChanged( sender, ce );
        }

        public override DesignerActionListCollection ActionLists
        {
            get { return m_helper.GetActionLists(); }
        }

        public override DesignerVerbCollection Verbs
        {
            get { return m_helper.GetDesignerVerbs(); }
        }

        protected override void Dispose( bool disposing )
        {
            // The helper is null if Initialize never ran or failed before CreateHelper; it is
            // disposed before the base designer is.
            if( m_helper != null )
                m_helper.Dispose( disposing );
            base.Dispose( disposing );
        }
    }

    /// <summary>Designer of the web report viewer (AlraLios.Web.RaltaNixViewer).</summary>
    public class ReportViewerDesigner : ReportSourceBoundDesigner
    {
        protected override ReportSourceBoundDesignerHelper CreateHelper()
        {
            return new VSReportViewerDesignerHelper( this );
        }
    }

    /// <summary>Designer of the web report parts viewer (AlraLios.Web.RaltaNixPartsViewer).</summary>
    public class ReportPartsViewerDesigner : ReportSourceBoundDesigner
    {
        protected override ReportSourceBoundDesignerHelper CreateHelper()
        {
            return new VSReportPartsViewerDesignerHelper( this );
        }
    }
}
