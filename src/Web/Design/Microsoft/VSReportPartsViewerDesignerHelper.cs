using AlraLios.Web;
using AlraLios.Shared;
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;

namespace AlraLios.Web.Design.Microsoft
{
	/// <summary>
	/// This is the override class for the ReportPartsViewer design time helper.
	/// </summary>
	public class VSReportPartsViewerDesignerHelper : VSReportSourceBoundDesignerHelper
	{
		// constants
		private const string REPORT_SOURCE = "ReportSource";

		/// <summary>
		/// Constructor for VSReportPartsViewerDesignerHelper.
		/// </summary>
		/// <param name="designer"></param>
		public VSReportPartsViewerDesignerHelper(ControlDesigner designer)
			: base(designer)
		{
		}

		/// <summary>
		/// Accessor that casts member m_designer to ReportPartsViewerDesigner type.
		/// </summary>
		/// <returns>the ControlDesigner cast as a ReportPartsViewerDesigner</returns>
		protected ReportPartsViewerDesigner ReportPartsViewerDesigner
		{
			get
			{
				return m_designer as ReportPartsViewerDesigner;
			}
		}
		/// <summary>
		/// Accessor that returns ReportPartsViewer.
		/// </summary>
		/// <returns>a viewer</returns>
		protected RaltaNixPartsViewer Viewer
		{
			get
			{
				if( ReportPartsViewerDesigner != null && ReportPartsViewerDesigner.Component is RaltaNixPartsViewer ) 
					return (RaltaNixPartsViewer)ReportPartsViewerDesigner.Component; 
				else 
					return null;
			}
		}

		#region DesignerHelper overrides.

        /// <summary>
        /// Intializes the helper.
        /// </summary>
		public override void Initialize()
		{
			// The base helper is set up first, then design-time mode is enabled only when the
			// component is a RaltaNixPartsViewer.
			base.Initialize();
			if( Viewer != null )
			{
				Viewer.DesignTime = true;
                // The preview uses the physical path of the web form to resolve file references,
                // so it is set before the first render.
                Viewer.DesignTimeWebFormPhysicalPath = GetWebFormPhysicalPath();
			}
		}

        /// <summary>
        /// Allows the designer to modify the collection of properties that are returned
        /// by this control.
        /// </summary>
        /// <param name="properties">The dictionary of properties</param>
		public override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			base.PreFilterProperties(properties);

			// There are currently some bugs that prevent us from using the normal attributes.
			// Re-declare properties as needed.

			// turn off BackColor
			PropertyDescriptor propDesc = (PropertyDescriptor)properties["BackColor"];
			if (propDesc != null)
			{
				Attribute[] attrs = new Attribute[3];
				attrs[0] = BindableAttribute.No; attrs[1] = BrowsableAttribute.No; attrs[2] = System.ComponentModel.DesignerSerializationVisibilityAttribute.Hidden;
				properties["BackColor"] = TypeDescriptor.CreateProperty(GetType(), "BackColor", typeof(Color), attrs);
			}
			// turn off CssClass
			propDesc = (PropertyDescriptor)properties["CssClass"];
			if (propDesc != null)
			{
				Attribute[] attrs = new Attribute[2];
				attrs[0] = BrowsableAttribute.No; attrs[1] = System.ComponentModel.DesignerSerializationVisibilityAttribute.Hidden;
				properties["CssClass"] = TypeDescriptor.CreateProperty(GetType(), "CssClass", typeof(string), attrs);
			}

			// turn off Font
			propDesc = (PropertyDescriptor)properties["Font"];
			if (propDesc != null)
			{
				Attribute[] attrs = new Attribute[3];
				attrs[0] = NotifyParentPropertyAttribute.No;
				attrs[1] = BrowsableAttribute.No; attrs[2] = System.ComponentModel.DesignerSerializationVisibilityAttribute.Hidden;
				properties["Font"] = TypeDescriptor.CreateProperty(GetType(), "Font", typeof(FontInfo), attrs);
			}

			// turn off ForeColor
			propDesc = (PropertyDescriptor)properties["ForeColor"];
			if (propDesc != null)
			{
				Attribute[] attrs = new Attribute[3];
				attrs[0] = BindableAttribute.No; attrs[1] = BrowsableAttribute.No; attrs[2] = System.ComponentModel.DesignerSerializationVisibilityAttribute.Hidden;
				properties["ForeColor"] = TypeDescriptor.CreateProperty(GetType(), "ForeColor", typeof(Color), attrs);
			}

			propDesc = (PropertyDescriptor)properties["Enabled"];
			if (propDesc != null)
			{
				Attribute[] attrs = new Attribute[3];
				attrs[0] = BindableAttribute.No; attrs[1] = BrowsableAttribute.No; attrs[2] = System.ComponentModel.DesignerSerializationVisibilityAttribute.Hidden;
				properties["Enabled"] = TypeDescriptor.CreateProperty(GetType(), "Enabled", typeof(bool), attrs);
			}

			propDesc = (PropertyDescriptor)properties["MaintainState"];
			if (propDesc != null)
			{
				Attribute[] attrs = new Attribute[2];
				attrs[0] = BrowsableAttribute.No; attrs[1] = System.ComponentModel.DesignerSerializationVisibilityAttribute.Hidden;
				properties["MaintainState"] = TypeDescriptor.CreateProperty(GetType(), "MaintainState", typeof(bool), attrs);
			}

			propDesc = (PropertyDescriptor)properties["EnableViewState"];
			if (propDesc != null)
			{
				Attribute[] attrs = new Attribute[2];
				attrs[0] = BrowsableAttribute.No; attrs[1] = System.ComponentModel.DesignerSerializationVisibilityAttribute.Hidden;
				properties["EnableViewState"] = TypeDescriptor.CreateProperty(GetType(), "EnableViewState", typeof(bool), attrs);
			}
		}

        /// <summary>
        /// Gets the design time HTML
        /// </summary>
        /// <param name="htmlTextWriter">The HTML text writer.</param>
		protected override void GetDesignTimeHtml( HtmlTextWriter htmlTextWriter )
		{
			// This assumes the designed component is a RaltaNixPartsViewer, since Viewer is
			// not null-checked.
			Viewer.DesignTimeRender( htmlTextWriter );
		}

        /// <summary>
        /// Handle property changes
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="ce">Tbe component changed args</param>
        protected internal override void OnComponentChanged( Object sender , ComponentChangedEventArgs ce )
		{
			base.OnComponentChanged( sender , ce );

			// Update the design view
			if ( ce.Member != null )
			{
				if ( ce.Member.Name == "ReportTitle" )
				{
					// Since a title is shown only while IsDisplayTitle is true, a title change
					// redraws the preview only when the title is visible.
					if( Viewer.IsDisplayTitle )
						UpdateDesignView();
				}
				else if( ce.Member.Name == "ClientTarget" || ce.Member.Name == "BatchSize" 
					|| ce.Member.Name == "RotateSections" || ce.Member.Name == "HasBorder" 
					|| ce.Member.Name == "PersistLayout" || ce.Member.Name == "IsDisplayHeadings" 
					|| ce.Member.Name == "IsDisplayTitle"  || ce.Member.Name == "EnableDrillDown" 
					|| ce.Member.Name == "HasPageNavigationLinks" || ce.Member.Name == "ZoomFactor" )
				{
					// Each listed member changes how the parts viewer is rendered, so the preview
					// is redrawn; any other property change is ignored here.
					UpdateDesignView();
				}
			}
		}
		#endregion
	}
}
