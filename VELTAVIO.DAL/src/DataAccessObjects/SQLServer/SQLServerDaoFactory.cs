/*
 * SQL Server implementation of DaoFactory in which every property creates a new data-access object
 * on each read, so nothing is cached or shared between calls. Because DataAccess forwards to these
 * getters, two reads of DataAccess.RolesDB, for example, return two distinct RolesDB instances.
 * Each class created here lives in this namespace and implements the interface its property
 * returns.
 */
namespace VELTAVIO.DAL.DataAccessObjects.SQLServer {

    using System.Data.Common;
    using VELTAVIO.DAL.Interfaces;

    class SQLServerDaoFactory : DaoFactory {

        public override ICaseTypesDB CaseTypesDB
        {
            get
            {
                return new CaseTypesDB();
            }

        }

        public override IUITypesDB UITypesDB
        {
            get
            {
                return new UITypesDB();
            }

        }

        public override IDistrictsDB DistrictsDB
        {
            get
            {
                return new DistrictsDB();
            }
        }

        public override INodeCategoriesDB NodeCategoriesDB
        {
            get
            {
                return new NodeCategoriesDB();
            }
        }

        public override INodesDB NodesDB
        {
            get
            {
                return new NodesDB();
            }
        }

        public override IRolesDB RolesDB
        {
            get
            {
                return new RolesDB();
            }
        }

        public override IUsersDB UsersDB
        {
            get
            {
                return new UsersDB();
            }
        }

        public override IProfilesDB ProfilesDB
        {
            get
            {
                return new ProfilesDB();
            }
        }
    }
}
