/*
 * Holds the SQL Server stored procedure names used by the data access code as constants, grouped
 * by entity: roles, users, departments, positions, case types, districts, node categories, UI
 * types and nodes. Callers pass these values instead of literal strings.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer
{
    /// <summary>
    /// Names must match the procedures in the database exactly; renaming one here without the
    /// database breaks the call at run time.
    /// </summary>
    class StoredProcedureNames
    {
        /// <summary>
        /// Roles have five procedures (add, delete, update, list and single fetch), and the same
        /// five appear for case types, districts, node categories and UI types.
        /// </summary>
        internal const string AddRole = "usp_AddRole";
        internal const string DeleteRole = "usp_DeleteRole";
        internal const string UpdateRole = "usp_UpdateRole";
        internal const string ListRole = "usp_ListRole";
        /// <summary>
        /// The single-fetch procedures put Get after the usp_ prefix, which the constant names
        /// leave out.
        /// </summary>
        internal const string SingleRole = "usp_GetSingleRole";
        /// <summary>
        /// Expected to return a RoleTitle column, read in GetByUser.
        /// </summary>
        internal const string GetRoleByUser = "usp_GetRoleByUser";

        /// <summary>
        /// Users, departments and positions have only a list procedure here.
        /// </summary>
        internal const string ListUser = "usp_ListUser";

        internal const string ListDepartment = "usp_ListDepartment";
        internal const string ListPosition = "usp_ListPosition";

        /// <summary>
        /// Some list procedures have plural names, such as usp_ListCaseTypes, while role and user
        /// lists are singular, so copy each value as written.
        /// </summary>
        internal const string ListCaseTypes = "usp_ListCaseTypes";
        internal const string AddCaseType = "usp_AddCaseType";
        internal const string DeleteCaseType = "usp_DeleteCaseType";
        internal const string UpdateCaseType = "usp_UpdateCaseType";
        internal const string SingleCaseType = "usp_GetSingleCaseType";

        internal const string ListDistricts = "usp_ListDistricts";
        internal const string AddDistrict = "usp_AddDistrict";
        internal const string DeleteDistrict = "usp_DeleteDistrict";
        internal const string UpdateDistrict = "usp_UpdateDistrict";
        internal const string SingleDistrict = "usp_GetSingleDistrict";

        internal const string ListNodeCategories = "usp_ListNodeCategories";
        internal const string AddNodeCategory = "usp_AddNodeCategory";
        internal const string DeleteNodeCategory = "usp_DeleteNodeCategory";
        internal const string UpdateNodeCategory = "usp_UpdateNodeCategory";
        internal const string SingleNodeCategory = "usp_GetSingleNodeCategory";

        internal const string ListUITypes = "usp_ListUITypes";
        internal const string AddUIType = "usp_AddUIType";
        internal const string DeleteUIType = "usp_DeleteUIType";
        internal const string UpdateUIType = "usp_UpdateUIType";
        internal const string SingleUIType = "usp_GetSingleUIType";

        /// <summary>
        /// Nodes have list, add, delete and single fetch procedures here.
        /// </summary>
        internal const string ListNodes = "usp_ListNodes";
        internal const string AddNode = "usp_AddNode";
        internal const string DeleteNode = "usp_DeleteNode";
        internal const string SingleNode = "usp_GetSingleNode";
    }
}
