/*
 * Contract with a single read: the full user list.
 */
namespace VELTAVIO.DAL.Interfaces {
    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    public interface IUsersDB
    {
        IList<VELTAVIO_Users> GetList();
    }
}
