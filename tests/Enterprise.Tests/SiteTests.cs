/*
 * Drives the running site over HTTP through Site, one Site per test so a sign-in cookie never
 * carries over to another test. Execute changes the database directly through the ServiceCnnString
 * connection string to show caching and paging. Inserted rows get a random suffix and are deleted
 * in finally blocks, so a failed assertion leaves no row that breaks a later run.
 */
using System;
using System.Configuration;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Over HTTP against the running site: the home page, tabs, cached modules, the users and roles
    /// modules, access denial, and signing in and out.
    /// </summary>
    public class SiteTests
    {
        /// <summary>
        /// tabidx and tabid pick the tab. The tests below expect anonymous visitors to be denied
        /// the Administration tab.
        /// </summary>
        private const string Directory = Site.Home + "?tabidx=2&tabid=3";
        private const string Administration = Site.Home + "?tabidx=1&tabid=2";

        /// <summary>
        /// Returns the text of the link inside the element with class SelectedTab. It gives an
        /// empty string when no tab is marked, since a failed match's group value is empty.
        /// </summary>
        private static string SelectedTab(string html)
        {
            return Regex.Match(html, "class=\"SelectedTab\"><a [^>]*>([^<]*)</a>").Groups[1].Value;
        }

        private static int Execute(string sql, string fullname)
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["ServiceCnnString"].ConnectionString))
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@Fullname", fullname);
                return command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Home_page_shows_an_anonymous_visitor_the_public_tabs_sign_in_users_and_footer()
        {
            using (Site site = new Site())
            {
                string html = site.Get(Site.Home);
                Assert.Equal("utf-8", site.Charset);
                Assert.Contains("Enterprise applications</span>", html);
                Assert.Equal("Home", SelectedTab(html));
                Assert.DoesNotContain("Administration", html);
                Assert.DoesNotContain("Logoff", html);
                Assert.Contains("alt=\"Sign in\"", html);
                Assert.Contains("<td>Carol Counter</td><td>Finance</td><td>Clerk</td>", html);
                Assert.Contains("Copyright", html);
                Assert.Contains("images/poweredby.gif", html);
            }
        }

        [Fact]
        public void Tabidx_selects_a_tab_that_is_highlighted_though_a_hidden_tab_comes_before_it()
        {
            using (Site site = new Site())
            {
                Assert.Equal("Directory", SelectedTab(site.Get(Directory)));
            }
        }

        [Fact]
        public void A_cached_module_keeps_its_output_within_its_cache_time_while_the_data_changes()
        {
            // A random suffix keeps the name unique, so the delete below removes only this row.
            string newcomer = "Nina " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (Site site = new Site())
            {
                // This first request fills the home page module's output cache before the insert.
                string before = site.Get(Site.Home);
                Execute("INSERT INTO Users (Fullname, Email, DepartmentID, PositionID) VALUES (@Fullname, CONCAT(@Fullname, '@enterprise.local'), 3, 3)", newcomer);
                try
                {
                    // The directory shows the new user at once, proving the insert is visible. The
                    // home page's gv_Users table is then expected to match the cached one exactly.
                    Assert.Contains(newcomer, site.Get(Directory));
                    string after = site.Get(Site.Home);
                    Assert.DoesNotContain(newcomer, after);
                    Assert.Equal(Regex.Match(before, "<table[^>]*gv_Users.*?</table>", RegexOptions.Singleline).Value,
                        Regex.Match(after, "<table[^>]*gv_Users.*?</table>", RegexOptions.Singleline).Value);
                }
                finally
                {
                    Execute("DELETE FROM Users WHERE Fullname = @Fullname", newcomer);
                }
            }
        }

        [Fact]
        public void A_users_row_command_shows_the_edit_row_with_department_and_position_lists_and_the_pager_none()
        {
            using (Site site = new Site())
            {
                site.Get(Directory);
                // Select$1 is the grid's command argument for row 1. The edit row is expected with
                // the row's name in a text box and its department and position preselected.
                string html = site.PostBack("gv_Users", "__EVENTARGUMENT", "Select$1");
                Assert.Contains("value=\"Bob Builder\"", html);
                Assert.Matches("<select [^>]*>\\s*<option selected=\"selected\" value=\"1\">Information Technology</option>", html);
                Assert.Matches("<option selected=\"selected\" value=\"2\">Engineer</option>", html);
                Assert.Contains("Selected", html);
            }

            string newcomer = "Pat " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Inserts one user per row of seq_1_to_10, with CONCAT on seq keeping each email
            // distinct. This fills the list beyond its first page.
            Execute("INSERT INTO Users (Fullname, Email, DepartmentID, PositionID) SELECT @Fullname, CONCAT(@Fullname, seq, '@enterprise.local'), 3, 3 FROM seq_1_to_10", newcomer);
            try
            {
                using (Site site = new Site())
                {
                    site.Get(Directory);
                    // Page$2 asks the grid for its second page, which should show the new users
                    // and no edit row's lists.
                    string html = site.PostBack("gv_Users", "__EVENTARGUMENT", "Page$2");
                    Assert.Contains("<td>" + newcomer + "</td>", html);
                    Assert.DoesNotContain("<select", html);
                }
            }
            finally
            {
                Execute("DELETE FROM Users WHERE Fullname = @Fullname", newcomer);
            }
        }

        [Fact]
        public void A_tab_the_visitor_may_not_see_leads_to_AccessDenied()
        {
            using (Site site = new Site())
            {
                Assert.Contains("<h1>Access denied</h1>", site.Get(Administration));
                Assert.Contains("<h1>Access denied</h1>", site.Get("/WebApplication/AccessDenied.aspx"));
            }
        }

        [Fact]
        public void The_administrator_signs_in_sees_the_administration_tab_and_signs_out()
        {
            using (Site site = new Site())
            {
                // SignIn loads the home page, then posts the email and password with an ibtn_Login
                // click. The page returned after redirects shows the signed-in view.
                string html = site.SignIn("admin@enterprise.local", "admin");
                Assert.Contains("Administration", html);
                Assert.Contains("/Admin/Logoff.aspx", html);
                Assert.DoesNotContain("ibtn_Login", html);
                Assert.Equal("Administration", SelectedTab(site.Get(Administration)));

                // After Logoff, the sign-in button is back and the Administration tab is denied
                // again, so the sign-in did not outlive the logoff.
                html = site.Get("/Admin/Logoff.aspx");
                Assert.Contains("ibtn_Login", html);
                Assert.DoesNotContain("Administration", html);
                Assert.Contains("<h1>Access denied</h1>", site.Get(Administration));
            }
        }

        [Fact]
        public void A_wrong_password_or_an_empty_email_leaves_the_visitor_anonymous_with_a_message()
        {
            using (Site site = new Site())
            {
                // Both attempts use the same Site, so the second one also shows that the first
                // left no sign-in behind.
                foreach (string[] attempt in new[] { new[] { "admin@enterprise.local", "wrong" }, new[] { "", "admin" } })
                {
                    string html = site.SignIn(attempt[0], attempt[1]);
                    Assert.Contains("Login failed", html);
                    Assert.DoesNotContain("Logoff", html);
                    Assert.Contains("<h1>Access denied</h1>", site.Get(Administration));
                }
            }
        }

        [Fact]
        public void The_roles_module_adds_edits_cancels_updates_and_deletes_a_role()
        {
            string title = "Testers " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (Site site = new Site())
            {
                site.SignIn("admin@enterprise.local", "admin");
                Assert.Contains("<span class=\"RoleTitle\">Administrators</span>", site.Get(Administration));

                Assert.Contains("<span class=\"RoleTitle\">" + title + "</span>", site.PostBack("lbtn_Add", "txt_RoleTitleByAdd", title));

                // Takes the markup from the new title to the end of its cell, so Name finds this
                // row's lbtn_Edit and not another row's. The full name it returns contains "$", so
                // PostBack keeps it as is.
                string item = Regex.Match(site.Html, Regex.Escape(title) + "</span>.*?</td>", RegexOptions.Singleline).Value;
                string html = site.PostBack(site.Name(item, "lbtn_Edit"));
                Assert.Contains("value=\"" + title + "\"", html);
                Assert.Contains("Editing", html);

                html = site.PostBack("lbtn_Cancel");
                Assert.Contains("Canceled", html);
                Assert.Contains("<span class=\"RoleTitle\">" + title + "</span>", html);

                // Cancel left edit mode, so the row is put back into edit mode before the update
                // posts its new title.
                site.PostBack(site.Name(item, "lbtn_Edit"));
                html = site.PostBack("lbtn_Update", "txt_Title", title + " renamed");
                Assert.Contains("Updated", html);
                Assert.Contains("<span class=\"RoleTitle\">" + title + " renamed</span>", html);

                item = Regex.Match(html, Regex.Escape(title + " renamed") + "</span>.*?</td>", RegexOptions.Singleline).Value;
                // ibtn_Delete is an image button, so Click posts its .x and .y coordinates instead
                // of an event target.
                html = site.Click(site.Name(item, "ibtn_Delete"));
                Assert.Contains("Deleted", html);
                Assert.DoesNotContain(title, html);
            }
        }
    }
}
