namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {
    using VELTAVIO.DAL.Interfaces;

    partial class CaseTypesDB : ICaseTypesDB {
    }
}
