/*
 * Base type for each provider's factory, with one abstract property per entity area, so DataAccess
 * reaches every table-access object only through the interfaces these properties return.
 */
namespace VELTAVIO.DAL.DataAccessObjects {

    using VELTAVIO.DAL.Interfaces;

    public abstract class DaoFactory {

        public abstract ICaseTypesDB CaseTypesDB { get; }

        public abstract IUITypesDB UITypesDB { get; }

        public abstract IDistrictsDB DistrictsDB { get; }

        public abstract INodeCategoriesDB NodeCategoriesDB { get; }

        public abstract INodesDB NodesDB { get; }

        public abstract IRolesDB RolesDB { get; }

        public abstract IUsersDB UsersDB { get; }

        public abstract IProfilesDB ProfilesDB { get; }
    }
}
