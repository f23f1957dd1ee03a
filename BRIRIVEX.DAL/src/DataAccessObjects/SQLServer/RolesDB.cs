/*
 * Implements role storage on SQL Server by passing each operation to Db with a stored procedure
 * name and named parameters. Single and list reads go through Db.Map and Db.MapReader typed to
 * BRIRIVEX_Roles. GetByUser instead walks the returned reader itself to collect role titles.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRIRIVEX.BLL.BusinessObjects;
using BRIRIVEX.DAL.Interfaces;
using System.Data.Common;
using BRIRIVEX.FWK.Frameworks;
namespace BRIRIVEX.DAL.DataAccessObjects.SQLServer
{
    class RolesDB : IRolesDB
    {
        public void Add(string title)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.AddRole, CommandType.StoredProcedure,
                Db.CreateParameter("Title", title)
            );
        }

        public void Delete(int roleID)
        {
           Db.ExecuteNonQuery(StoredProcedureNames.DeleteRole, CommandType.StoredProcedure,
                Db.CreateParameter("RoleID", roleID));
        }

        public void Update(int roleID, string title)
        {
            Db.ExecuteNonQuery(StoredProcedureNames.UpdateRole, CommandType.StoredProcedure,
                Db.CreateParameter("RoleID", roleID),
                Db.CreateParameter("Title", title));
        }

        public BRIRIVEX_Roles GetSingle(int roleID)
        {
            return Db.Map<BRIRIVEX_Roles>(StoredProcedureNames.SingleRole, CommandType.StoredProcedure, Db.CreateParameter("RoleID", roleID));
        }

        public IList<BRIRIVEX_Roles> GetList()
        {
            return Db.MapReader<BRIRIVEX_Roles>(StoredProcedureNames.ListRole, CommandType.StoredProcedure);
        }

        public string[] GetByUser(string email)
        {

            // The reader is obtained before the try, so if this call throws there is no reader to
            // close.
            IDataReader dr = Db.ExecuteReader(StoredProcedureNames.GetRoleByUser, CommandType.StoredProcedure,
                Db.CreateParameter("Email", email));
            List<string> returnString = new List<string>();
            try
            {
                while (dr.Read())
                {
                    // Each row's RoleTitle column becomes one entry, and a database NULL becomes
                    // an empty string through DBNull.ToString.
                    returnString.Add(dr["RoleTitle"].ToString());
                }
            }
            finally
            {
                // Close runs even if Read or the loop throws, so the reader is never left open.
                dr.Close();
            }
            // A user with no roles yields an empty array, not null.
            return returnString.ToArray();
        }
    }
}
