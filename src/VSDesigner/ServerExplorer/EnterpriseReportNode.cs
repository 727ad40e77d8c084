/*
 * Report node that can be dragged onto a designer. Dragging adds project references and web.config
 * assemblies, then drops a clone of the node's ReportDocument. It also holds the steps that place
 * an EnterpriseItem on the active designer, linked to an Identity component for the report's CMS,
 * either found among the existing components or newly created. Both types are loaded by name
 * through reflection. Failures while updating web.config or adding the item are swallowed.
 */
using System;
using Microsoft.VSDesigner.ServerExplorer;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Reflection;
using AlraLios.ReportSource;
using AlraLios.Shared;
using System.Runtime.Serialization;
using AlraLios.VSDesigner.TrackProjDocEvents;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class EnterpriseReportNode : EnterpriseObjectNode
	{
		// static fields
		protected static System.Drawing.Image sm_ReportIcon = (new Icon(typeof(EnterpriseReportNode), "report.ico")).ToBitmap(); 
		/// <summary>
		/// Filled on the first GetIdentityType call and shared by every EnterpriseReportNode.
		/// </summary>
		private static Type m_identityType = null;

		public EnterpriseReportNode() : base()
		{
		}

		public EnterpriseReportNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// convenience methods
		protected override void Init()
		{
			base.Init();
			m_icon = sm_ReportIcon;
		}

		private void AddWebConfigReferences(IDesignerHost host)
		{
			// Any failure, including a missing service, is swallowed. A failed web.config update
			// therefore never stops the drag or the item insertion that call this method.
			try
			{
				CRVsPackageLib.IServiceProvider oServiceProvider;
	
				oServiceProvider = (CRVsPackageLib.IServiceProvider)host.GetService(typeof(CRVsPackageLib.IServiceProvider));
				EnvDTE.ProjectItem oProjectItem = (EnvDTE.ProjectItem)host.GetService(typeof(EnvDTE.ProjectItem));
				CRVsPackageLib.ICRVSConfigWebFile configFile = new CRVsPackageLib.CRVSConfigWebFile();
			 	configFile.AddAssemblies(oServiceProvider, oProjectItem);
			}
			catch(Exception)
			{
			}
		}

		// Node methods
		public override IComponent[] CreateDragComponents(IDesignerHost host)
		{     
			// We need to add the project references here
			EnvDTE.ProjectItem oProjectItem = (EnvDTE.ProjectItem)host.GetService(typeof(EnvDTE.ProjectItem));
			// Runs before the web.config step and before the clone is made. An exception here is
			// not caught and ends the drag.
			RptFileManager.AddProjectReferencesForEromRpt(oProjectItem);

			// Also modify the web.config file if the project was a VB/C# ASP.NET Web project type
			AddWebConfigReferences(host);
			// The single dropped component is the result of ReportDocument.Clone, not the node's
			// own ReportDocument.
			IComponent [] retVal = { (IComponent) ReportDocument.Clone()};
			return retVal;
		}

		Type GetIdentityType()
		{
			if (m_identityType == null)
				m_identityType = Type.GetType("AlraLios.Enterprise.WebControls.Identity, AlraLios", true, true);
			return m_identityType;
		}

		/// <summary>
		/// Finds an existing Identity component for the same CMS as the report.
		/// </summary>
		object FindExistingIdentityComponent(EnterpriseReport report, IDesignerHost host)
		{
			Type identityType = GetIdentityType();

			// Returns the first Identity in the container whose System matches. Later matches are
			// ignored, and if none match the result is null.
			foreach (IComponent c in host.Container.Components)
			{
				if (identityType.IsInstanceOfType(c) && IsMatchingIdentity(c, report))
					return c;
			}

			return null;
		}

		/// <summary>
		/// Determined whether the supplied Identity component matches the CMS of the report.
		/// </summary>
		bool IsMatchingIdentity(IComponent identity, EnterpriseReport report)
		{
			Type identityType = GetIdentityType();
			if (identityType != null)
			{
				PropertyInfo piSystem = identityType.GetProperty("System");
				if (piSystem != null)
				{
					string system = (string)piSystem.GetValue(identity, null);
					// Case-insensitive, so a System of "CMS01" matches a CmsServer of "cms01".
					if (String.Compare(system, report.CmsServer, true) == 0)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Creates an new Identity component initialized with the login credentials.
		/// </summary>
		object CreateIdentityComponent(EnterpriseReport report)
		{
			object identity = null;

			// Any failure, such as a property missing from the loaded type or a setter throwing,
			// makes the method return null instead of a half-set object.
			try
			{
				Type identityType = GetIdentityType();
				identity = Activator.CreateInstance(identityType);

				PropertyInfo piUserName = identityType.GetProperty("UserName");
				PropertyInfo piPassword = identityType.GetProperty("Password");
				PropertyInfo piSystem = identityType.GetProperty("System");
				PropertyInfo piAuthentication = identityType.GetProperty("SelectedAuthentication");
				PropertyInfo piEnableAutoLogon = identityType.GetProperty("EnableAutoLogon");
				
				piUserName.SetValue(identity, report.Username, null);
				piPassword.SetValue(identity, report.Password, null);
				piSystem.SetValue(identity, report.CmsServer, null);
				piAuthentication.SetValue(identity, report.AuthenticationType, null);
				piEnableAutoLogon.SetValue(identity, true, null);
			}
			catch
			{
				return null;
			}

			return identity;
		}

		public override object GetBrowseComponent()
		{
			return null;
		}

		public override bool HasDragComponents()
		{
			return true;
		}

		// event handlers
		private void OnAddEnterpriseItem(object sender, EventArgs e)
		{
			// Get the node site
			INodeSite nodeSite = GetNodeSite();

			// get the designer host
			IDesignerEventService eventService = (IDesignerEventService)nodeSite.GetService(typeof(IDesignerEventService));
			// With no active designer there is nowhere to add the item, so the handler does
			// nothing.
			IDesignerHost host = eventService.ActiveDesigner;

			// look for the EnterpriseItem type 
			if (host != null)
			{
				try
				{
					Type itemType = Type.GetType("AlraLios.Enterprise.WebControls.EnterpriseItem, AlraLios", true, true);
					object item = Activator.CreateInstance(itemType);
				
					// initialize the members of the EnterpriseItem object
					EnterpriseReport report = EnterpriseObjectInfo;
					bool newIdentity = false;
					// An existing Identity for the same CMS is reused. Only a newly made Identity
					// is added to the container afterward, so repeated adds for one CMS don't
					// create extra Identity components.
					object identity = FindExistingIdentityComponent(report, host);
					if(identity == null)
					{
						identity = CreateIdentityComponent(report);	
						newIdentity = true;
					}

					// If either the report or the identity is null, the created item is dropped
					// and nothing is added.
					if (report != null && identity != null)
					{
						PropertyInfo piItemID = itemType.GetProperty("ItemID");
						piItemID.SetValue(item, report.ObjectCUID, null);
						PropertyInfo piIdentity = itemType.GetProperty("Identity");
						piIdentity.SetValue(item, identity, null);

						// add the object to the designer
						host.Container.Add((IComponent)item);
						if (newIdentity)
						{
							host.Container.Add((IComponent)identity);
						}

						// Add the project references here
						EnvDTE.ProjectItem oProjectItem = (EnvDTE.ProjectItem)host.GetService(typeof(EnvDTE.ProjectItem));
						RptFileManager.AddProjectReferencesForEnterprise(oProjectItem);
						AddWebConfigReferences(host);
					}
				}
				catch
				{
				}
			}
		}
	}
}
