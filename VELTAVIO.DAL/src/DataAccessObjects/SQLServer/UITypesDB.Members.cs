/*
 * Implements the UI type members of UITypesDB over Db, each method calling one stored procedure
 * named in StoredProcedureNames. AddUITypes returns the selected id. DeleteUITypes and
 * UpdateUITypes key on TypeID. The two reads map rows onto VELTAVIO_UITypes.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System;
    using System.Collections.Generic;
    using System.Data;
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Common;

    /// <summary>
    /// UI type maintenance, each operation one stored procedure call.
    /// </summary>
    partial class UITypesDB {

        #region IUITypesDB Members

        public IList<VELTAVIO_UITypes> ListUITypes()
        {
            // The list is built in full before it is returned, so the connection is already closed
            // when the caller reads it.
            return Db.MapReader<VELTAVIO_UITypes>(StoredProcedureNames.ListUITypes, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the new row's id, which the procedure selects.
        /// </summary>
        public int AddUITypes(string caption)
        {
            // The result of ExecuteScalar goes through Convert.ToInt32, so a boxed long 3 and a
            // boxed decimal 3 both come back as 3.
            return Convert.ToInt32(Db.ExecuteScalar(StoredProcedureNames.AddUIType, CommandType.StoredProcedure,
                                Db.CreateParameter("Caption", caption)));
        }

        public void DeleteUITypes(int typeID)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.DeleteUIType, CommandType.StoredProcedure,
                                Db.CreateParameter("TypeID", typeID));
        }

        public void UpdateUITypes(int typeID, string caption)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.UpdateUIType, CommandType.StoredProcedure,
                                Db.CreateParameter("TypeID", typeID),
                                Db.CreateParameter("Caption", caption));
        }

        public VELTAVIO_UITypes ListSingleUITypes(int typeID)
        {
            // Returns default(VELTAVIO_UITypes) when TypeID matches no row.
            return Db.Map<VELTAVIO_UITypes>(StoredProcedureNames.SingleUIType, CommandType.StoredProcedure,
                                Db.CreateParameter("TypeID", typeID));
        }

        #endregion
    }
}
