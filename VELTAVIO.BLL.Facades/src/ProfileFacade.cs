/*
 * Exposes the department and position lookup lists. IProfileFacade tags both as Select methods for
 * binding, and ProfileFacade answers each one by forwarding to the profiles data-access object.
 */
using System.Collections.Generic;
using VELTAVIO.BLL.BusinessObjects;
using VELTAVIO.DAL.Interfaces;
using VELTAVIO.DAL.DataAccessObjects;

namespace VELTAVIO.BLL.Facades
{
    public interface IProfileFacade
    {
        #region Department

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        IList<VELTAVIO_Departments> GetDepartmentList();

        #endregion

        #region Position

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        IList<VELTAVIO_Positions> GetPositionList();

        #endregion
    }

    public class ProfileFacade : IProfileFacade
    {        
        /// <summary>
        /// Set once when the facade is created, so every call on an instance goes through the same
        /// data-access object. Reads here are not wrapped in a transaction.
        /// </summary>
        private readonly IProfilesDB profilesDAO = DataAccess.ProfilesDB;

        #region IProfileFacade Members
        
        #region Department

        public IList<VELTAVIO_Departments> GetDepartmentList()
        {
            return profilesDAO.GetDepartmentList();
        }

        #endregion

        #region Position

        public IList<VELTAVIO_Positions> GetPositionList()
        {
            return profilesDAO.GetPositionList();
        }

        #endregion

        #endregion
    }
}
