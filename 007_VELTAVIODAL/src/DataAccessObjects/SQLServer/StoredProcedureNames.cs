namespace VELTAVIO.DAL.DataAccessObjects.SQLServer
{
    /// <summary>
    /// Names must match the procedures in the database exactly; renaming one here without the
    /// database breaks the call at run time.
    /// </summary>
    class StoredProcedureNames
    {
        internal const string AddRole = "usp_AddRole";
        internal const string DeleteRole = "usp_DeleteRole";
        internal const string UpdateRole = "usp_UpdateRole";
        internal const string ListRole = "usp_ListRole";
        internal const string SingleRole = "usp_GetSingleRole";
        /// <summary>
        /// Expected to return a RoleTitle column, read in GetByUser.
        /// </summary>
        internal const string GetRoleByUser = "usp_GetRoleByUser";

        internal const string ListUser = "usp_ListUser";

        internal const string ListDepartment = "usp_ListDepartment";
        internal const string ListPosition = "usp_ListPosition";
    }
}
