/*
 * Wraps a database definition and exposes its table links and tables as engine collection objects.
 * Each getter reads the matching collection from RasDatabase and asks
 * EngineObjectFactory.GetEngineObject for the wrapper type. The result is then cast to that type.
 * No wrapper is stored in a field, so every read calls the factory again.
 */
using System;
using System.Security.Permissions;
using System.Web;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;
using EngineDataDef = AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Database
	/// </summary>
	[CLSCompliant(true)]
	[AspNetHostingPermission(SecurityAction.InheritanceDemand,Level=AspNetHostingPermissionLevel.Low)]
	[AspNetHostingPermission(SecurityAction.Demand,Level=AspNetHostingPermissionLevel.Low)]
	public class Database : EngineObjectBase
	{
		internal Database() : base(){}

		/// <summary>
		/// Gets this member as an ISCRDatabase
		/// </summary>
		protected ISCRDatabase RasDatabase
		{
			// RasObject is cast on each access, and the cast throws InvalidCastException if the
			// wrapped object is not an ISCRDatabase.
			get {return (ISCRDatabase)RasObject;}
		}

		/// <summary>
		/// Links between the tables
		/// </summary>
		public virtual TableLinks Links
		{
			get
			{
				ISCRTableLinks rasLinks = RasDatabase.TableLinks;
				// The cast throws InvalidCastException if the factory returns anything other than
				// a TableLinks.
				TableLinks engineLinks = (TableLinks)(EngineObjectFactory.GetEngineObject(typeof(TableLinks), rasLinks));
				return engineLinks;
			}
		}

		/// <summary>
		/// Tables
		/// </summary>
		public virtual Tables Tables
		{
			get
			{
				ISCRTables rasTables = RasDatabase.Tables;
				Tables engineTables = (Tables)(EngineObjectFactory.GetEngineObject(typeof(Tables), rasTables));
				return engineTables;
			}
		}
	}
}
