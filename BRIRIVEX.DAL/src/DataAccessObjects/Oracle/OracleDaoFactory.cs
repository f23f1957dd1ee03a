/*
 * Serves as the Oracle factory, but reading either repository throws NotSupportedException, so
 * choosing System.Data.OracleClient fails on first repository access rather than at startup.
 */
using System;
using BRIRIVEX.DAL.Interfaces;
namespace BRIRIVEX.DAL.DataAccessObjects.Oracle
{
    class OracleDaoFactory : DaoFactory
    {
        public override BRIRIVEX.DAL.Interfaces.IRolesDB RolesDB
        {
            get { throw new NotSupportedException("Roles are not supported for the Oracle provider."); }
        }

        public override BRIRIVEX.DAL.Interfaces.IUsersDB UsersDB
        {
            get { throw new NotSupportedException("Users are not supported for the Oracle provider."); }
        }
    }
}
