/*
 * Implements the district members of DistrictsDB on Db, with one stored procedure per operation.
 * Add returns the id that the procedure selects. Delete and Update pass DistrictID and Caption.
 * The reads turn rows into VELTAVIO_Districts by matching column names to property names.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System;
    using System.Collections.Generic;
    using System.Data;
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Common;

    /// <summary>
    /// District maintenance, each operation one stored procedure call.
    /// </summary>
    partial class DistrictsDB {

        #region IDistrictsDB Members

        public IList<VELTAVIO_Districts> ListDistricts()
        {
            // Each row becomes a new VELTAVIO_Districts. A column with no property of the same
            // name, or a null value, leaves that property unset.
            return Db.MapReader<VELTAVIO_Districts>(StoredProcedureNames.ListDistricts, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the new row's id, which the procedure selects.
        /// </summary>
        public int AddDistricts(string caption)
        {
            // A null caption is sent as DBNull.Value, because CreateParameter substitutes it.
            return Convert.ToInt32(Db.ExecuteScalar(StoredProcedureNames.AddDistrict, CommandType.StoredProcedure,
                                Db.CreateParameter("Caption", caption)));
        }

        public void DeleteDistricts(int districtID)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.DeleteDistrict, CommandType.StoredProcedure,
                                Db.CreateParameter("DistrictID", districtID));
        }

        public void UpdateDistricts(int districtID, string caption)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.UpdateDistrict, CommandType.StoredProcedure,
                                Db.CreateParameter("DistrictID", districtID),
                                Db.CreateParameter("Caption", caption));
        }

        public VELTAVIO_Districts ListSingleDistrict(int districtID)
        {
            // If the id matches no row, Db.Map yields default(VELTAVIO_Districts) instead of
            // throwing.
            return Db.Map<VELTAVIO_Districts>(StoredProcedureNames.SingleDistrict, CommandType.StoredProcedure,
                                Db.CreateParameter("DistrictID", districtID));
        }

        #endregion
    }
}
