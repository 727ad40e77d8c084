/*
 * Places a fixed list of web control types in the Visual Studio toolbox under one category.
 * ResetDefaults clears those entries and then adds them again, walking the same type list for both
 * steps. Each type is wrapped by CreateToolboxItem, and any exception stops the current pass
 * silently.
 */
using System;
using System.IO;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.VisualStudio.Shell;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Shell.Interop;

namespace AlraLios.Enterprise.Integration
{
	[Guid("2AC4D65A-56DA-4cbf-A025-ACCA08528FF7")]	
	public sealed class CEVsPackage : VsPackage
	{
	    /// <summary>
	    /// The array order is the order in which the types are removed and then added.
	    /// </summary>
	    private static Type[] COMPONENT_TYPES = new Type[] { 	
	      typeof(AlraLios.Enterprise.WebControls.Identity),
	      typeof(AlraLios.Enterprise.WebControls.EnterpriseItems),
	      typeof(AlraLios.Enterprise.WebControls.EnterpriseItem),
	      typeof(AlraLios.Enterprise.WebControls.Logon),
 	      typeof(AlraLios.Enterprise.WebControls.ChangePassword),
	      typeof(AlraLios.Enterprise.WebControls.ItemsGrid),
	      typeof(AlraLios.Enterprise.WebControls.Path),
	      typeof(AlraLios.Enterprise.WebControls.Schedule),
	      typeof(AlraLios.Enterprise.WebControls.Destination),
	      typeof(AlraLios.Enterprise.WebControls.ReportDatabaseLogon),
	      typeof(AlraLios.Enterprise.WebControls.ReportFilters),
	      typeof(AlraLios.Enterprise.WebControls.ReportFormat),
	      typeof(AlraLios.Enterprise.WebControls.ReportParameters),
	      typeof(AlraLios.Enterprise.WebControls.ReportPrint),
	      typeof(AlraLios.Web.RaltaNixViewer),
		  typeof(AlraLios.Web.RaltaNixPartsViewer)
        };

		/// <summary>
		/// Add and remove both use this one category string, so removal targets the same category
		/// the items were placed in.
		/// </summary>
		private string CATEGORY_TOOLBOX_WEBFORMS = ResourceManager.GetString("IDS_CATEGORY_TOOLBOX_WEBFORMS");

		public CEVsPackage()
		{
		}

		public override void ResetDefaults(int grfFlags)
		{
			// Removing before adding clears these entries before they are re-created.
			RemoveToolboxItems();
			AddToolboxItems();
		}

	    private void RemoveToolboxItems()
	    {
    	    // Removes the toolbox items from the global toolbox
            try
	        {
    	          // If no toolbox service is found, the cast yields null and the first call
    	          // throws; the empty catch then ends the pass.
    	          IToolboxService toolboxService = (IToolboxService) GetService(typeof(IToolboxService));
	   	          foreach (Type type in COMPONENT_TYPES)   
	    	  	  {
			  		// An exception for one type skips every later type in the list.
			  		RemoveToolboxItem(toolboxService, type);
	    	  	  }
	        }
	        catch (Exception)
	        {
	        }
	    }

	    // Install the toolbox items to the global toolbox
	    private void AddToolboxItems()
	    {
            try
	        {
    	          IToolboxService toolboxService = (IToolboxService) GetService(typeof(IToolboxService));
	   	          foreach (Type type in COMPONENT_TYPES)   
	    	  	  {
			  		AddToolboxItem(toolboxService, type);
	    	  	  }
	        }
	        catch (Exception)
	        {
	        }
	    }

	    private ToolboxItem CreateToolboxItem(Type type)
	    {
		    // A type that derives from WebControl gets a WebControlToolboxItem; anything else,
		    // such as a non-WebControl viewer, falls back to a plain ToolboxItem.
		    if (type.IsSubclassOf(typeof(System.Web.UI.WebControls.WebControl)))
		    {
			    return new WebControlToolboxItem(type);
            }
		    return new ToolboxItem(type);
	    }

	    private void RemoveToolboxItem(IToolboxService toolbox, Type type)
	    {
	  	    toolbox.RemoveToolboxItem(CreateToolboxItem(type), CATEGORY_TOOLBOX_WEBFORMS);
	    }

	    private void AddToolboxItem(IToolboxService toolbox, Type type)
	    {
		    toolbox.AddToolboxItem(CreateToolboxItem(type), CATEGORY_TOOLBOX_WEBFORMS);
	    }
	}
}
