/*
 * Contract for node categories, shaped like the case type one: add takes a caption and returns an
 * int, and the rest key on categoryID.
 */
namespace VELTAVIO.DAL.Interfaces {
    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    public interface INodeCategoriesDB {
        IList<VELTAVIO_NodeCategories> ListNodeCategory();
        int AddNodeCategory(string caption);
        void DeleteNodeCategory(int categoryID);
        void UpdateNodeCategory(int categoryID, string caption);
        VELTAVIO_NodeCategories ListSingleNodeCategory(int categoryID);
    }
}
