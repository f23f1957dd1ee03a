/*
 * Lists users for SQL Server by handing the ListUser stored procedure name to Db.MapReader, typed
 * to VELTAVIO_Users; this is the only member IUsersDB requires.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System.Collections.Generic;
    using System.Data;
    using VELTAVIO.DAL.Common;
    using VELTAVIO.DAL.Interfaces;
    using VELTAVIO.BLL.BusinessObjects;

    class UsersDB : IUsersDB {

        #region IUsersDB Members

        public System.Collections.Generic.IList<VELTAVIO.BLL.BusinessObjects.VELTAVIO_Users> GetList()
        {
            return Db.MapReader<VELTAVIO_Users>(StoredProcedureNames.ListUser, CommandType.StoredProcedure);
        }

        #endregion
    }
}
