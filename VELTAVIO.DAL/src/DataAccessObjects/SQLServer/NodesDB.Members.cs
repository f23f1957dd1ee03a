/*
 * Implements the node members of NodesDB over Db. ListNodes and ListSingleNode map rows onto
 * VELTAVIO_Nodes. AddNode sends nine parameters to one procedure and returns the id that it
 * selects. DeleteNode removes a node by NodeID.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System;
    using System.Collections.Generic;
    using System.Data;
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Common;

    /// <summary>
    /// Node maintenance, each operation one stored procedure call; nodes are not updated.
    /// </summary>
    partial class NodesDB {

        #region INodesDB Members

        public IList<VELTAVIO_Nodes> ListNodes()
        {
            // A node's columns fill only the VELTAVIO_Nodes properties whose names match them.
            return Db.MapReader<VELTAVIO_Nodes>(StoredProcedureNames.ListNodes, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Returns the new row's id, which the procedure selects.
        /// </summary>
        public int AddNode(int categoryID, int caseTypeID, int districtID, string caption, string lan,
                                              string wan, string ui, string services, bool isOnline)
        {
            // The example program passes CategoryID, CaseTypeID and DistrictID as ids returned by
            // the other data objects' writes. The remaining values are stored as given: isOnline
            // is sent as a bool, and any null string is sent as DBNull.Value.
            return Convert.ToInt32(Db.ExecuteScalar(StoredProcedureNames.AddNode, CommandType.StoredProcedure,
                                Db.CreateParameter("CategoryID", categoryID),
                                Db.CreateParameter("CaseTypeID", caseTypeID),
                                Db.CreateParameter("DistrictID", districtID),
                                Db.CreateParameter("Caption", caption),
                                Db.CreateParameter("LAN", lan),
                                Db.CreateParameter("WAN", wan),
                                Db.CreateParameter("UI", ui),
                                Db.CreateParameter("Services", services),
                                Db.CreateParameter("IsOnline", isOnline)));
        }

        public void DeleteNode(int nodeID)
        {
            // The row is removed by NodeID alone, and the returned row count is not checked.
            Db.ExecuteNonQuery(StoredProcedureNames.DeleteNode, CommandType.StoredProcedure,
                                Db.CreateParameter("NodeID", nodeID));
        }

        public VELTAVIO_Nodes ListSingleNode(int nodeID)
        {
            return Db.Map<VELTAVIO_Nodes>(StoredProcedureNames.SingleNode, CommandType.StoredProcedure,
                                Db.CreateParameter("NodeID", nodeID));
        }

        #endregion
    }
}
