using System;
using System.Web.UI;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.WebControls;
using AlraLios.Shared;

namespace AlraLios.Enterprise.WebControls
{
	#region class DatabaseLogonsUtils

	/// <summary>
	/// The DatabaseLogonsUtils encapsulates logic related to converting
	///  from a <c>AlraLios.Enterprise.Desktop.ReportLogons</c> 
	///  type to a <c>AlraLios.Shared.TableLogOnInfos</c> type
	///  and visa versa.
	/// </summary>
	class DatabaseLogonsUtils
	{
		#region Methods

		/// <summary>
		/// Populates a <c>AlraLios.Shared.TableLogOnInfos</c> type
		/// from an existing <c>AlraLios.Enterprise.Desktop.ReportLogons</c> 
		/// type.
		/// </summary>
		/// <param name="rptLogons"></param>
		/// <param name="tableLogons"></param>
		/// <exception cref="System.ArgumentNullException">Thrown when either
		///  input argument is null.</exception>
		static internal void PopulateTableLogOnInfos(ReportLogons rptLogons, TableLogOnInfos tableLogons)
		{
			if (rptLogons == null)
				throw new ArgumentNullException("rptLogons", "rptLogons must not be null");
			
			if (tableLogons == null)
				throw new ArgumentNullException("tableLogons", "tableLogons must not be null");
			
			// clear the table logons collection
			tableLogons.Clear();

			// iterate through the logons and add new elements to
			//  the input table logons collection
			foreach (ReportLogon rptLogon in rptLogons)
			{
				using (rptLogon)
				{
					TableLogOnInfo newTableLogon = new TableLogOnInfo();
					// Each ReportLogon is disposed after its values are copied, so the
					// TableLogOnInfo must not keep a reference to it.
					newTableLogon.ReportName = rptLogon.SubReportName;

					// OLAP or original-data-source logons copy the original connection and forbid
					// custom connections; all others expose the Custom* fields.
					bool olapOrDDS = (rptLogon.OLAPDataSource || rptLogon.UseOriginalDataSource);

					if (olapOrDDS)
					{
						newTableLogon.ConnectionInfo.AllowCustomConnection = false;
						newTableLogon.ConnectionInfo.ServerName = rptLogon.ServerName;
						newTableLogon.ConnectionInfo.DatabaseName = rptLogon.DatabaseName;
						newTableLogon.ConnectionInfo.UserID = rptLogon.UserName;
						newTableLogon.ConnectionInfo.Password = rptLogon.Password;
					}
					else
					{
						newTableLogon.ConnectionInfo.AllowCustomConnection = true;
						newTableLogon.ConnectionInfo.ServerName = rptLogon.CustomServerName;
						newTableLogon.ConnectionInfo.DatabaseName = rptLogon.CustomDatabaseName;
						newTableLogon.ConnectionInfo.UserID = rptLogon.CustomUserName;
						newTableLogon.ConnectionInfo.Password = rptLogon.CustomPassword;
					}
					
					tableLogons.Add(newTableLogon);
				}
			}
		}

		/// <summary>
		/// Merges changes from an existing <c>AlraLios.Shared.TableLogOnInfos</c> 
		/// type into an existing <c>AlraLios.Enterprise.Desktop.ReportLogons</c> 
		/// type.
		/// </summary>
		/// <param name="rptLogons"></param>
		/// <param name="tableLogons"></param>
		/// <exception cref="System.ArgumentNullException">Thrown when either
		///  input argument is null.</exception>
		static internal void MergeFromTableLogOnInfos(TableLogOnInfos tableLogons, ReportLogons rptLogons)
		{
			if (tableLogons == null)
				throw new ArgumentNullException("tableLogons", "tableLogons must not be null");
			
			if (rptLogons == null)
				throw new ArgumentNullException("rptLogons", "rptLogons must not be null");
	
			// ReportLogons is indexed from 1 while TableLogOnInfos is indexed from 0, so table
			// entry i-1 pairs with report logon i; both must list the logons in the same order, as
			// PopulateTableLogOnInfos builds them.
			for (int i = 1; i <= tableLogons.Count; i++)
			{
				TableLogOnInfo tableLogon = tableLogons[i-1];
				ReportLogon rptLogon = rptLogons[i];

				bool olapOrDDS = (rptLogon.OLAPDataSource || rptLogon.UseOriginalDataSource);

				// For these logons only the credentials are written back; server and database stay
				// as they were, matching AllowCustomConnection = false.
				if (olapOrDDS)
				{
					// Each property is assigned only when it differs, which avoids writing
					// unchanged values to the report logon.
					if (rptLogon.UserName != tableLogon.ConnectionInfo.UserID)
						rptLogon.UserName = tableLogon.ConnectionInfo.UserID;
					
					if (rptLogon.Password != tableLogon.ConnectionInfo.Password)
						rptLogon.Password = tableLogon.ConnectionInfo.Password;
				}
				else
				{
					if (rptLogon.CustomServerName != tableLogon.ConnectionInfo.ServerName)
						rptLogon.CustomServerName = tableLogon.ConnectionInfo.ServerName;
					
					if (rptLogon.CustomDatabaseName != tableLogon.ConnectionInfo.DatabaseName)
						rptLogon.CustomDatabaseName = tableLogon.ConnectionInfo.DatabaseName;
					
					if (rptLogon.CustomUserName != tableLogon.ConnectionInfo.UserID)
						rptLogon.CustomUserName = tableLogon.ConnectionInfo.UserID;
					
					if (rptLogon.CustomPassword != tableLogon.ConnectionInfo.Password)
						rptLogon.CustomPassword = tableLogon.ConnectionInfo.Password;
				}
			}
		}
		#endregion
	}
	#endregion
}
