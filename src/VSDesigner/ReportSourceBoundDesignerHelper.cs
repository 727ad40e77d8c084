using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Web;
using System.Web.UI.Design;

namespace AlraLios.VSDesigner
{
	/// <summary>
	/// The work of the designer of a control bound to a report source (the web viewers): the
	/// designer (AlraLios.Web.Design.ReportSourceBoundDesigner) hands each designer call on to its
	/// helper, and the development environment's helpers (the VS*DesignerHelper classes) do it.
	/// </summary>
	public abstract class ReportSourceBoundDesignerHelper
	{
		protected ControlDesigner m_designer;

		protected ReportSourceBoundDesignerHelper( ControlDesigner designer )
		{
			m_designer = designer;
		}

		internal ControlDesigner Designer
		{
			get { return m_designer; }
		}

		public abstract string ReportSourceID { get; set; }

		public abstract string ReportSource { get; set; }

		public virtual void Initialize()
		{
		}

		public virtual void PreFilterProperties( IDictionary properties )
		{
		}

		public abstract string GetDesignTimeHtml();

		public virtual void ComponentChanged( object sender, ComponentChangedEventArgs ce )
		{
		}

		public virtual DesignerActionListCollection GetActionLists()
		{
			return new DesignerActionListCollection();
		}

		public virtual DesignerVerbCollection GetActionVerbs()
		{
			return new DesignerVerbCollection();
		}

		public virtual DesignerVerbCollection GetDesignerVerbs()
		{
			return new DesignerVerbCollection();
		}

		public virtual void Dispose( bool disposeManaged )
		{
		}

		/// <summary>A service of the design host, through the site of the designed control.</summary>
		protected object GetService( Type serviceType )
		{
			ISite site = m_designer.Component.Site;
			return site == null ? null : site.GetService( serviceType );
		}

		/// <summary>
		/// The box a control shows on the form when it cannot show itself: its type and ID over the
		/// given text.
		/// </summary>
		protected string CreatePlaceHolderDesignTimeHtml( string instruction )
		{
			System.Web.UI.Control control = (System.Web.UI.Control)m_designer.Component;
			return string.Format( CultureInfo.InvariantCulture,
				"<table cellpadding=\"4\" cellspacing=\"0\" style=\"font:messagebox;color:buttontext;background-color:buttonface;border:solid 1px black;\"><tr><td nowrap><span style=\"font-weight:bold\">{0}</span> - {1}</td></tr><tr><td>{2}</td></tr></table>",
				HttpUtility.HtmlEncode( control.GetType().Name ), HttpUtility.HtmlEncode( control.ID ), instruction );
		}

		/// <summary>
		/// Writes a property of the control into its tag on the page; null takes the attribute out.
		/// </summary>
		protected void WritePropertyToASPX( string name, object value )
		{
			IControlDesignerTag tag = ((AlraLios.Web.Design.ReportSourceBoundDesigner)m_designer).Tag;
			if( tag == null )
				return;
			string text = value == null ? null : Convert.ToString( value, CultureInfo.InvariantCulture );
			if( string.IsNullOrEmpty( text ) )
				tag.RemoveAttribute( name );
			else
				tag.SetAttribute( name, text );
		}
	}
}
