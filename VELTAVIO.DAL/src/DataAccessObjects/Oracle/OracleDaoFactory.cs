namespace VELTAVIO.DAL.DataAccessObjects.Oracle {
    using VELTAVIO.DAL.Interfaces;

    partial class OracleDaoFactory : DaoFactory{
    }
}
