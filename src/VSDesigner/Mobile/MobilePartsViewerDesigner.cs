using System;
using System.ComponentModel;
using System.Web.UI.Design;
using EnvDTE;

namespace AlraLios.VSDesigner.Mobile
{
	/// <summary>
	/// Designer of the mobile parts viewer (013's MobileRaltaNixPartsViewer), which is a mobile
	/// panel: controls are dropped into it as into any panel (the framework has no mobile panel
	/// designer any more, so it is the web container designer). Like the other viewer designers it
	/// adds the product's assemblies to the web.config of the site.
	/// </summary>
	public class MobilePartsViewerDesigner : ContainerControlDesigner
	{
		public override void Initialize( IComponent component )
		{
			base.Initialize( component );

			// A failure here never keeps the designer from loading.
			try
			{
				CRVsPackageLib.IServiceProvider iorg = (CRVsPackageLib.IServiceProvider)GetService( typeof(CRVsPackageLib.IServiceProvider) );
				ProjectItem item = (ProjectItem)GetService( typeof(ProjectItem) );
				CRVsPackageLib.CRVSConfigWebFile crvsConfigWebFile = new CRVsPackageLib.CRVSConfigWebFileClass();
				crvsConfigWebFile.AddAssemblies( iorg, item );
			}
			catch( Exception )
			{
			}
		}
	}
}
