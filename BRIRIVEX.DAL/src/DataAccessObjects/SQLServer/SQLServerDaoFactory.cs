/*
 * Holds the stored procedure names used by the SQL Server repositories, and the factory that
 * builds those repositories. DataAccess reaches RolesDB and UsersDB through this factory's
 * properties.
 */
using System.Data.SqlClient;
using BRIRIVEX.DAL.Interfaces;

namespace BRIRIVEX.DAL.DataAccessObjects.SQLServer
{
    class StoredProcedureNames
    {
        internal const string AddRole = "usp_AddRole";
        internal const string DeleteRole = "usp_DeleteRole";
        internal const string UpdateRole = "usp_UpdateRole";
        internal const string ListRole = "usp_ListRole";
        internal const string SingleRole = "usp_GetSingleRole";
        internal const string GetRoleByUser = "usp_GetRoleByUser";
        internal const string ListUser = "usp_ListUser";
        internal const string ListDepartment = "usp_ListDepartment";
        internal const string ListPosition = "usp_ListPosition";

    }

    class SQLServerDaoFactory : DaoFactory
    {
        public override IRolesDB RolesDB
        {
            // Each property read creates a new repository instance, so separate accesses share no
            // instance state.
            get { return new RolesDB(); }
        }

        public override IUsersDB UsersDB
        {
            get { return new UsersDB(); }
        }
    }
}
