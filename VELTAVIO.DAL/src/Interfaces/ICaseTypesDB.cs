/*
 * Contract for case type maintenance: list, add, delete, update and fetch one by id, with add
 * returning an int.
 */
namespace VELTAVIO.DAL.Interfaces {

    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    public interface ICaseTypesDB {

        IList<VELTAVIO_CaseTypes> ListCaseTypes();
        int AddCaseType(string caption);
        void DeleteCaseTypes(int casetypeID);
        void UpdateCaseTypes(int casetypeID, string caption);
        VELTAVIO_CaseTypes ListSingleCaseTypes(int casetypeID);
    }
}
