namespace AlraLios.VSShell
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using EnvDTE;
    using AlraLios.Web;
    using AlraLios.FenraBex.Engine;
    using AlraLios.VSShell.Interop;

    /// <summary>
    /// Summary description for WebReportViewerDesigner.
    /// </summary>
	public class WebReportViewerDesigner : ControlDesigner
	{
		/// <summary>
		/// Agent for design-time report loading; this class never assigns it, so it stays null
		/// unless a subclass sets it.
		/// </summary>
		protected DesignTimeReportAgent m_ReportAgent = null;

        public const char BACKSLASH_CHAR = '\\';
        
        /// <summary>
        /// Backing flag for m_Initialized; set only around the load in OnBindingsCollectionChanged.
        /// </summary>
        private bool m_isLoading = false;

		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// Base initialization must run first so Component and GetService resolve to the
			// designed viewer.
			base.Initialize(component);
			
            //force it into designer mode if it's not already so
            RaltaNixViewer viewer = (RaltaNixViewer)Component;
			viewer.DesignTime = true;
			// Reports are resolved relative to the folder of the web form, taken from
			// GetWebFormPhysicalPath.
			viewer.DesignTimeWebFormPhysicalPath = GetWebFormPhysicalPath();
			
			// Adding listener to the LoadComplete event for data binding case.
			IWebFormsDocumentService currentWebFormDocService = (IWebFormsDocumentService)GetService(typeof(IWebFormsDocumentService));
			if (currentWebFormDocService != null)
			{
				// A bound ReportSource can only be resolved once the whole form has loaded, so
				// binding is retried in OnWebFormLoadComplete; Dispose detaches this handler.
				currentWebFormDocService.LoadComplete += new EventHandler(OnWebFormLoadComplete);
			}

			//insert references to the assemblies into the web.config file, if necessary

			try
			{
				// Any failure while adding web.config assemblies is swallowed so the designer
				// still initializes.
				CRVsPackageLib.IServiceProvider pc = (CRVsPackageLib.IServiceProvider)GetService(typeof(CRVsPackageLib.IServiceProvider));
				ProjectItem pi = (ProjectItem)GetService(typeof(ProjectItem));

				CRVsPackageLib.CRVSConfigWebFile cw = new CRVsPackageLib.CRVSConfigWebFileClass();    
				cw.AddAssemblies(pc,pi);
			}
			catch (Exception) {}

		}

		#region Utils
		// is the actual data is loaded and being set 
		private bool m_Initialized
		{
			// True while a bound form is still loading, or while this designer is itself loading
			// the bound source; either case shows the loading placeholder.
			get
			{
				bool bIsBound = IsPropertyBound("ReportSource");
                bool isLoading = false;
                IWebFormsDocumentService currentWebFormDocService = (IWebFormsDocumentService)GetService(typeof(IWebFormsDocumentService));
                if (currentWebFormDocService != null)
                    isLoading = currentWebFormDocService.IsLoading;

                return ((bIsBound && isLoading) || m_isLoading);
			}
			// Setting only changes the local flag; the document loading state still makes the
			// getter true.
			set
			{
				m_isLoading = value;
			}
		}


		#endregion

		/// <summary>
		/// Get the design-time HTML for the control we are attaching behavior to.
		/// </summary>
		/// <returns>
		/// The HTML that represents the control on the design surface.
		/// </returns>
		public override string GetDesignTimeHtml()
		{

			// Rendering before the bound source is resolved would preview the wrong or an empty
			// report.
			if (m_Initialized)
			{
				return CreatePlaceHolderDesignTimeHtml(ResourceStrings.T("ID_LoadingHtml"));
			}

			RaltaNixViewer viewer = (RaltaNixViewer)Component;
			StringWriter stringWriter = new StringWriter();
			HtmlTextWriter writer = new HtmlTextWriter(stringWriter);
			try 
			{
				// Rendering runs the report, so logon, parameter and other errors come back as
				// placeholders instead of breaking the designer surface.
				viewer.DesignTimeRender(writer);
			} 
			catch (Exception exception) 
			{
				// Cannot display if we have no permission to log on, or no current value for a parameter
				// so, display a header, and a generic image.
				if (exception is LogOnException)
				{
					return CreatePlaceHolderDesignTimeHtml(ResourceStrings.T("ID_NoPreviewLogon"));
				}
				else if (exception is ParameterFieldCurrentValueException)
				{
					return CreatePlaceHolderDesignTimeHtml(ResourceStrings.T("ID_NoPreviewParam"));
				}
				else
				{
					// Unknown errors append the exception message so the cause shows on the design
					// surface.
					return CreatePlaceHolderDesignTimeHtml(ResourceStrings.T("ID_NoPreviewGeneric") + " " + exception.Message);
				}
			}

			return stringWriter.ToString();
		}

		protected override void Dispose(bool disposeManaged)
		{
			IWebFormsDocumentService currentWebFormDocService = (IWebFormsDocumentService)GetService(typeof(IWebFormsDocumentService));
			if (currentWebFormDocService != null)
			{
				// Removing a new delegate for the same instance method detaches the handler added
				// in Initialize.
				currentWebFormDocService.LoadComplete -= new EventHandler(OnWebFormLoadComplete);
			}

			base.Dispose (disposeManaged);
		}
		/// <summary>
		/// if a data binding exists on the report source, then make use of it
		/// </summary>
		protected bool TryUsingDataBinding()
		{
			RaltaNixViewer viewer = (RaltaNixViewer)Component;
			DataBindingCollection bindings = ((IDataBindingsAccessor)viewer).DataBindings;
			// No ReportSource binding means the caller keeps the current source.
			DataBinding binding = bindings["ReportSource"];
			if (binding == null)
				return false;

			try 
			{
				object sSource = null;

				string expression = (string)binding.Expression;
            
                System.ComponentModel.ISite site = ((System.Web.UI.Control)viewer).Site;
                if (null != site)
                {
                    System.ComponentModel.IContainer container = (System.ComponentModel.IContainer)site.GetService(typeof(System.ComponentModel.IContainer));
                    if (null != container)
                    {
                        // A design-time expression keeps its quotes, so the component lookup uses
                        // the quoted text first.
                        sSource = container.Components[expression];
						
						// At runtime Expression is stored without quotes and and at design time with quotes.
						// Thats why we first returns object for the 'quoted' expression and in a case if it is not found 
						// we will use non-quoted expression. 
						if (null == sSource)
						{
							// With no matching component, the unquoted text itself becomes the
							// source, e.g. "\"a.rpt\"" becomes "a.rpt".
							expression = expression.TrimStart('"');
							expression = expression.TrimEnd('"');
							sSource = expression;
						}
					}       
                }
				// If no site or container is available, sSource stays null and the report source
				// is cleared.
				viewer.ReportSource = sSource;
			} 
			catch (Exception) { }

			// Returns true whenever a binding exists, even if loading it threw.
			return true;
		}
		/// <summary>
		/// Notified by VSIDE when any properties are modified
		/// </summary>
		protected override void OnBindingsCollectionChanged(string sPropName)
		{
			// A null property name means all bindings may have changed, so it is handled like
			// ReportSource.
			base.OnBindingsCollectionChanged(sPropName);

			// We are interested in any report source binding changes.
			if ((sPropName != null) && (!sPropName.Equals("ReportSource")))
				return;

			if (!IsPropertyBound("ReportSource"))
			{
				// Initialize viewer
				RaltaNixViewer viewer = (RaltaNixViewer)Component;
				viewer.ReportSource = null;
				// An unbound viewer drops its selection formula along with its source.
				Behavior.RemoveAttribute("SelectionFormula", false);
			}
			else
			{
				// Turn viewer into "Loading..." mode.
				m_Initialized = true;
				// Shows the loading placeholder before the load, which may be slow.
				UpdateDesignTimeHtml();

				// Load
				TryUsingDataBinding();
				// Clears the flag so the following UpdateDesignView renders the real report.
				m_Initialized = false;
			}

			// Recreate design-time HTML.
			UpdateDesignView();		
		}

		protected void UpdateDesignView()
		{
			UpdateDesignTimeHtml();

			RaltaNixViewer viewer = (RaltaNixViewer)Component;

			// With BestFitPage, the width and height attributes are rewritten from the viewer,
			// dropping any stale values.
			if (viewer.BestFitPage) 
			{
				// clear the limits on height and width
				Behavior.RemoveAttribute("Width", true);
				if (!viewer.Width.IsEmpty)
					Behavior.SetAttribute("Width", viewer.Width.ToString(), true);

				Behavior.RemoveAttribute("Height", true);
				if (!viewer.Height.IsEmpty)
					Behavior.SetAttribute("Height", viewer.Height.ToString(), true);
			}

			// The attribute is removed first, then written again only for a non-empty formula, so
			// an emptied formula leaves no attribute.
			Behavior.RemoveAttribute("SelectionFormula", true);
			if ((viewer.SelectionFormula != null) && (viewer.SelectionFormula.Length > 0))
				Behavior.SetAttribute("SelectionFormula", viewer.SelectionFormula, true);

		}

		// Remove the unnecessary properties from the property sheet
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			base.PreFilterProperties(properties);

			// Hide BackColor
			PropertyDescriptor backColorProp = (PropertyDescriptor)properties["BackColor"];
			if (backColorProp != null) 
			{
				Attribute[] attrs = new Attribute[] 
					{
						BindableAttribute.No, 
						BrowsableAttribute.No,
						DesignerSerializationVisibilityAttribute.Hidden
					};                
				// The replacement descriptor is made on the designer type, so the property is
				// hidden from the grid and not persisted.
				properties["BackColor"] = TypeDescriptor.CreateProperty(GetType(), "BackColor", typeof(System.Drawing.Color), attrs);
			}

			// Hide CssClass
			PropertyDescriptor cssClassProp = (PropertyDescriptor)properties["CssClass"];
			if (cssClassProp != null) 
			{
				Attribute[] attrs = new Attribute[] 
					{
						BrowsableAttribute.No, 
						DesignerSerializationVisibilityAttribute.Hidden
					};                
				properties["CssClass"] = TypeDescriptor.CreateProperty(GetType(), "CssClass", typeof(string), attrs);
			}

			// Hide Font
			PropertyDescriptor fontProp = (PropertyDescriptor)properties["Font"];
			if (fontProp != null) 
			{
				Attribute[] attrs = new Attribute[] 
					{
						NotifyParentPropertyAttribute.No, 
						BrowsableAttribute.No,
						DesignerSerializationVisibilityAttribute.Hidden
					};                
				// FontInfo is the Web Forms font type, so the shadow property keeps the same type.
				properties["Font"] = TypeDescriptor.CreateProperty(GetType(), "Font", typeof(FontInfo), attrs);
			}

			// Hide ForeColor
			PropertyDescriptor foreColorProp = (PropertyDescriptor)properties["ForeColor"];
			if (foreColorProp != null) 
			{
				Attribute[] attrs = new Attribute[] 
					{
						BindableAttribute.No, 
						BrowsableAttribute.No,
						DesignerSerializationVisibilityAttribute.Hidden
					};                
				properties["ForeColor"] = TypeDescriptor.CreateProperty(GetType(), "ForeColor", typeof(System.Drawing.Color), attrs);
			}


			// Hide Enabled
			PropertyDescriptor enabledProp = (PropertyDescriptor)properties["Enabled"];
			if (enabledProp != null) 
			{
				Attribute[] attrs = new Attribute[] 
					{
						BindableAttribute.No, 
						BrowsableAttribute.No,
						DesignerSerializationVisibilityAttribute.Hidden
					};                
				properties["Enabled"] = TypeDescriptor.CreateProperty(GetType(), "Enabled", typeof(bool), attrs);
			}

			// Hide MaintainState
			PropertyDescriptor maintainStateProp = (PropertyDescriptor)properties["MaintainState"];
			if (maintainStateProp != null) 
			{
				Attribute[] attrs = new Attribute[] 
					{
						BrowsableAttribute.No, 
						DesignerSerializationVisibilityAttribute.Hidden
					};                
				properties["MaintainState"] = TypeDescriptor.CreateProperty(GetType(), "MaintainState", typeof(bool), attrs);
			}

			// Hide ViewState
			PropertyDescriptor viewStateProp = (PropertyDescriptor)properties["EnableViewState"];
			if (viewStateProp != null) 
			{
				Attribute[] attrs = new Attribute[] 
					{
						BrowsableAttribute.No, 
						DesignerSerializationVisibilityAttribute.Hidden
					};
				// The viewer's view state switch is hidden the same way as the styling properties.
				properties["EnableViewState"] = TypeDescriptor.CreateProperty(GetType(), "EnableViewState", typeof(bool), attrs);
			}
		}

		/// <summary>
		/// Whenever the document finishes loading we'll need to update ourselves
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		protected virtual void OnWebFormLoadComplete(object source, EventArgs e) 
		{
			// Binding is resolved before the view refresh so the preview shows the bound report.
			TryUsingDataBinding();
			UpdateDesignView();
		}

		/// <summary>
		/// Call when user toggles SeparatePages property. When SeparatePages is false,
		/// the control's border settings are cleared.
		/// </summary>
		protected void handleSeparatePagesChange()
		{
			RaltaNixViewer viewer = (RaltaNixViewer)Component;
			if (!viewer.SeparatePages)
			{
				// Without separate pages, border settings are cleared on both the viewer and the
				// markup.
				viewer.BorderStyle = BorderStyle.NotSet;
				Behavior.RemoveAttribute("BorderStyle", false);
				Behavior.RemoveAttribute("BorderWidth", false);
				Behavior.RemoveAttribute("BorderColor", false);
			}
		}

		protected void handleWidthChange()
		{
			RaltaNixViewer viewer = (RaltaNixViewer)Component;

			// clear the hard coded width. This does no harm, when the size editor isn't visible
			Behavior.RemoveAttribute("Width", true);
			if (!viewer.Width.IsEmpty)
				Behavior.SetAttribute("Width", viewer.Width.ToString(), true);
		}

		protected void handleHeightChange()
		{
			RaltaNixViewer viewer = (RaltaNixViewer)Component;

			// clear the hard coded height. This does no harm, when the size editor isn't visible
			Behavior.RemoveAttribute("Height", true);
			if (!viewer.Height.IsEmpty)
				Behavior.SetAttribute("Height", viewer.Height.ToString(), true);
		}

		/// <summary>
		/// Determine the path where the top level document for the project is located,
		/// which we'll use as an approximation of where the root directory for reports
		/// in the project is.
		/// </summary>
		protected virtual string GetWebFormPhysicalPath()
		{
			string path = string.Empty;

			if (Component.Site != null)
			{
				ProjectItem pi = (ProjectItem)Component.Site.GetService(typeof(ProjectItem));
				// Index 1 asks for the first file name of the item, taken here as the form's full
				// path.
				string temp = pi.get_FileNames(1);

				int last = temp.LastIndexOf(BACKSLASH_CHAR);
				// Keeps the folder without its trailing backslash, e.g. "C:\\site\\a.aspx" gives
				// "C:\\site".
				path = temp.Substring(0, last);
			}

			return path;
		}

		public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			// Only named members are handled; a change with no member does not refresh the view.
			base.OnComponentChanged(sender, ce);

			if (ce.Member != null)
			{
				if (ce.Member.Name == "Width")
					handleWidthChange();
				else if (ce.Member.Name == "Height")
					handleHeightChange();
				else if (ce.Member.Name == "SeparatePages")
				{
					handleSeparatePagesChange();
					// The border change alters rendering, so the preview is rebuilt.
					UpdateDesignView();
				}
				else if ((ce.Member.Name == "ClientTarget")
					|| (ce.Member.Name == "ReportSource") 
					|| (ce.Member.Name == "BestFitPage") 
					|| (ce.Member.Name == "PageZoomFactor"))
				{
					UpdateDesignView();
				}
			}
		}
	}
}
