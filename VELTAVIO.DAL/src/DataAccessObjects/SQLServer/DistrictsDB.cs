namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Interfaces;

    partial class DistrictsDB : IDistrictsDB {
    }
}
