using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using BRIRIVEX.CustomWebCtrls;
using Xunit;

namespace Enterprise.Tests
{
    public class CustomWebCtrlsTests
    {
        private static string Render(Control control)
        {
            StringWriter output = new StringWriter();
            control.RenderControl(new HtmlTextWriter(output));
            return output.ToString();
        }

        [Fact]
        public void CImageConfirmButton_puts_its_confirm_before_the_client_script_and_none_without_a_message()
        {
            CImageConfirmButton button = new CImageConfirmButton { ConfirmMessage = "Sure?", OnClientClick = "track();" };
            Assert.Contains("onclick=\"if (confirm(&#39;Sure?&#39;) == false) { return false; }track();", Render(button));

            CImageConfirmButton plain = new CImageConfirmButton { OnClientClick = "track();" };
            Assert.Contains("onclick=\"track();", Render(plain));
            Assert.DoesNotContain("confirm", Render(plain));
        }

        [Fact]
        public void CDropDownList_applies_a_value_set_before_binding_and_clears_the_selection_for_an_unknown_one()
        {
            CDropDownList list = new CDropDownList { DataSource = new[] { "north", "south", "east" } };
            list.SelectedValue = "south";
            list.DataBind();
            Assert.Equal("south", list.SelectedValue);

            list.SelectedValue = "west";
            Assert.DoesNotContain(list.Items.Cast<ListItem>(), item => item.Selected);

            list.AutoPostBack = true;
            new Page { EnableEventValidation = false }.Controls.Add(list);
            Assert.Contains("onchange=\"__doPostBack(&#39;" + list.ClientID + "&#39;,this.selectedIndex)\"", Render(list));
        }

        [Fact]
        public void CDropDownField_shows_the_matching_item_text_and_extracts_blank_and_null_display_text()
        {
            CDropDownField field = new CDropDownField { DataField = "DepartmentID", NullDisplayText = "(none)", ConvertEmptyStringToNull = false };
            field.Items.Add(new ListItem("Information Technology", "1"));
            field.Items.Add(new ListItem("Finance", "2"));
            GridView grid = new GridView { AutoGenerateColumns = false, DataSource = new[] { new { DepartmentID = 2 }, new { DepartmentID = 7 } } };
            grid.Columns.Add(field);
            new Page().Controls.Add(grid);
            grid.DataBind();
            Assert.Equal("Finance", grid.Rows[0].Cells[0].Text);
            Assert.Equal("7", grid.Rows[1].Cells[0].Text);

            OrderedDictionary values = new OrderedDictionary();
            DataControlFieldCell cell = new DataControlFieldCell(field) { Text = "&nbsp;" };
            field.ExtractValuesFromCell(values, cell, DataControlRowState.Normal, true);
            Assert.Equal("", values["DepartmentID"]);

            cell.Text = "(none)";
            field.ExtractValuesFromCell(values, cell, DataControlRowState.Normal, true);
            Assert.Null(values["DepartmentID"]);
        }

        [Fact]
        public void CCheckBoxList_FlagValue_reads_and_sets_the_checked_items_as_bits()
        {
            CCheckBoxList list = new CCheckBoxList();
            list.Items.AddRange(new[] { new ListItem("read"), new ListItem("write"), new ListItem("delete"), new ListItem("admin") });
            list.FlagValue = 5;
            Assert.Equal(new[] { true, false, true, false }, list.Items.Cast<ListItem>().Select(item => item.Selected));
            Assert.Equal(5, list.FlagValue);

            list.FlagValue = 8;
            Assert.Equal(new[] { false, false, false, true }, list.Items.Cast<ListItem>().Select(item => item.Selected));
        }
    }
}
