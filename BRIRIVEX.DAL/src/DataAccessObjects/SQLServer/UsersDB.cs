using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BRIRIVEX.BLL.BusinessObjects;
using BRIRIVEX.DAL.Interfaces;
using BRIRIVEX.FWK.Frameworks;

namespace BRIRIVEX.DAL.DataAccessObjects.SQLServer
{
    class UsersDB : IUsersDB
    {
        /// <summary>
        /// Lists users through the stored procedure, mapping each row to BRIRIVEX_Users.
        /// </summary>
        public IList<BRIRIVEX_Users> GetList()
        {
            return Db.MapReader<BRIRIVEX_Users>(StoredProcedureNames.ListUser, CommandType.StoredProcedure);
        }
    }
}
