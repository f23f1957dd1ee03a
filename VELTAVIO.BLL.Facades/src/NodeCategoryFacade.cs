/*
 * Wraps the node category data object held in nodeCategoryDAO. Add, Delete and Update each run one
 * data call inside a TransactionDecorator and call Complete after it, so only a call that returns
 * is committed. The two reads run outside any transaction.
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
    public class NodeCategoryFacade : INodeCategoryFacade
    {
        /// <summary>
        /// Taken from DataAccess when each facade is created; every method below goes through this
        /// one instance.
        /// </summary>
        private readonly INodeCategoriesDB nodeCategoryDAO = DataAccess.NodeCategoriesDB;

        #region INodeCategoryFacade Members

        public void AddNodeCategory(string caption)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                // The data object returns the new category's id, but it is not passed on, so the
                // example program finds the row by listing afterwards.
                nodeCategoryDAO.AddNodeCategory(caption);

                tran.Complete();
            }
        }

        public void DeleteNodeCategory(int categoryID)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                nodeCategoryDAO.DeleteNodeCategory(categoryID);

                tran.Complete();
            }
        }

        public void UpdateNodeCategory(int categoryID, string caption)
        {
            using (TransactionDecorator tran = new TransactionDecorator())
            {
                nodeCategoryDAO.UpdateNodeCategory(categoryID, caption);

                tran.Complete();
            }
        }

        public IList<VELTAVIO_NodeCategories> ListNodeCategories()
        {
            return nodeCategoryDAO.ListNodeCategory();
        }

        public VELTAVIO_NodeCategories SingleNodeCategories(int categoryID)
        {
            // Gives default(VELTAVIO_NodeCategories) when the id matches no row.
            return nodeCategoryDAO.ListSingleNodeCategory(categoryID);
        }

        #endregion
    }
}
