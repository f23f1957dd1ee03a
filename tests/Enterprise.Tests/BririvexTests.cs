/*
 * Integration tests that run the role and user facades and the data-access factory against a
 * seeded database. They cover a full role round trip, role lookup by user, user rows joined to
 * department and position captions, and the choice of data objects by provider name.
 */
using System;
using System.Linq;
using BRIRIVEX.BLL.BusinessObjects;
using BRIRIVEX.BLL.Facades;
using BRIRIVEX.DAL.DataAccessObjects;
using Xunit;

namespace Enterprise.Tests
{
    public class BririvexTests
    {
        [Fact]
        public void RoleFacade_adds_lists_reads_updates_and_deletes_a_role()
        {
            RoleFacade roles = new RoleFacade();
            roles.Add(new BRIRIVEX_Roles { Title = "Auditors" });
            // Add returns no key, so the new role is found by title. Single fails if an earlier
            // run left an "Auditors" role behind.
            BRIRIVEX_Roles added = roles.GetList().Single(r => r.Title == "Auditors");

            Assert.Equal("Auditors", roles.GetSingle(added.RoleID).Title);

            roles.Update(new BRIRIVEX_Roles { RoleID = added.RoleID, Title = "Inspectors" });
            Assert.Equal("Inspectors", roles.GetSingle(added.RoleID).Title);

            roles.Delete(added.RoleID);
            // GetSingle is expected to return null, not throw, for a deleted key.
            Assert.Null(roles.GetSingle(added.RoleID));
            Assert.DoesNotContain(roles.GetList(), r => r.RoleID == added.RoleID);
        }

        [Fact]
        public void GetByUser_gives_the_seeded_administrator_role_and_nothing_for_an_unknown_email()
        {
            RoleFacade roles = new RoleFacade();
            Assert.Equal(new[] { "Administrators" }, roles.GetByUser("admin@enterprise.local"));
            Assert.Empty(roles.GetByUser("nobody@enterprise.local"));
        }

        [Fact]
        public void UserFacade_lists_users_with_department_and_position_captions()
        {
            BRIRIVEX_Users carol = new UserFacade().GetList().Single(u => u.Fullname == "Carol Counter");
            Assert.Equal("Finance", carol.D_Caption);
            Assert.Equal("Clerk", carol.P_Caption);
            Assert.False(carol.IsInternet);
        }

        [Fact]
        public void DaoFactories_picks_the_data_objects_by_provider_name()
        {
            // OleDb and OracleClient end in NotSupportedException with a message naming their
            // database. SqlClient and MySqlConnector both yield the SQLServer classes.
            Assert.Contains("MS Access", Assert.Throws<NotSupportedException>(() => DaoFactories.GetFactory("System.Data.OleDb").RolesDB).Message);
            Assert.Contains("Oracle", Assert.Throws<NotSupportedException>(() => DaoFactories.GetFactory("System.Data.OracleClient").UsersDB).Message);
            foreach (string provider in new[] { "System.Data.SqlClient", "MySqlConnector" })
            {
                Assert.EndsWith("SQLServer.RolesDB", DaoFactories.GetFactory(provider).RolesDB.GetType().FullName);
                Assert.EndsWith("SQLServer.UsersDB", DaoFactories.GetFactory(provider).UsersDB.GetType().FullName);
            }
        }
    }
}
