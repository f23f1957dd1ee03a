namespace VELTAVIO.DAL.Interfaces {
    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    /// <summary>
    /// District maintenance; AddDistricts returns an int, unlike role Add.
    /// </summary>
    public interface IDistrictsDB {

        IList<VELTAVIO_Districts> ListDistricts();
        int AddDistricts(string caption);
        void DeleteDistricts(int DistrictID);
        void UpdateDistricts(int DistrictID, string caption);
        VELTAVIO_Districts ListSingleDistrict(int DistrictID);
    }
}
