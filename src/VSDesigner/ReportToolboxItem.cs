/*
 * Provides a toolbox item that creates report components when dropped onto a designer. Initialize
 * prefixes the display name. CreateComponentsCore first adds the project references, then shows
 * the selection dialog. It adds either the chosen report or its cached wrapper to the host
 * container under a generated name. GetBaseComponentName derives a camel-cased stem from the type
 * name, and GetComponentIndex picks the first numeric suffix that avoids both plain and cached
 * names.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using EnvDTE;
using AlraLios.FenraBex.Engine;
using AlraLios.VSDesigner.TrackProjDocEvents;

namespace AlraLios.VSDesigner
{
	/// <summary>
	/// Custom ToolboxItem class for rpt files. Overrides the default CreateComponentsCore() method,
	/// so that a dialog box, ReportToolboxItemDialog, is displayed to choose the report component
	/// that is added to the designer.
	/// </summary>
	[Serializable]
	[System.Security.Permissions.PermissionSet( System.Security.Permissions.SecurityAction.InheritanceDemand, Name="FullTrust" )]
	[System.Security.SecurityCritical]
	[ToolboxItem( typeof(ReportToolboxItem) )]
	public class ReportToolboxItem : ToolboxItem
	{
		/// <summary>
		/// The toolbox bitmap comes from the "report.ico" resource located relative to this type.
		/// </summary>
		public ReportToolboxItem() : base( typeof( ReportDocument ) )
		{
			// Set up the bitmap for the toolbox
			Bitmap = new Icon(typeof(ReportToolboxItem), "report.ico" ).ToBitmap();
		}

		/// <summary>
		/// Deserialization constructor required by [Serializable]; Deserialize restores the item's
		/// state from the stream.
		/// </summary>
		public ReportToolboxItem( SerializationInfo info, StreamingContext context )
		{
			Deserialize( info, context );
		}

		private const string     DisplayNamePrefix = "Crystal";

		internal static string CacheReportPrefix = "cached";

		protected static Type[]  types = new Type[] { typeof( ReportDocument ) };
        private const string baseClassTypeName = "AlraLios.FenraBex.Engine.ReportDocument";

		/// <summary>
		/// base.Initialize sets DisplayName from the type; if it yields X, the toolbox shows the
		/// prefix constant followed by X.
		/// </summary>
		public override void Initialize( Type type )
		{
			base.Initialize( type );

			StringBuilder toolboxName = new StringBuilder( DisplayNamePrefix );
			toolboxName.Append( this.DisplayName );
			DisplayName = toolboxName.ToString();
		}

		/// <summary>
		/// Shows the report dialog and adds the chosen report component to the designer's container.
		/// </summary>
		/// <param name="host">The System.ComponentModel.Design.IDesignerHost that is the designer of the selected component in the Properties window.</param>
		/// <returns>An array of new components created from the currently selected object (the ToolboxItem).</returns>
		protected override IComponent[] CreateComponentsCore( IDesignerHost host )
		{
			ProjectItem projItem = (ProjectItem)host.GetService( typeof( ProjectItem ) );

			// References are added before the dialog opens, so they stay in the project even when
			// the user cancels.
			RptFileManager.AddProjectReferencesForRpt( projItem );

			ReportToolboxItemDialog dlg = new ReportToolboxItemDialog( projItem.ContainingProject, host );
			DialogResult result = dlg.ShowDialog();

			if( result == DialogResult.OK )
			{
				IContainer container = host.Container;

				IComponent instanceComponent = (IComponent)dlg.ReportInstance;
				string sInstanceBaseCompName = GetBaseComponentName( instanceComponent.GetType() );
				string sInstanceCacheCompName = string.Empty;

				IComponent cacheComponent = null;
				// The cached wrapper is used only when the dialog reports IsCached and supplies an
				// instance; otherwise the cached name stays empty and the plain report is added.
				if( dlg.IsCached )
				{
					cacheComponent = (IComponent)dlg.CachedInstance;
					if( cacheComponent != null )
					{
						sInstanceCacheCompName = GetBaseComponentName( cacheComponent.GetType() );
					}
				}

				// A single index is checked against both names, so a report and its cached form
				// never get the same numbered name.
				int nCompIndex = GetComponentIndex( container, sInstanceBaseCompName, sInstanceCacheCompName );

				// Exactly one component is added and returned: the plain report when no cached
				// name exists, otherwise the cached wrapper instead of the report.
				if( sInstanceCacheCompName == string.Empty )
				{
					sInstanceBaseCompName += nCompIndex.ToString();
					container.Add( instanceComponent, sInstanceBaseCompName );
					return new IComponent[] { instanceComponent };
				}
				else
				{
					sInstanceCacheCompName += nCompIndex.ToString();
					container.Add( cacheComponent, sInstanceCacheCompName );
					return new IComponent[] { cacheComponent };
				}
			}

			// A cancelled dialog adds nothing and returns an empty array.
			return new IComponent[0];
		}

		/// <summary>
		/// Lowercases the leading run of capitals, keeping the last capital before a lowercase
		/// letter. "ReportDocument" becomes "reportDocument", and "CRReport" becomes "crReport"
		/// because the second R precedes 'e'. "ABC" becomes "abc".
		/// </summary>
		internal string GetBaseComponentName( Type compClass )
		{
			string s = compClass.Name;
			StringBuilder strB = new StringBuilder( s.Length );
			for( int i = 0; i < s.Length; i++ )
			{
				if( char.IsUpper( s[i] ) &&
					( ( ( i == 0 ) || ( i == s.Length - 1) ) || char.IsUpper( s[i + 1] ) ) )
				{
					strB.Append( char.ToLower( s[i] ) );
				}
				else
				{
					strB.Append( s.Substring( i ) );
					break;
				}
			}
			return strB.ToString();
		}

		/// <summary>
		/// When baseName2 is empty, it builds both "cached"+baseName1 and a variant with the first
		/// letter's case flipped. For example, "reportDocument" yields "cachedreportDocument" and
		/// "cachedReportDocument". It then counts up from 1 until no component has any of the three
		/// names with that suffix.
		/// </summary>
		internal int GetComponentIndex( IContainer container, string baseName1, string baseName2 )
		{
			int nIndex = 1;
			string baseName3 = string.Empty;
			if( baseName2 == string.Empty )
			{
				baseName2 = CacheReportPrefix + baseName1;
				StringBuilder strB = new StringBuilder( CacheReportPrefix );
				strB.Append( (char.IsUpper( baseName1[0] )?
					char.ToLower( baseName1[0] ) : char.ToUpper( baseName1[0] )) );
				strB.Append( baseName1.Substring( 1 ) );
				baseName3 = strB.ToString();
			}
			string instanceName1 = baseName1 + nIndex.ToString();
			string instanceName2 = baseName2 + nIndex.ToString();
			string instanceName3 = baseName3 + nIndex.ToString();

			// ComponentCollection's name indexer returns null for an unknown name, which ends the
			// loop once a free index is found.
			while ( container.Components[instanceName1] != null ||
					container.Components[instanceName2] != null ||
					container.Components[instanceName3] != null )
			{
				nIndex++;
				instanceName1 = baseName1 + nIndex.ToString();
				instanceName2 = baseName2 + nIndex.ToString();
				instanceName3 = baseName3 + nIndex.ToString();
			}

			return nIndex;
		}
	}
}
