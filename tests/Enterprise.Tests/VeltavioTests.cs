/*
 * Integration tests of a second data layer against a seeded database. RoundTrip runs one add,
 * list, read, rename and delete cycle for any facade, given delegates for its methods and for
 * reading a row's key and caption. UI types and nodes go through the DataAccess objects directly,
 * whose add methods return the new key. The role, user and profile facades are checked against
 * seeded rows, and the factory test covers eight data-object properties for four provider names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTAVIO.BLL.BusinessObjects;
using VELTAVIO.BLL.Facades;
using VELTAVIO.DAL.DataAccessObjects;
using VELTAVIO.DAL.Interfaces;
using Xunit;

namespace Enterprise.Tests
{
    public class VeltavioTests
    {
        /// <summary>
        /// Adds a row under a fresh caption, finds it in the list, reads it, renames it and deletes it.
        /// </summary>
        private static void RoundTrip<T>(Action<string> add, Func<IList<T>> list, Func<T, int> id, Func<T, string> caption,
            Func<int, T> single, Action<int, string> update, Action<int> delete) where T : class
        {
            // Eight hex digits of a fresh GUID make the caption unique, so Single finds exactly
            // this row and no leftover.
            string name = "Test " + Guid.NewGuid().ToString("N").Substring(0, 8);
            add(name);
            // The key is read back from the list because add returns nothing. single has to return
            // null for a missing key, which the check after delete relies on.
            int key = id(list().Single(x => caption(x) == name));
            Assert.Equal(name, caption(single(key)));

            update(key, name + " renamed");
            Assert.Equal(name + " renamed", caption(single(key)));

            delete(key);
            Assert.Null(single(key));
            Assert.DoesNotContain(list(), x => id(x) == key);
        }

        [Fact]
        public void CaseTypeFacade_adds_lists_reads_updates_and_deletes()
        {
            CaseTypeFacade facade = new CaseTypeFacade();
            // Method groups convert to the helper's delegates, so each facade's signatures must
            // match them, such as add taking only a caption.
            RoundTrip(facade.AddCaseType, facade.ListCaseTypes, x => x.TypeID, x => x.Caption,
                facade.SingleCaseType, facade.UpdateCaseType, facade.DeleteCaseType);
        }

        [Fact]
        public void DistrictFacade_adds_lists_reads_updates_and_deletes()
        {
            DistrictFacade facade = new DistrictFacade();
            RoundTrip(facade.AddDistrict, facade.ListDistricts, x => x.DistrictID, x => x.Caption,
                facade.SingleDistrict, facade.UpdateDistrict, facade.DeleteDistrict);
        }

        [Fact]
        public void NodeCategoryFacade_adds_lists_reads_updates_and_deletes()
        {
            NodeCategoryFacade facade = new NodeCategoryFacade();
            RoundTrip(facade.AddNodeCategory, facade.ListNodeCategories, x => x.CategoryID, x => x.Caption,
                facade.SingleNodeCategories, facade.UpdateNodeCategory, facade.DeleteNodeCategory);
        }

        [Fact]
        public void UITypes_are_added_listed_read_updated_and_deleted()
        {
            IUITypesDB uiTypes = DataAccess.UITypesDB;
            // AddUITypes returns the new key, so the checks below go by key. A leftover row with
            // the same caption does no harm.
            int id = uiTypes.AddUITypes("Web console");
            Assert.Contains(uiTypes.ListUITypes(), t => t.TypeID == id && t.Caption == "Web console");
            Assert.Equal("Web console", uiTypes.ListSingleUITypes(id).Caption);

            uiTypes.UpdateUITypes(id, "Terminal");
            VELTAVIO_UITypes single = uiTypes.ListSingleUITypes(id);
            Assert.Equal(id, single.TypeID);
            Assert.Equal("Terminal", single.Caption);

            uiTypes.DeleteUITypes(id);
            Assert.Null(uiTypes.ListSingleUITypes(id));
        }

        [Fact]
        public void Nodes_are_added_with_all_fields_listed_read_and_deleted()
        {
            INodesDB nodes = DataAccess.NodesDB;
            // The arguments come in the order the read-back below checks them: category, case type
            // and district keys, caption, LAN, WAN, UI, services and the online flag.
            int id = nodes.AddNode(3, 4, 5, "Core switch", "10.0.0.1", "203.0.113.7", "Web console", "snmp,ssh", true);
            Assert.Contains(nodes.ListNodes(), n => n.NodeID == id);

            VELTAVIO_Nodes node = nodes.ListSingleNode(id);
            // The arrays are compared element by element, so each property is checked against the
            // argument in the same position.
            Assert.Equal(new object[] { 3, 4, 5, "Core switch", "10.0.0.1", "203.0.113.7", "Web console", "snmp,ssh", true },
                new object[] { node.CategoryID, node.CaseTypeID, node.DistrictID, node.Caption, node.LAN, node.WAN, node.UI, node.Services, node.IsOnline });

            nodes.DeleteNode(id);
            Assert.Null(nodes.ListSingleNode(id));
        }

        [Fact]
        public void RoleFacade_adds_reads_updates_deletes_and_finds_roles_by_user()
        {
            RoleFacade roles = new RoleFacade();
            Assert.Equal(new[] { "Administrators" }, roles.GetByUser("admin@enterprise.local"));
            Assert.Empty(roles.GetByUser("nobody@enterprise.local"));

            // The title is fixed, so Single fails if an earlier run left an Operators role behind.
            roles.Add(new VELTAVIO_Roles { Title = "Operators" });
            VELTAVIO_Roles added = roles.GetList().Single(r => r.Title == "Operators");
            roles.Update(new VELTAVIO_Roles { RoleID = added.RoleID, Title = "Night operators" });
            Assert.Equal("Night operators", roles.GetSingle(added.RoleID).Title);
            roles.Delete(added.RoleID);
            Assert.Null(roles.GetSingle(added.RoleID));
        }

        [Fact]
        public void UserFacade_lists_users_with_captions()
        {
            VELTAVIO_Users bob = new UserFacade().GetList().Single(u => u.Fullname == "Bob Builder");
            Assert.Equal("Information Technology", bob.D_Caption);
            Assert.Equal("Engineer", bob.P_Caption);
            Assert.True(bob.IsInternet);
        }

        [Fact]
        public void ProfileFacade_lists_departments_and_positions()
        {
            ProfileFacade profiles = new ProfileFacade();
            // The captions are compared in order, so both lists must come back in the seeded
            // order.
            Assert.Equal(new[] { "Information Technology", "Finance", "Operations" }, profiles.GetDepartmentList().Select(d => d.D_Caption));
            Assert.Equal(new[] { "Manager", "Engineer", "Clerk" }, profiles.GetPositionList().Select(p => p.P_Caption));
        }

        [Fact]
        public void DaoFactories_picks_the_data_objects_by_provider_name()
        {
            // Each of the eight properties is read from a factory for each of four provider names.
            Func<DaoFactory, object>[] properties =
            {
                f => f.CaseTypesDB, f => f.UITypesDB, f => f.DistrictsDB, f => f.NodeCategoriesDB,
                f => f.NodesDB, f => f.RolesDB, f => f.UsersDB, f => f.ProfilesDB
            };
            foreach (Func<DaoFactory, object> property in properties)
            {
                // The factory is made inside the lambda, so a NotSupportedException from either
                // GetFactory or the property passes. The message must name the unsupported
                // database.
                Assert.Contains("MS Access", Assert.Throws<NotSupportedException>(() => property(DaoFactories.GetFactory("System.Data.OleDb"))).Message);
                Assert.Contains("Oracle", Assert.Throws<NotSupportedException>(() => property(DaoFactories.GetFactory("System.Data.OracleClient"))).Message);
                // SqlClient and MySqlConnector both give a type from a SQLServer namespace.
                Assert.Contains(".SQLServer.", property(DaoFactories.GetFactory("System.Data.SqlClient")).GetType().FullName);
                Assert.Contains(".SQLServer.", property(DaoFactories.GetFactory("MySqlConnector")).GetType().FullName);
            }
        }
    }
}
