/*
 * Tests the custom web controls in-process, with no web server. Render writes a control's markup
 * to a string. PostRequest feeds a url-encoded form into a full page lifecycle, so ProcessRequest
 * on a ListPage makes its list load posted data. Departments is the select method that an
 * ObjectDataSource calls by type and method name to fill the drop-down field. Each test builds its
 * own controls and pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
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

        /// <summary>
        /// A form posted to a page, as a browser posts it.
        /// </summary>
        private sealed class PostRequest : SimpleWorkerRequest
        {
            /// <summary>
            /// The form bytes in UTF-8. Content-Length reports their byte count, which can differ
            /// from the character count of the form string.
            /// </summary>
            private readonly byte[] body;

            /// <summary>
            /// Output goes to TextWriter.Null because the tests read the control's state after the
            /// request, not the response.
            /// </summary>
            public PostRequest(string form) : base("/", Path.GetTempPath(), "post.aspx", "", TextWriter.Null)
            {
                this.body = Encoding.UTF8.GetBytes(form);
            }

            public override string GetHttpVerbName() { return "POST"; }
            /// <summary>
            /// The url-encoded content type is what makes the request parse the body into its Form
            /// collection. All other known headers come from the base request.
            /// </summary>
            public override string GetKnownRequestHeader(int index)
            {
                return index == HeaderContentType ? "application/x-www-form-urlencoded"
                    : index == HeaderContentLength ? this.body.Length.ToString() : base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return this.body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        }

        /// <summary>
        /// A page that holds the list "ddl" of north, south and east; it renders nothing.
        /// </summary>
        private sealed class ListPage : Page
        {
            public readonly CDropDownList List = new CDropDownList { ID = "ddl" };

            /// <summary>
            /// Items are added in Init, before post data is loaded, so a posted value or index can
            /// be matched to an item. No view state is posted, so the items have to be rebuilt here
            /// on each request.
            /// </summary>
            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                this.Controls.Add(this.List);
                this.List.Items.Add("north");
                this.List.Items.Add("south");
                this.List.Items.Add("east");
            }

            protected override void Render(HtmlTextWriter writer) { }
        }

        /// <summary>
        /// The select method of the field's ObjectDataSource: an iterator, not a collection.
        /// </summary>
        public static IEnumerable<ListItem> Departments()
        {
            yield return new ListItem("Information Technology", "1");
            yield return new ListItem("Finance", "2");
            yield return new ListItem("<b>R&D</b>", "3");
        }

        [Fact]
        public void CImageConfirmButton_puts_its_confirm_before_the_client_script_and_none_without_a_message()
        {
            CImageConfirmButton button = new CImageConfirmButton { ConfirmMessage = "Sure?", OnClientClick = "track();" };
            // Trace: message "Sure?" with client script "track();" gives onclick "if
            // (confirm('Sure?') == false) { return false; }track();". The guard comes first, and
            // each single quote is written as &#39; in the attribute.
            Assert.Contains("onclick=\"if (confirm(&#39;Sure?&#39;) == false) { return false; }track();", Render(button));

            CImageConfirmButton quoted = new CImageConfirmButton { ConfirmMessage = "Delete Bob's role?\nSure?" };
            Assert.Contains("confirm(&#39;Delete Bob\\u0027s role?\\nSure?&#39;)", Render(quoted));

            CImageConfirmButton plain = new CImageConfirmButton { OnClientClick = "track();" };
            Assert.Contains("onclick=\"track();", Render(plain));
            Assert.DoesNotContain("confirm", Render(plain));
        }

        [Fact]
        public void CDropDownList_applies_a_value_set_before_binding_and_clears_the_selection_for_an_unknown_one()
        {
            // SelectedValue is set while Items is still empty; the test expects it to be kept and
            // applied once DataBind adds the items.
            CDropDownList list = new CDropDownList { DataSource = new[] { "north", "south", "east" } };
            list.SelectedValue = "south";
            list.DataBind();
            Assert.Equal("south", list.SelectedValue);

            // An unknown value after binding is expected to leave no item selected rather than
            // throw.
            list.SelectedValue = "west";
            Assert.DoesNotContain(list.Items.Cast<ListItem>(), item => item.Selected);

            list.AutoPostBack = true;
            list.Attributes["onchange"] = "track()";
            new Page { EnableEventValidation = false }.Controls.Add(list);
            string html = Render(list);
            // The existing onchange script gets a semicolon and comes before the postback call,
            // which sends this.selectedIndex as the event argument. Only one onchange attribute is
            // rendered, and the Attributes value stays "track()", so the merge exists only in the
            // markup.
            Assert.Contains("onchange=\"track();__doPostBack(&#39;" + list.ClientID + "&#39;,this.selectedIndex)\"", html);
            Assert.Single(Regex.Matches(html, "onchange="));
            Assert.Equal("track()", list.Attributes["onchange"]);
        }

        [Fact]
        public void CDropDownList_takes_the_posted_choice_and_the_event_argument_only_from_its_own_postback()
        {
            // Each row is a posted form and the value expected after it. With no event target, or
            // another control's, the posted ddl value wins. When the list itself is the target,
            // argument 2 picks the third item, east, over the posted north.
            foreach (string[] post in new[]
            {
                new[] { "__EVENTTARGET=&__EVENTARGUMENT=&ddl=south", "south" },
                new[] { "__EVENTTARGET=other&__EVENTARGUMENT=2&ddl=south", "south" },
                new[] { "__EVENTTARGET=ddl&__EVENTARGUMENT=2&ddl=north", "east" }
            })
            {
                ListPage page = new ListPage { EnableEventValidation = false };
                page.ProcessRequest(new HttpContext(new PostRequest(post[0])));
                Assert.Equal(post[1], page.List.SelectedValue);
            }
        }

        [Fact]
        public void CDropDownField_shows_the_matching_item_text_and_extracts_blank_and_null_display_text()
        {
            // With ConvertEmptyStringToNull off, a blank cell reads back as an empty string rather
            // than null.
            CDropDownField field = new CDropDownField
            {
                DataField = "DepartmentID", NullDisplayText = "(none)", ConvertEmptyStringToNull = false,
                DataSourceID = "ods_Departments", DataTextField = "Text", DataValueField = "Value"
            };
            GridView grid = new GridView { AutoGenerateColumns = false, DataSource = new[] { new { DepartmentID = 2 }, new { DepartmentID = 7 }, new { DepartmentID = 3 } } };
            grid.Columns.Add(field);
            Page page = new Page();
            page.Controls.Add(new ObjectDataSource(typeof(CustomWebCtrlsTests).AssemblyQualifiedName, "Departments") { ID = "ods_Departments" });
            page.Controls.Add(grid);
            grid.DataBind();
            Assert.Equal("Finance", grid.Rows[0].Cells[0].Text);
            // DepartmentID 2 shows Finance. DepartmentID 7 matches no item, so its raw value
            // shows. DepartmentID 3's item text comes out HTML-encoded.
            Assert.Equal("7", grid.Rows[1].Cells[0].Text);
            Assert.Equal("&lt;b&gt;R&amp;D&lt;/b&gt;", grid.Rows[2].Cells[0].Text);

            OrderedDictionary shown = new OrderedDictionary();
            // Extraction maps the shown text back to its item's value, "3", not to the text.
            field.ExtractValuesFromCell(shown, (DataControlFieldCell)grid.Rows[2].Cells[0], DataControlRowState.Normal, true);
            Assert.Equal("3", shown["DepartmentID"]);

            field.ApplyFormatInEditMode = true;
            grid.EditIndex = 0;
            grid.DataBind();
            // In edit mode with ApplyFormatInEditMode, the cell's first control is a CDropDownList
            // with the row's value 2 selected.
            Assert.Equal("2", ((CDropDownList)grid.Rows[0].Cells[0].Controls[0]).SelectedValue);

            OrderedDictionary values = new OrderedDictionary();
            // The "&nbsp;" a blank grid cell carries reads back as "". Below, text equal to
            // NullDisplayText reads back as null, overwriting the same key.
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
            // Bit i of FlagValue maps to Items[i]. For example, 5 is binary 0101, so items 0 and 2
            // are checked, and reading back gives 5.
            list.FlagValue = 5;
            Assert.Equal(new[] { true, false, true, false }, list.Items.Cast<ListItem>().Select(item => item.Selected));
            Assert.Equal(5, list.FlagValue);

            // Setting 8 also clears the earlier checks, leaving only item 3.
            list.FlagValue = 8;
            Assert.Equal(new[] { false, false, false, true }, list.Items.Cast<ListItem>().Select(item => item.Selected));

            // Bit 4 of 18 has no item and is dropped, so only bit 1 reads back, giving 2. A list
            // with no items reads back 0 whatever was set.
            list.FlagValue = 16 + 2;
            Assert.Equal(2, list.FlagValue);
            CCheckBoxList unbound = new CCheckBoxList { FlagValue = 5 };
            Assert.Equal(0, unbound.FlagValue);
        }
    }
}
