/*
 * Wraps the district data object. Each write runs one districtDAO call inside its own
 * TransactionDecorator and completes the scope only after that call returns. Each read hands the
 * data object's result back as it is.
 */
using System.Collections.Generic;
using VELTAVIO.BLL.BusinessObjects;
using VELTAVIO.DAL.Interfaces;
using VELTAVIO.DAL.DataAccessObjects;

namespace VELTAVIO.BLL.Facades
{
    /// <summary>
    /// Writes run in a transaction, as in RoleFacade; reads go straight to the data object.
    /// </summary>
    public class DistrictFacade : IDistrictFacade
    {
        /// <summary>
        /// Read from DataAccess once, when the facade is constructed, and then used by every method
        /// of this instance.
        /// </summary>
        private readonly IDistrictsDB districtDAO = DataAccess.DistrictsDB;

        #region IDistrictFacade Members

        public void AddDistrict(string caption)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                districtDAO.AddDistricts(caption);

                tran.Complete();
            }
        }

        public void DeleteDistrict(int districtID)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                // Delete and update keep the same order of scope, call and then Complete, so a
                // call that throws leaves nothing committed.
                districtDAO.DeleteDistricts(districtID);

                tran.Complete();
            }
        }

        public void UpdateDistrict(int districtID, string caption)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                districtDAO.UpdateDistricts(districtID, caption);

                tran.Complete();
            }
        }

        public IList<VELTAVIO_Districts> ListDistricts()
        {
            return districtDAO.ListDistricts();
        }

        public VELTAVIO_Districts SingleDistrict(int districtID)
        {
            // A districtID that matches no row gives default(VELTAVIO_Districts).
            return districtDAO.ListSingleDistrict(districtID);
        }

        #endregion
    }
}
