/*
 * Static entry point that picks one DAO factory from the provider name of the VELTAVIOCnnString
 * connection string and forwards each property to it. The factory is chosen once per application
 * domain, so a changed provider setting is only seen after a restart. Whether each read returns a
 * fresh object depends on the factory; the SQL Server one builds a new instance every time.
 */
namespace VELTAVIO.DAL.DataAccessObjects
{
    using System.Configuration;
    using VELTAVIO.DAL.Interfaces;

    public static class DataAccess
    {
        /// <summary>
        /// Read once when the class is first touched; a missing "VELTAVIOCnnString" entry fails here,
        /// before any property is reached.
        /// </summary>
        private static readonly string dataProvider = ConfigurationManager.ConnectionStrings["VELTAVIOCnnString"].ProviderName;
        /// <summary>
        /// Declared after dataProvider because static initializers run in textual order; if it were
        /// placed above, GetFactory would receive null and quietly fall back to SQL Server.
        /// </summary>
        private static readonly DaoFactory factory = DaoFactories.GetFactory(dataProvider);

        public static ICaseTypesDB CaseTypesDB
        {
            get { return factory.CaseTypesDB; }
        }
        public static IDistrictsDB DistrictsDB
        {
            get { return factory.DistrictsDB; }
        }

        public static INodeCategoriesDB NodeCategoriesDB
        {
            get { return factory.NodeCategoriesDB; }
        }
        public static INodesDB NodesDB
        {
            get { return factory.NodesDB; }
        }

        public static IUITypesDB UITypesDB
        {
            get { return factory.UITypesDB; }
        }

        public static IRolesDB RolesDB
        {
            get { return factory.RolesDB; }
        }

        public static IUsersDB UsersDB
        {
            get { return factory.UsersDB; }
        }

        public static IProfilesDB ProfilesDB
        {
            get { return factory.ProfilesDB; }
        }

    }
}
