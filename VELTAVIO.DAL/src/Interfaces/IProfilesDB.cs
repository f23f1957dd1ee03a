/*
 * Read-only contract returning the department and position lists; it has no add, update or delete.
 */
namespace VELTAVIO.DAL.Interfaces
{
    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    public interface IProfilesDB
    {
        IList<VELTAVIO_Departments> GetDepartmentList();
        IList<VELTAVIO_Positions> GetPositionList();
    }
}
