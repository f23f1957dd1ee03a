/*
 * Contract for listing users, implemented by the SQL Server UsersDB.
 */
using BRIRIVEX.BLL.BusinessObjects;
using System.Collections.Generic;
using System.Data.Common;

namespace BRIRIVEX.DAL.Interfaces
{
    public interface IUsersDB
    {
        IList<BRIRIVEX_Users> GetList();
    }
}
