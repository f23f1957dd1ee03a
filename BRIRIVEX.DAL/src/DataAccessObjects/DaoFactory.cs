/*
 * Declares the two repository accessors that each provider-specific factory must supply.
 */
using BRIRIVEX.DAL.Interfaces;
namespace BRIRIVEX.DAL.DataAccessObjects
{
    public abstract class DaoFactory
    {
        public abstract IRolesDB RolesDB { get; }
        public abstract IUsersDB UsersDB { get; }
    }
}
