/*
 * Contract for roles; Add returns nothing, and GetByUser looks roles up by email and returns their
 * titles.
 */
namespace VELTAVIO.DAL.Interfaces {
    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    public interface IRolesDB
    {
        void Add(string title);
        void Delete(int roleID);
        void Update(int roleID, string title);
        VELTAVIO_Roles GetSingle(int roleID);
        IList<VELTAVIO_Roles> GetList();
        string[] GetByUser(string email);
    }
}
