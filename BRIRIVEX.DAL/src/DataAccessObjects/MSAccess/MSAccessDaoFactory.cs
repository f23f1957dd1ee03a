/*
 * Serves as the Access factory, but reading either repository throws NotSupportedException, so
 * choosing System.Data.OleDb fails on first repository access rather than at startup.
 */
using System;
using BRIRIVEX.DAL.Interfaces;

namespace BRIRIVEX.DAL.DataAccessObjects.MSAccess
{
    class MSAccessDaoFactory : DaoFactory
    {
        public override BRIRIVEX.DAL.Interfaces.IRolesDB RolesDB
        {
            get { throw new NotSupportedException("Roles are not supported for the MS Access provider."); }
        }

        public override BRIRIVEX.DAL.Interfaces.IUsersDB UsersDB
        {
            get { throw new NotSupportedException("Users are not supported for the MS Access provider."); }
        }
    }
}
