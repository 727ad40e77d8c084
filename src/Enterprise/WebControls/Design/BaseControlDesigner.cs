using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.Design;

using AlraLios.Enterprise.WebControls.Utils;
using DesignerUtils = AlraLios.Enterprise.Design.DesignUtils;

namespace AlraLios.Enterprise.WebControls.Design
{
	/// <summary>
	/// Base designer for the web controls.
	/// </summary>
	internal class BaseControlDesigner: ControlDesigner
	{
		#region Constants
		private const string CHILD_CONTROLS_FOR_DESIGNER_METHOD = "EnsureChildControlsForDesigner";
		#endregion

		#region Properties
		/// <summary>
		/// A shadow property: the designer keeps the user's Visible value here while the live
		/// control is forced visible so it can be drawn.
		/// </summary>
		public bool Visible
		{
			get
			{
				return ((bool)base.ShadowProperties[ "Visible"]);
			}
			set
			{
				base.ShadowProperties[ "Visible" ] = value;
			}
		}
		#endregion
		
		#region Fields
		private System.ComponentModel.Design.IComponentChangeService	_changeService;
		/// <summary>
		/// Set when a remove occurs, so the one change event after it is skipped.
		/// </summary>
		private bool			_componentRemoved = false;
		#endregion

		#region Constructors
		public BaseControlDesigner()
			: base() 
		{
		} 
		#endregion

		#region Methods
		/// <summary>
		/// Called when the associated control is first designated.  This event is also 
		/// called when the control is reinitialized.
		/// </summary>
		/// <param name="component">The control to be designated.</param>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// The base call runs before this check, so the base sees a null component first.
			if ( component == null )
				throw new System.ArgumentNullException("component");
			
			System.Web.UI.WebControls.WebControl viewerControl;
			viewerControl = component as System.Web.UI.WebControls.WebControl;

			if ( null == viewerControl )
			{
				throw new System.ArgumentException("Component is not a WebControl.", "component");
			}

			// The configuration is found through the project item, so this needs the Visual Studio
			// automation service.
			string frameworkWebConfigPath = InternalUtils.GetWebConfigPath( (EnvDTE.ProjectItem)GetService(typeof(EnvDTE.ProjectItem)) );
			
			// Add support for PE7 (designer will not load without this)
			InternalUtils.UpdateAssemblyReferencesInWebConfig(frameworkWebConfigPath);

			// The chosen value is saved before the control is forced visible, so it is not lost.
			Visible = viewerControl.Visible;
			viewerControl.Visible = true;

			// The service can be absent; then the change hooks are skipped, and Dispose checks for
			// null the same way.
			_changeService = (System.ComponentModel.Design.IComponentChangeService) GetService(typeof(System.ComponentModel.Design.IComponentChangeService));
			
			if (_changeService != null)
			{
				_changeService.ComponentRemoved +=
					new System.ComponentModel.Design.ComponentEventHandler(this.ChangeService_ComponentRemoved);
				_changeService.ComponentChanged +=
					new System.ComponentModel.Design.ComponentChangedEventHandler(this.ChangeService_ComponentChanged);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_changeService != null)
				{
					// Unhooked with the same handlers, so the service does not keep this designer
					// alive.
					_changeService.ComponentChanged -=
						new System.ComponentModel.Design.ComponentChangedEventHandler(this.ChangeService_ComponentChanged);
					_changeService.ComponentRemoved -=
						new System.ComponentModel.Design.ComponentEventHandler(this.ChangeService_ComponentRemoved);
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designers implement this method in order to filter the properties of the 
		/// component.
		/// </summary>
		/// <param name="properties">
		/// The IDictionary parameter "properties" is a dictionary of properties from PreFilterProperties, where 
		/// each entry contains the member name as the key, and the actual 
		/// PropertyDescriptor as the value. 
		/// </param>
		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);

			// Remove the EnableViewState property. ControlDesigner's implementation
			// of PreFilterProperties makes EnableViewState is read-only which
			// is not applicable to our controls.
			properties.Remove( "EnableViewState" );	

			// Have to use a trick to get "Visible" to just show up in the Property Grid.
			// By 'creating' the property in the context of BaseControlDesigner,
			// ControlDesigner's property override is cancelled.
			properties["Visible"] = TypeDescriptor.CreateProperty(
				typeof(BaseControlDesigner),
				(PropertyDescriptor)properties["Visible"]);
		}

		/// <summary>
		/// Designers implement this method in order to change, remove, or add attributes to 
		/// the control they have responsibility for at runtime.  
		/// </summary>
		/// <param name="properties">
		/// The IDictionary parameter "properties" is a dictionary of properties 
		/// from PreFilterProperties, where each entry contains the member 
		/// name as the key, and the actual PropertyDescriptor as the value.
		/// </param>
		protected override void PostFilterProperties(IDictionary properties)
		{
			DesignerUtils.LocalizeProperties(Component, properties);
			base.PostFilterAttributes(properties);
		}


		/// <summary>
		/// Called when building the text to appear in the designer when an exception has been thrown by the GetDesignTimeHtml method.
		/// </summary>
		/// <param name="e">The exception thrown.</param>
		/// <returns>A string that describes the results when an error condition has occurred when drawing the visual representation 
		/// of the control at design time.</returns>
		protected override string GetErrorDesignTimeHtml(Exception e)
		{
			// Reflection wraps exceptions from the invoked method, so the inner one carries the
			// real message.
			if (e is TargetInvocationException)
				e = e.InnerException;

			string element;
			element = AlraLios.Enterprise.ResourceManager.GetString( "IDS_ERROR_CONTROL_DISPLAY" );

			// Two newlines needed for a these error strings...
			string weblowErr = String.Format("<DIV STYLE='color:red;font-weight:bold'>{0}<BR/><BR/>Exception: {1}<BR/>Stack {2}</DIV>", element, e.Message, e.StackTrace);

			return CreatePlaceHolderDesignTimeHtml( weblowErr );
		}

		/// <summary>
		/// Called to obtain the runtime HTML for the control.
		/// </summary>
		/// <returns>A string that contains the runtime HTML for the control.</returns>
		public override string GetDesignTimeHtml()
		{
			try
			{
				// Since Page.Controls is recursive, re-ensuring all the child controls are created is sufficient.
				// If any child control issues any RequiredScripts, register method will take care of it.
				InvokeEnsureChildControlsForDesignerRecursive((BaseControl) Component);

				return WebUtils.HtmlFromControl((Control) Component);
			}
			catch(Exception e)
			{
				return GetErrorDesignTimeHtml( e );
			}
		}

		/// <summary>
		/// Returns true to indicate the designer can wait until the component's
		/// OnLoadComplete event to render the component.
		/// </summary>
		public override bool DesignTimeHtmlRequiresLoadComplete
		{
			get
			{
				return true;
			}
		}

		private void InvokeEnsureChildControlsForDesignerRecursive(BaseControl control)
		{
			// Looked up by name as a private instance method; if the method is missing, Invoke on
			// null throws, which ends up in the error HTML.
			MethodInfo ensureChildControlsForDesigner = control.GetType().GetMethod(CHILD_CONTROLS_FOR_DESIGNER_METHOD, BindingFlags.Instance | BindingFlags.NonPublic);
			ensureChildControlsForDesigner.Invoke(control, null);

			// Only BaseControl children are visited, so a BaseControl nested under any other
			// control is skipped.
			foreach(System.Web.UI.Control childControl in control.Controls)
			{
				if(childControl is BaseControl)
					InvokeEnsureChildControlsForDesignerRecursive(((BaseControl)childControl));
			}
		}

		/// <summary>
		/// The return value is ignored by the callback; subclasses override these for their side
		/// effects.
		/// </summary>
		protected virtual bool DoComponentRemoved(IComponent component)
		{
			return true;
		}
		
		protected virtual bool DoComponentChanged(object component)
		{
			return true;
		}
		#endregion		

		#region Callbacks
		/// <summary>
		/// Fires for any component removed from the design surface, not only this one.
		/// </summary>
		private void ChangeService_ComponentRemoved(object sender, System.ComponentModel.Design.ComponentEventArgs e)
		{
			DoComponentRemoved(e.Component);
			_componentRemoved = true;
		}

		/// <summary>
		/// The first change event after a remove is dropped and the flag is cleared, so later
		/// changes go through again.
		/// </summary>
		private void ChangeService_ComponentChanged( object sender, System.ComponentModel.Design.ComponentChangedEventArgs e)
		{
			if (!_componentRemoved)
			{
				DoComponentChanged(e.Component);
			}
			else
				_componentRemoved = false;
		}
		#endregion
	}
}
