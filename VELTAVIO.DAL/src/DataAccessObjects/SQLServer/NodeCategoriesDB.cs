namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {
    using VELTAVIO.DAL.Interfaces;

    partial class NodeCategoriesDB : INodeCategoriesDB {
    }
}
