/*
 * Declares the district operations a data-bound page can call. Each DataObjectMethod attribute
 * tags its method as insert, delete, update or select, so design-time binding tools can offer the
 * method for that operation.
 */
using System.Collections.Generic;
using VELTAVIO.BLL.BusinessObjects;

namespace VELTAVIO.BLL.Facades
{
    public interface IDistrictFacade
    {
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
        void AddDistrict(string caption);

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        void DeleteDistrict(int districtID);

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        void UpdateDistrict(int districtID, string caption);

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        IList<VELTAVIO_Districts> ListDistricts();

        /// <summary>
        /// Returns one district by its ID. Both fetch methods carry the Select tag, so a binding
        /// tool lists both as select candidates.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        VELTAVIO_Districts SingleDistrict(int districtID);
    }
}
