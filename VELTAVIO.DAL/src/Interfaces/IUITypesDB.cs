namespace VELTAVIO.DAL.Interfaces {

    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    /// <summary>
    /// UI type maintenance; the single lookup returns VELTAVIO_CaseTypes, not VELTAVIO_UITypes.
    /// </summary>
    public interface IUITypesDB {
        IList<VELTAVIO_UITypes> ListUITypes();
        int AddUITypes(string caption);
        void DeleteUIaypes(int casetypeID);
        void UpdateUITypes(int casetypeID, string caption);
        VELTAVIO_CaseTypes ListSingleCaseTypes(int casetypeID);
    }
}
