#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;

using BRIRIVEX.BLL.BusinessObjects;

#endregion

namespace BRIRIVEX.BLL.Facades
{
  #region IUserFacade

  public interface IUserFacade
  {
    // Commentary: This interface shouldn't be PartnerPortal-specific because it will be shared by all.

    [DataObjectMethod(DataObjectMethodType.Select)]
    IList<BRIRIVEX_Users> GetList();
  }

  #endregion

  #region IRoleFacade

  public interface IRoleFacade
  {
    /// <summary>
    /// DataObjectMethod marks let data-bound web controls find the select, insert, update and
    /// delete methods.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select)]
    IList<BRIRIVEX_Roles> GetList();

    [DataObjectMethod(DataObjectMethodType.Select)]
    BRIRIVEX_Roles GetSingle(int roleID);

    [DataObjectMethod(DataObjectMethodType.Select)]
    string[] GetByUser(string email);

    /// <summary>
    /// RoleFacade.Add reads only the role's Title.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Insert)]
    void Add(BRIRIVEX_Roles role);

    [DataObjectMethod(DataObjectMethodType.Delete)]
    void Delete(int roleID);

    [DataObjectMethod(DataObjectMethodType.Update)]
    void Update(BRIRIVEX_Roles role);
  }

  #endregion
}
