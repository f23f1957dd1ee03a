/*
 * Implements the node category members of NodeCategoriesDB over Db. Each method names one stored
 * procedure from StoredProcedureNames and passes CategoryID and Caption as parameters. Writes go
 * through ExecuteScalar or ExecuteNonQuery, and reads go through MapReader or Map.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System;
    using System.Collections.Generic;
    using System.Data;
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Common;

    /// <summary>
    /// Node category maintenance, each operation one stored procedure call.
    /// </summary>
    partial class NodeCategoriesDB {

        #region INodeCategoriesDB Members

        public IList<VELTAVIO_NodeCategories> ListNodeCategory()
        {
            // Every row the procedure returns is read into memory before the reader, and with it
            // the connection, is closed.
            return Db.MapReader<VELTAVIO_NodeCategories>(StoredProcedureNames.ListNodeCategories, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the new row's id, which the procedure selects.
        /// </summary>
        public int AddNodeCategory(string caption)
        {
            // For example, if the procedure selects 5 as the new id, 5 is returned. If it selects
            // nothing, Convert.ToInt32 turns the null scalar into 0.
            return Convert.ToInt32(Db.ExecuteScalar(StoredProcedureNames.AddNodeCategory, CommandType.StoredProcedure,
                                Db.CreateParameter("Caption", caption)));
        }

        public void DeleteNodeCategory(int categoryID)
        {
            // The affected-row count from ExecuteNonQuery is dropped, so deleting an unknown id
            // completes without error here.
            Db.ExecuteNonQuery(StoredProcedureNames.DeleteNodeCategory, CommandType.StoredProcedure,
                                Db.CreateParameter("CategoryID", categoryID));
        }

        public void UpdateNodeCategory(int categoryID, string caption)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.UpdateNodeCategory, CommandType.StoredProcedure,
                                Db.CreateParameter("CategoryID", categoryID),
                                Db.CreateParameter("Caption", caption));
        }

        public VELTAVIO_NodeCategories ListSingleNodeCategory(int categoryID)
        {
            return Db.Map<VELTAVIO_NodeCategories>(StoredProcedureNames.SingleNodeCategory, CommandType.StoredProcedure,
                                Db.CreateParameter("CategoryID", categoryID));
        }

        #endregion
    }
}
