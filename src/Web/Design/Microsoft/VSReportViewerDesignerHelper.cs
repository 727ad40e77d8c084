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
using System.Security.Permissions;

namespace AlraLios.Web.Design.Microsoft
{
	/// <summary>
	/// This is the override class for the ReportViewer design time helper.
	/// </summary>
	public class VSReportViewerDesignerHelper : VSReportSourceBoundDesignerHelper
	{
		// constants
		private const string REPORT_SOURCE = "ReportSource";

		// Member variables
		private DesignerVerb				m_toggleGroupTreeVerb = null;
		private DesignerVerb				m_toggleToolbarVerb = null;
		private DesignerVerb				m_toggleSeparatePagesVerb = null;
		private DesignerVerb				m_toggleBestFitPageVerb = null;
		private DesignerVerbCollection		m_DesignerVerbs = null;
		private DesignerVerbCollection		m_ActionVerbs = null;

		private ReportViewerActionList		m_actionList = null;

		/// <summary>
		/// Constructor for VSReportViewerDesignerHelper.
		/// </summary>
		/// <param name="designer"></param>
		public VSReportViewerDesignerHelper(ControlDesigner designer)
			: base(designer)
		{
		}

		/// <summary>
		/// Accessor that casts member m_designer to ReportViewerDesigner type.
		/// </summary>
		/// <returns>the ControlDesigner cast as a ReportViewerDesigner</returns>
		protected ReportViewerDesigner ReportViewerDesigner
		{
			get
			{
				return m_designer as ReportViewerDesigner;
			}
		}
		/// <summary>
		/// Accessor that returns ReportViewer.
		/// </summary>
		/// <returns>a viewer</returns>
		protected RaltaNixViewer Viewer
		{
			get
			{
				if( ReportViewerDesigner != null && ReportViewerDesigner.Component is RaltaNixViewer ) 
					return (RaltaNixViewer)ReportViewerDesigner.Component; 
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
			// The base helper is set up first, then the viewer is switched to design-time mode;
			// when the designer's component is not a RaltaNixViewer nothing else is done.
			base.Initialize();
			if( Viewer != null )
			{
				Viewer.DesignTime = true;
                // The preview works out file references relative to the web form on disk, so the
                // path is handed over here before any rendering takes place.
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
				// Font is declared as FontInfo, the web control font type, and is also marked so
				// that its subproperties do not notify a parent.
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
			// Viewer is not null-checked here, so this assumes the designed component is a
			// RaltaNixViewer.
			Viewer.DesignTimeRender( htmlTextWriter );
		}

        /// <summary>
        /// Handle SeparatePages property changes
        /// </summary>
        [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		protected void handleSeparatePagesChange()
		{
			// Only turning SeparatePages off clears the border, resetting BorderStyle and removing
			// the border attributes from the tag so the markup matches the viewer. Turning it on
			// leaves the border unchanged.
			if ( ! Viewer.SeparatePages ) // SP turned off.
			{
				Viewer.BorderStyle = BorderStyle.NotSet;
				IControlDesignerTag tag = ReportViewerDesigner.Tag;
				if ( tag != null )
				{
					tag.RemoveAttribute("BorderStyle");
					tag.RemoveAttribute("BorderWidth");
					tag.RemoveAttribute("BorderColor");
				}
			}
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
				// Only the members named below refresh the preview; changes to any other property
				// leave the current rendering as it is.
				if ( ce.Member.Name == "SeparatePages" )
				{
					handleSeparatePagesChange();
					UpdateDesignView();
				}
				else if ( ce.Member.Name == "GroupTreeStyle" )
				{
					if ( ce.Component is RaltaNixViewer )
					{
						RaltaNixViewer viewer = ( RaltaNixViewer ) ce.Component;
                        // A GroupTreeStyle change reloads the report so the tree is rebuilt before
                        // the view is redrawn.
                        viewer.RefreshReport();
					}
					UpdateDesignView();
				}
				else if( ce.Member.Name == "ClientTarget" || ce.Member.Name == "BestFitPage" || ce.Member.Name == "ZoomFactor" )
				{
					UpdateDesignView();
				}
			}
		}
		#endregion

		/// <summary>
		/// Update the designer view.
		/// </summary>
		protected override void UpdateDesignView()
		{
			if( Viewer != null )
			{
				// With BestFitPage on, Width and Height in the tag are rewritten from the viewer;
				// an empty Unit is dropped from the markup rather than written out.
				if( Viewer.BestFitPage )
				{
					IControlDesignerTag tag = ReportViewerDesigner.Tag;
					if( tag != null )
					{
						//remove old attributes.
						tag.RemoveAttribute("Width");
						if( !Viewer.Width.IsEmpty )
							tag.SetAttribute("Width",Viewer.Width.ToString());
						
						//remove old attributes.
						tag.RemoveAttribute("Height");
						if( !Viewer.Height.IsEmpty )
							tag.SetAttribute("Height",Viewer.Height.ToString());	
					}
				}
			}
			// The base redraw runs after the tag is synced so the preview uses the updated size.
			base.UpdateDesignView();
		}

		/// <summary>
		/// GetDesignerVerbs - Get the Design Verbs
		/// </summary>
		/// <returns>designer verbs</returns>
        [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public override DesignerVerbCollection GetDesignerVerbs()
		{
			// This returns an empty collection, so the context menu shows no verbs; the toggle
			// handlers below are attached to none of them.
			DesignerVerbCollection verbs = new System.ComponentModel.Design.DesignerVerbCollection();

			return verbs;
		}

        /// <summary>
        /// Gets the action verbs.
        /// </summary>
        /// <returns></returns>
        [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public override DesignerVerbCollection GetActionVerbs()
		{
			DesignerVerbCollection verbs = new System.ComponentModel.Design.DesignerVerbCollection();

			return verbs;
		}


		private void OnToggleGroupTree(object sender, EventArgs e)
		{
			Viewer.DisplayGroupTree = !Viewer.DisplayGroupTree;
			// The change is raised before the redraw so the host persists the new value first; the
			// preview is refreshed only when a report source is bound.
			RaiseComponentChanged();
			if(IsDataBound)
				UpdateDesignView();
		}

		private void OnToggleToolbar(object sender, EventArgs e)
		{
			Viewer.DisplayToolbar = !Viewer.DisplayToolbar;
			RaiseComponentChanged();
			if(IsDataBound)
				UpdateDesignView();
		}

		private void OnToggleSeparatePages(object sender, EventArgs e)
		{
			Viewer.SeparatePages = !Viewer.SeparatePages;
			RaiseComponentChanged();
			if(IsDataBound)
				UpdateDesignView();
		}

		private void OnToggleBestFitPage(object sender, EventArgs e)
		{
			Viewer.BestFitPage = !Viewer.BestFitPage;
			RaiseComponentChanged();
			if(IsDataBound)
				UpdateDesignView();
		}
		
		/// <summary>
		/// returns DesignActionListCollection
		/// </summary>
		/// <returns></returns>
        [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public override DesignerActionListCollection GetActionLists()
		{
			DesignerActionListCollection actionsLists = new DesignerActionListCollection();
			// The action list is built once and reused, so repeated calls do not create extra
			// lists whose state could diverge.
			if(m_actionList == null) //we want to have only one list
			{
				m_actionList = new ReportViewerActionList(this);
			}
			// The base lists come first, so this viewer's quick settings appear after them.
			actionsLists.AddRange(base.GetActionLists());  
			actionsLists.Add(m_actionList);
			return actionsLists;
		}

		//Properties
		public bool EnableToolbar
		{
			get
			{
				return Viewer.DisplayToolbar;
			}
			set
			{
                // Setting through the property descriptor rather than on the viewer directly lets
                // the designer host record the change for undo and raise the change events. The
                // setters that follow work the same way.
                PropertyDescriptor propDesc = TypeDescriptor.GetProperties(Designer.Component)["DisplayToolbar"];
				propDesc.SetValue(Designer.Component,value);
			}
		}

		public ToolPanelViewType ToolPanelView
		{
			get 
			{
				return Viewer.ToolPanelView;
			}
			set
			{
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(Designer.Component)["ToolPanelView"];
				propDesc.SetValue(Designer.Component,value);

			}
		}

		public bool EnableReportView
		{
			get
			{
				// The EnableReportView setting corresponds to the viewer's DisplayPage property.
				return Viewer.DisplayPage;
			}
			set
			{
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(Designer.Component)["DisplayPage"];
				propDesc.SetValue(Designer.Component,value);
			}
		}

		public bool EnableDatabaseLogonPrompt
		{
			get
			{
				return Viewer.EnableDatabaseLogonPrompt;
			}
			set
			{
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(Designer.Component)["EnableDatabaseLogonPrompt"];
				propDesc.SetValue(Designer.Component,value);
			}
		}

		public bool EnableParameterPrompt
		{
			get
			{
				return Viewer.EnableParameterPrompt;
			}
			set
			{
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(Designer.Component)["EnableParameterPrompt"];
				propDesc.SetValue(Designer.Component,value);
			}
		}

		public bool ReuseParameterValuesOnRefresh
		{
			get
			{
				return Viewer.ReuseParameterValuesOnRefresh;
			}
			set
			{
				PropertyDescriptor propDesc = TypeDescriptor.GetProperties(Designer.Component)["ReuseParameterValuesOnRefresh"];
				propDesc.SetValue(Designer.Component,value);
			}
		}
  	}
}
