namespace VELTAVIO.DAL.DataAccessObjects.MSAccess {
    using VELTAVIO.DAL.Interfaces;

    partial class MSAccessDaoFactory : DaoFactory{
    }
}
