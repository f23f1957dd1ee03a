/*
 * Maps an ADO.NET provider invariant name to the concrete factory for that database, so callers
 * get SQL Server, Access or Oracle data access objects through the one DaoFactory type.
 */
using BRIRIVEX.DAL.DataAccessObjects.MSAccess;
using BRIRIVEX.DAL.DataAccessObjects.SQLServer;
using BRIRIVEX.DAL.DataAccessObjects.Oracle;

namespace BRIRIVEX.DAL.DataAccessObjects
{
    public class DaoFactories
    {
        public static DaoFactory GetFactory(string dataProvider)
        {
            switch (dataProvider)
                {
                    case "System.Data.OleDb":
                        return new MSAccessDaoFactory();
                    case "System.Data.SqlClient":
                        return new SQLServerDaoFactory();
                    case "System.Data.OracleClient":
                        return new OracleDaoFactory();
                        // Any unrecognized name, including null, falls back to SQL Server rather
                        // than failing.
                        default:
                        return new SQLServerDaoFactory();
                }
        }
    }
}
