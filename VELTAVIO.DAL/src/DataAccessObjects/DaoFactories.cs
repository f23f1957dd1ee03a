/*
 * Chooses a DAO factory from an ADO.NET provider name. The match is exact and case-sensitive, and
 * any other name, null included, falls to the default branch and gets the SQL Server factory.
 */
namespace VELTAVIO.DAL.DataAccessObjects {
    public class DaoFactories {

        public static DaoFactory GetFactory(string dataProvider) {
            
            switch (dataProvider) {
              case "System.Data.OleDb":
                    return new MSAccess.MSAccessDaoFactory();
                case "System.Data.SqlClient":
                    return new SQLServer.SQLServerDaoFactory();
                case "System.Data.OracleClient":
                    return new Oracle.OracleDaoFactory();
                default:
                    return new SQLServer.SQLServerDaoFactory();
            }
        }
    }
}
