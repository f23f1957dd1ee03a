/*
 * Gives data-bound pages a Select method that lists users. UserFacade forwards the call to the
 * users data-access object taken from DataAccess.UsersDB when the facade is created, without
 * filtering or a transaction.
 */
using System.Collections.Generic;
using VELTAVIO.BLL.BusinessObjects;
using VELTAVIO.DAL.Interfaces;
using VELTAVIO.DAL.DataAccessObjects;

namespace VELTAVIO.BLL.Facades
{
    public interface IUserFacade
    {
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        IList<VELTAVIO_Users> GetList();
    }

    public class UserFacade : IUserFacade
    {
        private readonly IUsersDB usersDAO = DataAccess.UsersDB;

        public IList<VELTAVIO_Users> GetList()
        {
            return usersDAO.GetList();
        }
    }
}
