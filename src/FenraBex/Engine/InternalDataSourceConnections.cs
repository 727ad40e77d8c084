/*
 * Builds a connection list from a report's tables, grouping tables that share a server and
 * database name into one InternalConnectionInfo each.
 */
using AlraLios.Shared;


namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// internal replacement for DataSourceConnections built from the report's tables
    /// </summary>
    public class InternalDataSourceConnections : DataSourceConnections
    {
        internal InternalDataSourceConnections(Tables tables)
            :
            base()
        {
            for (int i = 0; i < tables.Count; i++)
            {
                ConnectionInfo connInfo = tables[i].LogOnInfo.ConnectionInfo;
                // Looks up an entry already built for this server and database pair; null means
                // the pair is new and gets a fresh entry, otherwise the table is attached to the
                // existing one.
                InternalConnectionInfo newConnInfo = (InternalConnectionInfo)this[connInfo.ServerName, connInfo.DatabaseName];
                if (newConnInfo == null)
                {
                    newConnInfo = new InternalConnectionInfo(tables[i]);
                    InnerList.Add(newConnInfo);
                }
                else
                {
                    newConnInfo.AddTable(tables[i]);
                }
            }
        }



    }
}
