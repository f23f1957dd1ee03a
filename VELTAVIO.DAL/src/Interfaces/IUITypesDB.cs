namespace VELTAVIO.DAL.Interfaces {

    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    /// <summary>
    /// UI type maintenance; add returns an int, the others match case types.
    /// </summary>
    public interface IUITypesDB {
        IList<VELTAVIO_UITypes> ListUITypes();
        int AddUITypes(string caption);
        void DeleteUITypes(int typeID);
        void UpdateUITypes(int typeID, string caption);
        VELTAVIO_UITypes ListSingleUITypes(int typeID);
    }
}
