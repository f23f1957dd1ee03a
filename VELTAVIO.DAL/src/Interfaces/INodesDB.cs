/*
 * Contract for nodes; add takes category, case type and district ids plus several strings and an
 * online flag, and there is no update.
 */
namespace VELTAVIO.DAL.Interfaces {
    using System.Collections.Generic;
    using VELTAVIO.BLL.BusinessObjects;

    public interface INodesDB {
        IList<VELTAVIO_Nodes> ListNodes();
        int AddNode(int categoryID, int caseTypeID, int districtID, string caption , string lan, 
                                              string wan, string ui, string services, bool isOnline);
        void DeleteNode(int nodeID);
        VELTAVIO_Nodes ListSingleNode(int nodeID);
    }
}
