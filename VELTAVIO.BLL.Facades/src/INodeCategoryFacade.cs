/*
 * Declares the node category operations for data binding: add by caption, delete by ID, update the
 * caption of an ID, list all, and fetch one. Each method carries the DataObjectMethod tag for its
 * operation.
 */
using System.Collections.Generic;
using VELTAVIO.BLL.BusinessObjects;

namespace VELTAVIO.BLL.Facades
{
    public interface INodeCategoryFacade
    {
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
        void AddNodeCategory(string caption);

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        void DeleteNodeCategory(int categoryID);

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        void UpdateNodeCategory(int categoryID, string caption);
        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        IList<VELTAVIO_NodeCategories> ListNodeCategories();

        /// <summary>
        /// Returns one VELTAVIO_NodeCategories object for the given category ID, unlike the list
        /// method above it.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        VELTAVIO_NodeCategories SingleNodeCategories(int categoryID);
    }
}
