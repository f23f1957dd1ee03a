/*
 * Contract for role persistence: create, rename, delete by ID, fetch one or all, and list role
 * titles for a user email.
 */
using BRIRIVEX.BLL.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
namespace BRIRIVEX.DAL.Interfaces
{
    public interface IRolesDB
    {
        void Add(String title);
        void Delete(int roleID);
        void Update(int roleID,String title);
        BRIRIVEX_Roles GetSingle(int roleID);
        IList<BRIRIVEX_Roles> GetList();
        String[] GetByUser(string email);
    }
}
