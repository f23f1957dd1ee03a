/*
 * Reads the department and position lookup lists for SQL Server. Each method passes a
 * StoredProcedureNames entry to Db.MapReader, typed to the business object that list holds;
 * neither method takes parameters or keeps state.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {
    using System.Collections.Generic;
    using System.Data;
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Common;
    using VELTAVIO.DAL.Interfaces;
    
    class ProfilesDB : IProfilesDB {

        #region IProfilesDB Members

        public IList<VELTAVIO_Departments> GetDepartmentList()
        {
            return Db.MapReader<VELTAVIO_Departments>(StoredProcedureNames.ListDepartment, CommandType.StoredProcedure);
        }

        public IList<VELTAVIO_Positions> GetPositionList()
        {
            return Db.MapReader<VELTAVIO_Positions>(StoredProcedureNames.ListPosition, CommandType.StoredProcedure);
        }

        #endregion
    }
}
