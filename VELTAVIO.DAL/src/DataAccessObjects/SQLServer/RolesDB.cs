/*
 * Role storage for SQL Server. Add, update and delete run stored procedures through
 * Db.ExecuteNonQuery with named parameters, single and list reads go through Db.Map and
 * Db.MapReader, and the lookup by user reads its rows by hand. The class keeps no fields, so a
 * fresh instance per factory call carries no state.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using VELTAVIO.BLL.BusinessObjects;
    using VELTAVIO.DAL.Common;
    using VELTAVIO.DAL.Interfaces;

    class RolesDB : IRolesDB {

        #region IRolesDB Members

		public void Add(string title)
		{
		    Db.ExecuteNonQuery(StoredProcedureNames.AddRole, CommandType.StoredProcedure,
								Db.CreateParameter("Title", title));

			return;
		}

		public void Delete(int roleID)
		{
			
		    Db.ExecuteNonQuery(StoredProcedureNames.DeleteRole, CommandType.StoredProcedure,
                                Db.CreateParameter("RoleID", roleID));

			return;
		}

		public void Update(int roleID, string title)
		{
		    Db.ExecuteNonQuery(StoredProcedureNames.UpdateRole, CommandType.StoredProcedure,
								Db.CreateParameter("RoleID", roleID),
								Db.CreateParameter("Title", title));

			return;
		}

		public VELTAVIO_Roles GetSingle(int roleID)
		{
		    return Db.Map<VELTAVIO_Roles>(StoredProcedureNames.SingleRole, CommandType.StoredProcedure,
                Db.CreateParameter("RoleID", roleID));
		}

		public System.Collections.Generic.IList<VELTAVIO_Roles> GetList()
		{
            return Db.MapReader<VELTAVIO_Roles>(StoredProcedureNames.ListRole, CommandType.StoredProcedure);
		}

        /// <summary>
        /// Collects the RoleTitle column of each row returned for the email into an array, in
        /// reader order; a user with no rows gets an empty array, not null.
        /// </summary>
        public string[] GetByUser(string email)
        {
            IDataReader reader;
            List<string> roles = new List<string>();

            // Assigned before the try block, so if ExecuteReader throws there is no reader to
            // close and the exception passes straight out.
            reader = Db.ExecuteReader(StoredProcedureNames.GetRoleByUser, System.Data.CommandType.StoredProcedure, Db.CreateParameter("Email",email));

            try
            {
                while (reader.Read())
                {
                    roles.Add(reader["RoleTitle"].ToString());
                }
            }
            finally
            {
                // Closed on every path, also when Read or the indexer throws.
                reader.Close();
            }

            return roles.ToArray();
        }
        #endregion
    }
}
