/*
 * Puts the reporting controls into the Visual Studio toolbox and first clears out entries that
 * older versions of the same assemblies left behind. CRPackage subscribes to the shell's toolbox
 * events in Initialize and unsubscribes in Dispose. Both handlers call ResetDefaults, which runs
 * RemoveOldToolboxItems and then adds the current items. Both of those methods catch every
 * exception, so a failing step ends that method's remaining work without reporting anything. Three
 * attribute classes hold a resource key and swap it for the text from VSShellSys.GetString on
 * first read.
 */
using System;
using System.Web;
using System.Web.UI.Design;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using OLEConstants		= Microsoft.VisualStudio.OLE.Interop.Constants;

using Microsoft.Win32;
using SharedResBSO=AlraLios.FenraBex.Design.RaltaNixViewer.SharedResBSO;
using System.Web.UI.Design.WebControls;

namespace AlraLios.VSDesigner
{
	[Guid("C0CD70A7-1467-4121-809E-952563225CF7")]
	[ComVisible(true)]
	public class CRPackage : Package
	{
		/// <summary>
		/// Each category name is looked up through VSShellSys.GetString once, when the class is
		/// first initialized. An add or remove call only matches an entry if it passes the same
		/// category text the entry was registered under.
		/// </summary>
		public static string sm_sWebFormsToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_WEBFORMS");
		public static string sm_sMobileWebFormToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_MOBILE_WEBFORMS");
		public static string sm_sWinFormsToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_WINFORMS");
		public static string sm_sComponentsToolboxCategory = VSShellSys.GetString("IDS_TOOLBOX_COMPONENTS");
		public static string sm_sFenraBexCategory = VSShellSys.GetString("IDS_TOOLBOX_FENRABEX");
		public static string sm_sReportingCategory = VSShellSys.GetString("IDS_TOOLBOX_REPORTING");

		protected static System.Guid sm_guidSApplicationObject = new System.Guid("0c539790-12e4-11cf-b661-00aa004cd6d8");

		public CRPackage() : base() {}

		/// <summary>
		/// Only the event handlers are wired here. Toolbox items are added when the shell raises
		/// ToolboxInitialized or ToolboxUpgraded, not when the package loads.
		/// </summary>
		protected override void Initialize()
		{
			ToolboxInitialized += new EventHandler(this.OnToolboxInitialized);
			ToolboxUpgraded    += new EventHandler(this.OnToolboxUpgraded);
		}
		/// <summary>
		/// First-time setup and upgrade run the same reset, so both end with the same toolbox
		/// contents.
		/// </summary>
		private void OnToolboxInitialized(Object source, EventArgs e)
		{
			ResetDefaults();
		}
		private void OnToolboxUpgraded(Object source, EventArgs e)
		{
			ResetDefaults();
		}
		/// <summary>
		/// Removal works even though new delegate instances are created, because delegates compare
		/// equal when their target and method match.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
		 		ToolboxInitialized -= new EventHandler(this.OnToolboxInitialized);
		 		ToolboxUpgraded    -= new EventHandler(this.OnToolboxUpgraded);
			}
		}
		/// <summary>
		/// Removal runs before the try block. RemoveOldToolboxItems catches its own exceptions, so
		/// a failure there never stops the adds below.
		/// </summary>
		private void ResetDefaults()
		{
			RemoveOldToolboxItems();

			// If GetService returns null, the cast gives null and the first AddToolboxItem throws
			// NullReferenceException. That exception is caught, so nothing is added. Items added
			// before any later failure stay in the toolbox. The second, parameterless catch also
			// takes exceptions that do not derive from System.Exception.
			try
			{
				System.Drawing.Design.IToolboxService iToolbox = (System.Drawing.Design.IToolboxService)GetService(typeof(System.Drawing.Design.IToolboxService));

				iToolbox.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixViewer)), sm_sReportingCategory);
				iToolbox.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixPartsViewer)), sm_sReportingCategory);
				iToolbox.AddToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(AlraLios.Windows.Forms.RaltaNixViewer)), sm_sReportingCategory);
				iToolbox.AddToolboxItem(new ReportToolboxItem(), sm_sReportingCategory);

				// The mobile viewer is resolved by strong name at run time. Type.GetType returns
				// null when the assembly cannot be loaded, and then the item is skipped instead of
				// aborting the reset. The mobile entry removed at the end of RemoveOldToolboxItems
				// uses version 11.0.3300.0 and the mobile category, not this version and category.
				Type mobileType = Type.GetType("AlraLios.Web.Mobile.MobileRaltaNixPartsViewer, AlraLios.Web.Mobile, Version=13.0.4000.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
       if (mobileType != null)
       {
          iToolbox.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(mobileType), sm_sReportingCategory);
       }
				iToolbox.AddToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.FenraBexource)), sm_sReportingCategory);
		} 
			catch (System.Exception)
			{	
			}
			catch
			{
			}
		}

		/// <summary>
		/// The code access security demand requires callers to hold ReflectionPermission, here with
		/// no flags set, before the method body runs.
		/// </summary>
		[ReflectionPermission(SecurityAction.Demand, Flags=ReflectionPermissionFlag.NoFlags)]
		public void RemoveOldToolboxItems()
		{
			// Each older release is tried by its full strong name. A null type means that assembly
			// version cannot be resolved, and only that entry is skipped.
			try
			{
				System.Drawing.Design.IToolboxService iToolbox = (System.Drawing.Design.IToolboxService)GetService(typeof(System.Drawing.Design.IToolboxService));

				System.Type itemType = null;

				// Items from 11.5.3700.0 are removed from the FenraBex category.
				itemType = System.Type.GetType("AlraLios.Web.RaltaNixViewer, AlraLios.Web, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.Web.RaltaNixPartsViewer, AlraLios.Web, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.Web.FenraBexource, AlraLios.Web, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.Windows.Forms.RaltaNixViewer, AlraLios.Windows.Forms, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.VSShell.ReportToolboxItem, AlraLios.VSShell, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
				{
					// Toolbox item classes from an older assembly cannot be named at compile time,
					// so they are created with their parameterless constructor. The as cast skips
					// any instance that is not a ToolboxItem. If a constructor throws, the outer
					// catch ends the whole method and later versions are not cleaned up.
					object o = System.Activator.CreateInstance(itemType);
					System.Drawing.Design.ToolboxItem tbx = o as System.Drawing.Design.ToolboxItem;
					if (tbx != null)
						iToolbox.RemoveToolboxItem(tbx, sm_sFenraBexCategory);
				}

				itemType = System.Type.GetType("AlraLios.VSShell.EromReportToolboxItem, AlraLios.VSShell, Version=11.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
				{
					object o = System.Activator.CreateInstance(itemType);
					System.Drawing.Design.ToolboxItem tbx = o as System.Drawing.Design.ToolboxItem;
					if (tbx != null)
						iToolbox.RemoveToolboxItem(tbx, sm_sFenraBexCategory);
				}
			
				// Items from this release were registered under the Reporting category, unlike the
				// neighbouring releases that used the FenraBex category, so the category
				// passed here must match.
				itemType = System.Type.GetType("AlraLios.Web.RaltaNixViewer, AlraLios.Web, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sReportingCategory);

				itemType = System.Type.GetType("AlraLios.Web.RaltaNixPartsViewer, AlraLios.Web, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sReportingCategory);

				itemType = System.Type.GetType("AlraLios.Web.FenraBexource, AlraLios.Web, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sReportingCategory);

				itemType = System.Type.GetType("AlraLios.Windows.Forms.RaltaNixViewer, AlraLios.Windows.Forms, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(itemType), sm_sReportingCategory);

				// For 10.5.3700.0 only the report item type is tried. No EromReportToolboxItem
				// lookup follows for this version.
				itemType = System.Type.GetType("AlraLios.VSShell.ReportToolboxItem, AlraLios.VSShell, Version=10.5.3700.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
				{
					object o = System.Activator.CreateInstance(itemType);
					System.Drawing.Design.ToolboxItem tbx = o as System.Drawing.Design.ToolboxItem;
					if (tbx != null)
						iToolbox.RemoveToolboxItem(tbx, sm_sReportingCategory);
				}



				// This release again used the FenraBex category.
				itemType = System.Type.GetType("AlraLios.Web.RaltaNixViewer, AlraLios.Web, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.Web.RaltaNixPartsViewer, AlraLios.Web, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.Web.FenraBexource, AlraLios.Web, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.Windows.Forms.RaltaNixViewer, AlraLios.Windows.Forms, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
					iToolbox.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(itemType), sm_sFenraBexCategory);

				itemType = System.Type.GetType("AlraLios.VSShell.ReportToolboxItem, AlraLios.VSShell, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
				{
					object o = System.Activator.CreateInstance(itemType);
					System.Drawing.Design.ToolboxItem tbx = o as System.Drawing.Design.ToolboxItem;
					if (tbx != null)
						iToolbox.RemoveToolboxItem(tbx, sm_sFenraBexCategory);
				}

				itemType = System.Type.GetType("AlraLios.VSShell.EromReportToolboxItem, AlraLios.VSShell, Version=10.2.3600.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
				if (itemType != null)
				{
					object o = System.Activator.CreateInstance(itemType);
					System.Drawing.Design.ToolboxItem tbx = o as System.Drawing.Design.ToolboxItem;
					if (tbx != null)
						iToolbox.RemoveToolboxItem(tbx, sm_sFenraBexCategory);
				}

				// The current versions, bound at compile time, are removed from Reporting just
				// before ResetDefaults adds the same types to Reporting again. Each reset
				// therefore registers them afresh.
				iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixViewer)), sm_sReportingCategory);
				iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(typeof(AlraLios.Web.RaltaNixPartsViewer)), sm_sReportingCategory);
				iToolbox.RemoveToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(AlraLios.Windows.Forms.RaltaNixViewer)), sm_sReportingCategory);
				iToolbox.RemoveToolboxItem(new ReportToolboxItem(), sm_sReportingCategory);

				// This older mobile entry is removed from the mobile category, not from Reporting.
				Type mobileType = Type.GetType("AlraLios.Web.Mobile.MobileRaltaNixPartsViewer, AlraLios.Web.Mobile, Version=11.0.3300.0, Culture=neutral, PublicKeyToken=692fbea5521e1304");
       if (mobileType != null)
       {
          iToolbox.RemoveToolboxItem(new System.Web.UI.Design.WebControlToolboxItem(mobileType), sm_sMobileWebFormToolboxCategory);
       }
			} 
			catch (System.Exception)
			{	
			}
			catch
			{
			}
		}

	}
	/// <summary>
	/// The attribute is constructed with a resource key instead of display text. The first read of
	/// DisplayName replaces the key with the looked-up text and sets the flag. Later reads return
	/// the stored text without calling GetString again.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal class VSShellSysDisplayNameAttribute : DisplayNameAttribute
	{
		bool m_bDisplayNameSet = false;
		internal VSShellSysDisplayNameAttribute(string displayName): base(displayName) {}

		public override string DisplayName
		{
			get
			{
				if (m_bDisplayNameSet == false)
				{
					// At this point base.DisplayName still returns the key, because
					// DisplayNameValue has not been replaced yet. For example, a key "IDS_X" is
					// passed to GetString, and the result becomes the stored value. The flag is
					// set only after the lookup succeeds, so if GetString throws, the next read
					// tries again.
					base.DisplayNameValue = VSShellSys.GetString(base.DisplayName);
					m_bDisplayNameSet = true;
				}
				return base.DisplayName;
			}
		}
	}
	[AttributeUsage(AttributeTargets.All)]
  	internal class VSShellSysCategoryAttribute : CategoryAttribute
  	{
  		public VSShellSysCategoryAttribute(string catKey): base(catKey) {}
		/// <summary>
		/// CategoryAttribute passes its key here on the first read of Category and keeps the
		/// result. If this returns null, the key itself becomes the category text.
		/// </summary>
		protected override string GetLocalizedString(string key)
		{
			return VSShellSys.GetString(key);
		}
    	}

   	/// <summary>
   	/// This works like the display-name attribute, but the description text is swapped on the first
   	/// read of Description.
   	/// </summary>
   	[AttributeUsage(AttributeTargets.All)]
   	internal class VSShellSysDescriptionAttribute :DescriptionAttribute
      {
      	bool replaced = false;

	   	public VSShellSysDescriptionAttribute(string description):base(description)
		{}

    	public override string Description 
		{
			get 
      			{
				// Here the flag is set before the lookup. If GetString throws, later reads return
				// the raw key and the lookup is not retried, unlike the display-name attribute.
				if (!replaced) 
				{
					replaced = true;
					DescriptionValue = VSShellSys.GetString(base.Description);
				}
      				return base.Description;
			}
    	}
    	
	}

}
