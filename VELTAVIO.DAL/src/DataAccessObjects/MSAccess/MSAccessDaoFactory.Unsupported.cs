/*
 * Creating an MSAccessDaoFactory succeeds; only reading one of its eight data-object properties
 * fails. Each read throws anew, with a message that names which kind of data was asked for, such
 * as districts or roles.
 */
namespace VELTAVIO.DAL.DataAccessObjects.MSAccess {
    using System;
    using VELTAVIO.DAL.Interfaces;

    /// <summary>
    /// Provider stub: every property throws NotSupportedException naming the provider, so
    /// selecting it fails at first data access.
    /// </summary>
    partial class MSAccessDaoFactory {
        /// <summary>
        /// Overrides the base factory's property. Nothing is cached, so a caller that catches the
        /// exception and reads again gets a new exception.
        /// </summary>
        public override ICaseTypesDB CaseTypesDB
        {
            get { throw new NotSupportedException("Case types are not supported for the MS Access provider."); }
        }

        public override IUITypesDB UITypesDB
        {
            get { throw new NotSupportedException("UI types are not supported for the MS Access provider."); }
        }

        public override IDistrictsDB DistrictsDB
        {
            get { throw new NotSupportedException("Districts are not supported for the MS Access provider."); }
        }

        public override INodeCategoriesDB NodeCategoriesDB
        {
            get { throw new NotSupportedException("Node categories are not supported for the MS Access provider."); }
        }

        public override INodesDB NodesDB
        {
            get { throw new NotSupportedException("Nodes are not supported for the MS Access provider."); }
        }

        /// <summary>
        /// Roles, users and profiles throw the same way as the lookup tables above, so none of the
        /// eight data objects can be had from this factory.
        /// </summary>
        public override IRolesDB RolesDB
        {
            get { throw new NotSupportedException("Roles are not supported for the MS Access provider."); }
        }

        public override IUsersDB UsersDB
        {
            get { throw new NotSupportedException("Users are not supported for the MS Access provider."); }
        }

        public override IProfilesDB ProfilesDB
        {
            get { throw new NotSupportedException("Profiles are not supported for the MS Access provider."); }
        }
    }
}
