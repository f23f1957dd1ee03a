/*
 * Runs an add, list, rename and read-back cycle for districts, node categories and case types. It
 * then writes a UI type and a node that uses the ids just made, and prints them. Finally it
 * deletes everything in the reverse order of creation, then lists profile departments and
 * positions.
 */
using System;
using System.Linq;
using VELTAVIO.BLL.BusinessObjects;
using VELTAVIO.BLL.Facades;
using VELTAVIO.DAL.DataAccessObjects;

namespace VeltavioExample
{
    /// <summary>
    /// Walks the VELTAVIO library against the MariaDB schema: districts, node categories and case
    /// types through their facades, a node and a UI type through DataAccess, then the profiles.
    /// </summary>
    class Program
    {
        static void Main()
        {
            DistrictFacade districts = new DistrictFacade();
            districts.AddDistrict("North");
            // AddDistrict returns nothing, so the new row is taken to be the last one that the
            // list procedure returns.
            VELTAVIO_Districts district = districts.ListDistricts().Last();
            districts.UpdateDistrict(district.DistrictID, "North-East");
            // Reading the row back by id shows the caption as stored after the rename.
            Console.WriteLine("district {0}: added \"North\", renamed \"{1}\"", district.DistrictID, districts.SingleDistrict(district.DistrictID).Caption);

            NodeCategoryFacade categories = new NodeCategoryFacade();
            categories.AddNodeCategory("Router");
            VELTAVIO_NodeCategories category = categories.ListNodeCategories().Last();
            categories.UpdateNodeCategory(category.CategoryID, "Core router");
            Console.WriteLine("node category {0}: added \"Router\", renamed \"{1}\"", category.CategoryID, categories.SingleNodeCategories(category.CategoryID).Caption);

            CaseTypeFacade caseTypes = new CaseTypeFacade();
            caseTypes.AddCaseType("Outage");
            VELTAVIO_CaseTypes caseType = caseTypes.ListCaseTypes().Last();
            caseTypes.UpdateCaseType(caseType.TypeID, "Planned outage");
            Console.WriteLine("case type {0}: added \"Outage\", renamed \"{1}\"", caseType.TypeID, caseTypes.SingleCaseType(caseType.TypeID).Caption);

            // UI types and nodes are written straight through DataAccess, with no facade and so no
            // TransactionDecorator around them.
            int uiType = DataAccess.UITypesDB.AddUITypes("Web console");
            Console.WriteLine("UI type {0} added; UI types now: {1}", uiType, string.Join(", ", DataAccess.UITypesDB.ListUITypes().Select(t => t.Caption)));

            // The node takes the category, case type and district ids made above. Its UI argument
            // is the caption string, not the uiType id.
            int node = DataAccess.NodesDB.AddNode(category.CategoryID, caseType.TypeID, district.DistrictID,
                "Edge router", "lan-gw", "wan-gw", "Web console", "ssh,snmp", true);
            VELTAVIO_Nodes added = DataAccess.NodesDB.ListSingleNode(node);
            Console.WriteLine("node {0} added: \"{1}\" online={2}; nodes listed: {3}", node, added.Caption, added.IsOnline, DataAccess.NodesDB.ListNodes().Count);

            // The node was given the category, case type and district ids, so it is deleted before
            // those rows are.
            DataAccess.NodesDB.DeleteNode(node);
            DataAccess.UITypesDB.DeleteUITypes(uiType);
            caseTypes.DeleteCaseType(caseType.TypeID);
            categories.DeleteNodeCategory(category.CategoryID);
            districts.DeleteDistrict(district.DistrictID);
            // Districts are listed again after the deletes, so the count reflects the removal of
            // the district made at the start.
            Console.WriteLine("deleted node {0}, UI type {1}, case type {2}, node category {3}, district {4}; districts left: {5}",
                node, uiType, caseType.TypeID, category.CategoryID, district.DistrictID, districts.ListDistricts().Count);

            ProfileFacade profiles = new ProfileFacade();
            Console.WriteLine("departments: {0}", string.Join(", ", profiles.GetDepartmentList().Select(d => d.D_Caption)));
            Console.WriteLine("positions: {0}", string.Join(", ", profiles.GetPositionList().Select(p => p.P_Caption)));
        }
    }
}
