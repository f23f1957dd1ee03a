/*
 * Business-layer facades pass user and role requests straight to data-access objects taken from
 * DataAccess and return their results unchanged. Role writes (add, delete, update) each run inside
 * a TransactionDecorator, which is marked complete only after the data call returns.
 */
#region Using Directives

using System.Collections.Generic;

using BRIRIVEX.BLL.BusinessObjects;
using BRIRIVEX.BLL.Facades;
using BRIRIVEX.DAL.DataAccessObjects;
using BRIRIVEX.DAL.Interfaces;

#endregion

namespace BRIRIVEX.BLL.Facades
{
  #region UserFacade

  public class UserFacade : IUserFacade
  {
    // Commentary: This class shouldn't be PartnerPortal-specific because it will be shared by all.

    private readonly IUsersDB usersDAO = DataAccess.UsersDB;

    public IList<BRIRIVEX_Users> GetList()
    {
      return this.usersDAO.GetList();
    }
  }

  #endregion

  #region RoleFacade

  public class RoleFacade : IRoleFacade
  {
    private readonly IRolesDB rolesDAO = DataAccess.RolesDB;

    public IList<BRIRIVEX_Roles> GetList()
    {
      return this.rolesDAO.GetList();
    }

    public BRIRIVEX_Roles GetSingle(int roleID)
    {
      return this.rolesDAO.GetSingle(roleID);
    }

    public string[] GetByUser(string email)
    {
      return this.rolesDAO.GetByUser(email);
    }

    public void Add(BRIRIVEX_Roles role)
    {
      // Complete is reached only when the DAO call returns; if it throws, the using block disposes
      // the decorator without calling Complete.
      using (TransactionDecorator transaction = new TransactionDecorator())
      {
        rolesDAO.Add(role.Title);

        transaction.Complete();
      }
    }

    public void Delete(int roleID)
    {
      using (TransactionDecorator transaction = new TransactionDecorator())
      {
        rolesDAO.Delete(roleID);

        transaction.Complete();
      }
    }

    public void Update(BRIRIVEX_Roles role)
    {
      using (TransactionDecorator transaction = new TransactionDecorator())
      {
        // Only RoleID and Title reach the DAO, so any other properties of role are ignored.
        rolesDAO.Update(role.RoleID, role.Title);

        transaction.Complete();
      }
    }
  }

  #endregion
}
