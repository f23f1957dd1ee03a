/*
 * Gives callers static access to the role and user repositories, choosing the provider from the
 * ServiceCnnString connection string's provider name.
 */
using BRIRIVEX.DAL.Interfaces;
using System;
using System.Configuration;
using System.Data.Common;

namespace BRIRIVEX.DAL.DataAccessObjects
{
    public static class DataAccess
    {
        /// <summary>
        /// Both fields are set once, on first use of the class, so a later configuration change is
        /// not picked up here.
        /// </summary>
        private static readonly String dataProvider = ConfigurationManager.ConnectionStrings["ServiceCnnString"].ProviderName;
        private static readonly DaoFactory factory =
            DaoFactories.GetFactory(dataProvider);        
        
        public static IRolesDB RolesDB
        {
            get { 
                return factory.RolesDB; 
            }
        }

        public static IUsersDB UsersDB
        {
            get {
                return factory.UsersDB; 
            }
        }
    }
}
