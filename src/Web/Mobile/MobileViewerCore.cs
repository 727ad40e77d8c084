/*
 * A viewer control that stores its report agent in a field, kept out of the designer's property
 * grid and out of designer serialization.
 */
namespace AlraLios.Web.Mobile
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    public class MobileViewerCore : AlraLios.Web.RaltaNixViewerBase
    {
        /// <summary>
        /// Starts null, so ReportAgent returns null until something sets it.
        /// </summary>
        private AlraLios.Web.ReportAgentBase m_reportAgent = null;

        public MobileViewerCore()
            : base()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        override public AlraLios.Web.ReportAgentBase ReportAgent
        {
            get
            {
                return m_reportAgent;
            }
            set
            {
                m_reportAgent = value;
            }
        }
    }
}
