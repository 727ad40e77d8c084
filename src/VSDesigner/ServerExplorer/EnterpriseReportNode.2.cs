using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Resources;

using VSLangProj;
using EnvDTE;
using EnvDTE80;

using Microsoft.Win32;

using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;
using Microsoft.VSDesigner.VSDesignerPackage;
using Microsoft.VSDesigner.Design;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Designer.Interfaces;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell.Design;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.VCProject;
using Microsoft.VisualStudio.VCProjectEngine;

using AlraLios.Shared;
using AlraLios.FenraBex.Design;
using AlraLios.Enterprise;
using AlraLios.VSDesigner.CodeGen;
using AlraLios.VSDesigner.Properties;
using AlraLios.VSDesigner.TrackProjDocEvents;


namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Represent a report in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterpriseReportNode : EnterpriseObjectNode
	{
		/// <summary>
		/// The type is shared by all report nodes and resolved at most once while it stays
		/// non-null. Every identity lookup and creation goes through GetIdentityType.
		/// </summary>
		private static Type m_identityType = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseReportNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseReportNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			m_icon = sm_ReportIcon;
		}


        #region Helper Methods

        /// <summary>
        /// Add the NonVisual VO Aseemblies to the Web.Config SafeControls
        /// </summary>
        private void AddWebConfigReferences(IDesignerHost host)
        {
            // Any exception, including a missing service or a failed cast, is caught here. This
            // means CreateDragComponents still returns its clone when the web configuration step
            // fails.
            try
            {
                CRVsPackageLib.IServiceProvider serviceProvider = (CRVsPackageLib.IServiceProvider)host.GetService(typeof(CRVsPackageLib.IServiceProvider));
                ProjectItem projectItem = (ProjectItem) host.GetService(typeof(ProjectItem));
                CRVsPackageLib.CRVSConfigWebFile crvsConfigWebFile = new CRVsPackageLib.CRVSConfigWebFileClass();
                crvsConfigWebFile.AddAssemblies(serviceProvider, (ProjectItem)projectItem);
            }
            catch (System.Exception)
            {
            }

        }
        #endregion




        /// <summary>
		/// Provides a clone of this report.
		/// </summary>
		public override IComponent[] CreateDragComponents(IDesignerHost host)
		{
			// Add what is required for a DotNet project
			ProjectItem projectItem = (ProjectItem) host.GetService(typeof(ProjectItem));

			// Project references are added before the clone is handed back, so the dropped
			// component's assembly is referenced in the target project.
			AlraLios.VSDesigner.TrackProjDocEvents.RptFileManager.AddProjectReferencesForEromRpt(projectItem);
            // This runs for every drop, whether the designer belongs to a web page or a form.
            // Failures inside it are not passed on.
            AddWebConfigReferences(host);

			// Create and return a report document clone for drag and drop.
			return new IComponent[] { (IComponent)ReportDocument.Clone()};
		}

		/// <summary>
		/// Both flags are true: loading throws instead of returning null when the assembly is
		/// absent, and the type name is matched without regard to case. On success the result is
		/// cached for all nodes.
		/// </summary>
		private Type GetIdentityType()
		{
			if (m_identityType == null) 
				m_identityType = Type.GetType("AlraLios.Enterprise.WebControls.Identity, AlraLios.Enterprise.Web, Version=12.0.1100.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", true,true);
			return m_identityType;
		}

		/// <summary>
		/// Returns the first identity component in the designer that points at the report's CMS
		/// server, or null if there is none. Exceptions from loading the identity type reach the
		/// caller.
		/// </summary>
		private object FindExistingIdentityComponent(EnterpriseReport report, IDesignerHost host)
		{
			Type identityType = GetIdentityType();

			// Components are checked in the container's own order, so when several identities
			// match, the earliest one is reused.
			foreach(IComponent comp in host.Container.Components)
			{
				if (identityType.IsInstanceOfType(comp) && IsMatchingIdentity(comp, report))
				{
					return comp;
				}
			}
			return null;
		}

		private bool IsMatchingIdentity(IComponent identity, EnterpriseReport report)
		{
			Type identityType = GetIdentityType();
			if (identityType != null)
			{
				// The identity type is only known at run time, so its properties are read and
				// written by name through reflection.
				PropertyInfo systemProp = identityType.GetProperty("System");
				if (systemProp != null)
				{
					string system = (string) systemProp.GetValue(identity, null);
					// Case is ignored when matching servers, so "CMS01" matches "cms01". A null
					// System and a null CmsServer also count as a match.
					if (String.Compare(system, report.CmsServer, true)==0)
					{
						// OK to re-use this identity
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Builds a new identity with the report's logon details. It returns null on any failure,
		/// including a property that is not found.
		/// </summary>
		private object CreateIdentityComponent(EnterpriseReport report)
		{
			object identity = null;
			try
			{
				Type identityType = GetIdentityType();
				identity = Activator.CreateInstance(identityType);

				if (identity != null)
				{
					PropertyInfo uprop = identityType.GetProperty("UserName");
					PropertyInfo pprop = identityType.GetProperty("Password");
					PropertyInfo sprop = identityType.GetProperty("System");
					PropertyInfo aprop = identityType.GetProperty("SelectedAuthentication");
					// The five property names must match the identity type exactly, because
					// GetProperty returns null for an unknown name and the SetValue call after it
					// then throws.
					PropertyInfo ealprop = identityType.GetProperty("EnableAutoLogon");

					uprop.SetValue(identity, report.Username, null);
					pprop.SetValue(identity, report.Password, null);
					sprop.SetValue(identity, report.CmsServer, null);
					aprop.SetValue(identity, report.AuthenticationType, null);
					// Automatic logon is always switched on for identities created here.
					ealprop.SetValue(identity, true, null);
				}
			}
			catch
			{
				return null;
			}
			return identity;
		}


		/// <summary>
		/// Don't provide a browse component.
		/// </summary>
		public override object GetBrowseComponent()
		{
			return null;
		}

		/// <summary>
		/// Reports provide drag components.
		/// </summary>
		public override bool HasDragComponents()
		{
			return true;
		}

		/// <summary>
		/// Add an Enterprise item, with a matching or new identity, to the active designer.
		/// </summary>
		private void OnAddEnterpriseItem(object sender, EventArgs e)
		{
			// An exception thrown here is not caught inside this method, because only the code
			// after the designer check is guarded.
			INodeSite site = GetNodeSite();
			IDesignerEventService es = (IDesignerEventService) site.GetService(typeof(IDesignerEventService));
			IDesignerHost designerHost = es.ActiveDesigner;

			// Without an active designer there is nowhere to add components, so nothing is done.
			if (designerHost != null)
			{
				try
				{
					// The item type comes from the same assembly as the identity type and is
					// loaded with the same throw-on-error and ignore-case flags.
					Type enterpriseItemType = Type.GetType("AlraLios.Enterprise.WebControls.EnterpriseItem, AlraLios.Enterprise.Web, Version=12.0.1100.0, Culture=neutral, PublicKeyToken=692fbea5521e1304", true,true);
					object enterpriseItem = Activator.CreateInstance(enterpriseItemType);
					EnterpriseReport report = EnterpriseObjectInfo;
					bool isNewIdentity = false;

					// Now Search for an existing identity to which to refer.
					object identity = FindExistingIdentityComponent(report, designerHost);
					// Existing identities are reused so that several items aimed at one server
					// share a single logon component.
					if (identity == null)
					{
						identity = CreateIdentityComponent(report);
						isNewIdentity = true;
					}

					// When either value is null, nothing is added to the designer and no
					// references are changed.
					if (report != null && identity != null)
					{
						// Configure the Enterprise Item
						PropertyInfo itemIDProp = enterpriseItemType.GetProperty("ItemID");
						// The item refers to the report by its CUID, not by its label.
						itemIDProp.SetValue(enterpriseItem, report.ObjectCUID, null);

						PropertyInfo identityProp = enterpriseItemType.GetProperty("Identity");
						identityProp.SetValue(enterpriseItem, identity, null);

						// Now add it to the designer container
						designerHost.Container.Add((IComponent)enterpriseItem);
						// A reused identity is already in the container, so only a newly created
						// one is added. The item is added first and its identity second.
						if (isNewIdentity)
						{
							designerHost.Container.Add((IComponent)identity);
						}

						// Add what is required for a DotNet project
						ProjectItem projectItem = (ProjectItem)designerHost.GetService(typeof(ProjectItem));

						// These are the Enterprise references, a different set from the one added
						// when a report is dragged.
						AlraLios.VSDesigner.TrackProjDocEvents.RptFileManager.AddProjectReferencesForEnterprise(projectItem);

                        // Web configuration changes come last, after the components are in the
                        // container and the project references are in place.
                        AddWebConfigReferences(designerHost);

                    }  // if the report and the identity is not null
                }  // try
				catch
				{
				}

			}  // if the designer host is not null
		}

		/// <summary>
		/// Image for a WeltaRen report node.
		/// </summary>
		protected static Image sm_ReportIcon = (new Icon(typeof(EnterpriseReportNode), "report.ico")).ToBitmap();
	}
}
