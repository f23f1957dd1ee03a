/*
 * Gives CaseTypeFacade its case type operations. Each write opens a TransactionDecorator, makes
 * one caseTypeDAO call and then completes the scope. Each read returns the data object's result
 * unchanged.
 */
using System.Collections.Generic;
using VELTAVIO.BLL.BusinessObjects;

namespace VELTAVIO.BLL.Facades
{
    /// <summary>
    /// Writes run in a transaction, as in RoleFacade; reads go straight to the data object.
    /// </summary>
    public partial class CaseTypeFacade
    {
        #region ICaseTypeFacade Members

        public void AddCaseType(string caption)
        {
            // If the DAO call throws, Complete is never reached, and leaving the using block rolls
            // the scope back.
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                // The data object returns the new id, but it is dropped here.
                caseTypeDAO.AddCaseType(caption);

                tran.Complete();
            }
        }

        public void DeleteCaseType(int caseTypeID)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                caseTypeDAO.DeleteCaseTypes(caseTypeID);

                tran.Complete();
            }
        }

        public void UpdateCaseType(int caseTypeID, string caption)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                caseTypeDAO.UpdateCaseTypes(caseTypeID, caption);

                tran.Complete();
            }
        }

        public IList<VELTAVIO_CaseTypes> ListCaseTypes()
        {
            return caseTypeDAO.ListCaseTypes();
        }

        public VELTAVIO_CaseTypes SingleCaseType(int caseTypeID)
        {
            // When no row matches the id, this gives default, which is null for a class, just as
            // Db.Map does.
            return caseTypeDAO.ListSingleCaseTypes(caseTypeID);
        }

        #endregion
    }
}
