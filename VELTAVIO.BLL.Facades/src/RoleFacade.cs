/*
 * Lets callers read and maintain roles through the data-access object from DataAccess.RolesDB.
 * RoleFacade passes the three reads straight through. Each write runs inside a
 * TransactionDecorator and calls Complete only after the data-access call returns, so a write that
 * throws leaves the scope without completing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using VELTAVIO.BLL.BusinessObjects;
using VELTAVIO.DAL.Interfaces;
using VELTAVIO.DAL.DataAccessObjects;

namespace VELTAVIO.BLL.Facades
{
    public interface IRoleFacade
    {
        [DataObjectMethod(DataObjectMethodType.Select)]
        IList<VELTAVIO_Roles> GetList();

        [DataObjectMethod(DataObjectMethodType.Select)]
        VELTAVIO_Roles GetSingle(int roleID);

        /// <summary>
        /// Looks up the roles tied to the given email and returns them as a string array rather
        /// than role objects.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        string[] GetByUser(string email);

        [DataObjectMethod(DataObjectMethodType.Insert)]
        void Add(VELTAVIO_Roles role);

        [DataObjectMethod(DataObjectMethodType.Delete)]
        void Delete(int roleID);

        [DataObjectMethod(DataObjectMethodType.Update)]
        void Update(VELTAVIO_Roles role);
    }

    public class RoleFacade : IRoleFacade
    {
        private readonly IRolesDB rolesDAO = DataAccess.RolesDB;

        #region IRoleFacade Members

        public IList<VELTAVIO_Roles> GetList()
        {
            return rolesDAO.GetList();
        }

        public VELTAVIO_Roles GetSingle(int roleID)
        {
            return rolesDAO.GetSingle(roleID);
        }

        public string[] GetByUser(string email)
        {
            return rolesDAO.GetByUser(email);
        }

        #endregion

        #region IRoleFacade Members

        public void Add(VELTAVIO_Roles role)
        {
            // The using block disposes the decorator even when the data-access call throws,
            // because only reaching Complete marks the work as done.
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                // role must not be null. Only its Title is sent, so any RoleID already set on it
                // is ignored for the insert.
                rolesDAO.Add(role.Title);

                tran.Complete();
            }
        }

        public void Delete(int roleID)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                rolesDAO.Delete(roleID);

                tran.Complete();
            }
        }

        public void Update(VELTAVIO_Roles role)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                // RoleID and Title are the only fields handed to the data-access update.
                rolesDAO.Update(role.RoleID, role.Title);

                tran.Complete();
            }
        }

        #endregion
    }
}
