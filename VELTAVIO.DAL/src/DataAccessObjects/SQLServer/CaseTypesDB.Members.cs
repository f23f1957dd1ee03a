/*
 * Implements the case type members of CaseTypesDB on the shared Db helper. Writes pass the caption
 * and the id to a stored procedure as named parameters. The list and single reads map result
 * columns by name onto VELTAVIO_CaseTypes properties. Each call opens and closes its own
 * connection.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System;
    using System.Collections.Generic;
    using System.Data;
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Common;

    /// <summary>
    /// Case type maintenance, each operation one stored procedure call.
    /// </summary>
    partial class CaseTypesDB {

        #region ICaseTypesDB Members

        public IList<VELTAVIO_CaseTypes> ListCaseTypes()
        {
            // An empty result set gives an empty list, not null.
            return Db.MapReader<VELTAVIO_CaseTypes>(StoredProcedureNames.ListCaseTypes, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the new row's id, which the procedure selects.
        /// </summary>
        public int AddCaseType(string caption)
        {
            // Convert.ToInt32 accepts whatever numeric type the procedure selects: a decimal 12,
            // for example, becomes 12. A null scalar gives 0.
            return Convert.ToInt32(Db.ExecuteScalar(StoredProcedureNames.AddCaseType, CommandType.StoredProcedure,
                                Db.CreateParameter("Caption", caption)));
        }

        public void DeleteCaseTypes(int casetypeID)
        {
            // The parameter is named TypeID here and in the single read, while AddNode names the
            // same id CaseTypeID.
            Db.ExecuteNonQuery(StoredProcedureNames.DeleteCaseType, CommandType.StoredProcedure,
                                Db.CreateParameter("TypeID", casetypeID));
        }

        public void UpdateCaseTypes(int casetypeID, string caption)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.UpdateCaseType, CommandType.StoredProcedure,
                                Db.CreateParameter("TypeID", casetypeID),
                                Db.CreateParameter("Caption", caption));
        }

        public VELTAVIO_CaseTypes ListSingleCaseTypes(int casetypeID)
        {
            return Db.Map<VELTAVIO_CaseTypes>(StoredProcedureNames.SingleCaseType, CommandType.StoredProcedure,
                                Db.CreateParameter("TypeID", casetypeID));
        }

        #endregion
    }
}
